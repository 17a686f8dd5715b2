/*
 * Shows the player's nickname and coin balance, and lets the player transfer coins, change the
 * password or log out. Each action sends a request through SceneMgr and is answered by a handler
 * registered in RegistorNetWorkCallBack. Init must run first, because it binds every label, input
 * and button used later. While the transfer form or the password form is open, it takes the place
 * of the button row. Successful responses update the shared GameDataMgr state, and a password
 * change or a logout sends the player back to the login scene.
 */
using UnityEngine;
using System.Globalization;

public class SubPanelMe : BaseView
{
	private Transform m_closeBtn;
	private UILabel m_name;
	private UILabel m_gold;
	private UILabel m_silver;
	private UILabel m_copper;
	private UILabel m_swc;
	private UILabel m_version;

	private Transform m_btnsRoot;
	private Transform m_transferBtn;
	private Transform m_chargeBtn;
	private Transform m_withdrawBtn;
	private Transform m_changePwdBtn;
	private Transform m_logoutBtn;

	private Transform m_transferRoot;
	private UIInput m_oppoEmail;
	private UIInput m_amount;
	private Transform m_confirmTransfer;
	private Transform m_closeTransfer;

	private Transform m_changePwdRoot;
	private UIInput m_oldPwd;
	private UIInput m_newPwd1;
	private UIInput m_newPwd2;
	private Transform m_confirmChangePwd;
	private Transform m_closeChangePwd;
	
	public override void Init()
	{
		base.Init();

		m_closeBtn = Utils.Find(m_trans, "closeBtn", ClickCloseBtn);
		m_name = Utils.FindTrans(m_trans, "name").GetComponent<UILabel>();
		m_gold = Utils.FindTrans(m_trans, "coin/1").GetComponent<UILabel>();
		m_silver = Utils.FindTrans(m_trans, "coin/2").GetComponent<UILabel>();
		m_copper = Utils.FindTrans(m_trans, "coin/3").GetComponent<UILabel>();
		m_swc = Utils.FindTrans(m_trans, "coin/swc").GetComponent<UILabel>();
		m_version = Utils.FindTrans(m_trans, "nouse/Version").GetComponent<UILabel>();
		m_version.text = "V" + Application.version;

		m_btnsRoot = Utils.FindTrans(m_trans, "btns");
		m_transferBtn = Utils.Find(m_btnsRoot, "transfer", OnClick_Transfer);
		m_chargeBtn = Utils.Find(m_btnsRoot, "charge", OnClick_Charge);
		m_withdrawBtn = Utils.Find(m_btnsRoot, "withdraw", OnClick_Withdraw);
		m_changePwdBtn = Utils.Find(m_btnsRoot, "changepwd", OnClick_ChangePwd);
		m_logoutBtn = Utils.Find(m_btnsRoot, "logout", OnClick_LoginOut);

		m_transferRoot = Utils.FindTrans(m_trans, "transferPanel");
		m_oppoEmail = Utils.FindTrans(m_transferRoot, "email").GetComponent<UIInput>();
		m_amount = Utils.FindTrans(m_transferRoot, "amount").GetComponent<UIInput>();
		m_confirmTransfer = Utils.Find(m_transferRoot, "ok", OnClick_ConfirmTransfer);
		m_closeTransfer = Utils.Find(m_transferRoot, "closeBtn", OnClick_CloseTransfer);

		m_changePwdRoot = Utils.FindTrans(m_trans, "changepwdPanel");
		m_oldPwd = Utils.FindTrans(m_changePwdRoot, "old").GetComponent<UIInput>();
		m_newPwd1 = Utils.FindTrans(m_changePwdRoot, "new1").GetComponent<UIInput>();
		m_newPwd2 = Utils.FindTrans(m_changePwdRoot, "new2").GetComponent<UIInput>();
		m_confirmChangePwd = Utils.Find(m_changePwdRoot, "ok", OnClick_ConfirmChangePwd);
		m_closeChangePwd = Utils.Find(m_changePwdRoot, "closeBtn", OnClick_CloseChangePwd);
	}

	public override void Show()
	{
		// RefreshUI reads both of these values without checking for null, so the panel is not
		// shown at all until the login data and a current digger exist.
		if (GameDataMgr.Instance.m_AccountLoginResp == null || GameDataMgr.Instance.m_curDigger == null)
		{
			return;
		}

		base.Show();

		RefreshUI();
	}

	public void RefreshUI()
	{
		Netp.AccountInfo ainfo = GameDataMgr.Instance.m_AccountLoginResp.Ainfo;

		m_name.text = ainfo.NickName;

		Netp.DiggerInfo diggerinfo = GameDataMgr.Instance.m_curDigger;
		// Coin is a whole number of the smallest unit. SubRefreshCoin splits it into base-1000
		// parts, so 12345678 shows as gold 12, silver 345 and copper 678.
		Utils.SubRefreshCoin(m_gold, m_silver, m_copper, diggerinfo.Coin);
		// The same balance is divided by one million and shown with six decimals, so 12345678
		// appears as ≈SWC12.345678, using the current culture's separators.
		m_swc.text = string.Format("≈SWC{0:N6}", diggerinfo.Coin / 1000000f);
	}

	#region gui event

	public void ClickCloseBtn(GameObject g)
	{
		Hide();
	}

	void OnClick_Transfer(GameObject go)
	{
		// The inputs are cleared each time the form opens, so it never starts with an earlier
		// recipient or amount.
		m_oppoEmail.value = string.Empty;
		m_amount.value = string.Empty;
		// The form replaces the button row. OnClick_CloseTransfer and a successful transfer
		// response swap them back.
		m_transferRoot.gameObject.SetActive(true);
		m_btnsRoot.gameObject.SetActive(false);
	}

	void OnClick_Charge(GameObject go)
	{
		Tips.Instance.ShowWarningTips("not yet open, plz wait");
	}

	void OnClick_Withdraw(GameObject go)
	{
		Tips.Instance.ShowWarningTips("not yet open, plz wait");
	}

	void OnClick_ChangePwd(GameObject go)
	{
		m_oldPwd.value = string.Empty;
		m_newPwd1.value = string.Empty;
		m_newPwd2.value = string.Empty;
		m_changePwdRoot.gameObject.SetActive(true);
		m_btnsRoot.gameObject.SetActive(false);
	}

	void OnClick_LoginOut(GameObject go)
	{
        // The request is filled from the current login state, so it must be built before
        // ClearAllData below wipes that state.
        Netp.PlayerLogoutReq r = new Netp.PlayerLogoutReq();
        r.Header = new Netp.gsCommonHeader();
        r.AccountID = GameDataMgr.Instance.m_curDigger.AccountID;
        r.DeviceID= MySdkMgr.s_DeviceID;
        r.PlayerID= GameDataMgr.Instance.m_curDigger.DiggerID;
        r.AccessToken= GameDataMgr.Instance.m_AccountLoginResp.AccessToken;
        r.LobbyID= GameDataMgr.Instance.m_AccountLoginResp.LobbyID;
        r.Type = 0;
		SceneMgr.Instance.SendPacket (r, true);

		// The client goes to the login scene and clears its data without waiting for
		// OnPacket_LoginOutResp, which repeats both steps when the server answers ok.
		SceneMgr.Instance.ShowScene (SceneType.Login);

		GameDataMgr.Instance.ClearAllData ();

		SceneMgr.Instance.JuhuaDec ();
	}

	void OnClick_ConfirmTransfer(GameObject go)
	{
		// The checks run in this order: recipient given, amount given, amount within the balance,
		// amount of at least one unit. The first check that fails shows a tip and nothing is sent.
		if (string.IsNullOrEmpty(m_oppoEmail.value))
		{
			Tips.Instance.ShowWarningTips("Account is Empty");
			return;
		}

		if (string.IsNullOrEmpty(m_amount.value))
		{
			Tips.Instance.ShowWarningTips("transfer number is empty");
			return;
		}

		// Input is in SWC, with '.' or the device's own decimal separator, and is converted to
		// units, so "0.5" becomes 500000. Input that is no number reads as 0.
		float f;
		if (!float.TryParse(m_amount.value, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
		{
			float.TryParse(m_amount.value, NumberStyles.Float, CultureInfo.CurrentCulture, out f);
		}
		f *= 1000000f;

		// The amount is compared in units against the balance, so sending the whole balance
		// passes. A NaN amount compares false here and is caught by the next check.
		if (f > GameDataMgr.Instance.m_curDigger.Coin)
		{
			Tips.Instance.ShowWarningTips("transfer num should be less than that you own");
			return;
		}

		// Rejects zero, negatives, NaN and anything under one unit (0.000001 SWC).
		if (f < 1 || float.IsNaN(f))
		{
			Tips.Instance.ShowWarningTips("transfer num could not be less than 0.000001");
			return;
		}

		Netp.Transfer t = new Netp.Transfer();
		t.Header = new Netp.gsCommonHeader();
		t.AccountId = GameDataMgr.Instance.m_curDigger.AccountID;
		t.MineId = GameDataMgr.Instance.m_curDigger.MineID;
		t.DiggerId = GameDataMgr.Instance.m_curDigger.DiggerID;
		// The cast drops any fraction of a unit, so 1.5 units are sent as 1.
		t.TransferNumber = (long)f;
		t.OppoEmail = m_oppoEmail.value;
        t.Logintype = 1;

		// The local balance does not change here. The cached digger is replaced only when
		// OnPacket_TransferResp reports ok.
		SceneMgr.Instance.SendPacket(t, true);

	}

	void OnClick_ConfirmChangePwd(GameObject go)
	{
		if (string.IsNullOrEmpty(m_oldPwd.value))
		{
			Tips.Instance.ShowWarningTips("Please input old password");
			return;
		}
		if (string.IsNullOrEmpty(m_newPwd1.value) || string.IsNullOrEmpty(m_newPwd2.value))
		{
			Tips.Instance.ShowWarningTips("Please input new password");
			return;
		}
		if (m_newPwd1.value != m_newPwd2.value)
		{
			Tips.Instance.ShowWarningTips("The new password are inconfirmity");
			return;
		}

		Netp.ChangePwd cp = new Netp.ChangePwd();
		cp.Header = new Netp.gsCommonHeader();
		cp.MineId = GameDataMgr.Instance.m_curDigger.MineID;
		cp.AccountId = GameDataMgr.Instance.m_curDigger.AccountID;
		cp.DiggerId = GameDataMgr.Instance.m_curDigger.DiggerID;
		// OnPacket_ChangePwdResp reads m_newPwd2 again to save the password, so this field must
		// still hold the sent value when the response arrives.
		cp.NewPwd = m_newPwd2.value;
		cp.OldPwd = m_oldPwd.value;

		SceneMgr.Instance.SendPacket(cp, true);
	}


	void OnClick_CloseTransfer(GameObject go)
	{
		m_transferRoot.gameObject.SetActive(false);
		m_btnsRoot.gameObject.SetActive(true);
	}

	void OnClick_CloseChangePwd(GameObject go)
	{
		m_changePwdRoot.gameObject.SetActive(false);
		m_btnsRoot.gameObject.SetActive(true);
	}

	#endregion

	public override void RegistorNetWorkCallBack()
	{
		base.RegistorNetWorkCallBack();
		// Handlers are stored by the response type's full name in one shared dictionary, so each
		// assignment replaces any handler set earlier for that type.
		gxNetMgr.Inst.m_dHandler[typeof(Netp.TransferResp).FullName] = OnPacket_TransferResp;
		gxNetMgr.Inst.m_dHandler[typeof(Netp.ChangePwdResp).FullName] = OnPacket_ChangePwdResp;
		gxNetMgr.Inst.m_dHandler[typeof(Netp.PlayerLogoutResp).FullName] = OnPacket_LoginOutResp;
	}

    public void OnPacket_LoginOutResp(gxServerInfo oServer, gxProtobufRead oProto) {
        SceneMgr.Instance.JuhuaDec();
        Netp.PlayerLogoutResp tr = oProto.m_oBodyObj as Netp.PlayerLogoutResp;
        // Any status other than ok shows the server's comment and leaves the current scene and
        // data unchanged.
        if (tr.Header.Status != "ok") {
            Tips.Instance.ShowWarningTips(tr.Header.Comment);
            return;
        }
        SceneMgr.Instance.ShowScene(SceneType.Login);
        GameDataMgr.Instance.ClearAllData();
    }

    public void OnPacket_TransferResp(gxServerInfo oServer, gxProtobufRead oProto)
	{
		SceneMgr.Instance.JuhuaDec();
		Netp.TransferResp tr = oProto.m_oBodyObj as Netp.TransferResp;
		if (tr.Header.Status != "ok")
		{
			Tips.Instance.ShowWarningTips(tr.Header.Comment);
			return;
		}

		// The digger returned by the server replaces the cached one, so the redraws below show the
		// new balance.
		GameDataMgr.Instance.m_curDigger = tr.Digger;

		Tips.Instance.ShowWarningTips("transfer success");

		OnClick_CloseTransfer(null);

		RefreshUI();

		// The main game view reads the same cached digger and is redrawn as well, so both views
		// show the same balance.
		SceneMgr.Instance.m_mainGame.m_subPanelGameView.RefreshUI(false);
	}

	public void OnPacket_ChangePwdResp(gxServerInfo oServer, gxProtobufRead oProto)
	{
		SceneMgr.Instance.JuhuaDec();
		Netp.ChangePwdResp tr = oProto.m_oBodyObj as Netp.ChangePwdResp;
		if (tr.Header.Status != "ok")
		{
			Tips.Instance.ShowWarningTips(tr.Header.Comment);
			return;
		}

		// The new password is stored under Config.lastLoginPass, and then the session ends so the
		// player must log in again.
		PlayerPrefs.SetString(Config.lastLoginPass, m_newPwd2.value);
		OnClick_CloseChangePwd(null);
		
		SceneMgr.Instance.ShowScene(SceneType.Login);

		GameDataMgr.Instance.ClearAllData();
	}

	public override void RefreshDabaojian(Dabaojian dd)
	{
		base.RefreshDabaojian(dd);
		RefreshUI();
	}
}
