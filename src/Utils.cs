/*
 * Static helpers used by the views: random numbers, lookup of child transforms and NGUI widgets,
 * click and press listeners, email and password checks, an in-place sort, GZip compression,
 * room-number extraction from text, and splitting a coin amount for display. Lookups go through
 * FindTrans, which logs an error when something is missing but still returns the result. For that
 * reason Find and the label, input and toggle accessors test for null themselves. The only stored
 * state is one random generator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.IO.Compression;
using UnityEngine;

public class Utils
{
	/// <summary>
	/// The generator is seeded once from the current tick count cast to int.
	/// </summary>
	private static System.Random rand = new System.Random((int)System.DateTime.Now.Ticks);

	public static int Rand(int minInclude, int maxExclude)
	{
		return rand.Next(minInclude, maxExclude);
	}

	/// <summary>
	/// This method only logs. It never throws, so execution continues after a null.
	/// </summary>
	public static bool AssertObjNull(object obj)
	{
		if (obj == null)
		{
			gxLog.Error("Object 为空");
			return false;
		}

		return true;
	}

	public static Transform FindTrans(Transform root, string subPath)
	{
		AssertObjNull(root);
		// A missing child is logged and null is returned. A null root is logged first, and then
		// the Find call on it throws.
		Transform child = root.Find(subPath);
		AssertObjNull(child);
		return child;
	}

	public static void AddClickListener(Transform tran, UIEventListener.VoidDelegate listener)
	{
		AssertObjNull(tran);
		AssertObjNull(tran.gameObject);

		AddClickListener(tran.gameObject, listener);
	}

	public static void AddClickListener(GameObject go, UIEventListener.VoidDelegate listener)
	{
		AssertObjNull(go);
		// Assigning onClick replaces any earlier click handler on that object instead of adding to
		// it.
		UIEventListener.Get(go).onClick = listener;
	}

	public static void AddPressListener(Transform tran, UIEventListener.BoolDelegate lis)
	{
		AssertObjNull(tran);
		UIEventListener.Get(tran.gameObject).onPress = lis;
	}

	public static bool CheckEmailFormat(string email)
	{
		if (string.IsNullOrEmpty(email))
		{
			return false;
		}

		Regex regex = new Regex(@"^[a-zA-Z0-9_-]+@[a-zA-Z0-9_-]+(\.[a-zA-Z0-9_-]+)+$");
		return regex.Match(email).Success;
	}

	/// <summary>
	/// Only characters below code 127 are kept, so non-ASCII letters and DEL are dropped. For
	/// example, pässword becomes pssword.
	/// </summary>
	public static string CheckPwdFormat(string pwd)
	{
		string ret = string.Empty;
		for (int i = 0; i < pwd.Length; ++i)
		{
			if (pwd[i] < 127)
			{
				ret += pwd[i];
			}
		}
		return ret;
	}

	public static string GetPokerSpriteNameById(int index)
	{
		return "pkc_" + index;
	}

	/// <summary>
	/// Bubble-sorts ary[start_include..end_include] ascending in place and stops after a pass with
	/// no swaps. For example, [3,1,2] becomes [1,2,3] after one pass and ends on the second. A
	/// range of one element or less, or an end past the array, is left unchanged.
	/// </summary>
	public static void Sort(ref int[] ary, int start_include, int end_include)
	{
		AssertObjNull(ary);
		if (end_include <= start_include)
		{
			return;
		}
		if (ary.Length <= end_include)
		{
			return;
		}
		int len = end_include - start_include + 1;
		for (int i = start_include; i < start_include + len - 1; ++i)
		{
			bool exg = false;
			for (int j = start_include; j < start_include + len - (i - start_include) - 1; ++j)
			{
				if (ary[j] > ary[j + 1])
				{
					int tmp = ary[j];
					ary[j] = ary[j + 1];
					ary[j + 1] = tmp;
					exg = true;
				}
			}
			if (!exg)
			{
				break;
			}
		}
	}

	/// <summary>
	/// The GZip stream leaves outStream open, so closing the GZip stream writes the trailer while
	/// ToArray can still read the result.
	/// </summary>
	public static byte[] Compress(byte[] inputBytes)
	{
		var outStream = new MemoryStream();
		var zipStream = new GZipStream(outStream, CompressionMode.Compress, true);
		zipStream.Write(inputBytes, 0, inputBytes.Length);
		zipStream.Close();
		return outStream.ToArray();
	}

	public static byte[] Decompress(byte[] inputBytes)
	{
		var inputStream = new MemoryStream(inputBytes);
		var outStream = new MemoryStream();
		var zipStream = new GZipStream(inputStream, CompressionMode.Decompress);
		var tempBytes = new byte[1024 * 40];
		int count;
		while ((count = zipStream.Read(tempBytes, 0, tempBytes.Length)) > 0)
		{
			outStream.Write(tempBytes, 0, count);
		}
		zipStream.Close();
		return outStream.ToArray();
	}
	
	/// <summary>
	/// Tries three formats in order. If the club-and-room pattern gives two positive ids, it also
	/// reads gametype and always returns empty. Next, the bracketed room-and-type pattern returns
	/// the number when both values are positive. Finally, any six characters between the brackets
	/// are returned if they parse as an int. Out values set by an earlier step that did not match
	/// are not reset.
	/// </summary>
	public static string GetRoomNumberFromStr(string str, out long clubid, out long roomid, out int gametype)
	{
		clubid = 0;
		roomid = 0;
		gametype = 0;
		if (string.IsNullOrEmpty(str))
		{
			return string.Empty;
		}
		
		string pattern1 = @"俱乐部ID:(\d+),房间ID:(\d+)";
		MatchCollection m1 = Regex.Matches(str, pattern1);
		if (m1 != null && m1.Count > 0)
		{
			Match match = m1[0];
			if (match.Groups.Count >= 3)
			{
				string club = match.Groups[1].Value;
				string room = match.Groups[2].Value;
				long.TryParse(club, out clubid);
				long.TryParse(room, out roomid);

				if (clubid > 0 && roomid > 0)
				{
					string pattern2 = @"俱乐部ID:(\d+),房间ID:(\d+) 类型\[(\d+):.*\]";
					MatchCollection m2 = Regex.Matches(str, pattern2);
					if (m2 != null && m2.Count > 0 && m2[0].Groups.Count >= 4)
					{
						string type = m2[0].Groups[3].Value;
						int.TryParse(type, out gametype);
					}
					return string.Empty;
				}
			}
		}
		
		string pattern = @"房号【(\d+)】 类型\[(\d+):.*\]";
		MatchCollection mc = Regex.Matches(str, pattern);
		if (mc != null && mc.Count > 0)
		{
			Match match = mc[0];
			if (match.Groups.Count >= 2)
			{
				string num = match.Groups[1].Value;
				string type = match.Groups[2].Value;
				int.TryParse(type, out gametype);

				int ret = 0;
				int.TryParse(num, out ret);
				if (ret > 0 && gametype > 0)
				{
					return ret.ToString();
				}
			}
		}

		Regex reg = new Regex("【......】");
		string sub = reg.Match(str).ToString();
		if (string.IsNullOrEmpty(sub))
		{
			return string.Empty;
		}
		// Removes the two bracket characters, so 【123456】 gives 123456.
		sub = sub.Substring(1, sub.Length - 2);
		int roomNum = 0;
		if (int.TryParse(sub, out roomNum))
		{
			return sub;
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the transform even when no listener is given. The listener is attached only when
	/// both values are non-null.
	/// </summary>
	public static Transform Find(Transform parent, string path, UIEventListener.VoidDelegate listener)
	{
		Transform trans = Utils.FindTrans(parent, path);
		if (trans != null && listener != null)
		{
			Utils.AddClickListener(trans, listener);
		}
		return trans;
	}

	public static string GetLabelText(Transform parent, string path, string sDefault = "")
	{
		Transform trans = Utils.FindTrans(parent, path);
		string sText = sDefault;
		if (trans != null)
		{
			sText = trans.GetComponent<UILabel>().text;
		}
		return sText;
	}

	public static void SetLabelText(Transform parent, string path, string s)
	{
		Transform trans = Utils.FindTrans(parent, path);
		if (trans != null)
		{
			trans.GetComponent<UILabel>().text = s;
		}
	}

	public static string GetInputText(Transform parent, string path, string sDefault = "")
	{
		Transform trans = Utils.FindTrans(parent, path);
		string sText = sDefault;
		if (trans != null)
		{
			sText = trans.GetComponent<UIInput>().value;
		}
		return sText;
	}

	public static void SetInputText(Transform parent, string path, string s)
	{
		Transform trans = Utils.FindTrans(parent, path);
		if (trans != null)
		{
			trans.GetComponent<UIInput>().value = s;
		}
	}

	public static bool GetToggleCheck(Transform parent, string path)
	{
		Transform trans = Utils.FindTrans(parent, path);
		if (trans == null)
		{
			return false;
		}
		return trans.GetComponent<UIToggle>().value;
	}

	public static void SetToggleCheck(Transform parent, string path, bool b)
	{
		Transform trans = Utils.FindTrans(parent, path);
		if (trans == null)
		{
			return;
		}
		trans.GetComponent<UIToggle>().value = b;
	}

	/// <summary>
	/// Returns def when s is null, empty, not a number or out of the range of long.
	/// </summary>
	public static long ToLong(string s, long def = 0)
	{
		long ret;
		return long.TryParse(s, out ret) ? ret : def;
	}

	public static int GetSanSunTurnNum(int iUITurnSelect)
	{
		if (iUITurnSelect == 1)
			return 5;
		if (iUITurnSelect == 2)
			return 10;
		if (iUITurnSelect == 3)
			return 20;
		return 0;
	}

	public static string GetSanSunModeDesc(int iUIModeSelect)
	{
		if (iUIModeSelect == 1)
			return "经典(1000分)";
		if (iUIModeSelect == 2)
			return "疯狂(5000分)";
		return string.Empty;
	}

	public static string GetSanSunModeDescNoFen(int iUIModeSelect)
	{
		if (iUIModeSelect == 1)
			return "经典";
		if (iUIModeSelect == 2)
			return "疯狂";
		return string.Empty;
	}

	public static string GetSanSunChargeDesc(int iUIChargeSelect)
	{
		if (iUIChargeSelect == 1)
			return "低于零分";
		if (iUIChargeSelect == 2)
			return "低于大盲";
		if (iUIChargeSelect == 3)
			return "低于总分";
		return string.Empty;
	}

	/// <summary>
	/// Recurses through the children, so the active flag of every descendant is set, not only the
	/// root's.
	/// </summary>
	public static void ShowTree(GameObject root, bool show)
	{
		root.SetActive(show);

		int len = root.transform.childCount;
		for (int i = 0; i < len; ++i)
		{
			GameObject c = root.transform.GetChild(i).gameObject;
			ShowTree(c, show);
		}
	}

	/// <summary>
	/// Children are collected first, because detaching them changes childCount and the child
	/// indexes. Detaching removes each one from the hierarchy at once, while Destroy takes effect
	/// only later in the frame.
	/// </summary>
	public static void RemoveAllChild(GameObject go)
	{
		int len = go.transform.childCount;
		List<GameObject> ls = new List<GameObject>();
		for (int i = 0; i < len; ++i)
		{
			ls.Add(go.transform.GetChild(i).gameObject);
		}

		for (int i = 0; i < ls.Count; ++i)
		{
			ls[i].transform.parent = null;
			GameObject.Destroy(ls[i]);
		}
	}

	/// <summary>
	/// Treats val as base-1000 digits: 1234567 gives gold 1, silver 234 and copper 567, and gold
	/// holds everything above a million. Negative values give negative parts, because % keeps the
	/// sign. Null labels are skipped.
	/// </summary>
	public static void SubRefreshCoin(UILabel goldL, UILabel silverL, UILabel copperL, long val)
	{
		long c = val;
		long copper = c % 1000;
		c /= 1000;
		long silver = c % 1000;
		c /= 1000;
		long gold = c;
		if (goldL != null)
		{
			goldL.text = gold.ToString();
		}
		if (silverL != null)
		{
			silverL.text = silver.ToString();
		}
		if (copperL != null)
		{
			copperL.text = copper.ToString();
		}
	}
}
