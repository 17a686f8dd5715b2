using System.Collections;
using UnityEngine;
using Netp;

/// <summary>
/// The start, at the scene's root: it inits Tips and the three panels under itself, shows one panel
/// at a time, sends packets, counts the loading spinner and pumps the network each frame.
/// </summary>
public class SceneMgr : MonoBehaviour
{
	public static SceneMgr Instance = null;
	public static string ServerIP = "127.0.0.1";
	public static int ServerPort = 7100;
	public static long s_lPlayerLastLogin = 0;

	public bool newlyStart = true;
	public SceneType CurSceneType = SceneType.None;

	public PanelLogin m_login;
	public PanelMineField m_mineField;
	public PanelMainGame m_mainGame;

	private Transform m_juhua;
	private int m_iJuhuaCount = 0;
	private float m_fJuhuaTime = 0;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		ServerIP = PlayerPrefs.GetString(PanelLogin.s_sLocalKeyIP, ServerIP);
		gxNetMgr.Inst.SetServerIPPort(gxServerType.EGame, 1, ServerIP, ServerPort);
		gxNetMgr.Inst.m_dHandler[typeof(GameBeatHeartResp).FullName] = OnPacket_GameBeatHeartResp;
		gxNetMgr.Inst.m_dHandler[typeof(GetServerDataAllResp).FullName] = OnPacket_GetServerDataAllResp;

		Utils.FindTrans(transform, "Tips").GetComponent<Tips>().Init();
		m_juhua = Utils.FindTrans(transform, "Juhua");
		m_juhua.GetComponent<UISprite>().spriteName = "juhua";
		m_juhua.gameObject.SetActive(false);

		m_login = Utils.FindTrans(transform, "PanelLogin").GetComponent<PanelLogin>();
		m_login.Init();
		m_mineField = Utils.FindTrans(transform, "PanelMineField").GetComponent<PanelMineField>();
		m_mineField.Init();
		m_mainGame = Utils.FindTrans(transform, "PanelMainGame").GetComponent<PanelMainGame>();
		m_mainGame.Init();
		StartCoroutine(ShowLoginCr());
	}

	/// <summary>
	/// The panels stay active for one frame, so that their Start (the main game's guide
	/// subscriptions) has run before any of them is shown.
	/// </summary>
	IEnumerator ShowLoginCr()
	{
		yield return null;
		ShowScene(SceneType.Login);
	}

	void Update()
	{
		gxNetMgr.Inst.Update();
		if (m_iJuhuaCount > 0 && Time.realtimeSinceStartup - m_fJuhuaTime > Config.JuhuaTimeOut)
		{
			JuhuaClear();
		}
	}

	public void ShowScene(SceneType eType)
	{
		CurSceneType = eType;
		m_login.Hide();
		m_mineField.Hide();
		m_mainGame.Hide();
		switch (eType)
		{
			case SceneType.Login:
				m_login.Show();
				break;
			case SceneType.MineField:
				m_mineField.Show();
				break;
			case SceneType.MainGame:
				m_mainGame.Show();
				break;
		}
	}

	public void SendPacket(Google.Protobuf.IMessage msg, bool showJuhua = false)
	{
		if (showJuhua)
		{
			JuhuaAdd();
		}
		gxNetMgr.Inst.SendPacket(msg);
	}

	public void JuhuaAdd()
	{
		m_iJuhuaCount++;
		m_fJuhuaTime = Time.realtimeSinceStartup;
		m_juhua.gameObject.SetActive(true);
	}

	public void JuhuaDec()
	{
		if (m_iJuhuaCount > 0)
		{
			m_iJuhuaCount--;
		}
		m_juhua.gameObject.SetActive(m_iJuhuaCount > 0);
	}

	public void JuhuaClear()
	{
		m_iJuhuaCount = 0;
		m_juhua.gameObject.SetActive(false);
	}

	/// <summary>
	/// timeline true shares to moments, false to a friend.
	/// </summary>
	public void ShareText(string title, string text, bool timeline)
	{
		MySdkMgr.WeixinShare(timeline ? 1 : 0, 0, title, text, string.Empty);
	}

	public void OnPacket_GameBeatHeartResp(gxServerInfo oServer, gxProtobufRead oProto)
	{
		GameBeatHeartResp resp = oProto.m_oBodyObj as GameBeatHeartResp;
		gxTime.SetDeltaTime(resp.IServerTimeMS);
		DiggerInfo digger = GameDataMgr.Instance.m_curDigger;
		if (digger == null || GameDataMgr.Instance.m_curMine == null || resp.DataSeqID == GameDataMgr.Instance.m_lLocalDataSeqID)
		{
			return;
		}
		GetServerDataAllReq req = new GetServerDataAllReq();
		req.Header = new gsCommonHeader();
		req.DiggerID = digger.DiggerID;
		req.DeviceID = MySdkMgr.s_DeviceID;
		SendPacket(req);
	}

	public void OnPacket_GetServerDataAllResp(gxServerInfo oServer, gxProtobufRead oProto)
	{
		GetServerDataAllResp resp = oProto.m_oBodyObj as GetServerDataAllResp;
		if (resp.Header.Status != "ok")
		{
			Tips.Instance.ShowWarningTips(resp.Header.Comment);
			return;
		}
		// A reply that comes after logout or for another digger is dropped.
		GameDataMgr data = GameDataMgr.Instance;
		if (data.m_curDigger == null || data.m_curDigger.DiggerID != resp.DiggerID)
		{
			return;
		}
		data.myAccount = resp.Data.Account;
		data.m_AccountLoginResp.Ainfo = resp.Data.Account;
		data.m_curMine = resp.Data.MinInfo;
		data.m_curDigger = resp.Data.Digger;
		data.m_lLocalDataSeqID = resp.Data.MinInfo.DataSeqID;
		m_mainGame.m_info.ShowDataSeqID(data.m_lLocalDataSeqID);
		EventMgr.Instance.Raise<Dabaojian>(new Dabaojian());
	}
}
