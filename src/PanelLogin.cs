/*
 * Drives the account screen. Init binds the login form, the registration form, a server address
 * field and a loading bar, and Show picks which form opens from saved preferences. Login and
 * registration clicks validate the fields, save the server address and send request packets. The
 * reply handlers registered in RegistorNetWorkCallBack finish the flow. A successful registration
 * reply sends a login request with the same phone number and password. A successful login reply
 * stores the credentials and login time, which Show and LoadingCr later use to prefill the form or
 * log in automatically, and then switches to the mine field scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Netp;

public class PanelLogin : BaseView
{
    //-----------------------------------------
    Transform   m_loginTransRoot;
    UIInput     m_loginEmail;
    UIInput     m_loginPwd;
    /// <summary>
    /// Init does not look this field up, so it must be assigned in the Inspector; ClickRegistor
    /// sends its text as the SMS verification code and ShowRegistor clears it.
    /// </summary>
    [SerializeField]
    UIInput     m_loginValifyCode;
    Transform   m_loginPwdeye;
    Transform   m_loginBtn;
    Transform   m_gotoRegistorBtn;
    //-----------------------------------------
    
    Transform   m_registorTransRoot;
    UIInput     m_registorPhoneNum;
    UIInput     m_registorPwd1;
    UIInput     m_registorPwd2;
    Transform   m_registorPwdeye;
    UIInput     m_inviteCode;
    UIInput     m_nickName;
    Transform   m_refreshNickNameBtn;
    /// <summary>
    /// Starts at -1 so the first GetName call is not compared against a real earlier pick.
    /// </summary>
    int         m_curNameIndex = -1;
    Transform   m_registorBtn;
    Transform   m_gotoLoginBtn;


    Transform   m_getNameBtn;
    //-----------------------------------------

    Transform   m_loadingRoot;
    UISprite    m_loadingBar;
    //-----------------------------------------
    UIInput     m_ServerIP;
    /// <summary>
    /// PlayerPrefs key for the server address typed into m_ServerIP; SaveLocalIP writes it and Show
    /// reads it back into the field.
    /// </summary>
    public static string s_sLocalKeyIP = "local_login_ip";
    //-----------------------------comon
    [SerializeField]
    public UILabel timeLabel;
    /// <summary>
    /// timeLabel and loginLine are also assigned in the Inspector; GetIdentifyCode grays both and
    /// StartTimer restores them to white.
    /// </summary>
    [SerializeField]
    public UILabel loginLine;
    //-----------------------------languague
    UILabel m_loginEmailLabel;
    UILabel m_loginPasswordLabel;
    //-----------------------------
    public override void Init()
    {
        base.Init();
        m_loginTransRoot = Utils.FindTrans(m_trans, "Login");

        m_loginEmail = Utils.FindTrans(m_loginTransRoot, "wRoot/inAccount").GetComponent<UIInput>();
        m_loginPwd = Utils.FindTrans(m_loginTransRoot, "wRoot/inPassword1").GetComponent<UIInput>();
		
        // Every edit to the login password is passed through Utils.CheckPwdFormat and the result
        // is written back into the field; the two registration password fields below get the same
        // treatment.
        EventDelegate.Add(m_loginPwd.onChange,new EventDelegate.Callback(OnPwdInputChange));
        
        // The eye icon has children named 0 and 1; the toggle handlers show 0 while the password
        // is masked and 1 while it is visible.
        m_loginPwdeye = Utils.Find(m_loginTransRoot, "wRoot/inPassword1/eye",ClickLoginPwdeye);
        m_loginBtn = Utils.FindTrans(m_loginTransRoot, "btnLogin");
        m_gotoRegistorBtn = Utils.FindTrans(m_loginTransRoot, "btnRegist");

        Utils.AddClickListener(m_loginBtn, ClickLogin);
        Utils.AddClickListener(m_gotoRegistorBtn, ClickGotoRegistor);

        //--------------------------------
        m_registorTransRoot = Utils.FindTrans(m_trans, "Registor");
        
        m_registorPhoneNum = Utils.FindTrans(m_registorTransRoot, "wRoot/inAccount").GetComponent<UIInput>();
		m_registorPwd1 = Utils.FindTrans(m_registorTransRoot, "wRoot/inPassword1").GetComponent<UIInput>();
		m_registorPwd2 = Utils.FindTrans(m_registorTransRoot, "wRoot/inPassword2").GetComponent<UIInput>();
		m_inviteCode = Utils.FindTrans(m_registorTransRoot, "wRoot/inInvitation").GetComponent<UIInput>();
        m_nickName = Utils.FindTrans(m_registorTransRoot, "wRoot/inNickName").GetComponent<UIInput>();
		
        m_registorPwdeye = Utils.Find(m_registorTransRoot, "wRoot/eye", OnClick_Registoreye);
        
        EventDelegate.Add(m_registorPwd1.onChange,new EventDelegate.Callback(OnRegPwd1InputChange));   
        EventDelegate.Add(m_registorPwd2.onChange,new EventDelegate.Callback(OnRegPwd2InputChange));           
        // The server address field sits directly under the panel root, so both forms share it.
        m_ServerIP = Utils.FindTrans(m_trans, "inIP").GetComponent<UIInput>();
        m_refreshNickNameBtn = Utils.FindTrans(m_registorTransRoot, "wRoot/btnRefreshName"); 
        m_registorBtn = Utils.FindTrans(m_registorTransRoot, "btnRegist");
        m_gotoLoginBtn = Utils.FindTrans(m_registorTransRoot, "btnLogin");
        
        Utils.AddClickListener(m_refreshNickNameBtn, GetName);
        Utils.AddClickListener(m_registorBtn, ClickRegistor);      
        Utils.AddClickListener(m_gotoLoginBtn, ClickGotoLogin);
        //--------------------------------
        
        m_getNameBtn = Utils.Find(m_registorTransRoot, "wRoot/getName", GetName);
        //-------------------------------------
        
        m_loadingRoot = Utils.FindTrans(m_trans, "Loading");
        m_loadingBar = Utils.FindTrans(m_trans, "Loading/bar").GetComponent<UISprite>();
        // Language
        Utils.Find(m_trans, "lTitle", OnClick_TitleTexture);

        // Runs on every Init, before the two labels below are filled from G_Localization.
        PlayerPrefs.SetString("LanguageOptionKey", "1");

        m_loginEmailLabel = Utils.FindTrans(m_loginTransRoot, "wRoot/lAccount").GetComponent<UILabel>();
        m_loginEmailLabel.text = G_Engine.G_Localization.GetLocalization("Language_LoginEmail");

        m_loginPasswordLabel = Utils.FindTrans(m_loginTransRoot, "wRoot/lAccount (1)").GetComponent<UILabel>();
        m_loginPasswordLabel.text = G_Engine.G_Localization.GetLocalization("Language_LoginPassword");
    }
    
    public override void Show()
    {
        base.Show();
        // GetInt returns 0 when the key was never set, so the registration form opens until a
        // successful login reply stores 1 under Config.newUserKey.
        int newuser = PlayerPrefs.GetInt(Config.newUserKey);

        if(newuser == 0){
            ShowRegistor();
        }else{
            ShowLogin();
        }
        
        string ip = PlayerPrefs.GetString(s_sLocalKeyIP, string.Empty);
        m_ServerIP.value = ip;
        // LoadingCr clears newlyStart, so the loading bar and a possible automatic login happen
        // once per start; on later shows the saved credentials are only prefilled.
        if (SceneMgr.Instance.newlyStart == true) //처음시작일때에만
        {
            StartCoroutine(LoadingCr(1f));
        }
        else
        {
            // This runs after ShowLogin or ShowRegistor have cleared the fields, so the prefill
            // survives; the form is filled only when both a name and a password are saved.
            string name = PlayerPrefs.GetString(Config.lastLoginUserName, string.Empty);
            string pwd = PlayerPrefs.GetString(Config.lastLoginPass, string.Empty);
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(pwd))
            {
                m_loginEmail.value = name;
                m_loginPwd.value = pwd;
            }
        }
    }

    /// <summary>
    /// Fills the loading bar over time seconds of real time, then hides it and clears newlyStart.
    /// If the last successful login was under ten days ago and a name and password are saved, it
    /// fills the login form and calls ClickLogin as if the button had been pressed.
    /// </summary>
    IEnumerator LoadingCr(float time)
    {
        m_loadingRoot.gameObject.SetActive(true);
        float start = Time.realtimeSinceStartup;
        while (Time.realtimeSinceStartup - start < time)
        {
            // Fill is the elapsed fraction: with time 1 and 0.25 seconds elapsed it is 0.25; the
            // loop exits before reaching 1, and the bar is hidden next.
            m_loadingBar.fillAmount = (Time.realtimeSinceStartup - start) / time;
            yield return null;
        }
        m_loadingRoot.gameObject.SetActive(false);
        SceneMgr.Instance.newlyStart = false;

        string lastloginTimeString = PlayerPrefs.GetString(Config.lastLoginTime, string.Empty);
        if (string.IsNullOrEmpty(lastloginTimeString))
        {
            yield break;
        }

        long lastLoginTime = 0;
        // The limit is 1000*60*60*24*10 = 864,000,000, ten days in the milliseconds of
        // gxTime.GetRealTimeMS, the same clock OnPacket_AccountLoginResp saves; a saved time that
        // does not parse skips the automatic login.
        if (long.TryParse(lastloginTimeString, out lastLoginTime) && gxTime.GetRealTimeMS() - lastLoginTime < 1000L * 60 * 60 * 24 * 10)
        {
            string name = PlayerPrefs.GetString(Config.lastLoginUserName, string.Empty);
            string pwd = PlayerPrefs.GetString(Config.lastLoginPass, string.Empty);
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(pwd))
            {
                m_loginEmail.value = name;
                m_loginPwd.value = pwd;

                // Passing null works because ClickLogin never reads its GameObject parameter.
                ClickLogin(null);
            }
        }
    }

    void OnClick_TitleTexture(GameObject go)
    {
    }

    /// <summary>
    /// An empty field skips everything, so the address configured earlier stays in effect;
    /// otherwise the address is saved, copied to SceneMgr.ServerIP and applied to the game server
    /// entry together with SceneMgr.ServerPort.
    /// </summary>
    void SaveLocalIP()
    {
        if (m_ServerIP.value != string.Empty)
        {
            PlayerPrefs.SetString(s_sLocalKeyIP, m_ServerIP.value);
            SceneMgr.ServerIP = m_ServerIP.value;

            gxNetMgr.Inst.SetServerIPPort(gxServerType.EGame, 1, SceneMgr.ServerIP, SceneMgr.ServerPort);
        }
    }

    void OnPwdInputChange()
    {
        m_loginPwd.value = Utils.CheckPwdFormat(m_loginPwd.value);
    }

    void OnRegPwd1InputChange()
    {
        m_registorPwd1.value = Utils.CheckPwdFormat(m_registorPwd1.value);
    }
	
	void OnRegPwd2InputChange()
	{
		m_registorPwd2.value = Utils.CheckPwdFormat( m_registorPwd2.value );
	}





    public override void RegistorNetWorkCallBack()
    {
        base.RegistorNetWorkCallBack();
        // Handlers are keyed by the full type name of the reply message, so this assignment
        // replaces any handler already registered for that type.
        gxNetMgr.Inst.m_dHandler[typeof(Netp.AccountLoginResp).FullName] = OnPacket_AccountLoginResp;
        gxNetMgr.Inst.m_dHandler[typeof(Netp.AccountRegistorResp).FullName] = OnPacket_AccountRegistorResp;
    }

    /// <summary>
    /// Flips both registration password fields together between masked and plain text and swaps the
    /// eye icon's 0 and 1 children to match.
    /// </summary>
    void OnClick_Registoreye(GameObject go)
    {
        if (m_registorPwd1.inputType == UIInput.InputType.Password)
        {
            m_registorPwd1.inputType = UIInput.InputType.Standard;
			m_registorPwd2.inputType = UIInput.InputType.Standard;
			
            m_registorPwdeye.transform.Find("0").gameObject.SetActive(false);
            m_registorPwdeye.transform.Find("1").gameObject.SetActive(true);
        }
        else
        {
            m_registorPwd1.inputType = UIInput.InputType.Password;
            m_registorPwd2.inputType = UIInput.InputType.Password;
			
            m_registorPwdeye.transform.Find("0").gameObject.SetActive(true);
            m_registorPwdeye.transform.Find("1").gameObject.SetActive(false);                
        }
		
        // Each value is cleared and then restored, so the typed text is kept but assigned again
        // under the new input type.
        string a = m_registorPwd1.value;
        m_registorPwd1.value = string.Empty;
        m_registorPwd1.value = a;
		
		a = m_registorPwd2.value;
		m_registorPwd2.value = string.Empty;
		m_registorPwd2.value = a;
    }

    /// <summary>
    /// Same toggle as OnClick_Registoreye, applied to the single login password field.
    /// </summary>
    void ClickLoginPwdeye(GameObject go)
    {
        if (m_loginPwd.inputType == UIInput.InputType.Password)
        {
            m_loginPwd.inputType = UIInput.InputType.Standard;
            m_loginPwdeye.transform.Find("0").gameObject.SetActive(false);
            m_loginPwdeye.transform.Find("1").gameObject.SetActive(true);
        }
        else
        {
            m_loginPwd.inputType = UIInput.InputType.Password;
            m_loginPwdeye.transform.Find("0").gameObject.SetActive(true);
            m_loginPwdeye.transform.Find("1").gameObject.SetActive(false);                
        }

        string a = m_loginPwd.value;
        m_loginPwd.value = string.Empty;
        m_loginPwd.value = a;
    }

    /// <summary>
    /// Draws random indexes into GameDataMgr.s_names until one differs from the current pick, so
    /// one refresh never repeats the nickname just shown; go is unused, which lets ShowRegistor
    /// pass null.
    /// </summary>
    void GetName(GameObject go)
    {
        int newIndex = m_curNameIndex;
        while (newIndex == m_curNameIndex)
        {
            newIndex = Utils.Rand(0, GameDataMgr.s_names.Length);
        }
        m_curNameIndex = newIndex;
        
        m_nickName.value = GameDataMgr.s_names[m_curNameIndex];
    }

    //---------------send code
    public void GetIdentifyCode()
    {
        // Requests an SMS code for the registration phone number, with the area code fixed at 86,
        // then locks the timeLabel button for a countdown.
        if (!CheckedPhoneNum(m_registorPhoneNum.value))
        {
            Tips.Instance.ShowWarningTips("Please input the right phone number!");
            return;
        }

        Netp.ValifyCode code = new Netp.ValifyCode();
        code.Header = new gsCommonHeader();
        code.PhoneNum = m_registorPhoneNum.value;
        code.AreaCode = "86";                                                    //areaCode
        SceneMgr.Instance.SendPacket(code, false);
        
        //倒数
        timeLabel.color = Color.gray;
        loginLine.color = Color.gray;
        // Disabling the collider stops the label from taking clicks until StartTimer re-enables
        // it; the coroutine is started by its name.
        timeLabel.GetComponent<BoxCollider>().enabled = false;
        StartCoroutine("StartTimer");
    }
    
    /// <summary>
    /// Countdown state shared with StartTimer, which counts it down and resets it to 60 when done.
    /// </summary>
    int totalSec = 60;
    /// <summary>
    /// Decrements before displaying, so the label reads 59 first and 0 last, with a one second wait
    /// after each, about 60 seconds in all; afterwards the text, colors and collider are restored.
    /// </summary>
    public IEnumerator StartTimer()
    {
        while (totalSec > 0)
        {
            totalSec--;
            timeLabel.text = string.Format("Your Code ({0})", totalSec);
            yield return new WaitForSeconds(1f);
        }
        timeLabel.GetComponent<BoxCollider>().enabled = true;
        totalSec = 60;
        timeLabel.color = Color.white;
        loginLine.color = Color.white;
        timeLabel.text = "Your Code";
    }
    
    //验证本地手机号
    private bool CheckedPhoneNum(string phoneNum)
    {
        // Matches one or more digits and nothing else; an empty string fails.
        Regex regex = new Regex(@"^\d+$");
        return regex.IsMatch(phoneNum);
    }

    void ClickLogin(GameObject go)
    {
        // The server address is saved first, so it is applied even if the checks below reject the
        // form.
        SaveLocalIP();
        if (string.IsNullOrEmpty(m_loginEmail.value))
        {
            Tips.Instance.ShowWarningTips("email empty");
            return;
        }

        if (string.IsNullOrEmpty(m_loginPwd.value))
        {
            Tips.Instance.ShowWarningTips("password empty");
            return;
        }

        // Logintype 1 is also used by ClickRegistor and by the login sent after registration; the
        // device id and local IP address go along with the credentials.
        Netp.AccountLoginReq req = new Netp.AccountLoginReq();
        req.Header = new gsCommonHeader();
        req.Logintype = 1;
        req.Account = m_loginEmail.value;
        req.Pass = m_loginPwd.value;
        
        req.DeviceID = MySdkMgr.s_DeviceID;
        req.IpAddress = Network.player.ipAddress;
        SceneMgr.Instance.SendPacket(req,true);    
    }

    void ClickGotoRegistor(GameObject go)
    {
        ShowRegistor();
    }

    void ClickRegistor(GameObject go)
    {        
        // Checks run in this order: phone, password, matching confirmation, nickname, verification
        // code. The first failure shows its warning and stops. The invite code is optional.
        SaveLocalIP();        
        if (string.IsNullOrEmpty(m_registorPhoneNum.value))
        {
            Tips.Instance.ShowWarningTips("email empty");
            return;
        }

        if (string.IsNullOrEmpty(m_registorPwd1.value))
        {
            Tips.Instance.ShowWarningTips("password empty");
            return;
        }

        if (m_registorPwd1.value != m_registorPwd2.value)
        {
            Tips.Instance.ShowWarningTips("The password are inconfirmity");
            return;
        }

        if (string.IsNullOrEmpty(m_nickName.value))
        {
            Tips.Instance.ShowWarningTips("name empty");
            return;
        }
      
        if (string.IsNullOrEmpty(m_loginValifyCode.value))
        {
            Tips.Instance.ShowWarningTips("ValifyCode empty");
            return;
        }

        Netp.AccountRegistor req = new Netp.AccountRegistor();
        req.Header = new gsCommonHeader();
        req.Logintype = 1;
        req.Account = m_registorPhoneNum.value;
        req.Pass = m_registorPwd1.value;
        // ToLower is only called on a non-empty code, since it would throw on null; an empty or
        // null code is sent unchanged.
        if (string.IsNullOrEmpty(m_inviteCode.value))
        {
            req.InviterCode = m_inviteCode.value;
        }
        else
        {
            req.InviterCode = m_inviteCode.value.ToLower();
        }
        req.SmsVerifyCode = m_loginValifyCode.value;
        req.Nick = m_nickName.value;
        
        req.DeviceID = MySdkMgr.s_DeviceID;
        req.IpAddress = Network.player.ipAddress;
        SceneMgr.Instance.SendPacket(req,true);
    }
    
    void ClickGotoLogin(GameObject go)
    {
        ShowLogin();
    }

    void ClickRefreshNickName(GameObject go)
    {
    }

    /// <summary>
    /// Clears both login fields and resets masking before the login form is shown; Show may prefill
    /// them afterwards.
    /// </summary>
    void ShowLogin()
    {
        m_loginEmail.value = string.Empty;
        m_loginPwd.value = string.Empty;

        m_loginPwd.inputType = UIInput.InputType.Password;
        m_loginPwdeye.transform.Find("0").gameObject.SetActive(true);
        m_loginPwdeye.transform.Find("1").gameObject.SetActive(false);                

        m_loginTransRoot.gameObject.SetActive(true);
        m_registorTransRoot.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the registration fields, masks both passwords and draws a fresh nickname before the
    /// form is shown; the invite code keeps whatever it held.
    /// </summary>
    void ShowRegistor()
    {
        m_loginTransRoot.gameObject.SetActive(false);

        m_registorPhoneNum.value = string.Empty;
        m_registorPwd1.value = string.Empty;
        m_registorPwd2.value = string.Empty;

        m_registorPwd1.inputType = UIInput.InputType.Password;
        m_registorPwd2.inputType = UIInput.InputType.Password;
		
        m_registorPwdeye.transform.Find("0").gameObject.SetActive(true);
        m_registorPwdeye.transform.Find("1").gameObject.SetActive(false);
		
        m_nickName.value = string.Empty;
        m_loginValifyCode.value = string.Empty;
        GetName(null);

        m_registorTransRoot.gameObject.SetActive(true);
    }

    /// <summary>
    /// On success it logs in at once, reading the phone number and first password from the form
    /// when the reply arrives rather than from the sent request; on failure the server's comment is
    /// shown.
    /// </summary>
    public void OnPacket_AccountRegistorResp(gxServerInfo oServer, gxProtobufRead oProto)
    {
        gxLog.Debug("OnPacket_AccountRegistorResp: resp[{0}]", oProto.m_oBodyObj);

        AccountRegistorResp resp = oProto.m_oBodyObj as AccountRegistorResp;
        // Called before the status check, as in OnPacket_AccountLoginResp, so it runs for both
        // outcomes.
        SceneMgr.Instance.JuhuaDec();
        if (resp.Header.Status == "ok")
        {
            AccountLoginReq req = new AccountLoginReq();
            req.Header = new gsCommonHeader();
            req.Logintype = 1;
            req.Account = m_registorPhoneNum.value;
            req.Pass = m_registorPwd1.value;
          
            req.DeviceID = MySdkMgr.s_DeviceID;
            req.IpAddress = Network.player.ipAddress;
            SceneMgr.Instance.SendPacket(req,true);
        }
        else
        {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
        }
    }

    /// <summary>
    /// On an ok status it marks that this device has logged in and saves the login time, account
    /// name and password for later prefill or automatic login. It then stores the account and the
    /// reply in GameDataMgr and switches to the mine field scene.
    /// </summary>
    public void OnPacket_AccountLoginResp(gxServerInfo oServer, gxProtobufRead oProto)
    {
        AccountLoginResp resp = oProto.m_oBodyObj as AccountLoginResp;
        SceneMgr.Instance.JuhuaDec();
        if (resp.Header.Status != "ok")
        {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        //새로운 회원인지
        PlayerPrefs.SetInt(Config.newUserKey, 1);

        PlayerPrefs.SetString(Config.lastLoginTime, gxTime.GetRealTimeMS().ToString());
        // Keeps the text after the first underscore: for account abc_xyz, t is 3 and Substring(4,
        // 3) gives xyz; with no underscore t is -1 and the whole account is kept.
        int t = resp.Ainfo.Account.IndexOf('_');
        string str = resp.Ainfo.Account.Substring(t + 1, resp.Ainfo.Account.Length - 1 - t);
        PlayerPrefs.SetString(Config.lastLoginUserName, str);
        PlayerPrefs.SetString(Config.lastLoginPass, resp.Ainfo.Password);
        GameDataMgr.Instance.myAccount = resp.Ainfo;



        GameDataMgr.Instance.m_AccountLoginResp = resp;

        // A new list is built and filled from the reply, so GameDataMgr holds its own list object
        // rather than resp.AllMineList.
        GameDataMgr.Instance.m_allMineList = new List<MineInfo>();
        GameDataMgr.Instance.m_allMineList.AddRange(resp.AllMineList);

        SceneMgr.Instance.ShowScene(SceneType.MineField);
    }
}
