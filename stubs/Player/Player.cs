// A stand-in for Unity's player, written for this project: it makes the scene's root objects
// (what a scene file would hold), runs frames, and takes a person's taps and typing as commands
// on standard input, one a line. After each command it runs one frame.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Player
{
	private static TextWriter s_out;

	public static int Main(string[] args)
	{
		Console.InputEncoding = new UTF8Encoding(false);
		s_out = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = false, NewLine = "\n" };

		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out int port))
			{
				SceneMgr.ServerPort = port;
				i++;
			}
		}

		Guard(MakeScene);

		var stdin = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
		string line;
		while ((line = stdin.ReadLine()) != null)
		{
			line = line.TrimEnd('\r');
			bool framesRun = false;
			Guard(() => framesRun = Command(line));
			// Frames run only after each command, or inside wait, unlike Unity's player, which
			// runs frames on its own without pause; between two input lines no Start, Update or
			// coroutine step runs.
			if (!framesRun) Frame();
			s_out.Flush();
		}
		s_out.Flush();
		return 0;
	}

	/// <summary>The scene's root objects and what no rule of the engine makes: the ten stones, and
	/// the hidden state of four dialogs.</summary>
	public static void MakeScene()
	{
		GameObject sdk = new GameObject("MySdkMgr");
		sdk.AddComponent<MySdkMgr>();

		GameObject scene = new GameObject("SceneMgr");
		scene.AddComponent<SceneMgr>();

		for (int i = 0; i < 10; i++)
		{
			Transform stone = scene.transform.Find("PanelMainGame/SubPanelGameView/stones/" + i);
			// PickStoneItem needs two: the first flies, the second spins.
			for (int k = 0; k < 2; k++)
			{
				TweenPosition twp = stone.gameObject.AddComponent<TweenPosition>();
				twp.enabled = false;
			}
		}

		// Dialogs the scene keeps hidden until their buttons open them.
		foreach (string path in new string[] { "PanelMainGame/SubPanelDepot/KuaisuJdPanel", "PanelMainGame/SubPanelDepot/usePanel",
			"PanelMainGame/SubPanelMe/transferPanel", "PanelMainGame/SubPanelMe/changepwdPanel" })
		{
			scene.transform.Find(path).gameObject.SetActive(false);
		}
	}

	private static void Frame()
	{
		Guard(EngineLoop.RunFrame);
	}

	private static void Guard(Action a)
	{
		try
		{
			a();
		}
		catch (TargetInvocationException ex) when (ex.InnerException != null)
		{
			Console.Error.WriteLine("Exception: " + ex.InnerException);
		}
		catch (Exception ex)
		{
			Console.Error.WriteLine("Exception: " + ex);
		}
		Console.Error.Flush();
	}

	/// <summary>Runs one command; returns true when it ran frames itself.</summary>
	private static bool Command(string line)
	{
		string trimmed = line.Trim();
		if (trimmed.Length == 0 || trimmed.StartsWith("#")) return false;

		string verb = FirstWord(line.TrimStart(), out string rest);
		switch (verb)
		{
			case "type":
			{
				string path = FirstWord(rest, out string text);
				GameObject go = Lookup(path);
				if (go == null) return false;
				UIInput input = go.GetComponents<UIInput>().FirstOrDefault();
				if (input == null)
				{
					Error("no input at " + path);
					return false;
				}
				if (!go.activeInHierarchy)
				{
					Console.Error.WriteLine("Warning: typing into an inactive object " + go.name + ": nothing happens");
					return false;
				}
				input.value = text;
				return false;
			}
			case "click":
			{
				string path = rest.Trim();
				GameObject go = Lookup(path);
				if (go == null) return false;
				Click(go);
				return false;
			}
			case "call":
			{
				string path = FirstWord(rest, out string method);
				method = method.Trim();
				GameObject go = Lookup(path);
				if (go == null) return false;
				if (method.Length == 0)
				{
					Error("call needs a method name");
					return false;
				}
				bool called = false;
				foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				{
					MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, Type.EmptyTypes, null);
					if (m == null) continue;
					called = true;
					Guard(() => m.Invoke(m.IsStatic ? null : mb, null));
					if (m.IsStatic) break;
				}
				if (!called) Error("no public method " + method + " on " + path);
				return false;
			}
			case "wait":
			{
				if (!double.TryParse(rest.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double seconds))
				{
					Error("wait needs seconds: " + rest.Trim());
					return false;
				}
				Wait(seconds);
				return true;
			}
			case "screen":
				Screen();
				return false;
			default:
				Error("unknown command: " + verb);
				return false;
		}
	}

	private static void Wait(double seconds)
	{
		Stopwatch sw = Stopwatch.StartNew();
		do
		{
			Frame();
			s_out.Flush();
			double left = seconds - sw.Elapsed.TotalSeconds;
			if (left <= 0) break;
			Thread.Sleep((int)Math.Max(1, Math.Min(15, left * 1000)));
		}
		while (sw.Elapsed.TotalSeconds < seconds);
		Frame();
	}

	/// <summary>A tap: the object's UIEventListener.onClick, then NGUI's OnClick message to its scripts.</summary>
	private static void Click(GameObject go)
	{
		// A person can't tap what is hidden.
		if (!go.activeInHierarchy)
		{
			Console.Error.WriteLine("Warning: click on an inactive object " + go.name + ": nothing happens");
			return;
		}
		foreach (UIEventListener l in go.GetComponents<UIEventListener>())
		{
			if (l.onClick != null)
			{
				Guard(() => l.onClick(go));
			}
		}
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			if (mb is UIEventListener) continue;
			MethodInfo m = FindOnClick(mb.GetType());
			if (m != null)
			{
				Guard(() => m.Invoke(mb, null));
			}
		}
	}

	private static MethodInfo FindOnClick(Type t)
	{
		for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
		{
			MethodInfo m = t.GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m != null) return m;
		}
		return null;
	}

	private static void Screen()
	{
		var sb = new StringBuilder();
		sb.Append("== screen\n");
		foreach (GameObject root in EngineLoop.Roots)
		{
			Describe(root, root.name, sb);
		}
		sb.Append("clipboard: ").Append(Escape(GUIUtility.systemCopyBuffer)).Append('\n');
		sb.Append("== end\n");
		s_out.Write(sb.ToString());
	}

	private static void Describe(GameObject go, string path, StringBuilder sb)
	{
		if (!go.activeInHierarchy) return;
		UILabel label = go.GetComponents<UILabel>().FirstOrDefault();
		if (label != null) sb.Append("label ").Append(path).Append(": ").Append(Escape(label.text)).Append('\n');
		UIInput input = go.GetComponents<UIInput>().FirstOrDefault();
		if (input != null)
		{
			string v = input.value ?? "";
			if (input.inputType == UIInput.InputType.Password) v = new string('*', v.Length);
			sb.Append("input ").Append(path).Append(": ").Append(Escape(v)).Append('\n');
		}
		UISprite sprite = go.GetComponents<UISprite>().FirstOrDefault();
		if (sprite != null) sb.Append("sprite ").Append(path).Append(": ").Append(Escape(sprite.spriteName)).Append('\n');
		if (EngineLoop.IsBlank(go)) sb.Append("blank ").Append(path).Append('\n');
		foreach (Transform child in EngineLoop.Children(go.transform))
		{
			Describe(child.gameObject, path + "/" + child.gameObject.name, sb);
		}
	}

	private static string Escape(string s)
	{
		return (s ?? "").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
	}

	/// <summary>A path from the scene root; makes nothing, so a typo fails loudly.</summary>
	private static GameObject Lookup(string path)
	{
		path = (path ?? "").Trim();
		GameObject go = EngineLoop.FindByPath(path, false);
		if (go == null) Error("no object " + path);
		return go;
	}

	private static void Error(string message)
	{
		s_out.Write("error: " + message + "\n");
	}

	private static string FirstWord(string s, out string rest)
	{
		s = s ?? "";
		int i = s.IndexOf(' ');
		if (i < 0)
		{
			rest = "";
			return s;
		}
		rest = s.Substring(i + 1);
		return s.Substring(0, i);
	}
}
