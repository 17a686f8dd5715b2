// A plain stand-in for the Weixin sign-in service (api.weixin.qq.com /sns/...), written for this project.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>
/// Answers are computed from the query: code_U gives at_U_N (N counts the tokens issued), rt_U,
/// oid_U and uni_U, for a user name U of letters, digits and '_'; anything else is unknown.
/// </summary>
public class WeixinService
{
	public readonly List<string> m_lRequests = new List<string>();
	readonly HttpListener m_oListener = new HttpListener();
	readonly int m_iExpiresIn;
	int m_iIssued;

	public WeixinService(int port, int expiresIn)
	{
		m_iExpiresIn = expiresIn;
		m_oListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
	}

	public void Start()
	{
		m_oListener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		m_oListener.Close();
	}

	void Serve()
	{
		while (true)
		{
			HttpListenerContext ctx;
			try { ctx = m_oListener.GetContext(); }
			catch (Exception) { return; }
			string sAnswer = JsonSerializer.Serialize(Answer(ctx.Request.Url.AbsolutePath, ctx.Request.QueryString));
			lock (m_lRequests) m_lRequests.Add(ctx.Request.Url.PathAndQuery);
			Console.WriteLine("GET " + ctx.Request.Url.PathAndQuery + "\n -> " + sAnswer);
			byte[] body = Encoding.UTF8.GetBytes(sAnswer);
			ctx.Response.ContentType = "application/json; charset=utf-8";
			ctx.Response.OutputStream.Write(body, 0, body.Length);
			ctx.Response.Close();
		}
	}

	static string User(string s, string sPattern)
	{
		Match m = Regex.Match(s ?? "", "^" + sPattern.Replace("U", "([A-Za-z0-9_]+)") + "$");
		return m.Success ? m.Groups[1].Value : null;
	}

	static Dictionary<string, object> Error(int code, string msg)
	{
		return new Dictionary<string, object> { { "errcode", code }, { "errmsg", msg } };
	}

	Dictionary<string, object> Token(string user, bool withUnion)
	{
		var d = new Dictionary<string, object> {
			{ "access_token", "at_" + user + "_" + Interlocked.Increment(ref m_iIssued) }, { "expires_in", m_iExpiresIn },
			{ "refresh_token", "rt_" + user }, { "openid", "oid_" + user }, { "scope", "snsapi_userinfo" } };
		if (withUnion) d["unionid"] = "uni_" + user;
		return d;
	}

	Dictionary<string, object> Answer(string sPath, System.Collections.Specialized.NameValueCollection q)
	{
		string user;
		switch (sPath)
		{
			case "/sns/oauth2/access_token":
				// The appid and secret query parameters are never read here, so any values pass;
				// the real Weixin access_token endpoint rejects an unknown appid or a wrong
				// secret.
				user = q["grant_type"] == "authorization_code" ? User(q["code"], "code_U") : null;
				return user == null ? Error(40029, "invalid code") : Token(user, true);
			case "/sns/oauth2/refresh_token":
				user = q["grant_type"] == "refresh_token" ? User(q["refresh_token"], "rt_U") : null;
				return user == null ? Error(40030, "invalid refresh_token") : Token(user, false);
			case "/sns/userinfo":
				user = User(q["access_token"], "at_U_[0-9]+");
				if (user == null) return Error(40001, "invalid credential, access_token is invalid or not latest");
				if (q["openid"] != "oid_" + user) return Error(40003, "invalid openid");
				return new Dictionary<string, object> {
					{ "openid", "oid_" + user }, { "nickname", "wx_" + user }, { "sex", 1 },
					{ "headimgurl", "http://127.0.0.1/head/" + user + ".png" }, { "unionid", "uni_" + user } };
		}
		return Error(-1, "unknown path");
	}
}

public static class Program
{
	/// <summary>Usage: WeixinService [--port N] [--expires-in SECONDS]; runs until Ctrl-C.</summary>
	public static int Main(string[] args)
	{
		int iPort = 7200, iExpiresIn = 7200;
		for (int i = 0; i + 1 < args.Length; ++i)
		{
			if (args[i] == "--port") iPort = int.Parse(args[i + 1]);
			if (args[i] == "--expires-in") iExpiresIn = int.Parse(args[i + 1]);
		}
		WeixinService oService = new WeixinService(iPort, iExpiresIn);
		oService.Start();
		Console.WriteLine("WeixinService listening on 127.0.0.1:" + iPort + ", set WEIXIN_API_BASE=http://127.0.0.1:" + iPort);
		ManualResetEvent oQuit = new ManualResetEvent(false);
		Console.CancelKeyPress += (s, e) => { e.Cancel = true; oQuit.Set(); };
		oQuit.WaitOne();
		oService.Stop();
		return 0;
	}
}
