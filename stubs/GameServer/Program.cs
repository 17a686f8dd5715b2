// A plain stand-in for the game's server, written for this project (the real server can't be had).
using System;
using System.Threading;

public static class Program
{
	/// <summary>
	/// Runs until Ctrl-C or the process is killed. Usage: GameServer [--port N] (default SceneMgr.ServerPort) [--dig-ms MS].
	/// </summary>
	public static int Main(string[] args)
	{
		int iPort = SceneMgr.ServerPort, iDigMS = 3000;
		for (int i = 0; i + 1 < args.Length; ++i)
		{
			if (args[i] == "--port") iPort = int.Parse(args[i + 1]);
			if (args[i] == "--dig-ms") iDigMS = int.Parse(args[i + 1]);
		}
		GameServer oServer = new GameServer(iPort);
		oServer.m_iDigIntervalMS = iDigMS;
		oServer.Start();
		Console.WriteLine("GameServer listening on 127.0.0.1:" + iPort);
		Console.Out.Flush();
		ManualResetEvent oQuit = new ManualResetEvent(false);
		Console.CancelKeyPress += (s, e) => { e.Cancel = true; oQuit.Set(); };
		oQuit.WaitOne();
		oServer.Stop();
		return 0;
	}
}
