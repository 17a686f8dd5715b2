/*
 * Holds the state for reading framed protobuf messages. gxProtobufRead keeps one message's magic
 * head and tail, the lengths and type names of its head and body, their resolved Types and parsed
 * IMessage objects. gxRecvPacket tracks, per server, how much of the head and body buffers has
 * been read so far.
 */
using System;
using System.Net.Sockets;

using Google.Protobuf;


public class gxProtobufRead
{
    public int m_iMagicHead;
    public int m_iTypeHeadLen;
    public int m_iTypeBodyLen;
    public int m_iHeadLen;
    public int m_iBodyLen;
    public int m_iMagicTail;

    public string m_sTypeHead;
    public string m_sTypeBody;

    public Type m_oTypeHead;
    public Type m_oTypeBody;

    public IMessage m_oHeadObj;
    public IMessage m_oBodyObj;
}

public class gxRecvPacket
{
    public int m_iReadStage;
    public int m_iHeadBufMax;
    public int m_iHeadBufWait;
    public int m_iHeadBufRead;
    public int m_iBodyBufMax;
    public int m_iBodyBufWait;
    public int m_iBodyBufRead;
    public byte[] m_arrData;
    public byte[] m_arrHead;
    public gxProtobufRead m_oProtoBufRead;
	public gxServerInfo m_oTargetServer;
}
