/*
 * Keeps one lazily opened TCP connection, m_oLobby, to the game server, and moves all its work
 * onto the main thread. SendPacket packs a message at once; while not connected it queues the
 * packet in m_lPending and starts Connect. The connect callback and a background receive thread
 * only push events, under the m_qEvent lock, and each Update drains them. A successful connect
 * sends a heartbeat, then flushes the queue; a failed connect, close or send closes the socket,
 * warns and clears the spinner. Init must run before SetServerIPPort or SendPacket, since both
 * read m_oLobby.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Google.Protobuf;
using Netp;

/// <summary>
/// TCP client to the game server. Socket threads only queue gxNetEvents; Update runs them on the
/// main thread, where received packets go to the handler registered under the body's full type name.
/// A packet is a fixed head (magic head, the two type-name lengths, head and body lengths, magic
/// tail, each a little-endian int), then the two type names, the gsPacketHeader and the body.
/// </summary>
public class gxNetMgr
{
	public static gxNetMgr Inst = null;

	public const int s_iMagicHead = 0x67780A0B;
	public const int s_iMagicTail = 0x67780C0D;
	/// <summary>
	/// Six 4-byte ints: the six writes at the top of PackPacket, read back by RecvPacket at offsets
	/// 0, 4, 8, 12, 16 and 20.
	/// </summary>
	public const int s_iFixedHeadLen = 24;
	public const long s_lBeatHeartIntervalMS = 3000;

	/// <summary>
	/// The key must equal the string the sender wrote as the body type, e.g.
	/// typeof(GameBeatHeartResp).FullName. Handlers are called only from Update.
	/// </summary>
	public Dictionary<string, HandleRecvPacket> m_dHandler = new Dictionary<string, HandleRecvPacket>();
	public gxServerInfo m_oLobby = null;

	/// <summary>
	/// Also the lock object that guards swapping a server's m_oSocket, in Close and PushEvent.
	/// </summary>
	private Queue<gxNetEvent> m_qEvent = new Queue<gxNetEvent>();
	private List<gxPendingPacket> m_lPending = new List<gxPendingPacket>();
	/// <summary>
	/// Static and raised with Interlocked, so every socket gets a new id, even across instances.
	/// </summary>
	private static long s_lSocketSeq = 0;
	private long m_lBeatSeq = 0;
	private long m_lLastBeatMS = 0;

	public void Init()
	{
		m_oLobby = new gxServerInfo();
		m_oLobby.m_eType = gxServerType.EGame;
		m_oLobby.m_sIP = SceneMgr.ServerIP;
		m_oLobby.m_iPort = SceneMgr.ServerPort;
	}

	public void SetServerIPPort(gxServerType eType, int iID, string sIP, int iPort)
	{
		// A changed address closes the live socket; the next SendPacket connects to the new one.
		// An unchanged address keeps the connection.
		if (m_oLobby.m_sIP != sIP || m_oLobby.m_iPort != iPort)
		{
			Close(m_oLobby);
		}
		m_oLobby.m_eType = eType;
		m_oLobby.m_iID = iID;
		m_oLobby.m_sIP = sIP;
		m_oLobby.m_iPort = iPort;
	}

	public void SendPacket(IMessage oMsg)
	{
		gxPendingPacket oPacket = new gxPendingPacket();
		oPacket.m_sPacketName = oMsg.GetType().FullName;
		oPacket.m_oTargetServer = m_oLobby;
		oPacket.m_lSendTime = gxTime.GetRealTimeMS();
		// The header takes the SocketID current when the packet is packed, not when it is finally
		// sent.
		oPacket.m_arrBuf = PackPacket(new gsPacketHeader() { SocketID = m_oLobby.m_lSocketID }, oMsg);
		oPacket.m_iLen = oPacket.m_arrBuf.Length;

		if (m_oLobby.m_eConState == gxConnectState.EConnected)
		{
			Send(oPacket);
			return;
		}
		// A packet sent while connecting only joins the queue. E.g. two sends before connecting:
		// the first calls Connect, the second waits behind it.
		m_lPending.Add(oPacket);
		if (m_oLobby.m_eConState != gxConnectState.EConnecting)
		{
			Connect(m_oLobby);
		}
	}

	/// <summary>
	/// Runs on the main thread, once a frame.
	/// </summary>
	public void Update()
	{
		// Copying under the lock lets handlers run without holding it. Events pushed meanwhile
		// wait for the next frame.
		List<gxNetEvent> lEvents = new List<gxNetEvent>();
		lock (m_qEvent)
		{
			lEvents.AddRange(m_qEvent);
			m_qEvent.Clear();
		}
		foreach (gxNetEvent oEvent in lEvents)
		{
			// A throwing handler is logged and the remaining events still run.
			try
			{
				OnNetEvent(oEvent);
			}
			catch (Exception ex)
			{
				gxLog.Error("gxNetMgr: event {0} failed: {1}", oEvent.m_eType, ex);
			}
		}

		// E.g. last beat at 10000 ms: the next goes out on the first frame at or after 13000 ms.
		if (m_oLobby.m_eConState == gxConnectState.EConnected && gxTime.GetRealTimeMS() - m_lLastBeatMS >= s_lBeatHeartIntervalMS)
		{
			SendBeatHeart();
		}
	}

	private void OnNetEvent(gxNetEvent oEvent)
	{
		gxServerInfo oServer = oEvent.m_oServer;
		switch (oEvent.m_eType)
		{
			case gxNetEventType.EConnect:
				if (oEvent.m_eNetError != gxNetError.EOK)
				{
					gxLog.Warn("connect {0}:{1} failed: {2} {3}", oServer.m_sIP, oServer.m_iPort, oEvent.m_eNetError, oEvent.m_eSockError);
					Close(oServer);
					// Queued packets are dropped, not retried, when the connect fails.
					m_lPending.Clear();
					OnNetFail("connect server failed");
					return;
				}
				// Set before SendBeatHeart, so its SendPacket sends at once instead of queueing.
				oServer.m_eConState = gxConnectState.EConnected;
				// The heartbeat goes first, so the server time is known before any reply is shown.
				SendBeatHeart();
				// The heartbeat already went out directly, so it precedes every queued packet,
				// which keeps its order.
				List<gxPendingPacket> lPending = new List<gxPendingPacket>(m_lPending);
				m_lPending.Clear();
				foreach (gxPendingPacket oPacket in lPending)
				{
					Send(oPacket);
				}
				break;
			case gxNetEventType.ERecv:
				HandleRecvPacket fnHandler = null;
				if (m_dHandler.TryGetValue(oEvent.m_oRecvProto.m_sTypeBody, out fnHandler))
				{
					fnHandler(oServer, oEvent.m_oRecvProto);
				}
				else
				{
					// A packet with no handler is dropped.
					gxLog.Warn("no handler for {0}", oEvent.m_oRecvProto.m_sTypeBody);
				}
				break;
			case gxNetEventType.EClose:
				// Only a close of a live connection warns. A failed connect is reported through
				// EConnect.
				if (oServer.m_eConState == gxConnectState.EConnected)
				{
					Close(oServer);
					OnNetFail("disconnected from server");
				}
				break;
		}
	}

	private void OnNetFail(string sTips)
	{
		Tips.Instance.ShowWarningTips(sTips);
		SceneMgr.Instance.JuhuaClear();
	}

	private void SendBeatHeart()
	{
		m_lLastBeatMS = gxTime.GetRealTimeMS();
		GameBeatHeartReq req = new GameBeatHeartReq();
		// Pre-increment: the first heartbeat carries 1.
		req.ISeqCount = ++m_lBeatSeq;
		req.IClientTimeMS = m_lLastBeatMS;
		req.DeviceID = MySdkMgr.s_DeviceID;
		DiggerInfo digger = GameDataMgr.Instance.m_curDigger;
		// Before a mine is entered there is no digger, and AccountID and DiggerID are left unset.
		if (digger != null)
		{
			req.AccountID = digger.AccountID;
			req.DiggerID = digger.DiggerID;
		}
		SendPacket(req);
	}

	private void Connect(gxServerInfo oServer)
	{
		// Set first, so further SendPacket calls only queue.
		oServer.m_eConState = gxConnectState.EConnecting;
		Socket oSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		oServer.m_oSocket = oSocket;
		oServer.m_lSocketID = Interlocked.Increment(ref s_lSocketSeq);
		try
		{
			// Runs on a thread-pool thread. It only builds an event, leaving all state changes to
			// Update.
			oSocket.BeginConnect(oServer.m_sIP, oServer.m_iPort, (IAsyncResult ar) => {
				gxNetEvent oEvent = new gxNetEvent();
				oEvent.m_eType = gxNetEventType.EConnect;
				oEvent.m_oServer = oServer;
				try
				{
					oSocket.EndConnect(ar);
					oEvent.m_eNetError = gxNetError.EOK;
					// The receive thread starts only after EndConnect succeeds.
					Thread oThread = new Thread(() => RecvLoop(oServer, oSocket));
					oThread.IsBackground = true;
					oThread.Start();
				}
				catch (SocketException ex)
				{
					oEvent.m_eNetError = gxNetError.ESockError;
					oEvent.m_eSockError = ex.SocketErrorCode;
				}
				catch (Exception)
				{
					oEvent.m_eNetError = gxNetError.EFail;
				}
				// Pushed for success and failure alike.
				PushEvent(oEvent, oServer, oSocket);
			}, null);
		}
		catch (Exception)
		{
			// BeginConnect can throw before any callback. The same EConnect failure event keeps a
			// single path in Update.
			gxNetEvent oEvent = new gxNetEvent();
			oEvent.m_eType = gxNetEventType.EConnect;
			oEvent.m_oServer = oServer;
			oEvent.m_eNetError = gxNetError.EFail;
			PushEvent(oEvent, oServer, oSocket);
		}
	}

	private void RecvLoop(gxServerInfo oServer, Socket oSocket)
	{
		try
		{
			gxProtobufRead oRead;
			// Ends on null (peer closed) or on an exception, such as a bad head, an unknown type
			// name or a socket closed by Close. Either way an EClose follows.
			while ((oRead = RecvPacket(oSocket)) != null)
			{
				gxNetEvent oEvent = new gxNetEvent();
				oEvent.m_eType = gxNetEventType.ERecv;
				oEvent.m_eNetError = gxNetError.EOK;
				oEvent.m_oServer = oServer;
				oEvent.m_oRecvProto = oRead;
				PushEvent(oEvent, oServer, oSocket);
			}
		}
		catch (Exception ex)
		{
			gxLog.Debug("recv stopped: {0}", ex.Message);
		}
		gxNetEvent oClose = new gxNetEvent();
		oClose.m_eType = gxNetEventType.EClose;
		oClose.m_oServer = oServer;
		PushEvent(oClose, oServer, oSocket);
	}

	/// <summary>
	/// Events of a socket that was closed or replaced are dropped.
	/// </summary>
	private void PushEvent(gxNetEvent oEvent, gxServerInfo oServer, Socket oSocket)
	{
		lock (m_qEvent)
		{
			// Checked under the lock Close holds while nulling m_oSocket. So after socket A is
			// replaced by B, A's late events are dropped.
			if (oServer.m_oSocket == oSocket)
			{
				m_qEvent.Enqueue(oEvent);
			}
		}
	}

	private void Send(gxPendingPacket oPacket)
	{
		gxServerInfo oServer = oPacket.m_oTargetServer;
		try
		{
			// A blocking send on the main thread. m_iOffset is never set here, so the send starts
			// at 0.
			oServer.m_oSocket.Send(oPacket.m_arrBuf, oPacket.m_iOffset, oPacket.m_iLen, SocketFlags.None);
			oPacket.m_eNetError = gxNetError.EOK;
		}
		catch (SocketException ex)
		{
			oPacket.m_eNetError = gxNetError.ESockError;
			oPacket.m_eSockError = ex.SocketErrorCode;
			// The failed packet is not retried. The next SendPacket reconnects, since Close leaves
			// EDisconnect.
			Close(oServer);
			OnNetFail("send to server failed");
		}
	}

	private void Close(gxServerInfo oServer)
	{
		Socket oSocket;
		lock (m_qEvent)
		{
			// Swapped under the lock, so PushEvent stops accepting this socket's events before it
			// is closed.
			oSocket = oServer.m_oSocket;
			oServer.m_oSocket = null;
		}
		oServer.m_eConState = gxConnectState.EDisconnect;
		if (oSocket != null)
		{
			oSocket.Close();
		}
	}

	//------------------------------------------------------------
	// Packet form, shared with the game server stand-in
	//------------------------------------------------------------
	public static byte[] PackPacket(IMessage oHead, IMessage oBody)
	{
		byte[] arrTypeHead = Encoding.UTF8.GetBytes(oHead.GetType().FullName);
		byte[] arrTypeBody = Encoding.UTF8.GetBytes(oBody.GetType().FullName);
		byte[] arrHead = oHead.ToByteArray();
		byte[] arrBody = oBody.ToByteArray();
		MemoryStream oStream = new MemoryStream();
		BinaryWriter oWriter = new BinaryWriter(oStream);
		// BinaryWriter writes ints little-endian. Lengths of 19 and 25 for the names, 2 for the
		// head and 10 for the body give 24+19+25+2+10 = 80 bytes.
		oWriter.Write(s_iMagicHead);
		oWriter.Write(arrTypeHead.Length);
		oWriter.Write(arrTypeBody.Length);
		oWriter.Write(arrHead.Length);
		oWriter.Write(arrBody.Length);
		oWriter.Write(s_iMagicTail);
		oWriter.Write(arrTypeHead);
		oWriter.Write(arrTypeBody);
		oWriter.Write(arrHead);
		oWriter.Write(arrBody);
		return oStream.ToArray();
	}

	/// <summary>
	/// Reads one whole packet; null when the peer closed the connection. Throws on a bad head.
	/// </summary>
	public static gxProtobufRead RecvPacket(Socket oSocket)
	{
		gxRecvPacket oRecv = new gxRecvPacket();
		oRecv.m_arrHead = new byte[s_iFixedHeadLen];
		// False when the peer closes before the whole head arrives.
		if (!RecvAll(oSocket, oRecv.m_arrHead))
		{
			return null;
		}
		gxProtobufRead oRead = new gxProtobufRead();
		oRead.m_iMagicHead = BitConverter.ToInt32(oRecv.m_arrHead, 0);
		oRead.m_iTypeHeadLen = BitConverter.ToInt32(oRecv.m_arrHead, 4);
		oRead.m_iTypeBodyLen = BitConverter.ToInt32(oRecv.m_arrHead, 8);
		oRead.m_iHeadLen = BitConverter.ToInt32(oRecv.m_arrHead, 12);
		oRead.m_iBodyLen = BitConverter.ToInt32(oRecv.m_arrHead, 16);
		oRead.m_iMagicTail = BitConverter.ToInt32(oRecv.m_arrHead, 20);
		if (oRead.m_iMagicHead != s_iMagicHead || oRead.m_iMagicTail != s_iMagicTail)
		{
			throw new InvalidDataException("bad packet head");
		}
		// One buffer for the four parts, sliced below by a running offset in write order.
		oRecv.m_arrData = new byte[oRead.m_iTypeHeadLen + oRead.m_iTypeBodyLen + oRead.m_iHeadLen + oRead.m_iBodyLen];
		if (!RecvAll(oSocket, oRecv.m_arrData))
		{
			return null;
		}
		int iOffset = 0;
		oRead.m_sTypeHead = Encoding.UTF8.GetString(oRecv.m_arrData, iOffset, oRead.m_iTypeHeadLen);
		iOffset += oRead.m_iTypeHeadLen;
		oRead.m_sTypeBody = Encoding.UTF8.GetString(oRecv.m_arrData, iOffset, oRead.m_iTypeBodyLen);
		iOffset += oRead.m_iTypeBodyLen;
		// With throwOnError true, a name that is not a type in this assembly throws, ending the
		// receive loop as a close.
		oRead.m_oTypeHead = typeof(gxNetMgr).Assembly.GetType(oRead.m_sTypeHead, true);
		oRead.m_oTypeBody = typeof(gxNetMgr).Assembly.GetType(oRead.m_sTypeBody, true);
		oRead.m_oHeadObj = ParseMessage(oRead.m_oTypeHead, oRecv.m_arrData, iOffset, oRead.m_iHeadLen);
		iOffset += oRead.m_iHeadLen;
		oRead.m_oBodyObj = ParseMessage(oRead.m_oTypeBody, oRecv.m_arrData, iOffset, oRead.m_iBodyLen);
		return oRead;
	}

	private static IMessage ParseMessage(Type oType, byte[] arrData, int iOffset, int iLen)
	{
		// The static Parser property of protobuf-generated messages, reached by reflection because
		// the type is known only at run time.
		MessageParser oParser = (MessageParser)oType.GetProperty("Parser").GetValue(null);
		return oParser.ParseFrom(arrData, iOffset, iLen);
	}

	private static bool RecvAll(Socket oSocket, byte[] arrBuf)
	{
		int iRead = 0;
		while (iRead < arrBuf.Length)
		{
			// Receive may return fewer bytes than asked, so the loop repeats. A return of 0 means
			// the peer closed.
			int n = oSocket.Receive(arrBuf, iRead, arrBuf.Length - iRead, SocketFlags.None);
			if (n <= 0)
			{
				return false;
			}
			iRead += n;
		}
		return true;
	}
}
