using System.Net.Sockets;

/// <summary>
/// One server connection: where it is, its state and its socket.
/// </summary>
public class gxServerInfo
{
	public gxServerType m_eType;
	public int m_iID;
	public string m_sIP;
	public int m_iPort;
	public gxConnectState m_eConState = gxConnectState.ENULL;
	public Socket m_oSocket;
	public long m_lSocketID;
}
