/*
 * Shows up to three mine slots from the login response's mine list, lets the player pick an open
 * one as the selected mine, and sends an enter request from the enter button. Init must run before
 * Show, because ShowMineList writes into the slot items that Init creates. The selected id is kept
 * in GameDataMgr, so it persists across shows; entering with nothing selected falls back to the
 * first slot. On an ok reply the registered handler stores the mine and digger and switches to the
 * main game scene.
 */
using UnityEngine;
using Netp;

public class PanelMineField : BaseView {
    // UI
    const int kuangkengCnt = 3;
    Transform m_enterBtn;
    KuangKengItem[] m_kuangkengs;

    GameObject m_goMineListRoot;

    public PanelMineField() {
    }

    public override void Init() {
        base.Init();

        m_enterBtn = Utils.FindTrans(m_trans, "EnterBtn");
        m_goMineListRoot = Utils.FindTrans(m_trans, "MineList").gameObject;

        m_kuangkengs = new KuangKengItem[kuangkengCnt];
        for(int i = 0; i < kuangkengCnt; i++) {
            // Slot children under MineList are named "1" to "3", so child i+1 backs array index i;
            // OnMineClick parses that name back and subtracts one.
            Transform rts = Utils.FindTrans(m_goMineListRoot.transform, (i+1).ToString());
            
            KuangKengItem item = new KuangKengItem();
            item.Init(rts);
            m_kuangkengs[i] = item;

            Utils.AddClickListener(m_kuangkengs[i].icon.transform, OnMineClick);
        }

        Utils.AddClickListener(m_enterBtn, ClickEnterMineField);
    }

    public void ClickEnterMineField(GameObject go) {
        // Zero means nothing is selected yet, so the first slot's id becomes the default.
        if (GameDataMgr.Instance.SelectMineId == 0) {
            GameDataMgr.Instance.SelectMineId = m_kuangkengs[0].id;
        }
        EnterMineReq req = new EnterMineReq();
        req.Header = new gsCommonHeader();
        req.AccountId = GameDataMgr.Instance.myAccount.AccountID;
        req.MineId = GameDataMgr.Instance.SelectMineId;
        SceneMgr.Instance.SendPacket(req, true);
    }

    public override void Show() {
        base.Show();
        
        ShowMineList();
    }

    public void ShowMineList() {
        var mineInfoList = GameDataMgr.Instance.m_AccountLoginResp.AllMineList;
        for (int i = 0; i < mineInfoList.Count; i++) {
            // Entries past the third are ignored; if the list is shorter, the remaining slots keep
            // whatever an earlier Set gave them.
            if (i >= kuangkengCnt)
                break;
            var mineInfo = mineInfoList[i];
            
            m_kuangkengs[i].Set(mineInfo);
        }
    }

    void OnMineClick(GameObject go) {
        int index = -1;
        // The click comes from a slot's icon, and its parent's name is the 1-based slot number.
        int.TryParse(go.transform.parent.name, out index);
        if (index < 0)
            return;
        if (!m_kuangkengs[index-1].isopen) {
            Tips.Instance.ShowWarningTips("this mine isn't opened yet");
            return;
        }

        GameDataMgr.Instance.SelectMineId = m_kuangkengs[index-1].id;
    }

    public override void RegistorNetWorkCallBack() {
        string key = typeof(EnterMineResp).FullName;
        gxNetMgr.Inst.m_dHandler[key] = OnPacket_EnterMineResp;
    }

    public void OnPacket_EnterMineResp(gxServerInfo oServer, gxProtobufRead oProto) {
        // JuhuaDec runs before the status check, so it runs for failed replies too.
        SceneMgr.Instance.JuhuaDec();
        EnterMineResp resp = oProto.m_oBodyObj as EnterMineResp;
        if (resp.Header.Status != "ok") {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        else {
            GameDataMgr.Instance.m_curMine = resp.MinInfo;
            GameDataMgr.Instance.m_curDigger = resp.Digger;

            GameDataMgr.Instance.m_lLocalDataSeqID = resp.MinInfo.DataSeqID;
            SceneMgr.s_lPlayerLastLogin = gxTime.GetRealTimeMS();
            SceneMgr.Instance.ShowScene(SceneType.MainGame);
        }
    }
}
