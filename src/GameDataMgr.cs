using System.Collections.Generic;
using Netp;

/// <summary>
/// The player's data as the server last sent it: the login reply, the account, the mines, and the
/// mine and digger of the game view.
/// </summary>
public class GameDataMgr
{
	private static GameDataMgr s_inst = null;
	public static GameDataMgr Instance
	{
		get
		{
			if (s_inst == null)
			{
				s_inst = new GameDataMgr();
			}
			return s_inst;
		}
	}

	/// <summary>
	/// Nicknames the register form offers.
	/// </summary>
	public static string[] s_names = new string[] {
		"LuckyMiner", "GoldDigger", "RockHopper", "OreHunter", "DeepDelver",
		"StoneBreaker", "IronPick", "SilverSeam", "CopperKid", "GemSeeker",
	};
	public static string appurl_android = "https://downloads.example/app";
	public static string appurl_ios = "https://downloads.example/app";

	public AccountLoginResp m_AccountLoginResp = null;
	public AccountInfo myAccount = null;
	public List<MineInfo> m_allMineList = null;
	public MineInfo m_curMine = null;
	public DiggerInfo m_curDigger = null;
	public long SelectMineId = 0;
	public long m_lLocalDataSeqID = 0;

	public void ClearAllData()
	{
		m_AccountLoginResp = null;
		myAccount = null;
		m_allMineList = null;
		m_curMine = null;
		m_curDigger = null;
		SelectMineId = 0;
		m_lLocalDataSeqID = 0;
	}

	/// <summary>
	/// Ore in the current digger's bag. A bag entry packs count * BagTypeMask + item id.
	/// </summary>
	public static long GetDiggerBagStoneNum()
	{
		long num = 0;
		foreach (long item in Instance.m_curDigger.BagList)
		{
			if (item % Config.BagTypeMask == Config.Item_Stone)
			{
				num += item / Config.BagTypeMask;
			}
		}
		return num;
	}
}
