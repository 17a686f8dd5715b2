// A plain stand-in for the game's server, written for this project (the real server can't be had).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using Netp;

/// <summary>
/// Answers the game's requests on 127.0.0.1, keeping accounts, mines and diggers in memory.
/// One lock guards all game state; each connection has its own thread; a timer digs every 3 s.
/// </summary>
public class GameServer
{
	const long StartCoin = 100000;
	const int MaxDisInfo = 20, MaxHistory = 50;
	/// <summary>How often a digging digger finds an item (--dig-ms).</summary>
	public int m_iDigIntervalMS = 3000;

	readonly int m_iPort;
	readonly object m_oLock = new object();
	readonly Random m_oRand = new Random();
	readonly Dictionary<string, AccountInfo> m_dAccounts = new Dictionary<string, AccountInfo>();
	readonly Dictionary<string, string> m_dSmsCodes = new Dictionary<string, string>();
	readonly Dictionary<long, MineInfo> m_dMines = new Dictionary<long, MineInfo>();
	readonly Dictionary<long, DiggerInfo> m_dDiggers = new Dictionary<long, DiggerInfo>();
	readonly List<Socket> m_lClients = new List<Socket>();
	long m_lNextAccountID = 10000, m_lNextDiggerID = 0, m_lNextSeq = 0;
	Socket m_oListener;
	Timer m_oDigTimer;

	public GameServer(int iPort)
	{
		m_iPort = iPort;
		long now = Now(), day = 24L * 3600 * 1000;
		string[] arrNames = { "Copper Hill", "Silver Creek", "Gold Canyon" };
		for (int i = 1; i <= 3; ++i)
		{
			MineInfo m = new MineInfo { MineID = i, Name = arrNames[i - 1], Desc = arrNames[i - 1],
				OpenTimeStart = i == 3 ? now + 7 * day : now - day, OpenTimeEnd = now + 3650 * day };
			m.LevelDiggerNum.AddRange(new long[] { 10, 20, 50, 100 });
			m.LevelLowestSpeed.AddRange(new long[] { 1, 10, 50, 200 });
			m.LevelStoneTotal.AddRange(new long[] { 1000, 3000, 10000, 50000 });
			m.LevelStoneTotal2.AddRange(new long[] { 500, 1500, 5000, 25000 });
			m_dMines[i] = m;
		}
	}

	/// <summary>Binds 127.0.0.1:port and accepts on a background thread; returns once listening.</summary>
	public void Start()
	{
		m_oListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		// SO_REUSEADDR alone (not .NET's ReuseAddress, which adds SO_REUSEPORT): a restart may rebind over TIME_WAIT.
		if (OperatingSystem.IsLinux()) m_oListener.SetRawSocketOption(1, 2, BitConverter.GetBytes(1));
		m_oListener.Bind(new IPEndPoint(IPAddress.Loopback, m_iPort));
		m_oListener.Listen(16);
		Thread oAccept = new Thread(AcceptLoop) { IsBackground = true };
		oAccept.Start();
		m_oDigTimer = new Timer(_ => DigTick(), null, m_iDigIntervalMS, m_iDigIntervalMS);
	}

	public void Stop()
	{
		m_oDigTimer?.Dispose();
		try { m_oListener?.Close(); } catch (Exception) { }
		lock (m_lClients)
		{
			foreach (Socket s in m_lClients) { try { s.Close(); } catch (Exception) { } }
			m_lClients.Clear();
		}
	}

	void AcceptLoop()
	{
		try
		{
			while (true)
			{
				Socket s = m_oListener.Accept();
				lock (m_lClients) m_lClients.Add(s);
				new Thread(() => ClientLoop(s)) { IsBackground = true }.Start();
			}
		}
		catch (Exception) { }
	}

	void ClientLoop(Socket s)
	{
		try
		{
			gxProtobufRead oRead;
			while ((oRead = gxNetMgr.RecvPacket(s)) != null)
			{
				byte[] arrOut = null;
				lock (m_oLock)
				{
					Log("recv", oRead.m_oBodyObj);
					IMessage oReply = Handle(oRead.m_oBodyObj);
					if (oReply != null)
					{
						Log("send", oReply);
						arrOut = gxNetMgr.PackPacket(new gsPacketHeader(), oReply);
					}
				}
				if (arrOut != null) s.Send(arrOut);
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine("connection ended: " + ex.Message);
			Console.Out.Flush();
		}
		lock (m_lClients) m_lClients.Remove(s);
		try { s.Close(); } catch (Exception) { }
	}

	static void Log(string sWhat, IMessage o)
	{
		Console.WriteLine(sWhat + " " + o.GetType().FullName + " " + o.ToString());
		Console.Out.Flush();
	}

	static long Now() { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
	static gsCommonHeader Ok() { return new gsCommonHeader { Status = "ok" }; }
	static gsCommonHeader Err(string sComment) { return new gsCommonHeader { Status = "error", Comment = sComment }; }

	IMessage Handle(IMessage oBody)
	{
		switch (oBody)
		{
			case ValifyCode r: OnValifyCode(r); return null;
			case AccountRegistor r: return OnRegistor(r);
			case AccountLoginReq r: return OnLogin(r);
			case GameBeatHeartReq r:
				DiggerInfo dh = FindDigger(r.DiggerID);
				return new GameBeatHeartResp { Req = r, IServerTimeMS = Now(), DataSeqID = dh == null ? 0 : m_dMines[dh.MineID].DataSeqID };
			case EnterMineReq r: return OnEnterMine(r);
			case DigMineReq r: return OnDigMine(r);
			case BuyTili r: return OnBuyTili(r);
			case AddSpeed r: return OnAddSpeed(r);
			case PickDistributeInfoReq r: return OnPick(r);
			case GetServerDataAllReq r: return OnGetServerDataAll(r);
			case UseBreadReq r: return OnUseBread(r);
			case DrawStoneReq r: return OnDrawStone(r);
			case SubBagNewItemReq r: return OnSubBagNewItem(r);
			case Transfer r: return OnTransfer(r);
			case ChangePwd r: return OnChangePwd(r);
			case PlayerLogoutReq r:
				return new PlayerLogoutResp { Header = Ok(), DeviceID = r.DeviceID, AccountID = r.AccountID, PlayerID = r.PlayerID,
					AccessToken = r.AccessToken, LobbyID = r.LobbyID, Type = r.Type, ClientVer = r.ClientVer };
		}
		return null;
	}

	//------------------------------------------------------------ accounts
	void OnValifyCode(ValifyCode r)
	{
		string sCode = m_oRand.Next(0, 10000).ToString("D4");
		m_dSmsCodes[r.PhoneNum] = sCode;
		Console.WriteLine("SMS to " + r.PhoneNum + ": your code is " + sCode);
		Console.Out.Flush();
	}

	IMessage OnRegistor(AccountRegistor r)
	{
		AccountRegistorResp resp = new AccountRegistorResp();
		string sKey = r.Logintype + "_" + r.Account;
		string sCode;
		AccountInfo oInviter = null;
		if (m_dAccounts.ContainsKey(sKey)) resp.Header = Err("account already exists");
		else if (!m_dSmsCodes.TryGetValue(r.Account, out sCode) || sCode != r.SmsVerifyCode) resp.Header = Err("verify code wrong");
		else if (r.InviterCode != "" && (oInviter = m_dAccounts.Values.FirstOrDefault(a => a.InviteCode == r.InviterCode)) == null)
			resp.Header = Err("inviter code unknown");
		// A code takes Config.maxInviteNum invitees, so the inviter's card counts down to 0.
		else if (oInviter != null && oInviter.InviteeList.Count >= Config.maxInviteNum) resp.Header = Err("inviter code used up");
		if (resp.Header != null) return resp;

		m_dSmsCodes.Remove(r.Account);
		AccountInfo acc = new AccountInfo { AccountID = ++m_lNextAccountID, LoginType = r.Logintype, Account = sKey, Password = r.Pass,
			NickName = r.Nick, Sex = r.Sex, HeadUrl = r.Headurl, CreateTime = Now(), LastLoginDev = r.DeviceID, InviteCode = NewInviteCode() };
		if (oInviter != null)
		{
			acc.InviterID = oInviter.AccountID;
			oInviter.InviteeList.Add(acc.AccountID);
		}
		m_dAccounts[sKey] = acc;
		resp.Header = Ok();
		resp.Ainfo = acc;
		return resp;
	}

	string NewInviteCode()
	{
		const string sChars = "abcdefghijklmnopqrstuvwxyz0123456789";
		while (true)
		{
			string s = new string(Enumerable.Range(0, 6).Select(_ => sChars[m_oRand.Next(sChars.Length)]).ToArray());
			if (!m_dAccounts.Values.Any(a => a.InviteCode == s)) return s;
		}
	}

	IMessage OnLogin(AccountLoginReq r)
	{
		AccountInfo acc;
		if (!m_dAccounts.TryGetValue(r.Logintype + "_" + r.Account, out acc) || acc.Password != r.Pass)
			return new AccountLoginResp { Header = Err("wrong account or password") };
		acc.LastLoginTime = Now();
		acc.LastLoginDev = r.DeviceID;
		AccountLoginResp resp = new AccountLoginResp { Header = Ok(), Ainfo = acc, AccessToken = Guid.NewGuid().ToString("N"), LobbyID = 1 };
		resp.AllMineList.AddRange(m_dMines.Values);
		return resp;
	}

	AccountInfo AccountByID(long id) { return m_dAccounts.Values.FirstOrDefault(a => a.AccountID == id); }

	//------------------------------------------------------------ mines and diggers
	DiggerInfo FindDigger(long id)
	{
		DiggerInfo d;
		return m_dDiggers.TryGetValue(id, out d) ? d : null;
	}

	DiggerInfo GetOrMakeDigger(AccountInfo acc, MineInfo m)
	{
		DiggerInfo d = m_dDiggers.Values.FirstOrDefault(x => x.AccountID == acc.AccountID && x.MineID == m.MineID);
		if (d != null) return d;
		d = new DiggerInfo { DiggerID = ++m_lNextDiggerID, AccountID = acc.AccountID, MineID = m.MineID,
			MaxBagNum = Config.BagMaxInitNum, Coin = StartCoin, Tili = 0, Speed = 1 };
		m_dDiggers[d.DiggerID] = d;
		m.DiggerIDList.Add(d.DiggerID);
		acc.MineIDList.Add(m.MineID);
		acc.DiggerIDList.Add(d.DiggerID);
		Changed(m);
		return d;
	}

	/// <summary>
	/// After any change to a mine or its diggers: rankings, ranks, level 0's digger count, and a new DataSeqID.
	/// </summary>
	void Changed(MineInfo m)
	{
		List<DiggerInfo> lDiggers = m.DiggerIDList.Select(id => m_dDiggers[id]).ToList();
		List<DiggerInfo> lByGold = lDiggers.OrderByDescending(d => d.Coin).ThenBy(d => d.DiggerID).ToList();
		m.ListRankByGold.Clear();
		m.ListRankBySpeed.Clear();
		for (int i = 0; i < lByGold.Count; ++i)
		{
			lByGold[i].ThisRank = i + 1;
			m.ListRankByGold.Add(new RankInfo { DiggerID = lByGold[i].DiggerID, AccName = NickOf(lByGold[i]), RankValue = lByGold[i].Coin });
		}
		foreach (DiggerInfo d in lDiggers.OrderByDescending(d => d.Speed).ThenBy(d => d.DiggerID))
		{
			m.ListRankBySpeed.Add(new RankInfo { DiggerID = d.DiggerID, AccName = NickOf(d), RankValue = d.Speed });
		}
		// Every digger stands on level 0, which therefore holds at least that many.
		m.LevelDiggerNum[0] = Math.Max(10, lDiggers.Count);
		m.DataSeqID++;
	}

	string NickOf(DiggerInfo d)
	{
		AccountInfo acc = AccountByID(d.AccountID);
		return acc == null ? "" : acc.NickName;
	}

	IMessage OnEnterMine(EnterMineReq r)
	{
		AccountInfo acc = AccountByID(r.AccountId);
		MineInfo m;
		long now = Now();
		if (acc == null) return new EnterMineResp { Header = Err("unknown account") };
		if (!m_dMines.TryGetValue(r.MineId, out m)) return new EnterMineResp { Header = Err("unknown mine") };
		if (now < m.OpenTimeStart || now > m.OpenTimeEnd) return new EnterMineResp { Header = Err("this mine is not open") };
		DiggerInfo d = GetOrMakeDigger(acc, m);
		return new EnterMineResp { Header = Ok(), MinInfo = m, Digger = d };
	}

	IMessage OnDigMine(DigMineReq r)
	{
		DiggerInfo d = m_dDiggers.Values.FirstOrDefault(x => x.AccountID == r.AccountId && x.MineID == r.MineId);
		DigMineResp resp = new DigMineResp { StartOrStop = r.StartOrStop };
		if (d == null) resp.Header = Err("enter the mine first");
		else if (r.StartOrStop == 1 && d.Tili <= 0) resp.Header = Err("no energy, buy some first");
		else if (r.StartOrStop != 1 && r.StartOrStop != 2) resp.Header = Err("bad request");
		if (resp.Header != null) return resp;
		d.DiggerTime = r.StartOrStop == 1 ? Now() : 0;
		MineInfo m = m_dMines[d.MineID];
		Changed(m);
		resp.Header = Ok();
		resp.MinInfo = m;
		resp.Digger = d;
		return resp;
	}

	void DigTick()
	{
		lock (m_oLock)
		{
			long now = Now();
			foreach (DiggerInfo d in m_dDiggers.Values)
			{
				if (d.DiggerTime <= 0 || d.Tili <= 0 || d.BagList.Count >= d.MaxBagNum || d.ListDisInfo.Count >= MaxDisInfo) continue;
				d.ListDisInfo.Add(new DistributeInfo { DataSeqID = ++m_lNextSeq, Time = now, Level = (int)d.ThisLevel,
					Type = 2 + d.ListDisInfo.Count % 4, Num = m_oRand.Next(1, 4) });
				d.Tili -= 1;
				m_dMines[d.MineID].DataSeqID++;
			}
		}
	}

	IMessage OnBuyTili(BuyTili r)
	{
		DiggerInfo d = FindDigger(r.DiggerId);
		BuyTiliResp resp = new BuyTiliResp();
		long lAdd = d == null ? 0 : Math.Min(r.Minute, Config.maxTiliMinute - d.Tili);
		if (d == null) resp.Header = Err("unknown digger");
		else if (d.Tili >= Config.maxTiliMinute) resp.Header = Err("energy is full");
		else if (r.Minute <= 0) resp.Header = Err("bad minute count");
		else if (d.Coin < lAdd * Config.tiliPrice) resp.Header = Err("not enough coins");
		if (resp.Header != null) return resp;
		d.Coin -= lAdd * Config.tiliPrice;
		d.Tili += lAdd;
		Changed(m_dMines[d.MineID]);
		resp.Header = Ok();
		resp.Digger = d;
		return resp;
	}

	IMessage OnAddSpeed(AddSpeed r)
	{
		DiggerInfo d = FindDigger(r.DiggerId);
		AddSpeedResp resp = new AddSpeedResp();
		long lCost = (long)r.AddSpeedTimes * Config.speedPrice;
		if (d == null) resp.Header = Err("unknown digger");
		else if (r.AddSpeedTimes <= 0) resp.Header = Err("bad speed count");
		else if (d.Coin < lCost) resp.Header = Err("not enough coins");
		if (resp.Header != null) return resp;
		d.Coin -= lCost;
		d.Speed += r.AddSpeedTimes;
		Changed(m_dMines[d.MineID]);
		resp.Header = Ok();
		resp.Digger = d;
		return resp;
	}

	IMessage OnPick(PickDistributeInfoReq r)
	{
		DiggerInfo d = FindDigger(r.DiggerId);
		PickDistributeInfoResp resp = new PickDistributeInfoResp { Req = r };
		if (d == null) return Fail(resp, "unknown digger");
		List<DistributeInfo> lPick = r.PickAll == 1 ? d.ListDisInfo.ToList()
			: d.ListDisInfo.Where(x => x.DataSeqID == r.DataSeqID && x.Time == r.Time).ToList();
		if (lPick.Count == 0) return Fail(resp, r.PickAll == 1 ? "nothing to pick" : "no such item");
		long lPicked = 0;
		foreach (DistributeInfo x in lPick)
		{
			long lLeft = BagAdd(d, x.Type, x.Num);
			lPicked += x.Num - lLeft;
			if (lLeft == 0) d.ListDisInfo.Remove(x);
			else x.Num = lLeft;
		}
		if (lPicked == 0) return Fail(resp, "bag is full");
		d.BagNewItemCount += lPicked;
		Changed(m_dMines[d.MineID]);
		resp.Header = Ok();
		resp.Digger = d;
		return resp;
	}

	static PickDistributeInfoResp Fail(PickDistributeInfoResp resp, string sComment)
	{
		resp.Header = Err(sComment);
		return resp;
	}

	/// <summary>Puts num of item id into the bag; returns how many did not fit.</summary>
	static long BagAdd(DiggerInfo d, int id, long num)
	{
		long lMax = Config.arrItemMaxNum[id];
		for (int i = 0; i < d.BagList.Count && num > 0; ++i)
		{
			long lCount = d.BagList[i] / Config.BagTypeMask;
			if (d.BagList[i] % Config.BagTypeMask != id || lCount >= lMax) continue;
			long lPut = Math.Min(num, lMax - lCount);
			d.BagList[i] += lPut * Config.BagTypeMask;
			num -= lPut;
		}
		while (num > 0 && d.BagList.Count < d.MaxBagNum)
		{
			long lPut = Math.Min(num, lMax);
			d.BagList.Add(lPut * Config.BagTypeMask + id);
			num -= lPut;
		}
		return num;
	}

	static long BagCount(DiggerInfo d, long id)
	{
		return d.BagList.Where(x => x % Config.BagTypeMask == id).Sum(x => x / Config.BagTypeMask);
	}

	/// <summary>Takes num of item id out of the bag (the caller checked there are enough).</summary>
	static void BagRemove(DiggerInfo d, long id, long num)
	{
		for (int i = d.BagList.Count - 1; i >= 0 && num > 0; --i)
		{
			if (d.BagList[i] % Config.BagTypeMask != id) continue;
			long lTake = Math.Min(num, d.BagList[i] / Config.BagTypeMask);
			d.BagList[i] -= lTake * Config.BagTypeMask;
			num -= lTake;
			if (d.BagList[i] / Config.BagTypeMask == 0) d.BagList.RemoveAt(i);
		}
	}

	IMessage OnGetServerDataAll(GetServerDataAllReq r)
	{
		DiggerInfo d = FindDigger(r.DiggerID);
		GetServerDataAllResp resp = new GetServerDataAllResp { DiggerID = r.DiggerID, DeviceID = r.DeviceID };
		if (d == null)
		{
			resp.Header = Err("unknown digger");
			return resp;
		}
		resp.Header = Ok();
		resp.Data = new ServerDataAll { Account = AccountByID(d.AccountID), MinInfo = m_dMines[d.MineID], Digger = d };
		return resp;
	}

	//------------------------------------------------------------ depot, ranking, player
	IMessage OnUseBread(UseBreadReq r)
	{
		DiggerInfo d = FindDigger(r.DiggerId);
		UseBreadResp resp = new UseBreadResp();
		if (d == null) resp.Header = Err("unknown digger");
		else if (r.BreadId < 2 || r.BreadId > 4) resp.Header = Err("not a bread");
		else if (r.BreadNum <= 0) resp.Header = Err("bad bread count");
		else if (BagCount(d, r.BreadId) < r.BreadNum) resp.Header = Err("not enough bread");
		if (resp.Header != null) return resp;
		long lMinutes = r.BreadId == 2 ? 60 : r.BreadId == 3 ? 30 : 10;
		BagRemove(d, r.BreadId, r.BreadNum);
		d.Tili = Math.Min(Config.maxTiliMinute, d.Tili + lMinutes * r.BreadNum);
		Changed(m_dMines[d.MineID]);
		resp.Header = Ok();
		resp.Digger = d;
		return resp;
	}

	IMessage OnDrawStone(DrawStoneReq r)
	{
		DiggerInfo d = FindDigger(r.DiggerID);
		DrawStoneResp resp = new DrawStoneResp { Req = r, Num = r.Num };
		if (d == null) resp.Header = Err("unknown digger");
		else if (r.Num <= 0) resp.Header = Err("bad ore count");
		else if (BagCount(d, Config.Item_Stone) < r.Num) resp.Header = Err("not enough ore");
		else if (d.Coin < r.Num * Config.jiandingPrice) resp.Header = Err("not enough coins");
		if (resp.Header != null) return resp;
		BagRemove(d, Config.Item_Stone, r.Num);
		resp.CostCoin = r.Num * Config.jiandingPrice;
		for (long i = 0; i < r.Num; ++i)
		{
			long lGet = m_oRand.Next(10, 201);
			resp.GetCoinList.Add(lGet);
			resp.GetCoin += lGet;
		}
		d.Coin += resp.GetCoin - resp.CostCoin;
		MineInfo m = m_dMines[d.MineID];
		m.ListDiggerGetHistory.Add(new GetStoneInfo { DataSeqID = ++m_lNextSeq, Time = Now(), DiggerID = d.DiggerID,
			AccName = NickOf(d), Type = Config.Item_Stone, Num = resp.GetCoin });
		while (m.ListDiggerGetHistory.Count > MaxHistory) m.ListDiggerGetHistory.RemoveAt(0);
		Changed(m);
		resp.Header = Ok();
		resp.MinInfo = m;
		resp.Digger = d;
		return resp;
	}

	IMessage OnSubBagNewItem(SubBagNewItemReq r)
	{
		DiggerInfo d = FindDigger(r.DiggerID);
		SubBagNewItemResp resp = new SubBagNewItemResp { Req = r };
		if (d == null)
		{
			resp.Header = Err("unknown digger");
			return resp;
		}
		d.BagNewItemCount = Math.Max(0, d.BagNewItemCount - r.Num);
		MineInfo m = m_dMines[d.MineID];
		Changed(m);
		resp.Header = Ok();
		resp.NumLeft = d.BagNewItemCount;
		resp.MinInfo = m;
		resp.Digger = d;
		return resp;
	}

	IMessage OnTransfer(Transfer r)
	{
		DiggerInfo d = FindDigger(r.DiggerId);
		AccountInfo oTo;
		m_dAccounts.TryGetValue(r.Logintype + "_" + r.OppoEmail, out oTo);
		TransferResp resp = new TransferResp();
		if (d == null) resp.Header = Err("unknown digger");
		else if (oTo == null) resp.Header = Err("no such account");
		else if (r.TransferNumber <= 0) resp.Header = Err("bad amount");
		else if (d.Coin < r.TransferNumber) resp.Header = Err("not enough coins");
		if (resp.Header != null) return resp;
		MineInfo m = m_dMines[d.MineID];
		DiggerInfo oToDigger = GetOrMakeDigger(oTo, m);
		d.Coin -= r.TransferNumber;
		oToDigger.Coin += r.TransferNumber;
		Changed(m);
		resp.Header = Ok();
		resp.Digger = d;
		return resp;
	}

	IMessage OnChangePwd(ChangePwd r)
	{
		AccountInfo acc = AccountByID(r.AccountId);
		if (acc == null) return new ChangePwdResp { Header = Err("unknown account") };
		if (acc.Password != r.OldPwd) return new ChangePwdResp { Header = Err("old password wrong") };
		acc.Password = r.NewPwd;
		return new ChangePwdResp { Header = Ok() };
	}
}
