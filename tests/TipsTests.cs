/*
 * Opens each Tips dialog by calling it as a scene button would, then clicks inside it and checks
 * the Player's standard error log, the prefs file or the screen. Do is used wherever the log or
 * prefs file is read next, since it waits until the Player has run every command sent.
 */
using System.IO;
using Xunit;

/// <summary>
/// Tips' own dialogs, each as a scene button calls it.
/// </summary>
public class TipsTests : IClassFixture<ServerFixture>
{
	const string T = "SceneMgr/Tips/";
	const string S = T + "m_settingTransRoot/";
	ServerFixture m_oServer;

	public TipsTests(ServerFixture server)
	{
		m_oServer = server;
	}

	[Fact]
	public void SettingTogglesFlipMarksKeepStateAndExitAccountClearsPrefs()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			p.Send("wait 1.2");
			p.Register(m_oServer, "13500000001", "pw");
			// Of these three clicks exactly one hits the music mark while it is inactive, and the
			// music setting ends up stored as 0.
			p.Do("call SceneMgr/Tips ShowSetting", "click " + S + "m_bgmBtn/m_bgmMark", "click " + S + "m_bgmBtn", "click " + S + "m_bgmBtn/m_bgmMark");
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(p.m_sLog, "inactive object m_bgmMark"));
			Assert.Contains("\"bgmsettingkey\": 0", File.ReadAllText(p.m_sPrefs));
			p.Stop();

			p.Start();
			// After a restart the music setting is kept, so no click on the mark is logged as
			// inactive. The sound toggle is then stored as 0.
			p.Do("wait 1.6", "call SceneMgr/Tips ShowSetting", "click " + S + "m_bgmBtn/m_bgmMark", "click " + S + "m_soundBtn", "click " + S + "m_soundBtn/m_soundMark");
			Assert.DoesNotContain("inactive object", p.m_sLog);
			Assert.Contains("\"soundsettingkey\": 0", File.ReadAllText(p.m_sPrefs));
			// Exit removes the stored last login user, so the next start shows the register form
			// again.
			p.Do("click " + S + "m_exitBtn");
			Assert.DoesNotContain("xxxlastLoginuser", File.ReadAllText(p.m_sPrefs));
			p.Stop();

			p.Start();
			p.Send("wait 1.6");
			Assert.Contains("input " + PlayerSession.Reg + "wRoot/inNickName", p.Screen());
		}
	}

	[Fact]
	public void ShareReachesWeixinShareAndHelpOpensAndCloses()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			p.Do("wait 0.2", "call SceneMgr/Tips ShowShare", "click " + T + "m_shareTransRoot/m_shareFriendBtn", "click " + T + "m_shareTransRoot/m_shareQuanBtn");
			// Each of the two share buttons logs the platform-only message once.
			Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(p.m_sLog, "微信分享只在 android/iso 平台适用").Count);
			// The first background click closes help. The second lands on the now inactive
			// background and is logged once.
			p.Do("call SceneMgr/Tips ShowGameHelp", "click " + T + "m_helpTrans/m_helpBg", "click " + T + "m_helpTrans/m_helpBg");
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(p.m_sLog, "inactive object m_helpBg"));
		}
	}

	[Fact]
	public void MarqueeShowsOnTheMainGameOnly()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			// Before login the marquee call prints no label. On the main game it shows the
			// message.
			p.Send("wait 1.2", "call SceneMgr/Tips ShowPaomadeng");
			Assert.DoesNotContain("m_pmdLabel", p.Screen());
			p.Register(m_oServer, "13500000002", "pw");
			p.Send("click SceneMgr/PanelMineField/EnterBtn", "wait 0.3", "call SceneMgr/Tips ShowPaomadeng");
			Assert.Contains("label " + T + "m_pmdTrans/m_pmdLabel: paomadeng msg", p.Screen());
		}
	}
}
