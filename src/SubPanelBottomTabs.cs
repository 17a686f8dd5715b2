/*
 * A bottom tab bar in which each numbered button raises a ClickBottomArg event with its zero-based
 * index, and a red point shows the current digger's count of new bag items. Refreshes come from
 * Show, from RefreshDiggerUI events, from RefreshDabaojian, and from the reply to a
 * SubBagNewItemReq. That request is sent when the third tab is clicked, and the reply's NumLeft
 * overwrites the stored count. While a guide event can start, RefreshUI leaves the red point
 * alone, so the fixed value written by RefreshUIForGuide stays.
 */
using UnityEngine;
using Netp;

/// <summary>
/// Holds one tab's root and icon; the root itself is the click target.
/// </summary>
class ButtonItem {
    public Transform root;
    public UISprite icon;

    public Transform bg;
    

    public void Init(Transform rts, UIEventListener.VoidDelegate clickLis) {
        root = rts;
        icon = Utils.FindTrans(root, "icon").GetComponent<UISprite>();

        bg = root;
        Utils.AddClickListener(bg, clickLis);
           
    }

}

public class SubPanelBottomTabs : BaseView {
    ButtonItem[] m_btns;
    
    Transform m_redPointRoot;
    UILabel m_redPointLabel;

    public SubPanelBottomTabs() {
    }

    public override void Init() {
        base.Init();

        m_btns = new ButtonItem[Config.bottomBtnCnt];
        for (int i = 0; i < Config.bottomBtnCnt; i++) {
            ButtonItem btn = new ButtonItem();
            // Buttons are children named "1" to Config.bottomBtnCnt, and ClickBtn parses that name
            // back.
            btn.Init(Utils.FindTrans(m_trans, (i+1).ToString()), ClickBtn);
            m_btns[i] = btn;
        }

        m_redPointRoot = Utils.FindTrans(m_trans, "redpoint");
        m_redPointLabel = Utils.FindTrans(m_trans, "redpoint/Label").GetComponent<UILabel>();

    }

    public override void Show() {
        base.Show();
        RefreshUI();
    }

    public void RefreshUIForGuide() {
        m_redPointLabel.text = "10";
        m_redPointRoot.gameObject.SetActive(true);
    }

    public void RefreshUI() {
        if (GuideController.CanStartGuideEvent())
            return;

        DiggerInfo digger = GameDataMgr.Instance.m_curDigger;
        // A missing digger or a count of zero or less hides the red point.
        if (digger == null || digger.BagNewItemCount <= 0) {
            m_redPointRoot.gameObject.SetActive(false);
            return;
        }

        // Counts of 100 or more are capped in the text: 150 shows "99+", and 42 shows "42".
        m_redPointLabel.text = digger.BagNewItemCount < 100 ? digger.BagNewItemCount.ToString() : "99+";
        m_redPointRoot.gameObject.SetActive(true);
    }

    public void ClickBtn(GameObject go) {
        int index = -1;
        if(int.TryParse(go.name, out index)) {
            ClickBottomArg param = new ClickBottomArg();
            // Names are 1-based and the event index is 0-based, so button "2" raises index 1.
            param.index = index - 1;
            EventMgr.Instance.Raise<ClickBottomArg>(param);
        }
        // At this point index is still the 1-based name, so this branch is the third button; the
        // whole current count is sent as Num.
        if (index == 3 && GameDataMgr.Instance.m_curDigger != null) {
            SubBagNewItemReq req = new SubBagNewItemReq();
            req.Header = new gsCommonHeader();
            req.DiggerID = GameDataMgr.Instance.m_curDigger.DiggerID;
            req.Num = GameDataMgr.Instance.m_curDigger.BagNewItemCount;
            SceneMgr.Instance.SendPacket(req, true);
        }

        if (GuideController.StartGuideEvent(3))
            return;
    }

    public override void RegistorLocalListener() {
        base.RegistorLocalListener();

        EventMgr.Instance.AddListener<RefreshDiggerUI>(RefreshDigger);

    }

    public override void RegistorNetWorkCallBack() {
        base.RegistorNetWorkCallBack();

        string key = typeof(SubBagNewItemResp).FullName;
        gxNetMgr.Inst.m_dHandler[key] = OnPacket_UseRedPointResp;
    }

    public void RefreshDigger(RefreshDiggerUI arg) {
        RefreshUI();
    }

    public override void RefreshDabaojian(Dabaojian arg) {
        base.RefreshDabaojian(arg);
        RefreshUI();
    }

    #region NetWork

    public void OnPacket_UseRedPointResp(gxServerInfo oServer, gxProtobufRead oProto) {
        SceneMgr.Instance.JuhuaDec();
        SubBagNewItemResp resp = oProto.m_oBodyObj as SubBagNewItemResp;
        if (resp.Header.Status != "ok") {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }

        // The reply's NumLeft replaces the local count before the red point is redrawn.
        GameDataMgr.Instance.m_curDigger.BagNewItemCount = resp.NumLeft;
        RefreshUI();
    }

    #endregion


}
