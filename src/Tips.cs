/*
 * Singleton overlay holding shared pop-ups: floating warning tips, a confirm dialog, settings,
 * share and help panels, and a marquee. Init registers the first instance, finds each child by
 * name, wires click handlers through Utils.Find and hides each panel. Each Show method fills and
 * activates its panel, and the matching click handler or Hide method deactivates it. The confirm
 * dialog holds one pending callback, which OK runs and both buttons clear.
 */
using UnityEngine;

public class Tips : BaseView {

	/// <summary>
	/// Stays null until the first Init runs; Instance returns this field.
	/// </summary>
	public static Tips m_inst = null;

	// 2次确认
	private EventDelegate.Callback m_secondConfirmOkCallBack = null;

	//警告tips父级UI
	private GameObject m_tipsGo = null;

	//为其他人创建房间界面
	private GameObject m_createRoomForOthersGo = null;
	private UILabel m_roomInfoLabel = null;

	//tipsUI
	private Transform m_secondConfimTransRoot = null; //二次确认的root

	private UILabel m_secondConfirmLabel = null; //二次确认的tips提示ui

	private Transform m_secondConfirmOkTrans = null; //ui
	private Transform m_secondConfirmCancelTrans = null; //ui

	//setting
	private Transform m_settingTransRoot = null; //setting的root
	private Transform m_bgmBtn = null; //背景音乐开关按钮
	private Transform m_bgmMark = null; //背景音乐开关标记

	private Transform m_soundBtn = null; //音效开关按钮
	private Transform m_soundMark = null; //音效开关标记

	private Transform m_exitBtn = null; //退出账号
	private Transform m_settingBgBtn = null; //关闭

	//分享
	private Transform m_shareTransRoot = null;
	private Transform m_shareFriendBtn = null; //分享好友
	private Transform m_shareQuanBtn = null; //分享朋友圈
	private Transform m_shareBgBtn = null; //分享bg，用于关闭分享界面

	//操作手册
	private Transform m_helpTrans = null;
	private Transform m_helpBg = null;


	//跑马灯
	private Transform m_pmdTrans = null; // 跑马灯
	private UILabel m_pmdLabel = null;
	private TweenPosition m_pmdtwp = null;

	public static Tips Instance{
		get{
			return m_inst;
		}
	}

	/// <summary>
	/// Only the first instance to call Init becomes m_inst and sets itself up. Later ones return
	/// before any lookup, so their fields stay null. Unlike BaseView.Init, this does not run the
	/// registration hooks.
	/// </summary>
	public override void Init (){
		if (m_inst == null) {
			m_inst = this;
		}else{
			return;
		}

		m_trans = transform;

		// m_tipsGo is a hidden template that ShowWarningTips clones for each message.
		m_tipsGo = Utils.FindTrans (m_trans, "tips").gameObject;
		m_tipsGo.SetActive (false);

		// The dialogs are the objects named after their fields, each hidden until shown.
		m_secondConfimTransRoot = Utils.FindTrans (m_trans, "m_secondConfimTransRoot");
		m_secondConfirmLabel = Utils.FindTrans (m_secondConfimTransRoot, "m_secondConfirmLabel").GetComponent<UILabel> ();
		m_secondConfirmOkTrans = Utils.Find (m_secondConfimTransRoot, "m_secondConfirmOkTrans", ClickSecondConfirmOk);
		m_secondConfirmCancelTrans = Utils.Find (m_secondConfimTransRoot, "m_secondConfirmCancelTrans", ClickSecondConfirmCancel);
		m_secondConfimTransRoot.gameObject.SetActive (false);

		m_settingTransRoot = Utils.FindTrans (m_trans, "m_settingTransRoot");
		m_bgmBtn = Utils.Find (m_settingTransRoot, "m_bgmBtn", ClickBgm);
		m_bgmMark = Utils.FindTrans (m_bgmBtn, "m_bgmMark");
		m_soundBtn = Utils.Find (m_settingTransRoot, "m_soundBtn", ClickSound);
		m_soundMark = Utils.FindTrans (m_soundBtn, "m_soundMark");
		m_exitBtn = Utils.Find (m_settingTransRoot, "m_exitBtn", ExitAccount);
		m_settingBgBtn = Utils.Find (m_settingTransRoot, "m_settingBgBtn", HideSetting);
		m_settingTransRoot.gameObject.SetActive (false);

		m_shareTransRoot = Utils.FindTrans (m_trans, "m_shareTransRoot");
		m_shareFriendBtn = Utils.Find (m_shareTransRoot, "m_shareFriendBtn", ClickShareFriend);
		m_shareQuanBtn = Utils.Find (m_shareTransRoot, "m_shareQuanBtn", ClickShareQuan);
		m_shareBgBtn = Utils.Find (m_shareTransRoot, "m_shareBgBtn", ClickShareClose);
		m_shareTransRoot.gameObject.SetActive (false);

		m_helpTrans = Utils.FindTrans (m_trans, "m_helpTrans");
		m_helpBg = Utils.Find (m_helpTrans, "m_helpBg", ClickHelpBg);
		m_helpTrans.gameObject.SetActive (false);

		m_pmdTrans = Utils.FindTrans (m_trans, "m_pmdTrans");
		m_pmdLabel = Utils.FindTrans (m_pmdTrans, "m_pmdLabel").GetComponent<UILabel> ();
		m_pmdtwp = m_pmdLabel.GetComponent<TweenPosition> ();
		m_pmdTrans.gameObject.SetActive (false);

		// The root is activated while every panel under it stays hidden until its own Show method
		// runs.
		m_trans.gameObject.SetActive (true);
	}

	/// <summary>
	/// This override does nothing, so Hide neither deactivates the root nor changes IsShow.
	/// </summary>
	public override void Hide (){
	}

	//提示
	public void ShowWarningTips(string msg){
		// Each message gets its own clone, so several tips can float at once.
		GameObject tip = Instantiate (m_tipsGo);
		Utils.AssertObjNull(tip);
		// Assigning parent this way keeps the world position, which is why the local position and
		// scale are reset right after.
		tip.transform.parent = m_tipsGo.transform.parent;
		tip.transform.localPosition = Vector3.zero;
		tip.transform.localScale = Vector3.one;

		tip.GetComponent<UILabel> ().text = msg;
		tip.GetComponent<TweenPosition> ().ResetToBeginning ();
		tip.SetActive (true);

		EventDelegate.Callback cb = () => {
			Destroy(tip);
		};
		// The clone destroys itself when its tween finishes, and the template stays untouched.
		tip.GetComponent<TweenPosition> ().AddOnFinished(cb);
	}

	//二次提示
	public void ShowSecondConfirm(string tips, bool onlyOk, EventDelegate.Callback ok){
		m_secondConfirmLabel.text = tips;

		// A lone OK button is centred at x 0. With both buttons, OK sits at -246 and Cancel at
		// 246.
		if (onlyOk == true) {
			m_secondConfirmOkTrans.localPosition = new Vector3(0, -150, 0);
			m_secondConfirmCancelTrans.gameObject.SetActive(false);
			m_secondConfirmOkTrans.gameObject.SetActive(true);

		} else {
			m_secondConfirmOkTrans.localPosition = new Vector3(-246, -150, 0);
			m_secondConfirmCancelTrans.localPosition = new Vector3(246, -150, 0);
			m_secondConfirmCancelTrans.gameObject.SetActive(true);
			m_secondConfirmOkTrans.gameObject.SetActive(true);
		}
			

		// A new call replaces any callback still pending from an earlier dialog.
		m_secondConfirmOkCallBack = ok;

		m_secondConfimTransRoot.gameObject.SetActive (true);
	}

	private void ClickSecondConfirmOk(GameObject go){
		if (m_secondConfirmOkCallBack != null) {
			m_secondConfirmOkCallBack();
		}

		// Clearing after the call stops a later click from running the same callback again.
		m_secondConfirmOkCallBack = null;
		m_secondConfimTransRoot.gameObject.SetActive (false);
	}

	private void ClickSecondConfirmCancel(GameObject go){
		m_secondConfirmOkCallBack = null;
		m_secondConfimTransRoot.gameObject.SetActive (false);
	}
	
	//设置
	public void ShowSetting(){
		// A mark shows when its sound channel is off.
		m_bgmMark.gameObject.SetActive (!Fmod.Instance.BgmOpen);
		m_soundMark.gameObject.SetActive (!Fmod.Instance.SoundOpen);

		m_settingTransRoot.gameObject.SetActive(true);
	}

	public void HideSetting (GameObject go){
		m_settingTransRoot.gameObject.SetActive(false);
	}

	private void ClickBgm(GameObject go){
		// Each toggle calls ShowSetting afterwards to redraw the marks from the new state.
		Fmod.Instance.BgmOpen = !Fmod.Instance.BgmOpen;
		ShowSetting ();
	}

	private void ClickSound(GameObject go){
		Fmod.Instance.SoundOpen = !Fmod.Instance.SoundOpen;
		ShowSetting ();
	}

	private void ExitAccount(GameObject go){
		// DeleteAll clears every PlayerPrefs key, including the rank, layer and marquee time that
		// MeInfo keeps.
		PlayerPrefs.DeleteAll ();

		HideSetting (go);
	}

	//分享
	public void ShowShare(){
		m_shareTransRoot.gameObject.SetActive (true);
	}

	public void ClickShareFriend(GameObject go){
		// The last argument is false here for a friend and true in ClickShareQuan; the title and
		// text are the same.
		SceneMgr.Instance.ShareText (Config.AppName, Config.ADWords, false);
	}

	public void ClickShareQuan(GameObject go){
		SceneMgr.Instance.ShareText (Config.AppName, Config.ADWords, true);
	}

	public void ClickShareClose(GameObject go){
		HideShare ();
	}

	public void HideShare(){
		m_shareTransRoot.gameObject.SetActive (false);
	}

	//操作手册
	public void ShowGameHelp(){
		m_helpTrans.gameObject.SetActive (true);
	}

	public void ClickHelpBg(GameObject go){
		m_helpTrans.gameObject.SetActive (false);
	}


	//跑马灯
	public void ShowPaomadeng(){
		// The marquee only runs in the MainGame scene; in any other scene it is hidden.
		if (SceneMgr.Instance.CurSceneType != SceneType.MainGame) {
			HidePaomadeng ();
			return ;
		}

		string msg = "paomadeng msg";

		if (string.IsNullOrEmpty (msg)) {
			HidePaomadeng ();
			return;
		}

		m_pmdLabel.text = msg;

		int length = msg.Length;
		// The width is 45 units per character plus 10, so 13 characters give 595 and the end point
		// is -640 - 595 = -1235.
		int tp = 45 * length + 10;
		m_pmdLabel.SetDimensions (tp, 50);

		m_pmdtwp.to = new Vector3 (-640 - tp, 0, 0);

		// The duration scales the travel distance at 6 seconds per 640 units. With from.x at 640
		// that is 1875 / 640 × 6, about 17.6 seconds. The absolute value keeps it positive.
		float dtime = (m_pmdtwp.from.x - m_pmdtwp.to.x) / 640 * 6;
		m_pmdtwp.duration = dtime > 0 ? dtime : -dtime;
		m_pmdtwp.ResetToBeginning ();
		m_pmdtwp.PlayForward ();

		m_pmdTrans.gameObject.SetActive (true);
	}

	public void HidePaomadeng(){
		m_pmdTrans.gameObject.SetActive (false);
	}

	public void UpdatePmdText(){
		ShowPaomadeng();
	}

	//点击按钮
	private void HideCreateForOtherInterface(GameObject go){
		m_createRoomForOthersGo.gameObject.SetActive (false);
	}
	private void EnterRoom(GameObject go){
		HideCreateForOtherInterface (go);
	}
	private void CopyRoomId(GameObject go){
	}
	private void InviteFriend(GameObject go){
		// Splits the label on spaces and uses the first word after the app name as the title and
		// the second as the text. With fewer than two words nothing is shared.
		string[] array = m_roomInfoLabel.text.Split (' ');

		if (array == null || array.Length < 2) {
			return;
		}

		SceneMgr.Instance.ShareText (Config.AppName +" "+ array[0], array[1], false);
	}
}
