/*
 * Each test registers its own phone number through PlayerSession, enters a mine and drives the
 * main game by clicks, typed text and calls. It checks labels and sprites on the printed screen
 * and, for requests, the server's console output. The fixture's server digs fast, so stones appear
 * within seconds. One server serves the whole class, so every phone number is used once. Coin
 * amounts are traced from the starting 100 shown in Coin2.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Mine field and game view against the game server stand-in, its diggers fast.
/// </summary>
public class MineTests : IClassFixture<FastDigServerFixture>
{
	const string G = "SceneMgr/PanelMainGame/";
	const string V = G + "SubPanelGameView/";
	ServerFixture m_oServer;

	public MineTests(FastDigServerFixture server)
	{
		m_oServer = server;
	}


	[Fact]
	public void NewPlayerGuideWalksItsStepsThenRealDataShowsAndNotAgain()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			// RegisterAndEnterMine leaves the welcome popup and guide untouched, so each guide
			// step can be checked here in the order FinishGuide runs them.
			string first = p.RegisterAndEnterMine(m_oServer, "13700000001");
			Assert.Contains("blank " + G + "PopupsAnchor/WelcomePopup", first);
			Assert.Equal("50", PlayerSession.Label(first, G + "MeInfo/Coin/Coin3"));
			p.Send("call " + G + "PopupsAnchor/WelcomePopup ClickClose");
			string s = p.Screen();
			Assert.DoesNotContain("WelcomePopup", s);
			// The trailing newline makes this match only the mask named exactly GuideMask, not
			// GuideMaskRec, GuideMaskDep, GuideMaskIde or GuideMaskRap, which the later steps
			// show.
			Assert.Contains("blank " + G + "GuideMask\n", s);
			p.Send("click " + V + "StartMine", "wait 0.6");
			s = p.Screen();
			Assert.Contains("blank " + G + "GuideMaskRec", s);
			Assert.Contains("sprite " + V + "stones/9", s);
			p.Send("click " + V + "CollectAll", "wait 1.1");
			s = p.Screen();
			Assert.Contains("blank " + G + "GuideMaskDep", s);
			// After collect-all the bag badge reads 10, and the depot's first slot then holds the
			// ore icon kuang.
			Assert.Equal("10", PlayerSession.Label(s, G + "SubPanelBottomTabs/redpoint/Label"));
			p.Send("click " + G + "SubPanelBottomTabs/3", "wait 1.1");
			s = p.Screen();
			Assert.Contains("blank " + G + "GuideMaskIde", s);
			Assert.Equal("kuang", Regex.Match(s, "sprite " + G + "SubPanelDepot/ScrollView/Grid/0/icon: (.*)").Groups[1].Value);
			p.Send("click " + G + "SubPanelDepot/jdbtn", "wait 1.1");
			s = p.Screen();
			Assert.Contains("blank " + G + "GuideMaskRap", s);
			Assert.DoesNotContain("MeInfo/upSprite", s);
			// The guide's appraisal leaves Coin2 at the starting 100 and digging stopped.
			Assert.Equal("100", PlayerSession.Label(s, G + "MeInfo/Coin/Coin2"));
			Assert.Equal("not digging", PlayerSession.Label(s, V + "lDiggerInfo"));

			// Tab 2 returns to the mine field. Entering again must not bring back the welcome
			// popup once the guide is done.
			p.Send("click " + G + "SubPanelBottomTabs/2", "wait 0.2");
			Assert.Contains("label SceneMgr/PanelMineField/MineList/1/Name", p.Screen());
			p.Send("click SceneMgr/PanelMineField/EnterBtn", "wait 0.5");
			s = p.Screen();
			Assert.Contains("label " + G + "MeInfo/Name", s);
			Assert.DoesNotContain("WelcomePopup", s);
			p.Stop();

			// The setting's exit clears the prefs; the guide stays done and the coins follow the data.
			p.Start();
			// The second start reuses this session's prefs file, so after 1.6 s the mine field is
			// there without registering. One bought hour of energy costs one coin, taking 100 to
			// 99.
			p.Send("wait 1.6", "click SceneMgr/PanelMineField/EnterBtn", "wait 0.5", "call SceneMgr/Tips ShowSetting",
				"click SceneMgr/Tips/m_settingTransRoot/m_exitBtn", "click " + V + "Tili/Add", "click " + V + "BuyTiliPanel/one", "wait 0.3");
			Assert.Equal("99", PlayerSession.Label(p.Screen(), G + "MeInfo/Coin/Coin2"));
		}
	}

	[Fact]
	public void MineListWarnsOnClosedMineAndEnteringShowsGameView()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			p.Send("wait 1.2");
			// Register alone stops on the mine list, where slot 1 is Copper Hill and slot 3 Gold
			// Canyon.
			p.Register(m_oServer, "13700000002", "pw");
			string field = p.Screen();
			Assert.Equal("Copper Hill", PlayerSession.Label(field, "SceneMgr/PanelMineField/MineList/1/Name"));
			Assert.Equal("Gold Canyon", PlayerSession.Label(field, "SceneMgr/PanelMineField/MineList/3/Name"));
			// Mine 3 is not open, so clicking it only shows a tip. Mine 2 is then chosen and
			// entered.
			p.Send("click SceneMgr/PanelMineField/MineList/3/Icon");
			Assert.Contains("SceneMgr/Tips/tips(Clone): this mine isn't opened yet", p.Screen());
			p.Send("click SceneMgr/PanelMineField/MineList/2/Icon", "click SceneMgr/PanelMineField/EnterBtn", "wait 0.5");
			p.FinishGuide();
			string s = p.Screen();
			// The server console logs each request it received, so this proves the enter request
			// carried mine id 2.
			Assert.Matches("recv Netp.EnterMineReq .*\"mineId\": \"2\"", m_oServer.Output);
			Assert.Equal("100", PlayerSession.Label(s, G + "MeInfo/Coin/Coin2"));
			// A new player starts with no energy (0H) on layer 1, seeing 10 miners and 1000 left
			// in the mine.
			Assert.Equal("0H", PlayerSession.Label(s, V + "Tili/Label"));
			Assert.Equal("L1", PlayerSession.Label(s, G + "MeInfo/_thisLayerLabel"));
			Assert.Equal("10", PlayerSession.Label(s, V + "MineFieldInfo/miners"));
			Assert.Equal("1000", PlayerSession.Label(s, V + "MineFieldInfo/rest"));
		}
	}

	[Fact]
	public void EnergyCostsAndBuyingAndDigging()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.RegisterAndEnterMine(m_oServer, "13700000003");
			p.FinishGuide();
			p.Send("click " + V + "StartMine");
			// With 0H energy, starting to dig is refused with a tip.
			Assert.Contains("tips(Clone): not enougy physical power", p.Screen());

			p.Send("click " + V + "Tili/Add", "type " + V + "BuyTiliPanel/input 4");
			// Typing 4 into the buy panel's amount updates the spend label before anything is
			// bought.
			Assert.Equal("Spend:60", PlayerSession.Label(p.Screen(), V + "BuyTiliPanel/consume"));
			// The one button adds a single hour (0H to 1H, 100 to 99 coins). The full button then
			// fills to the 12H cap, here costing 10 more coins (99 to 89), and any further buy is
			// refused.
			p.Send("click " + V + "BuyTiliPanel/one", "wait 0.3");
			Assert.Equal("1H", PlayerSession.Label(p.Screen(), V + "Tili/Label"));
			p.Send("click " + V + "BuyTiliPanel/full", "wait 0.3");
			string s = p.Screen();
			Assert.Equal("12H", PlayerSession.Label(s, V + "Tili/Label"));
			Assert.Equal("89", PlayerSession.Label(s, G + "MeInfo/Coin/Coin2"));
			p.Send("click " + V + "BuyTiliPanel/one");
			Assert.Contains("tips(Clone): energy full, cant add", p.Screen());

			p.Send("click " + V + "StartMine", "wait 0.3");
			// With energy, digging starts and the info label begins with digging : 20. Stopping
			// sets it back to not digging.
			Assert.StartsWith("digging : 20", PlayerSession.Label(p.Screen(), V + "lDiggerInfo"));
			p.Send("click " + V + "StopMine", "wait 0.3");
			Assert.Equal("not digging", PlayerSession.Label(p.Screen(), V + "lDiggerInfo"));
		}
	}

	[Fact]
	public void SpeedOnceAndTenUntilTooFewCoins()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.RegisterAndEnterMine(m_oServer, "13700000004");
			p.FinishGuide();
			// Speed 1 becomes 2 after once, and nine tens add 90 to reach 92. Coins fall from 100
			// to 9, and a tenth ten is refused at 9 coins, which fits only once costing 1 and ten
			// costing 10.
			p.Send("click " + V + "AddSpeed", "click " + V + "BuySpeedPanel/once", "wait 0.3");
			Assert.Equal("2", PlayerSession.Label(p.Screen(), G + "MeInfo/m_curSpeedLabel"));
			for (int i = 0; i < 9; i++)
			{
				p.Send("click " + V + "BuySpeedPanel/ten", "wait 0.1");
			}
			string s = p.Screen();
			Assert.Equal("92", PlayerSession.Label(s, G + "MeInfo/m_curSpeedLabel"));
			Assert.Equal("9", PlayerSession.Label(s, G + "MeInfo/Coin/Coin2"));
			p.Send("click " + V + "BuySpeedPanel/ten", "wait 0.3");
			Assert.Contains("tips(Clone): not enough coins", p.Screen());
			// Nine more onces spend the last 9 coins, so not even one hour of energy can be
			// bought.
			for (int i = 0; i < 9; i++)
			{
				p.Send("click " + V + "BuySpeedPanel/once", "wait 0.1");
			}
			p.Send("wait 1.1", "click " + V + "Tili/Add", "click " + V + "BuyTiliPanel/one");
			Assert.Contains("tips(Clone): not enough coin", p.Screen());
		}
	}

	[Fact]
	public void StonesAppearWhileDiggingAndPickedOnesReachTheBag()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.RegisterAndEnterMine(m_oServer, "13700000005");
			p.FinishGuide();
			// One hour of energy lets digging run. After 3.5 s of fast digging, at least stones/0
			// lies on the field.
			p.Send("click " + V + "Tili/Add", "click " + V + "BuyTiliPanel/one", "click " + V + "BuyTiliPanel/close", "wait 0.3",
				"click " + V + "StartMine", "wait 3.5");
			string s = p.Screen();
			Assert.Contains("sprite " + V + "stones/0", s);
			// Picking a stone removes its sprite, and the server answers the pick with status ok.
			p.Send("click " + V + "stones/0", "wait 0.5");
			Assert.DoesNotContain("sprite " + V + "stones/0", p.Screen());
			Assert.Contains("send Netp.PickDistributeInfoResp { \"Header\": { \"Status\": \"ok\"", m_oServer.Output);
			// Three more seconds fill the field up to stones/9, and the bag badge and data version
			// label show the picked items arriving.
			p.Send("wait 3");
			s = p.Screen();
			Assert.Matches("label " + G + "SubPanelBottomTabs/redpoint/Label: [1-9]", s);
			Assert.Contains("sprite " + V + "stones/9", s);
			Assert.Matches("label " + G + "MeInfo/DataSeqID: data version: \\d+", s);

			// Collect-all clears every stone sprite and reaches the server with PickAll set to 1.
			p.Send("click " + V + "CollectAll", "wait 1");
			s = p.Screen();
			Assert.DoesNotContain(V + "stones/", s);
			Assert.Contains("\"PickAll\": 1", m_oServer.Output);
		}
	}

	[Fact]
	public void InvitePanelAndCardCopy()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.RegisterAndEnterMine(m_oServer, "13700000006");
			p.FinishGuide();
			// The invite code is read from the server console for account 1_ plus this phone. It
			// is upper-cased to match the form the screen shows it in.
			string code = Regex.Match(m_oServer.Output, "\"Account\": \"1_13700000006\".*?\"InviteCode\": \"(\\w+)\"").Groups[1].Value.ToUpper();
			// The link button puts a text holding the code on the clipboard line. The pic button
			// opens the share panel with the code and 5 uses left.
			p.Send("click " + V + "InviteFriend", "click " + V + "InviteFriendPanel/link");
			string s = p.Screen();
			Assert.Contains("clipboard: ", s);
			Assert.Contains(code + "邀请码注册", s);
			p.Send("click " + V + "InviteFriendPanel/pic");
			s = p.Screen();
			Assert.Equal(code, PlayerSession.Label(s, V + "InviteFriendShare/code"));
			Assert.Equal("rest times 5", PlayerSession.Label(s, V + "InviteFriendShare/resttimes"));
			p.Send("click " + V + "InviteFriendShare/copy");
			// The trailing newline checks that copy puts the code alone on the clipboard.
			Assert.Contains("clipboard: " + code + "\n", p.Screen());

			// A first invitee registers with the code and, on entering the mine, still gets a new
			// player's welcome popup.
			using (PlayerSession invitee = new PlayerSession(m_oServer.m_iPort))
			{
				invitee.Start();
				invitee.Send("wait 1.2");
				invitee.Register(m_oServer, "13700000007", "pw", code);
				invitee.Send("click SceneMgr/PanelMineField/EnterBtn", "wait 0.5");
				Assert.Contains("blank " + G + "PopupsAnchor/WelcomePopup", invitee.Screen());
			}
			// Four more use the code; a sixth is refused.
			for (int i = 8; i <= 12; i++)
			{
				// D2 pads i to two digits, giving phones ending 08 to 12. Only the session with i
				// == 12 must see the used-up tip.
				using (PlayerSession invitee = new PlayerSession(m_oServer.m_iPort))
				{
					invitee.Start();
					invitee.Send("wait 1.2");
					invitee.Register(m_oServer, "137000000" + i.ToString("D2"), "pw", code);
					Assert.Equal(i == 12, invitee.Screen().Contains("tips(Clone): inviter code used up"));
				}
			}
			// Closing the share panel, waiting and reopening it reads the count again, now 0.
			p.Send("click " + V + "InviteFriendShare/bg", "wait 3.2", "click " + V + "InviteFriend", "click " + V + "InviteFriendPanel/pic");
			Assert.Equal("rest times 0", PlayerSession.Label(p.Screen(), V + "InviteFriendShare/resttimes"));
		}
	}
}
