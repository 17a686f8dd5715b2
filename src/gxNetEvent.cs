/*
 * Plain record for one network event: its type, game and socket error codes, the server, and the
 * packet or decoded protobuf message involved.
 */
using System.Net.Sockets;

public class gxNetEvent
{
	public gxNetEventType m_eType;
	public gxNetError m_eNetError;
	public SocketError m_eSockError;
	public gxServerInfo m_oServer;
	public gxPendingPacket m_oPacket;
	public gxProtobufRead m_oRecvProto;
}
