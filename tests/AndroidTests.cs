/*
 * Runs the client as an Android phone by setting session environment variables before the test
 * body starts it. Phone starts a WeixinService on a free port, points the client at it and stops
 * it in a finally block. Tests then check the log and the list of requests the service recorded.
 * LoginAgainstNotJson points the same session at a listener that answers with HTML, to check how
 * errors are handled.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>
/// The Android path: MySdkMgr through the plugin stand-in (stubs/AndroidPlugin) and the
/// Weixin sign-in service stand-in (stubs/WeixinService, in-process here).
/// </summary>
public class AndroidTests : IClassFixture<ServerFixture>
{
	/// <summary>
	/// The final 1.5 s wait gives the client time to finish its calls to the service before
	/// anything is checked.
	/// </summary>
	static readonly string[] WeixinLogin = { "wait 1", "call MySdkMgr WeixinLogin", "wait 1.5" };
	ServerFixture m_oServer;

	public AndroidTests(ServerFixture server)
	{
		m_oServer = server;
	}

	/// <summary>A phone whose Weixin app is signed in as user; the service's expiry is expiresIn s.</summary>
	void Phone(int expiresIn, string user, Action<PlayerSession, WeixinService> test)
	{
		int port = PlayerSession.FreePort();
		WeixinService wx = new WeixinService(port, expiresIn);
		wx.Start();
		try
		{
			using (PlayerSession p = new PlayerSession(m_oServer.m_iPort))
			{
				// These entries must be set before the test body starts the session, since the
				// client reads them when it launches.
				p.m_dEnv["PLAYER_PLATFORM"] = "Android";
				p.m_dEnv["WEIXIN_API_BASE"] = "http://127.0.0.1:" + port;
				p.m_dEnv["WEIXIN_USER"] = user;
				test(p, wx);
			}
		}
		finally
		{
			wx.Stop();
		}
	}

	/// <summary>Points the phone at a service that answers every request with a page that is not JSON.</summary>
	static void LoginAgainstNotJson(PlayerSession p)
	{
		// This replaces WEIXIN_API_BASE for the rest of the session. Closing the listener makes
		// GetContext throw, which ends the thread through the empty catch.
		int port = PlayerSession.FreePort();
		HttpListener l = new HttpListener();
		l.Prefixes.Add("http://127.0.0.1:" + port + "/");
		l.Start();
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					HttpListenerContext c = l.GetContext();
					c.Response.OutputStream.Write(Encoding.UTF8.GetBytes("<html>busy</html>"));
					c.Response.Close();
				}
			}
			catch (Exception)
			{
			}
		}) { IsBackground = true }.Start();
		p.m_dEnv["WEIXIN_API_BASE"] = "http://127.0.0.1:" + port;
		p.Run(WeixinLogin);
		l.Close();
	}

	static string[] Requests(WeixinService wx)
	{
		// This takes the same lock the service thread holds while adding, and copies the list so
		// later requests don't change the result.
		lock (wx.m_lRequests) return wx.m_lRequests.ToArray();
	}

	[Fact]
	public void FreshLoginGetsCodeTokenAndProfileThenNextLoginUsesCachedToken()
	{
		Phone(7200, "player1", (p, wx) =>
		{
			p.Run(WeixinLogin);
			Assert.Contains("AsyncRequestWeixinCode", p.m_sLog);
			Assert.Contains("code:code_player1", p.m_sLog);
			Assert.Contains("CRRequestOpenID ok: openid[oid_player1], nickname[wx_player1]", p.m_sLog);
			string[] r = Requests(wx);
			// A fresh login makes two requests, access_token and then userinfo. The token ends in
			// _1 because it is the first this service issued.
			Assert.Equal(2, r.Length);
			Assert.StartsWith("/sns/oauth2/access_token?", r[0]);
			Assert.Contains("code=code_player1", r[0]);
			Assert.StartsWith("/sns/userinfo?access_token=at_player1_1&openid=oid_player1", r[1]);

			// The second login reuses the cached token, so it sends no code request and adds only
			// one userinfo request, for 3 in all.
			p.Run(WeixinLogin);
			Assert.DoesNotContain("AsyncRequestWeixinCode", p.m_sLog);
			Assert.Contains("CRRequestOpenID ok: openid[oid_player1]", p.m_sLog);
			r = Requests(wx);
			Assert.Equal(3, r.Length);
			Assert.StartsWith("/sns/userinfo?access_token=at_player1_1&", r[2]);

			LoginAgainstNotJson(p);
			Assert.Contains("MySdkMgr.OnError: s[接收到微信openid非法回复, 请重试: json[<html>busy</html>]]", p.m_sLog);
			Assert.DoesNotContain("Exception", p.m_sLog);
		});
	}

	[Fact]
	public void LoginWithinAMinuteOfExpiryRefreshesTheTokenFirst()
	{
		// With a 30 s expiry the cached token is already within a minute of expiring at the second
		// login. That login refreshes first (r[2]) and then uses at_player2_2, the second token
		// the service issued, for 4 requests in all.
		Phone(30, "player2", (p, wx) =>
		{
			p.Run(WeixinLogin);
			p.Run(WeixinLogin);
			string[] r = Requests(wx);
			Assert.Equal(4, r.Length);
			Assert.StartsWith("/sns/oauth2/refresh_token?", r[2]);
			Assert.Contains("refresh_token=rt_player2", r[2]);
			Assert.StartsWith("/sns/userinfo?access_token=at_player2_2&", r[3]);
			Assert.Contains("CRRequestOpenID ok: openid[oid_player2]", p.m_sLog);

			// A refresh answered with no JSON falls back to a new code.
			LoginAgainstNotJson(p);
			Assert.Contains("DigmineAndroidActivity.AsyncRequestWeixinCode", p.m_sLog);
		});
	}

	[Fact]
	public void BadCodeErrorReachesOnError()
	{
		// The dots in this name don't match the service's user pattern, so the code is rejected
		// with 40029 and no userinfo request follows.
		Phone(7200, "no.such.user", (p, wx) =>
		{
			p.Run(WeixinLogin);
			Assert.Contains("MySdkMgr.OnError: s[请求access_token出错, 请重试: errCode[40029], errMsg[invalid code]]", p.m_sLog);
			Assert.Single(Requests(wx));
		});
	}

	[Fact]
	public void ShareAndInviteCopyGoThroughThePlugin()
	{
		Phone(7200, "player3", (p, wx) =>
		{
			p.RegisterAndEnterMine(m_oServer, "13900000701");
			const string View = "SceneMgr/PanelMainGame/SubPanelGameView/";
			p.Send("click " + View + "InviteFriend", "click " + View + "InviteFriendPanel/link");
			string screen = p.Screen();
			Assert.Contains("DigmineAndroidActivity.CopyTextToClipboard: [", p.m_sLog);
			// The invite code in the clipboard text is six characters, digits or capital letters.
			Assert.Matches("clipboard: .*请使用[0-9A-Z]{6}邀请码注册", screen);

			p.Send("call SceneMgr/Tips ShowShare", "click SceneMgr/Tips/m_shareTransRoot/m_shareFriendBtn", "wait 0.2");
			p.Stop();
			Assert.Contains("DigmineAndroidActivity.AsyncRequestWeixinShare: appid[", p.m_sLog);
			Assert.Contains("timeline[0], web/img[0], url[https://downloads.example/app]", p.m_sLog);
		});
	}
}
