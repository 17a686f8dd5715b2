/*
 * Drives one Player process per test through the login scene and checks the printed screens: the
 * loading bar, the register form with its generated nickname, switching between the two forms, the
 * password eye toggles and the nickname buttons. Each test opens its own PlayerSession on the
 * shared server's port, and the using block ends the process.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The start: SceneMgr brings up the login screen as the Player runs it.
/// </summary>
public class LoginScreenTests : IClassFixture<ServerFixture>
{
	/// <summary>
	/// Path prefixes of the two forms as they appear in screen lines. A form counts as hidden when
	/// no line contains its prefix.
	/// </summary>
	const string Reg = "SceneMgr/PanelLogin/Registor/";
	const string Login = "SceneMgr/PanelLogin/Login/";
	ServerFixture m_oServer;

	public LoginScreenTests(ServerFixture server)
	{
		m_oServer = server;
	}

	/// <summary>
	/// Reads the text after the nickname input's path up to the end of its line. With no such line
	/// the match fails and the result is an empty string.
	/// </summary>
	static string NickName(string screen)
	{
		return Regex.Match(screen, "input " + Reg + "wRoot/inNickName: (.*)").Groups[1].Value;
	}

	[Fact]
	public void FirstStartShowsLoadingThenRegisterFormAndSwitchesForms()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			// At 0.3 s the Player is still loading, so the bar must show. One second later the
			// register form has replaced it.
			p.Send("wait 0.3");
			Assert.Contains("sprite SceneMgr/PanelLogin/Loading/bar", p.Screen());
			p.Send("wait 1");
			string reg = p.Screen();
			Assert.DoesNotContain("Loading/bar", reg);
			Assert.Contains(NickName(reg), GameDataMgr.s_names);
			Assert.DoesNotContain(Login, reg);

			p.Send("click " + Reg + "btnLogin");
			string login = p.Screen();
			Assert.Contains("label " + Login + "wRoot/lAccount: Account", login);
			Assert.Contains("label " + Login + "wRoot/lAccount (1): Password", login);
			Assert.DoesNotContain(Reg, login);

			p.Send("click " + Login + "btnRegist");
			Assert.Contains("input " + Reg + "wRoot/inNickName", p.Screen());
		}
	}

	[Fact]
	public void PasswordEyesShowAndHideAndNickNameButtonsGiveAnother()
	{
		using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
		{
			p.Start();
			// Typed passwords print as ***. Each eye click flips both register password fields
			// between masked and plain.
			p.Send("wait 1.2", "type " + Reg + "wRoot/inPassword1 abc", "type " + Reg + "wRoot/inPassword2 abc");
			Assert.Contains("input " + Reg + "wRoot/inPassword2: ***", p.Screen());
			p.Send("click " + Reg + "wRoot/eye");
			string shown = p.Screen();
			Assert.Contains("input " + Reg + "wRoot/inPassword1: abc", shown);
			Assert.Contains("input " + Reg + "wRoot/inPassword2: abc", shown);
			p.Send("click " + Reg + "wRoot/eye");
			Assert.Contains("input " + Reg + "wRoot/inPassword1: ***", p.Screen());

			string name = NickName(p.Screen());
			p.Send("click " + Reg + "wRoot/btnRefreshName");
			string name2 = NickName(p.Screen());
			Assert.NotEqual(name, name2);
			p.Send("click " + Reg + "wRoot/getName");
			Assert.NotEqual(name2, NickName(p.Screen()));

			p.Send("click " + Reg + "btnLogin", "type " + Login + "wRoot/inPassword1 xyz");
			Assert.Contains("input " + Login + "wRoot/inPassword1: ***", p.Screen());
			// The login form has a single password field, and its eye sits under the field itself.
			p.Send("click " + Login + "wRoot/inPassword1/eye");
			Assert.Contains("input " + Login + "wRoot/inPassword1: xyz", p.Screen());
			p.Send("click " + Login + "wRoot/inPassword1/eye");
			Assert.Contains("input " + Login + "wRoot/inPassword1: ***", p.Screen());
		}
	}
}
