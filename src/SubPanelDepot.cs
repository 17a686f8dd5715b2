/*
 * A bag panel for the current digger: a grid of 16 slots, the first 12 open, filled from packed
 * BagList values, plus a coin display. Clicking a slot opens a use panel that either spends breads
 * or, for stones, pays to process them; a separate quick panel processes as many stones as coins
 * allow. Requests go through SceneMgr.SendPacket, and the registered response handlers replace the
 * stored digger, redraw the slots and raise RefreshDiggerUI for other panels; the stone handler
 * also shows the coins gained. The two chosen-item fields are shared by the slot click, the input
 * change handler and the use button.
 */
using UnityEngine;
using System.Collections.Generic;
using Netp;

/// <summary>
/// One bag slot view. Open state (lock icon or content) and content (id and count) are set
/// separately, and an id below zero means an empty slot. A click on a closed slot shows a warning;
/// a click on an open slot passes id and count to the owner's callback, if one was given.
/// </summary>
class BagItem {
    public delegate void ItemCallBack(long id, long num);

    public Transform root;
    public Transform bg;
    public UISprite frame;
    public UISprite icon;
    public UILabel number;
    public Transform lockicon;


    public bool isOpen;
    
    public long id;
    public long num;

    ItemCallBack callbk;


    public void Init(Transform proot, ItemCallBack clickCallBk) {
        root = proot;
        bg = Utils.Find(root, "bg", Click_Item);
        frame = Utils.FindTrans(root, "frame").GetComponent<UISprite>();
        // The frame is cleared at start, so a slot shows no frame until Set(id, num) picks one.
        frame.spriteName = string.Empty;
        icon = Utils.FindTrans(root, "icon").GetComponent<UISprite>();
        number = Utils.FindTrans(root, "num").GetComponent<UILabel>();

        lockicon = Utils.FindTrans(root, "lock");

        callbk = clickCallBk;
    }


    public void Set(bool open) {
        isOpen = open;
        lockicon.gameObject.SetActive(!open);
        icon.gameObject.SetActive(open);
        number.gameObject.SetActive(open);
    }

    public void Set(long pid, long pnum) {
        id = pid;
        num = pnum;

        // An id of 0 or more shows the icon and count, and a negative id hides both and clears the
        // frame. Ids not handled in the switch keep their previous sprites but still update the
        // count text.
        icon.gameObject.SetActive(id >= 0);
        number.gameObject.SetActive(id >= 0);
        if (id >= 0) {
            switch (id) {
                case Config.Item_BigBread:
                    icon.spriteName = "bread";
                    frame.spriteName = "purple";
                    break;
                case Config.Item_MidBread:
                    icon.spriteName = "bread";
                    frame.spriteName = "blue";
                    break;
                case Config.Item_SmallBread:
                    icon.spriteName = "bread";
                    frame.spriteName = "green";
                    break;
                case Config.Item_Stone:
                    icon.spriteName = "kuang";
                    frame.spriteName = string.Empty;
                    break;
            }
            number.text = num.ToString();
        }
        else {
            frame.spriteName = string.Empty;
        }
    }

    public void Click_Item(GameObject go) {
        if (!isOpen) {
            Tips.Instance.ShowWarningTips("Not open yet");
            return;
        }
        // The use panel's preview item is built with a null callback, so its clicks do nothing
        // beyond the closed check.
        if (callbk != null)
            callbk(id, num);
    }

    public void Show() {
        root.gameObject.SetActive(true);
    }

    public void Hide() {
        root.gameObject.SetActive(false);
    }
}

public class SubPanelDepot : BaseView {
    public Transform m_closeBtn;
    /// <summary>
    /// Total slots. Those from openBagItemCnt up to this count are created locked and are never
    /// filled by RefreshUI.
    /// </summary>
    public const int bagitemCnt = 16;
    public const int openBagItemCnt = 12;   //初始状态下开启的格子数

    UIGrid m_grid;
    List<BagItem> m_items;
    Transform m_itemTemp;
    UILabel m_gold;
    UILabel m_silver;
    UILabel m_copper;
    Transform m_jiandingBtn;


    Transform m_jiandingPanelRoot;
    Transform m_closeKuaisuBtn;
    UILabel m_kuaisuOreAmount;
    UILabel m_kuaisuGold;
    UILabel m_kuaisuSilver;
    UILabel m_kuaisuCopper;
    Transform m_kuaisuBtn;

    Transform m_usePanelRoot;
    Transform m_useItemTrans;
    BagItem m_useItem;
    Transform m_useBtn;
    Transform m_closeUseBtn;
    UILabel m_title;
    UILabel m_detail;
    UIInput m_useNum;
    UILabel m_tips1;
    UILabel m_tips2;
    Transform m_tips3;         //用于花费金币的坐标 coin
    UILabel m_useGold;
    UILabel m_useSilver;
    UILabel m_useCopper;

    Transform m_getPanelRoot;         //弹出的获得金币的面板
    UILabel m_getGold;
    UILabel m_getSilver;
    UILabel m_getCopper;
    Transform m_getPanelBg;

    /// <summary>
    /// The id and count picked for the use panel. Click_BagItem sets both, On_InputChange
    /// overwrites the count with the clamped input, and Click_UseItem sends them.
    /// </summary>
    long m_curChooseItemId;
    long m_curChooseItemNum;

    public SubPanelDepot() {
    }

    public override void Init() {
        base.Init();

        m_closeBtn = Utils.Find(m_trans, "closeBtn", ClickCloseBtn);
        m_grid = Utils.FindTrans(m_trans, "ScrollView/Grid").GetComponent<UIGrid>();
        m_itemTemp = Utils.FindTrans(m_grid.transform, "itemtemp");
        // The template object becomes slot 0 itself and the clones are named by index, so the grid
        // holds children "0" to "15".
        m_itemTemp.name = "0";
        m_items = new List<BagItem>();
        for (int i = 0; i < bagitemCnt; i++ ) {
            BagItem item = new BagItem();
            if (i == 0) {
                item.Init(m_itemTemp, Click_BagItem);
            }
            else {
                GameObject go  = GameObject.Instantiate(m_itemTemp.gameObject);
                go.transform.name = i.ToString();
                item.Init(go.transform, Click_BagItem);
                m_grid.AddChild(go.transform);
                // Scale is set to one after the clone joins the grid.
                go.transform.localScale = Vector3.one;
            }
            // Slots 0 to 11 start open, and slots 12 to 15 start locked.
            item.Set(i < openBagItemCnt);
            m_items.Add(item);
        }

        m_gold = Utils.FindTrans(m_trans, "coin/1").GetComponent<UILabel>();
        m_silver = Utils.FindTrans(m_trans, "coin/2").GetComponent<UILabel>();
        m_copper = Utils.FindTrans(m_trans, "coin/3").GetComponent<UILabel>();
        m_jiandingBtn = Utils.Find(m_trans, "jdbtn", Click_JiandingBtn);
        m_jiandingPanelRoot = Utils.FindTrans(m_trans, "KuaisuJdPanel");
        m_closeKuaisuBtn = Utils.Find(m_jiandingPanelRoot, "bg", Click_CloseKuaisu);
        m_kuaisuOreAmount = Utils.FindTrans(m_jiandingPanelRoot, "amount").GetComponent<UILabel>();
        m_kuaisuGold = Utils.FindTrans(m_jiandingPanelRoot, "coin/1").GetComponent<UILabel>();
        m_kuaisuSilver = Utils.FindTrans(m_jiandingPanelRoot, "coin/2").GetComponent<UILabel>();
        m_kuaisuCopper = Utils.FindTrans(m_jiandingPanelRoot, "coin/3").GetComponent<UILabel>();
        m_kuaisuBtn = Utils.Find(m_jiandingPanelRoot, "ok", Click_kuaisuJianding);
        m_usePanelRoot = Utils.FindTrans(m_trans, "usePanel");
        m_useItemTrans = Utils.FindTrans(m_usePanelRoot, "item");
        m_useItem = new BagItem();
        // The use panel shows the chosen item with the same slot layout but without a click
        // callback.
        m_useItem.Init(m_useItemTrans, null);
        m_useBtn = Utils.Find(m_usePanelRoot, "ok", Click_UseItem);
        m_closeUseBtn = Utils.Find(m_usePanelRoot, "closeBtn", Click_CloseUseBtn);
        m_title = Utils.FindTrans(m_usePanelRoot, "name").GetComponent<UILabel>();
        m_detail = Utils.FindTrans(m_usePanelRoot, "detail").GetComponent<UILabel>();
        m_useNum = Utils.FindTrans(m_usePanelRoot, "amount").GetComponent<UIInput>();
        // Every edit of the amount field runs On_InputChange, which may write a clamped value back
        // into the field.
        EventDelegate.Add(m_useNum.onChange, On_InputChange);
        m_tips1 = Utils.FindTrans(m_usePanelRoot, "tips1").GetComponent<UILabel>();
        m_tips2 = Utils.FindTrans(m_usePanelRoot, "tips2").GetComponent<UILabel>();
        m_tips3 = Utils.FindTrans(m_usePanelRoot, "tips3");
        m_useGold = Utils.FindTrans(m_tips3, "1").GetComponent<UILabel>();
        m_useSilver = Utils.FindTrans(m_tips3, "2").GetComponent<UILabel>();
        m_useCopper = Utils.FindTrans(m_tips3, "3").GetComponent<UILabel>();

        m_getPanelRoot = Utils.FindTrans(m_trans, "getPanel");
        m_getGold = Utils.FindTrans(m_getPanelRoot, "coin/1").GetComponent<UILabel>();
        m_getSilver = Utils.FindTrans(m_getPanelRoot, "coin/2").GetComponent<UILabel>();
        m_getCopper = Utils.FindTrans(m_getPanelRoot, "coin/3").GetComponent<UILabel>();
        m_getPanelBg = Utils.Find(m_getPanelRoot, "bg", OnClick_GetPanelBg);
        // The coins-gained panel starts hidden and is shown only by a successful DrawStoneResp.
        m_getPanelRoot.gameObject.SetActive(false);
    }

    public override void Show() {
        // Contents are refreshed before the panel becomes visible.
        RefreshUI();
        base.Show();
    }

    public void RefreshUIForGuide() {
        // In guide mode the first open slot gets 10 stones, the other open slots are emptied, and
        // the coins show a fixed 90000.
        for (int i = 0; i < openBagItemCnt; i++) {
            if (i < 1)
                m_items[i].Set(Config.Item_Stone, 10);
            else
                m_items[i].Set(-1, 0);
        }
        Utils.SubRefreshCoin(m_gold, m_silver, m_copper, 90000);
    }

    public void RefreshUI() {
        if (GuideController.CanStartGuideEvent())
            return;

        DiggerInfo digger = GameDataMgr.Instance.m_curDigger;
        
        for (int i = 0; i < openBagItemCnt; i++) {
            // Each BagList entry packs a count and an id as count * BagTypeMask + id. With a mask
            // of 1000, for example, 5003 splits into id 3 and count 5. Open slots past the end of
            // BagList are shown empty, and entries beyond the twelfth are not shown.
            if (i < digger.BagList.Count) {
                long item = digger.BagList[i];
                long id = item % Config.BagTypeMask;
                long num = item / Config.BagTypeMask;
                m_items[i].Set(id, num);
            }
            else {
                m_items[i].Set(-1, 0);
            }
        }

        Utils.SubRefreshCoin(m_gold, m_silver, m_copper, digger.Coin);
    }

    public void ClickCloseBtn(GameObject g) {

        Hide();
    }

    public void OnClick_GetPanelBg(GameObject go) {
        m_getPanelRoot.gameObject.SetActive(false);
    }

    public void Click_BagItem(long id, long num) {
        // Empty slots pass id -1, so clicks on them stop here.
        if (id < 0 || num < 0)
            return;

        m_curChooseItemId = id;
        m_curChooseItemNum = num;

        // The suggested amount is the held count capped by coins / jiandingPrice; for example, 8
        // held with coins for 5 suggests 5. The same cap is applied to breads.
        long maxBreadNum = GameDataMgr.Instance.m_curDigger.Coin / Config.jiandingPrice;
        long inputBreadNum = (num > maxBreadNum) ? maxBreadNum : num;

        // Set(true) first makes the icon and count visible, then Set(id, num) fills them in.
        m_useItem.Set(true);
        m_useItem.Set(id, num);
        m_useNum.value = inputBreadNum.ToString();
        switch (id) {
            case Config.Item_BigBread:
                m_title.text = "Bread(60Min)";
                m_detail.text = "Use it, you will get 60 minute physical power";
                m_tips1.text = "Get Power:";
                // Each bread kind gives 60, 30 or 10 power per unit, so the preview multiplies the
                // suggested amount by that figure.
                m_tips2.text = (60 * inputBreadNum).ToString();
                m_tips2.gameObject.SetActive(true);
                m_tips3.gameObject.SetActive(false);
                break;
            case Config.Item_MidBread:
                m_title.text = "Bread(30Min)";
                m_detail.text = "Use it, you will get 30 minute physical power";
                m_tips1.text = "Get Power:";
                m_tips2.text = (30 * inputBreadNum).ToString();
                m_tips2.gameObject.SetActive(true);
                m_tips3.gameObject.SetActive(false);
                break;
            case Config.Item_SmallBread:
                m_title.text = "Bread(10Min)";
                m_detail.text = "Use it, you will get 10 minute physical power";
                m_tips1.text = "Get Power:";
                m_tips2.text = (10 * inputBreadNum).ToString();
                m_tips2.gameObject.SetActive(true);
                m_tips3.gameObject.SetActive(false);
                break;
            case Config.Item_Stone:
                m_title.text = "Stone";
                m_detail.text = "The Ores form mine that you have dug.Through the identification of ore,you will have a chance to get a large quantity of leek coins";
                m_tips1.text = "Spend:";
                // For stones the cost line replaces the power line.
                m_tips2.gameObject.SetActive(false);
                Utils.SubRefreshCoin(m_useGold, m_useSilver, m_useCopper, Config.jiandingPrice * inputBreadNum);
                m_tips3.gameObject.SetActive(true);
                break;
            default:
                // Unknown ids return here, so the use panel stays closed.
                return;
        }
        m_usePanelRoot.gameObject.SetActive(true);
    }

    public void Click_JiandingBtn(GameObject go) {
        // Quick processing takes every stone in the bag, capped by the coin limit; for example, 20
        // stones with coins for 7 shows 7 and the cost of 7.
        long oreNum = GameDataMgr.GetDiggerBagStoneNum();
        long maxReizeOreTime = GameDataMgr.Instance.m_curDigger.Coin / Config.jiandingPrice;
        long oreResize = (oreNum > maxReizeOreTime) ? maxReizeOreTime : oreNum;
        m_kuaisuOreAmount.text = oreResize.ToString();
        Utils.SubRefreshCoin(m_kuaisuGold, m_kuaisuSilver, m_kuaisuCopper, oreResize * Config.jiandingPrice);

        m_jiandingPanelRoot.gameObject.SetActive(true);

        if (GuideController.StartGuideEvent(4))
            return;
    } 

    public void Click_CloseKuaisu(GameObject go) {
        m_jiandingPanelRoot.gameObject.SetActive(false);
    }

    public void Click_kuaisuJianding(GameObject go) {
        long oreNum = GameDataMgr.GetDiggerBagStoneNum();
        // The amount is recomputed on confirm rather than read from the label, so it reflects the
        // stones and coins at click time.
        long maxReizeOreTime = GameDataMgr.Instance.m_curDigger.Coin / Config.jiandingPrice;
        long oreResize = (oreNum > maxReizeOreTime) ? maxReizeOreTime : oreNum;
        SendJiandingStone(oreResize);
    }

    public void Click_UseItem(GameObject go) {
        if (m_curChooseItemId < 0)
            return;
        // Stones are capped by coins again here, while bread counts are sent as the input left
        // them.
        if (m_curChooseItemId == Config.Item_Stone) {
            long inputOreNum = m_curChooseItemNum;
            long maxReizeOreTime = GameDataMgr.Instance.m_curDigger.Coin / Config.jiandingPrice;
            long oreResize = (inputOreNum > maxReizeOreTime) ? maxReizeOreTime : inputOreNum;
            SendJiandingStone(oreResize);
        }
        else {
            SendUseBread(m_curChooseItemId, m_curChooseItemNum);
        }
    }

    #region NetWork
    void SendUseBread(long id, long num) {
        DiggerInfo digger = GameDataMgr.Instance.m_curDigger;
        if (digger == null)
            return;
        // A count of 0, which the coin cap produces when coins are below one price, is refused
        // locally before any request is built.
        if (num <= 0) {
            Tips.Instance.ShowWarningTips("input should not be less than 1");
            return;
        }
        UseBreadReq req = new UseBreadReq();
        req.Header = new gsCommonHeader();

        req.DiggerId = digger.DiggerID;
        req.AccountId = digger.AccountID;
        req.MineId = digger.MineID;
        req.BreadId = id;
        req.BreadNum = num;

        SceneMgr.Instance.SendPacket(req, true);
    }

    void SendJiandingStone(long num) {
        DrawStoneReq req = new DrawStoneReq();
        req.Header = new gsCommonHeader();
        req.DiggerID = GameDataMgr.Instance.m_curDigger.DiggerID;
        req.Num = num;
        SceneMgr.Instance.SendPacket(req, true);
    }
    #endregion

    public void Click_CloseUseBtn(GameObject go) {
        m_usePanelRoot.gameObject.SetActive(false);
    }

    void On_InputChange() {
        string value = m_useNum.value;
        long inputNum = -1;
        // Empty, non-numeric or negative input shows 0 power and leaves both the chosen count and
        // the field text unchanged.
        if (string.IsNullOrEmpty(value) || !long.TryParse(value, out inputNum) || inputNum < 0) {
            m_tips2.text = "0";
            return;
        }
        long maxReizeOreTime = GameDataMgr.Instance.m_curDigger.Coin / Config.jiandingPrice;
        // Input is clamped to the items held and to coins / 50 and written back, so the field
        // never shows more than the slot holds or coins allow.
        inputNum = (inputNum > m_useItem.num) ? m_useItem.num : inputNum;
        inputNum = (inputNum > maxReizeOreTime) ? maxReizeOreTime : inputNum;
        m_useNum.value = inputNum.ToString();
        m_curChooseItemNum = inputNum;

        // Only the preview that matches the id from the last slot click is updated; any other id
        // changes nothing after the clamp.
        switch (m_curChooseItemId) {
            case Config.Item_kuang:
                Utils.SubRefreshCoin(m_useGold, m_useSilver, m_useCopper, Config.jiandingPrice * inputNum);
                break;
            case 1:
                m_tips2.text = (10 * inputNum).ToString();
                break;
            case Config.Item_BigBread:
                m_tips2.text = (60 * inputNum).ToString();
                break;
            case Config.Item_MidBread:
                m_tips2.text = (30 * inputNum).ToString();
                break;
            case Config.Item_SmallBread:
                m_tips2.text = (10 * inputNum).ToString();
                break;
            case Config.Item_Stone:
                Utils.SubRefreshCoin(m_useGold, m_useSilver, m_useCopper, Config.jiandingPrice * inputNum);
                break;
            default:
                return;
        }
    }

    public override void RegistorNetWorkCallBack() {
        base.RegistorNetWorkCallBack();

        string key = typeof(UseBreadResp).FullName;
        gxNetMgr.Inst.m_dHandler[key] = OnPacket_UseBreadResp;
        key = typeof(DrawStoneResp).FullName;
        gxNetMgr.Inst.m_dHandler[key] = OnPacket_DrawStoneResp;
    }

    public void OnPacket_UseBreadResp(gxServerInfo oServer, gxProtobufRead oProto) {
        // Both response handlers call JuhuaDec first, whatever the status.
        SceneMgr.Instance.JuhuaDec();
        UseBreadResp resp = oProto.m_oBodyObj as UseBreadResp;
        if (resp.Header.Status != "ok") {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        // The reply's digger replaces the local one as a whole, then the bag is redrawn and other
        // panels are told through RefreshDiggerUI.
        GameDataMgr.Instance.m_curDigger = resp.Digger;
        m_usePanelRoot.gameObject.SetActive(false);
        RefreshUI();
        EventMgr.Instance.Raise<RefreshDiggerUI>(new RefreshDiggerUI());
    }

    public void OnPacket_DrawStoneResp(gxServerInfo oServer, gxProtobufRead oProto) {
        SceneMgr.Instance.JuhuaDec();
        DrawStoneResp resp = oProto.m_oBodyObj as DrawStoneResp;
        if (resp.Header.Status != "ok") {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        GameDataMgr.Instance.m_curDigger = resp.Digger;
        RefreshUI();

        EventMgr.Instance.Raise<RefreshDiggerUI>(new RefreshDiggerUI());
        // GetCoin is shown in the gain panel, and both request panels are closed so that only the
        // gain panel stays open.
        Utils.SubRefreshCoin(m_getGold, m_getSilver, m_getCopper, resp.GetCoin);
        m_getPanelRoot.gameObject.SetActive(true);

        m_jiandingPanelRoot.gameObject.SetActive(false);
        m_usePanelRoot.gameObject.SetActive(false);

        

    }

    /// <summary>
    /// RefreshDabaojian events redraw the bag after the base handling.
    /// </summary>
    public override void RefreshDabaojian(Dabaojian dd) {
        base.RefreshDabaojian(dd);
        RefreshUI();
    }
}
