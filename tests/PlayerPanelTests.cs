/*
 * Tests of the depot, ranking and Me panels share one fast-digging server for the class, build
 * their players through PlayerSession and read labels through Label. DigAndCollect gives a player
 * a bag of bread and ore from real digging, which the depot and marquee tests then use up.
 * ToMinutes and OreSlot turn screen text into numbers and slot indices, so a test can compute what
 * the next screen must show. A test that needs a second account opens another session and lets its
 * using block end it once its commands have run.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Depot, ranking and the player panel against the game server stand-in.
/// </summary>
public class PlayerPanelTests : IClassFixture<FastDigServerFixture>
{
	const string G = "SceneMgr/PanelMainGame/";
	const string V = G + "SubPanelGameView/";
	const string D = G + "SubPanelDepot/";
	const string Me = G + "SubPanelMe/";
	ServerFixture m_oServer;

	public PlayerPanelTests(FastDigServerFixture server)
	{
		m_oServer = server;
	}

	/// <summary>
	/// Shortcut to PlayerSession.Label: the rest of the label's line after the escaped path, or an
	/// empty string when there is none.
	/// </summary>
	static string Label(string screen, string path)
	{
		return PlayerSession.Label(screen, path);
	}

	/// <summary>
	/// A player past the guide whose bag holds breads and ore from a few seconds of digging.
	/// </summary>
	PlayerSession DigAndCollect(string phone)
	{
		// The caller owns the returned session and must dispose it. The one bought hour costs a
		// coin, leaving 99. Then 5.2 s of fast digging and collect-all fill the bag before digging
		// stops and the 3.2 s wait passes.
		PlayerSession p = new PlayerSession(m_oServer.m_iPort);
		p.RegisterAndEnterMine(m_oServer, phone);
		p.FinishGuide();
		p.Send("click " + V + "Tili/Add", "click " + V + "BuyTiliPanel/one", "click " + V + "BuyTiliPanel/close", "wait 0.3",
			"click " + V + "StartMine", "wait 5.2", "click " + V + "CollectAll", "click " + V + "StopMine", "wait 3.2");
		return p;
	}

	static int OreSlot(string screen)
	{
		// Gives the index of the depot grid slot whose icon is ore (kuang). When no slot holds
		// ore, the failed match yields an empty string and int.Parse throws a FormatException.
		return int.Parse(Regex.Match(screen, "sprite " + D + "ScrollView/Grid/(\\d+)/icon: kuang").Groups[1].Value);
	}

	[Fact]
	public void DepotShowsBagUsesBreadAndAppraises()
	{
		using (PlayerSession p = DigAndCollect("13600000001"))
		{
			// The badge shows the new items before the depot is opened, and opening the depot tab
			// clears it.
			Assert.Matches("label " + G + "SubPanelBottomTabs/redpoint/Label: [1-9]", p.Screen());
			p.Send("click " + G + "SubPanelBottomTabs/3", "wait 0.3");
			string s = p.Screen();
			Assert.DoesNotContain("redpoint", s);
			Assert.Equal("bread", Regex.Match(s, "sprite " + D + "ScrollView/Grid/0/icon: (.*)").Groups[1].Value);
			// 99 is the starting 100 minus the one coin DigAndCollect spent on energy.
			Assert.Equal("99", Label(s, D + "coin/2"));
			p.Send("click " + D + "ScrollView/Grid/12/bg");
			Assert.Contains("tips(Clone): Not open yet", p.Screen());

			p.Send("click " + D + "ScrollView/Grid/0/bg");
			s = p.Screen();
			Assert.Equal("Bread(60Min)", Label(s, D + "usePanel/name"));
			// Using bread adds 60 minutes per bread held, capped at 720 (12H). For example, 0H30M
			// with 2 breads expects 30 + 120 = 150 minutes.
			int energy = ToMinutes(Label(s, V + "Tili/Label")) + 60 * int.Parse(Label(s, D + "usePanel/item/num"));
			p.Send("click " + D + "usePanel/ok", "wait 0.3");
			Assert.Equal(System.Math.Min(720, energy), ToMinutes(Label(p.Screen(), V + "Tili/Label")));

			s = p.Screen();
			// The ore count is read before appraising 2, so the slot must then show exactly 2
			// fewer. The slot index is looked up again on each new screen.
			int ore = int.Parse(Label(s, D + "ScrollView/Grid/" + OreSlot(s) + "/num"));
			p.Send("click " + D + "ScrollView/Grid/" + OreSlot(s) + "/bg", "type " + D + "usePanel/amount 2");
			Assert.Equal("Stone", Label(p.Screen(), D + "usePanel/name"));
			p.Send("click " + D + "usePanel/ok", "wait 0.3");
			s = p.Screen();
			Assert.Contains("label " + D + "getPanel/coin/3", s);
			Assert.Equal((ore - 2).ToString(), Label(s, D + "ScrollView/Grid/" + OreSlot(s) + "/num"));
			// Closing the result panel and opening quick appraisal offers all remaining ore.
			// Confirming it empties the ore slot, and the depot's coin line then matches MeInfo's
			// Coin2.
			p.Send("click " + D + "getPanel/bg", "click " + D + "jdbtn");
			Assert.Equal((ore - 2).ToString(), Label(p.Screen(), D + "KuaisuJdPanel/amount"));
			p.Send("click " + D + "KuaisuJdPanel/ok", "wait 0.3");
			s = p.Screen();
			Assert.DoesNotContain("icon: kuang", s);
			Assert.Contains("label " + D + "getPanel/coin/3", s);
			Assert.Equal(Label(s, G + "MeInfo/Coin/Coin2"), Label(s, D + "coin/2"));
		}
	}

	/// <summary>
	/// Turns an energy label into minutes: 12H gives 720 and 1H30M gives 90. The minutes part is
	/// optional. A label with no digits before H makes int.Parse throw.
	/// </summary>
	static int ToMinutes(string energy)
	{
		Match m = Regex.Match(energy, "(\\d+)H(?:(\\d+)M)?");
		return int.Parse(m.Groups[1].Value) * 60 + (m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0);
	}

	[Fact]
	public void RankingPlayerPanelChargeAndWithdraw()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.RegisterAndEnterMine(m_oServer, "13600000002");
			p.FinishGuide();
			// The nickname is taken from MeInfo so the rank and Me panels can be compared with it.
			string nick = Label(p.Screen(), G + "MeInfo/Name");
			p.Send("click " + G + "SubPanelBottomTabs/4");
			string s = p.Screen();
			Assert.Equal("Wealth", Label(s, G + "SubPanelRank/title/t"));
			Assert.Equal(nick, Label(s, G + "SubPanelRank/myrank/name"));
			Assert.Equal("100", Label(s, G + "SubPanelRank/myrank/coin/2"));
			Assert.Contains("label " + G + "SubPanelRank/ScrollView/Grid/itemtemp/name: ", s);
			p.Send("click " + G + "SubPanelRank/btnspeed");
			s = p.Screen();
			Assert.Equal("Speed", Label(s, G + "SubPanelRank/title/t"));
			Assert.Equal("1", Label(s, G + "SubPanelRank/myrank/speed"));
			// Counts speed rows whose object name starts with itemtemp, whatever follows up to the
			// next slash, so copies of the row template count too.
			int rows = Regex.Matches(s, "Grid/itemtemp[^/]*/speed").Count;
			// A second player registers, enters a mine, and its session ends at once. After 3.5 s
			// the speed ranking must list one more row.
			using (PlayerSession q = new PlayerSession(m_oServer.m_iPort))
			{
				q.RegisterAndEnterMine(m_oServer, "13600000008");
			}
			p.Send("wait 3.5");
			Assert.Equal(rows + 1, Regex.Matches(p.Screen(), "Grid/itemtemp[^/]*/speed").Count);

			p.Send("click " + G + "SubPanelBottomTabs/5");
			s = p.Screen();
			Assert.Equal(nick, Label(s, Me + "name"));
			Assert.Equal("100", Label(s, Me + "coin/2"));
			// 100 coins show on the Me panel as ≈SWC0.100000.
			Assert.Equal("≈SWC0.100000", Label(s, Me + "coin/swc"));
			p.Send("click " + Me + "btns/charge");
			Assert.Contains("tips(Clone): not yet open, plz wait", p.Screen());
			// Charge and withdraw both answer with the same not-open tip.
			p.Send("wait 1.1", "click " + Me + "btns/withdraw");
			Assert.Contains("tips(Clone): not yet open, plz wait", p.Screen());
		}
	}

	[Fact]
	public void TransferWarnsThenMovesCoins()
	{
		using (PlayerSession b = new PlayerSession(m_oServer.m_iPort))
		{
			b.RegisterAndEnterMine(m_oServer, "13600000003");
		}
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			// A phone whose locale writes decimals with a comma; the amounts below are typed with a dot.
			p.m_dEnv["LC_ALL"] = "de_DE.UTF-8";
			p.RegisterAndEnterMine(m_oServer, "13600000004");
			p.FinishGuide();
			// The transfer checks come in this order: empty account, empty amount, too large,
			// below 0.000001, then unknown account. Each step types only the field it changes, so
			// earlier input stays.
			p.Send("click " + G + "SubPanelBottomTabs/5", "click " + Me + "btns/transfer", "click " + Me + "transferPanel/ok");
			Assert.Contains("tips(Clone): Account is Empty", p.Screen());
			p.Send("type " + Me + "transferPanel/email 13600000003", "click " + Me + "transferPanel/ok");
			Assert.Contains("tips(Clone): transfer number is empty", p.Screen());
			p.Send("type " + Me + "transferPanel/amount 5", "click " + Me + "transferPanel/ok");
			Assert.Contains("tips(Clone): transfer num should be less than that you own", p.Screen());
			p.Send("type " + Me + "transferPanel/amount 0.0000001", "click " + Me + "transferPanel/ok");
			Assert.Contains("tips(Clone): transfer num could not be less than 0.000001", p.Screen());
			p.Send("type " + Me + "transferPanel/email 19999999999", "type " + Me + "transferPanel/amount 0.01", "click " + Me + "transferPanel/ok", "wait 0.3");
			Assert.Contains("tips(Clone): no such account", p.Screen());
			// The amount field still holds 0.01 from the step before. The successful transfer
			// leaves 90 of the 100 coins.
			p.Send("wait 1.1", "type " + Me + "transferPanel/email 13600000003", "click " + Me + "transferPanel/ok", "wait 0.3");
			string s = p.Screen();
			Assert.Contains("tips(Clone): transfer success", s);
			Assert.Equal("90", Label(s, Me + "coin/2"));
		}
	}

	[Fact]
	public void ChangePasswordReturnsToLoginAndLogoutToo()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			// The password old is set at registration so the change form can be filled with it.
			p.RegisterAndEnterMine(m_oServer, "13600000005", "old");
			p.FinishGuide();
			p.Send("click " + G + "SubPanelBottomTabs/5", "click " + Me + "btns/changepwd", "type " + Me + "changepwdPanel/old old",
				"type " + Me + "changepwdPanel/new1 new", "type " + Me + "changepwdPanel/new2 nev", "click " + Me + "changepwdPanel/ok");
			// new and nev differ, so the change is refused. Retyping new2 to match sends it, and
			// the Player returns to the login form with the account filled in.
			Assert.Contains("tips(Clone): The new password are inconfirmity", p.Screen());
			p.Send("type " + Me + "changepwdPanel/new2 new", "click " + Me + "changepwdPanel/ok", "wait 0.3");
			Assert.Contains("input " + PlayerSession.Login + "wRoot/inAccount: 13600000005", p.Screen());

			p.Send("click " + PlayerSession.Login + "btnLogin", "wait 0.3", "click SceneMgr/PanelMineField/EnterBtn", "wait 0.3");
			Assert.Contains("label " + G + "MeInfo/Name", p.Screen());
			p.Send("click " + G + "SubPanelBottomTabs/5", "click " + Me + "btns/logout", "wait 1.5");
			string s = p.Screen();
			Assert.Contains("input " + PlayerSession.Login + "wRoot/inAccount", s);
			// After logout no main game path remains on the screen.
			Assert.DoesNotContain(G, s);
		}
	}

	[Fact]
	public void MarqueeShowsAnotherPlayersGain()
	{
		using (PlayerSession a = DigAndCollect("13600000006"))
		{
			// Quick appraisal of all ore makes a gain for the marquee. Screen waits until these
			// commands have run, because disposing kills the Player.
			a.Send("click " + G + "SubPanelBottomTabs/3", "click " + D + "jdbtn", "click " + D + "KuaisuJdPanel/ok", "wait 0.3");
			a.Screen();
		}
		using (PlayerSession b = new PlayerSession(m_oServer.m_iPort))
		{
			b.Start();
			// The onlooker gets its own nickname so the marquee's name can be told apart from it.
			b.Send("wait 1.2", "type " + PlayerSession.Reg + "wRoot/inNickName Onlooker");
			b.Register(m_oServer, "13600000007", "pw");
			b.Send("click SceneMgr/PanelMineField/EnterBtn", "wait 0.5");
			b.FinishGuide();
			// The marquee must read name get N coins, for a name other than the onlooker's.
			Match m = Regex.Match(Label(b.Screen(), G + "MeInfo/PaoMaDeng/Pmd/Label"), "^(\\w+) get \\d+ coins$");
			Assert.True(m.Success);
			Assert.NotEqual("Onlooker", m.Groups[1].Value);
		}
	}
}
