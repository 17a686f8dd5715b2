/*
 * Tests of registration and login, each driving a client through a PlayerSession with scripted
 * type, click, call and wait commands, then checking the text that Screen() returns and, once, the
 * server's Output. All tests but the last share one ServerFixture, so each one uses its own phone
 * number. Stop followed by Start on the same session relaunches the client, which shows what it
 * kept from the run before. The last test makes its own server, because it shuts that server down
 * partway through.
 */
using Xunit;

/// <summary>
/// Network and accounts against the game server stand-in.
/// </summary>
public class AccountTests : IClassFixture<ServerFixture>
{
	/// <summary>
	/// These are path prefixes joined to widget names, as in Reg + "btnRegist", so each panel's
	/// paths are written in one place.
	/// </summary>
	const string Reg = PlayerSession.Reg;
	const string Login = PlayerSession.Login;
	ServerFixture m_oServer;

	public AccountTests(ServerFixture server)
	{
		m_oServer = server;
	}

	[Fact]
	public void CodeCountsDownAndRegisterLandsOnMineFieldThenNextStartLogsInByItself()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			// The first wait gives the client time to reach the login panel. The second lets the
			// code countdown run, so two values are accepted below, depending on where the 1.2 s
			// ends within a second.
			p.Send("wait 1.2", "type " + Reg + "wRoot/inAccount 13900000001", "call SceneMgr/PanelLogin GetIdentifyCode", "wait 1.2");
			Assert.Matches("label SceneMgr/PanelLogin/timeLabel: Your Code \\(5[89]\\)", p.Screen());
			// SmsCode returns the code the fixture issued for this number, so the registration
			// passes verification.
			p.Send("type SceneMgr/PanelLogin/m_loginValifyCode " + m_oServer.SmsCode("13900000001"),
				"type " + Reg + "wRoot/inPassword1 secret", "type " + Reg + "wRoot/inPassword2 secret", "click " + Reg + "btnRegist", "wait 0.5");
			string field = p.Screen();
			Assert.Contains("label SceneMgr/PanelMineField/MineList/1/Name:", field);
			Assert.Contains("label SceneMgr/PanelMineField/MineList/3/Name:", field);
			Assert.DoesNotContain("SceneMgr/PanelLogin/", field);
			p.Stop();

			// Nothing is typed after the relaunch, so reaching the mine field here, together with
			// the AccountLoginReq in the server's output, shows that the login request was sent
			// from saved account data.
			p.Start();
			p.Send("wait 1.6");
			Assert.Contains("label SceneMgr/PanelMineField/MineList/1/Name:", p.Screen());
			Assert.Contains("recv Netp.AccountLoginReq", m_oServer.Output);
		}
	}

	[Fact]
	public void RegisterWithWrongCodeOrEmptyFieldTellsWhatIsWrong()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			// Each later step corrects the error just reported, so each tip confirms one more
			// check that registration makes: password match, empty code, wrong code, unknown
			// inviter and empty account.
			p.Send("wait 1.2", "type " + Reg + "wRoot/inAccount 13900000002", "call SceneMgr/PanelLogin GetIdentifyCode",
				"type " + Reg + "wRoot/inPassword1 pw", "type " + Reg + "wRoot/inPassword2 pv", "click " + Reg + "btnRegist");
			Assert.Contains("SceneMgr/Tips/tips(Clone): The password are inconfirmity", p.Screen());
			p.Send("type " + Reg + "wRoot/inPassword2 pw", "click " + Reg + "btnRegist");
			Assert.Contains("SceneMgr/Tips/tips(Clone): ValifyCode empty", p.Screen());
			p.Send("type SceneMgr/PanelLogin/m_loginValifyCode 99999", "click " + Reg + "btnRegist", "wait 0.5");
			Assert.Contains("SceneMgr/Tips/tips(Clone): verify code wrong", p.Screen());
			p.Send("type SceneMgr/PanelLogin/m_loginValifyCode " + m_oServer.SmsCode("13900000002"), "type " + Reg + "wRoot/inInvitation nosuch",
				"click " + Reg + "btnRegist", "wait 0.5");
			Assert.Contains("SceneMgr/Tips/tips(Clone): inviter code unknown", p.Screen());
			p.Send("type " + Reg + "wRoot/inAccount ", "click " + Reg + "btnRegist");
			Assert.Contains("SceneMgr/Tips/tips(Clone): email empty", p.Screen());
		}
	}

	[Fact]
	public void LoginWithWrongPasswordShowsServerCommentAndRightOneLogsIn()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			p.Send("wait 1.2");
			// A second session is used below so that the login starts with none of the state this
			// registration left in the client.
			p.Register(m_oServer, "13900000003", "right");
			p.Stop();

			using (PlayerSession q = new PlayerSession(m_oServer.m_iPort))
			{
				q.Start();
				// Clicking btnLogin under the register prefix moves the client to the login form,
				// whose fields then use the Login prefix.
				q.Send("wait 1.2", "click " + Reg + "btnLogin", "type " + Login + "wRoot/inAccount 13900000003",
					"type " + Login + "wRoot/inPassword1 wrong", "click " + Login + "btnLogin", "wait 0.5");
				Assert.Contains("SceneMgr/Tips/tips(Clone): wrong account or password", q.Screen());
				q.Send("type " + Login + "wRoot/inPassword1 right", "click " + Login + "btnLogin", "wait 0.5");
				Assert.Contains("label SceneMgr/PanelMineField/MineList/1/Name:", q.Screen());
			}
		}
	}

	[Fact]
	public void WithNoServerAtTheTypedIPLoginShowsTipAndSpinnerGoesThenNextSendConnects()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			p.Send("wait 1.2", "click " + Reg + "btnLogin", "type SceneMgr/PanelLogin/inIP 127.0.0.2", "type " + Login + "wRoot/inAccount 1",
				"type " + Login + "wRoot/inPassword1 x", "click " + Login + "btnLogin");
			Assert.Contains("sprite SceneMgr/Juhua: juhua", p.Screen());
			p.Send("wait 0.5");
			string screen = p.Screen();
			Assert.Contains("SceneMgr/Tips/tips(Clone): connect server failed", screen);
			Assert.DoesNotContain("SceneMgr/Juhua", screen);

			p.Send("wait 1.1", "type SceneMgr/PanelLogin/inIP 127.0.0.1", "click " + Login + "btnLogin", "wait 0.5");
			// "wrong account or password" is the server's answer, so its tip shows the client
			// reached the server at 127.0.0.1.
			Assert.Contains("SceneMgr/Tips/tips(Clone): wrong account or password", p.Screen());
			p.Stop();

			p.Start();
			p.Send("wait 1.2");
			Assert.Contains("input SceneMgr/PanelLogin/inIP: 127.0.0.1", p.Screen());
		}
	}

	[Fact]
	public void LostConnectionShowsTip()
	{
		// This test has its own server, so disposing it does not affect the shared fixture the
		// other tests use.
		ServerFixture server = new ServerFixture();
		using (PlayerSession p = new PlayerSession(server.m_iPort))
		{
			p.Start();
			p.Send("wait 1.2", "click " + Reg + "btnLogin", "type " + Login + "wRoot/inAccount 1", "type " + Login + "wRoot/inPassword1 x",
				"click " + Login + "btnLogin", "wait 0.5");
			// A rejected login is enough to prove the connection is open before the server goes
			// away.
			Assert.Contains("SceneMgr/Tips/tips(Clone): wrong account or password", p.Screen());
			server.Dispose();
			p.Send("wait 0.5");
			Assert.Contains("SceneMgr/Tips/tips(Clone): disconnected from server", p.Screen());
		}
	}
}
