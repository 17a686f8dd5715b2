/*
 * Plain record for an outgoing packet: the buffer slice to send (offset and length), target
 * server, send time, socket ID, error results and the NetCallback to invoke.
 */
using System.Net.Sockets;

public class gxPendingPacket
{
	public long m_lSendTime;
    public string m_sPacketName;
	/// <summary>
	/// Only the m_iLen bytes starting at m_iOffset belong to this packet.
	/// </summary>
	public byte[] m_arrBuf;
	public int m_iOffset;
	public int m_iLen;
	public object m_oParam;
	public gxServerInfo m_oTargetServer;
	public gxNetError m_eNetError;
	public SocketError m_eSockError;
    public NetCallback m_fnCallback;
	public long m_lSendSocketID;
}
