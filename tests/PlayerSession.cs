using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the Player (stubs/Player) as a person would: a script of commands on its standard input,
/// against the game server stand-in on 127.0.0.1; the screens it printed come back.
/// </summary>
public class PlayerSession : IDisposable
{
	public static readonly string s_sRepo = FindRepo();
	public string m_sPrefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
	public int m_iPort;
	public Dictionary<string, string> m_dEnv = new Dictionary<string, string>();

	public PlayerSession(int port)
	{
		m_iPort = port;
	}

	static string FindRepo()
	{
		string dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "Directory.Build.props")))
		{
			dir = Path.GetDirectoryName(dir);
		}
		return dir;
	}

	public static string BuiltDll(string name)
	{
		string config = AppContext.BaseDirectory.Contains("Release") ? "Release" : "Debug";
		return Path.Combine(s_sRepo, "stubs", name, "bin", config, "net10.0", name + ".dll");
	}

	public static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	private Process m_oProc;
	private StringBuilder m_sbOut = new StringBuilder();
	private StringBuilder m_sbErr = new StringBuilder();

	/// <summary>
	/// Starts the Player; the prefs file stays the same across starts of one session.
	/// </summary>
	public void Start()
	{
		string dll = BuiltDll("Player");
		ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + m_iPort);
		psi.RedirectStandardInput = true;
		psi.RedirectStandardOutput = true;
		psi.RedirectStandardError = true;
		psi.Environment["PLAYER_PREFS"] = m_sPrefs;
		foreach (var kv in m_dEnv)
		{
			psi.Environment[kv.Key] = kv.Value;
		}
		m_sbOut.Clear();
		m_sbErr.Clear();
		m_oProc = new Process();
		m_oProc.StartInfo = psi;
		m_oProc.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_sbOut) m_sbOut.Append(e.Data).Append('\n'); };
		m_oProc.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (m_sbErr) m_sbErr.Append(e.Data).Append('\n'); };
		m_oProc.Start();
		m_oProc.BeginOutputReadLine();
		m_oProc.BeginErrorReadLine();
	}

	public void Send(params string[] commands)
	{
		foreach (string c in commands)
		{
			m_oProc.StandardInput.WriteLine(c);
		}
		m_oProc.StandardInput.Flush();
	}

	public string m_sOutput { get { lock (m_sbOut) return m_sbOut.ToString(); } }
	public string m_sLog { get { lock (m_sbErr) return m_sbErr.ToString(); } }

	/// <summary>
	/// What the person sees now (after the commands sent before it have run).
	/// </summary>
	public string Screen()
	{
		int before = Regex.Matches(m_sOutput, "== end").Count;
		Send("screen");
		DateTime until = DateTime.Now.AddSeconds(60);
		while (Regex.Matches(m_sOutput, "== end").Count <= before)
		{
			Assert.True(DateTime.Now < until, "no screen came");
			Thread.Sleep(20);
		}
		string all = m_sOutput;
		int end = IndexOfNth(all, "== end", before);
		int start = all.LastIndexOf("== screen\n", end) + "== screen\n".Length;
		return all.Substring(start, end - start);
	}

	static int IndexOfNth(string s, string what, int n)
	{
		int i = -1;
		for (int k = 0; k <= n; k++)
		{
			i = s.IndexOf(what, i + 1);
		}
		return i;
	}

	/// <summary>
	/// Sends the commands, then waits for the Player to take them all.
	/// </summary>
	public void Do(params string[] commands)
	{
		Send(commands);
		Screen();
	}

	public void Stop()
	{
		m_oProc.StandardInput.Close();
		Assert.True(m_oProc.WaitForExit(60000), "the Player did not end");
		m_oProc.WaitForExit();
	}

	public void Dispose()
	{
		if (m_oProc != null && !m_oProc.HasExited)
		{
			m_oProc.Kill();
		}
	}

	public const string Reg = "SceneMgr/PanelLogin/Registor/";
	public const string Login = "SceneMgr/PanelLogin/Login/";

	/// <summary>
	/// On the register form after the loading: asks a code for the phone and registers with it.
	/// </summary>
	public void Register(ServerFixture server, string phone, string pwd, string inviter = "")
	{
		Send("type " + Reg + "wRoot/inAccount " + phone, "call SceneMgr/PanelLogin GetIdentifyCode", "wait 0.5");
		Screen();
		Send("type SceneMgr/PanelLogin/m_loginValifyCode " + server.SmsCode(phone),
			"type " + Reg + "wRoot/inPassword1 " + pwd, "type " + Reg + "wRoot/inPassword2 " + pwd,
			"type " + Reg + "wRoot/inInvitation " + inviter, "click " + Reg + "btnRegist", "wait 0.5");
	}

	/// <summary>
	/// A new player: starts, registers and enters mine 1; the welcome popup and guide are left as they are.
	/// </summary>
	public string RegisterAndEnterMine(ServerFixture server, string phone, string pwd = "pw")
	{
		Start();
		Send("wait 1.2");
		Register(server, phone, pwd);
		Send("click SceneMgr/PanelMineField/MineList/1/Icon", "click SceneMgr/PanelMineField/EnterBtn", "wait 0.5");
		return Screen();
	}

	/// <summary>
	/// Walks a new player through the guide: welcome, start, collect-all, depot tab, appraise.
	/// </summary>
	public void FinishGuide()
	{
		Send("call SceneMgr/PanelMainGame/PopupsAnchor/WelcomePopup ClickClose", "click SceneMgr/PanelMainGame/SubPanelGameView/StartMine", "wait 0.6",
			"click SceneMgr/PanelMainGame/SubPanelGameView/CollectAll", "wait 1.1", "click SceneMgr/PanelMainGame/SubPanelBottomTabs/3", "wait 1.1",
			"click SceneMgr/PanelMainGame/SubPanelDepot/jdbtn", "wait 1.1", "click SceneMgr/PanelMainGame/SubPanelDepot/closeBtn");
	}

	public static string Label(string screen, string path)
	{
		return Regex.Match(screen, "label " + Regex.Escape(path) + ": (.*)").Groups[1].Value;
	}

	/// <summary>
	/// One start of the Player with these commands; the screens it printed.
	/// </summary>
	public List<string> Run(params string[] commands)
	{
		Start();
		Send(commands);
		Stop();
		List<string> screens = new List<string>();
		foreach (string part in m_sOutput.Split("== screen\n").Skip(1))
		{
			screens.Add(part.Split("== end")[0]);
		}
		return screens;
	}
}

/// <summary>
/// The game server stand-in (stubs/GameServer) for a test class, its output read as a person
/// reads the console (and the SMS it prints).
/// </summary>
public class ServerFixture : IDisposable
{
	public int m_iPort = PlayerSession.FreePort();
	private Process m_oProc;
	private StringBuilder m_sbOut = new StringBuilder();

	public ServerFixture() : this(string.Empty)
	{
	}

	protected ServerFixture(string options)
	{
		string dll = PlayerSession.BuiltDll("GameServer");
		ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + m_iPort + " " + options);
		psi.RedirectStandardOutput = true;
		psi.RedirectStandardInput = true;
		m_oProc = Process.Start(psi);
		m_oProc.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_sbOut) m_sbOut.Append(e.Data).Append('\n'); };
		m_oProc.BeginOutputReadLine();
		DateTime until = DateTime.Now.AddSeconds(30);
		while (!Output.Contains("listening"))
		{
			Assert.True(DateTime.Now < until, "the server did not start");
			Thread.Sleep(20);
		}
	}

	public string Output { get { lock (m_sbOut) return m_sbOut.ToString(); } }

	/// <summary>
	/// The last code the SMS carried to this phone.
	/// </summary>
	public string SmsCode(string phone)
	{
		MatchCollection m = Regex.Matches(Output, "SMS to " + phone + ": your code is (\\d+)");
		Assert.NotEmpty(m);
		return m[m.Count - 1].Groups[1].Value;
	}

	public void Dispose()
	{
		m_oProc.Kill();
	}
}

/// <summary>
/// A server whose diggers find an item every 0.2 s, so that a test sees stones soon.
/// </summary>
public class FastDigServerFixture : ServerFixture
{
	public FastDigServerFixture() : base("--dig-ms 200")
	{
	}
}
