/*
 * Drives the mining screen for the current digger. Init wires the NGUI buttons and popups. Clicks
 * build requests from the digger cached in GameDataMgr and send them through SceneMgr. When a
 * response succeeds, its handler replaces that cached state, and all of them except the pick-up
 * handler then call RefreshUI, which recomputes the start/stop buttons, the energy bar, the level
 * figures and the stone slots. Init must run before Show or any click, because every handler reads
 * the fields it fills. LateUpdate keeps the scrolled root between 0 and 650, and each popup is
 * shifted against that scroll when it opens.
 */
using Netp;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class SubPanelGameView : BaseView
{
    /// <summary>
    /// UIPanel on the view's root. LateUpdate moves its clipOffset together with the root position
    /// and skips all clamping while this is still null, that is, before Init.
    /// </summary>
    private UIPanel m_panel;

    private UISprite m_digger;//挖矿人
    private UISpriteAnimation m_diggerAni;
    private UISprite m_ore; //铲出来的土
    private UISpriteAnimation m_oreAni;

    private Transform m_startMineBtn;//开始挖矿
    private Transform m_stopMineBtn;//暂停
    private Transform m_addSpeedBtn;//加速
    private UISprite m_energySprite;//电池
    private UILabel m_energyLabel;//剩余电量/h/min
    private Transform m_addEnergyBtn;//加油量
    private Transform m_inviteFriendBtn;

    private Transform m_addTiliTrans;
    private UILabel m_addTiliCurGold;
    private UILabel m_addTiliCurSilver;
    private UILabel m_addTiliCurCopper;
    private UIInput m_addTiliBuyCnt;
    private UILabel m_addTiliConsumeCoin;
    private Transform m_closeAddTiliBtn;
    private Transform m_addTiliOnce;
    private Transform m_addTiliFull;
    private UILabel m_addTiliTips;

    private Transform m_addSpeedTrans;
    private Transform m_addSpeedOnce;
    private Transform m_addSpeedTen;
    private Transform m_addSpeedClose;
    private Transform m_addSpeedTips;

    private Transform m_inviteFriendTrans;
    private Transform m_inviteLinkBtn;
    private Transform m_invitePicBtn;
    private Transform m_inviteCloseBtn;

    private Transform m_inviteCardTrans;
    private UILabel m_inviteCardCode;
    private UILabel m_inviteCardRestTimes;
    private UILabel m_inviteCardTotalTimes;
    private Transform m_inviteCardCopyBtn;
    private Transform m_inviteCardCloseBtn;

    private UILabel m_minersLabel;//矿工数
    private UILabel m_oresInNextLayerLabel;//下层矿山石头数目
    private UILabel m_minersInNextLabel;//下个等级矿山矿工数
    private UILabel m_curLayerOreNumLabel;//当前层矿山石头数目

    public Transform m_stoneRoot;
    public Transform m_stoneAnchor;
    /// <summary>
    /// One slot per Config.showStoneCnt, indexed by the slot's child name "0", "1", and so on.
    /// RefreshPickStoneUI fills the slots in the same order as digger.ListDisInfo.
    /// </summary>
    public PickStoneItem[] m_stones;
    private Transform m_collectAllBtn;
    private UILabel m_DiggerInfoLabel;
    public SubPanelGameView()
    {

    }
    private long m_lastPmdTime;
    /// <summary>
    /// The getter returns only the field. The setter also writes the value as a string under the
    /// PlayerPrefs key "pmdtime", so every assignment persists it.
    /// </summary>
    private long LastPmdTime
    {
        get
        {
            return m_lastPmdTime;
        }

        set
        {
            m_lastPmdTime = value;
            PlayerPrefs.SetString("pmdtime", m_lastPmdTime.ToString());
        }
    }
    public override void Init()
    {
        base.Init();
        // Cached for LateUpdate, which must not touch the panel before this assignment, so it
        // tests this field for null.
        m_panel = m_trans.GetComponent<UIPanel>();
        m_digger = Utils.FindTrans(m_trans, "digger").GetComponent<UISprite>();
        m_diggerAni = m_digger.GetComponent<UISpriteAnimation>();
        m_ore = Utils.FindTrans(m_trans, "ore").GetComponent<UISprite>();
        // The ore sprite starts hidden and is shown by RefreshPickStoneUI only when stone slots
        // are being refilled.
        m_ore.gameObject.SetActive(false);
        m_DiggerInfoLabel = Utils.FindTrans(m_trans, "lDiggerInfo").GetComponent<UILabel>();
        m_startMineBtn = Utils.Find(m_trans, "StartMine", OnClick_StartMine);
        m_stopMineBtn = Utils.Find(m_trans, "StopMine", OnClick_StopMine);
        m_addSpeedBtn = Utils.Find(m_trans, "AddSpeed", OnClick_AddSpeed);
        m_energySprite = Utils.FindTrans(m_trans, "Tili/top").GetComponent<UISprite>();
        m_energyLabel = Utils.FindTrans(m_trans, "Tili/Label").GetComponent<UILabel>();
        m_addEnergyBtn = Utils.Find(m_trans, "Tili/Add", OnClick_AddEnergy);
        m_inviteFriendBtn = Utils.Find(m_trans, "InviteFriend", OnClick_InviteFriend);

        // The popup root must be found before its children, since the lookups below search under
        // it rather than under m_trans.
        m_addTiliTrans = Utils.FindTrans(m_trans, "BuyTiliPanel");
        m_addTiliCurGold = Utils.FindTrans(m_addTiliTrans, "coin/1").GetComponent<UILabel>();
        m_addTiliCurSilver = Utils.FindTrans(m_addTiliTrans, "coin/2").GetComponent<UILabel>();
        m_addTiliCurCopper = Utils.FindTrans(m_addTiliTrans, "coin/3").GetComponent<UILabel>();
        m_addTiliBuyCnt = Utils.FindTrans(m_addTiliTrans, "input").GetComponent<UIInput>();
        // Every edit of the count field recomputes the spend label through OnBuyTiliInputChange.
        EventDelegate.Add(m_addTiliBuyCnt.onChange, OnBuyTiliInputChange);
        m_addTiliConsumeCoin = Utils.FindTrans(m_addTiliTrans, "consume").GetComponent<UILabel>();
        m_closeAddTiliBtn = Utils.Find(m_addTiliTrans, "close", OnClick_CloseBuyTili);
        m_addTiliTips = Utils.FindTrans(m_addTiliTrans, "tips").GetComponent<UILabel>();
        m_addTiliOnce = Utils.Find(m_addTiliTrans, "one", OnClick_AddTiliOnce);
        m_addTiliFull = Utils.Find(m_addTiliTrans, "full", OnClick_AddTiliFull);
        // The success tip and the whole popup start hidden. OnClick_AddEnergy opens the popup, and
        // OnPacket_BuyTiliResp shows the tip.
        m_addTiliTips.gameObject.SetActive(false);
        m_addTiliTrans.gameObject.SetActive(false);

        m_addSpeedTrans = Utils.FindTrans(m_trans, "BuySpeedPanel");
        m_addSpeedOnce = Utils.Find(m_addSpeedTrans, "once", OnClick_BuySpeedOnce);
        m_addSpeedTen = Utils.Find(m_addSpeedTrans, "ten", OnClick_BuySpeedTen);
        m_addSpeedClose = Utils.Find(m_addSpeedTrans, "close", OnClick_BuySpeedClose);
        m_addSpeedTips = Utils.FindTrans(m_addSpeedTrans, "tips");
        m_addSpeedTips.gameObject.SetActive(false);
        m_addSpeedTrans.gameObject.SetActive(false);

        //邀请朋友
        m_inviteFriendTrans = Utils.FindTrans(m_trans, "InviteFriendPanel");
        m_invitePicBtn = Utils.Find(m_inviteFriendTrans, "pic", OnClick_InvitePic);
        m_inviteLinkBtn = Utils.Find(m_inviteFriendTrans, "link", OnClick_InviteLink);
        m_inviteCloseBtn = Utils.Find(m_inviteFriendTrans, "bg", OnClick_InviteClose);
        m_inviteFriendTrans.gameObject.SetActive(false);
        //邀请朋友
        m_inviteCardTrans = Utils.FindTrans(m_trans, "InviteFriendShare");
        m_inviteCardCode = Utils.FindTrans(m_inviteCardTrans, "code").GetComponent<UILabel>();
        m_inviteCardRestTimes = Utils.FindTrans(m_inviteCardTrans, "resttimes").GetComponent<UILabel>();
        m_inviteCardTotalTimes = Utils.FindTrans(m_inviteCardTrans, "totaltimes").GetComponent<UILabel>();
        m_inviteCardCopyBtn = Utils.Find(m_inviteCardTrans, "copy", OnClick_InviteCardCopy);
        m_inviteCardCloseBtn = Utils.Find(m_inviteCardTrans, "bg", OnClick_InviteCardClose);
        m_inviteCardTrans.gameObject.SetActive(false);


        m_minersLabel = Utils.FindTrans(m_trans, "MineFieldInfo/miners").GetComponent<UILabel>();
        m_oresInNextLayerLabel = Utils.FindTrans(m_trans, "MineFieldInfo/oreinnextlayer").GetComponent<UILabel>();
        m_minersInNextLabel = Utils.FindTrans(m_trans, "MineFieldInfo/minersinnextlayer").GetComponent<UILabel>();
        m_curLayerOreNumLabel = Utils.FindTrans(m_trans, "MineFieldInfo/rest").GetComponent<UILabel>();

        m_stoneRoot = Utils.FindTrans(m_trans, "stones");
        m_stoneAnchor = Utils.FindTrans(m_stoneRoot, "anchor");
        // Each child is named by its index so that OnClick_PickStone can parse the name back into
        // an index into this array. Every slot starts hidden.
        m_stones = new PickStoneItem[Config.showStoneCnt];
        for(int i=0;i<Config.showStoneCnt;++i)
        {
            PickStoneItem si = new PickStoneItem();
            si.Init(Utils.Find(m_stoneRoot, "" + i, OnClick_PickStone), m_stoneAnchor);
            m_stones[i] = si;
            m_stones[i].Hide();
        }
        m_collectAllBtn = Utils.Find(m_trans, "CollectAll", OnClick_CollectAll);
        // Hidden until RefreshPickStoneUI or the guide finds every slot in use.
        m_collectAllBtn.gameObject.SetActive(false);
    }
    public override void Show()
    {
        // Both the login response and the current digger must exist. Without them RefreshUI would
        // dereference null, so the view is not shown at all and base.Show is skipped.
        if (GameDataMgr.Instance.m_AccountLoginResp == null)
        {
            return;
        }
        if (GameDataMgr.Instance.m_curDigger == null)
        {
            return;
        }
        base.Show();

        // Resets the scroll position and clip offset as a pair, the same way LateUpdate clamps
        // them.
        m_trans.localPosition = Vector3.zero;
        m_trans.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        // Hiding every slot first makes RefreshPickStoneUI count zero shown stones and refill from
        // the current pending list.
        ResetPickStone();
        RefreshUI();
    }
    private void OnClick_PickStone(GameObject go)
    {
        go.SetActive(true);
        // Each stone carries two TweenPosition components. Index 1 is switched off and index 0 is
        // restarted from its start so the stone plays its fly-off motion. CollectAllCr uses the
        // same sequence.
        TweenPosition[] twps = go.GetComponents<TweenPosition>();
        twps[1].enabled = false;
        twps[0].enabled = true;
        twps[0].ResetToBeginning();
        twps[0].PlayForward();

        int index = -1;
        // The index comes from the object's name, which Init set to the slot number.
        int.TryParse(go.name, out index);
        if (index < 0)
        {
            return;
        }
        PickDistributeInfoReq req = new PickDistributeInfoReq();
        req.Header = new gsCommonHeader();
        req.DiggerId = GameDataMgr.Instance.m_curDigger.DiggerID;
        req.AccountId = GameDataMgr.Instance.m_curDigger.AccountID;
        req.MineId = GameDataMgr.Instance.m_curDigger.MineID;
        // DataSeqID and Time copied from the slot's DistributeInfo identify which pending item is
        // being picked.
        req.DataSeqID = m_stones[index].info.DataSeqID;
        req.Time = m_stones[index].info.Time;
        SceneMgr.Instance.SendPacket(req);
    }
    private void OnClick_StartMine(GameObject go)
    {
        // When guide step 1 starts, the guide takes over and no dig request is sent.
        if (GuideController.StartGuideEvent(1))
        {
            return;
        }
        // A digger with no energy left cannot start. Zero or negative Tili shows a warning instead
        // of sending the request.
        if (GameDataMgr.Instance.m_curDigger.Tili <= 0)
        {
            Tips.Instance.ShowWarningTips("not enougy physical power");

            return;
        }

        // The argument 1 asks the server to start digging; OnClick_StopMine sends 2.
        SendDigMinePacket(1);
    }
    private void OnClick_StopMine(GameObject go)
    {
        SendDigMinePacket(2);
    }
    private void OnClick_AddSpeed(GameObject go)
    {
        var localpos = m_addSpeedTrans.localPosition;
        // Setting the popup's y to the negative of the root's y cancels the scroll. For example,
        // if the root is scrolled to y 300, the popup is placed at -300 and appears where it would
        // be with no scroll.
        localpos.y = - m_trans.localPosition.y;
        m_addSpeedTrans.localPosition = localpos;
        long nCoin = GameDataMgr.Instance.m_curDigger.Coin;
        // Only the sprite changes with the coin count: "btnlight" for once when Coin exceeds 100,
        // and for ten when Coin exceeds 900.
        m_addSpeedOnce.GetComponent<UISprite>().spriteName = nCoin > 100 ? "btnlight" : "btngray";
        m_addSpeedTen.GetComponent<UISprite>().spriteName = nCoin > 900 ? "btnlight" : "btngray";
        m_addSpeedTips.gameObject.SetActive(false);
        m_addSpeedTrans.gameObject.SetActive(true);
    }
    private void OnClick_AddEnergy(GameObject go)
    {
        Utils.SubRefreshCoin(m_addTiliCurGold, m_addTiliCurSilver, m_addTiliCurCopper, GameDataMgr.Instance.m_curDigger.Coin);
        long nCoin = GameDataMgr.Instance.m_curDigger.Coin;
        // Minutes that can still be bought, floored at zero. For example, with maxTiliMinute 600
        // and Tili 450, 150 minutes remain. At tiliPrice 10 the full button needs more than 1500
        // coins to light, and that 1500 is shown through silver and copper labels.
        long canBuyMinute = Config.maxTiliMinute - GameDataMgr.Instance.m_curDigger.Tili;
        canBuyMinute = canBuyMinute > 0 ? canBuyMinute : 0;
        m_addTiliOnce.GetComponent<UISprite>().spriteName = nCoin > 900 ? "btnlight" : "btngray";
        m_addTiliFull.GetComponent<UISprite>().spriteName = nCoin > canBuyMinute * Config.tiliPrice ? "btnlight" : "btngray";
        var fullSilver = m_addTiliFull.Find("silver").GetComponent<UILabel>();
        var fullCopper = m_addTiliFull.Find("copper").GetComponent<UILabel>();
        // Passing null for the gold label renders the full-refill cost with only silver and
        // copper.
        Utils.SubRefreshCoin(null, fullSilver, fullCopper, canBuyMinute * Config.tiliPrice);

        // The count field and spend label are cleared on each opening. Clearing the value may also
        // fire OnBuyTiliInputChange, which writes the same "Spend:0".
        m_addTiliBuyCnt.value = "";
        m_addTiliConsumeCoin.text = "Spend:0";
        var localpos = m_addTiliTrans.localPosition;
        localpos.y = -m_trans.localPosition.y;
        m_addTiliTrans.localPosition = localpos;
        m_addTiliTips.gameObject.SetActive(false);
        m_addTiliTrans.gameObject.SetActive(true);
    }
    private void OnBuyTiliInputChange()
    {
        string cnt = m_addTiliBuyCnt.value;
        int cntInt = -1;
        // An empty, non-numeric or negative entry shows zero spend. Otherwise the cost is count
        // times tiliPrice, so "12" at price 10 shows "Spend:120".
        if (string.IsNullOrEmpty(cnt) || !int.TryParse(cnt, out cntInt) || cntInt < 0)
        {
            m_addTiliConsumeCoin.text = "Spend:0";
            return;
        }
        m_addTiliConsumeCoin.text = "Spend:" + (cntInt * Config.tiliPrice);
    }
    private void OnClick_InviteFriend(GameObject go)
    {
        var localpos = m_inviteFriendTrans.localPosition;
        localpos.y = -m_trans.localPosition.y;
        m_inviteFriendTrans.localPosition = localpos;
        m_inviteFriendTrans.gameObject.SetActive(true);
    }
    private void OnClick_AddTiliOnce(GameObject go)
    {
        // Pays a fixed 900 coins. ConfirmBuyTili turns that into 900 / tiliPrice whole minutes.
        ConfirmBuyTili(900);
    }
    private void OnClick_AddTiliFull(GameObject go)
    {
        // Cost of filling the energy to the maximum. ConfirmBuyTili divides it by tiliPrice again,
        // which returns exactly canBuyMinute minutes. A negative value cannot be sent, because
        // ConfirmBuyTili rejects a full bar first.
        long canBuyMinute = Config.maxTiliMinute - GameDataMgr.Instance.m_curDigger.Tili;
        ConfirmBuyTili(canBuyMinute * Config.tiliPrice);
    }
    private void OnClick_CollectAll(GameObject go)
    {
        // The button is hidden before the guide check, so it disappears even when guide step 2
        // takes over.
        m_collectAllBtn.gameObject.SetActive(false);
        if (GuideController.StartGuideEvent(2))
        {
            return;
        }
        StartCoroutine(CollectAllCr());
    }
    /// <summary>
    /// The same staggered slot animation as CollectAllCr, but with no request sent, for use while
    /// the guide runs.
    /// </summary>
    public IEnumerator CollectAllCrForGuide()
    {
        for (int i = 0;i < m_stones.Length;++i)
        {
            GameObject go = m_stones[i].root.gameObject;
            if (!go.activeSelf)
            {
                go.SetActive(true);
                m_stones[i].num.text = "";
                m_stones[i].bread.gameObject.SetActive(false);
            }
            TweenPosition[] twps = go.GetComponents<TweenPosition>();
            twps[1].enabled = false;
            twps[0].enabled = true;
            twps[0].ResetToBeginning();
            twps[0].PlayForward();
            yield return new WaitForSeconds(0.06f);
        }
    }
    private IEnumerator CollectAllCr()
    {
        // One request with PickAll set to 1 and zero DataSeqID and Time covers all pending items,
        // instead of one request per stone.
        PickDistributeInfoReq req = new PickDistributeInfoReq();
        req.Header = new gsCommonHeader();
        req.DiggerId = GameDataMgr.Instance.m_curDigger.DiggerID;
        req.AccountId = GameDataMgr.Instance.m_curDigger.AccountID;
        req.MineId = GameDataMgr.Instance.m_curDigger.MineID;
        req.DataSeqID = 0;
        req.Time = 0;
        req.PickAll = 1;
        SceneMgr.Instance.SendPacket(req);

        for (int i = 0; i < m_stones.Length; ++i)
        {
            GameObject go = m_stones[i].root.gameObject;
            // Slots that were hidden are activated with an empty number and no bread sprite, so
            // every slot flies off even when fewer items were pending.
            if (!go.activeSelf)
            {
                go.SetActive(true);
                m_stones[i].num.text = "";
                m_stones[i].bread.gameObject.SetActive(false);
            }
            TweenPosition[] twps = go.GetComponents<TweenPosition>();
            twps[1].enabled = false;
            twps[0].enabled = true;
            twps[0].ResetToBeginning();
            twps[0].PlayForward();
            // Staggers the slots by 0.06 seconds, so 10 slots finish starting in about 0.6
            // seconds.
            yield return new WaitForSeconds(0.06f);
        }
    }

    private void ConfirmBuyTili(long needCoin)
    {
        // The checks run in order: full energy, a non-positive amount, then too few coins. Only
        // the first failing check shows its warning.
        if(GameDataMgr.Instance.m_curDigger.Tili >= Config.maxTiliMinute)
        {
            Tips.Instance.ShowWarningTips("energy full, cant add");
            return;
        }
        if (needCoin <= 0)
        {
            Tips.Instance.ShowWarningTips("num not valid");
            return;
        }
        if (needCoin > GameDataMgr.Instance.m_curDigger.Coin)
        {
            Tips.Instance.ShowWarningTips("not enough coin");
            return;
        }
        BuyTili req = new BuyTili();
        req.Header = new gsCommonHeader();
        req.AccountId = GameDataMgr.Instance.m_curDigger.AccountID;
        req.DiggerId = GameDataMgr.Instance.m_curDigger.DiggerID;
        req.MineId = GameDataMgr.Instance.m_curDigger.MineID;
        // Integer division drops any remainder. For example, 900 coins at price 7 buys 128
        // minutes.
        req.Minute = needCoin / Config.tiliPrice;

        SceneMgr.Instance.SendPacket(req);
        // Hides any earlier success tip; OnPacket_BuyTiliResp shows it again on success.
        m_addTiliTips.gameObject.SetActive(false);
    }
    private void OnClick_CloseBuyTili(GameObject go)
    {
        m_addTiliTrans.gameObject.SetActive(false);
    }
    private void OnClick_BuySpeedOnce(GameObject go)
    {
        SendBuySpeedPacket(1);
    }
    private void OnClick_BuySpeedTen(GameObject go)
    {
        SendBuySpeedPacket(10);
    }
    private void OnClick_BuySpeedClose(GameObject go)
    {
        m_addSpeedTrans.gameObject.SetActive(false);
    }

    private void OnClick_InviteLink(GameObject go)
    {
        MySdkMgr.s_Instance.CopyToClipBoard(string.Format("玩魔法矿工，等你来挂机赚钱！请使用{0}邀请码注册，https://downloads.example/app(下载地址)",
            GameDataMgr.Instance.m_AccountLoginResp.Ainfo.InviteCode.ToUpper()));
        Tips.Instance.ShowWarningTips("copied to clipboard");

    }
    private void OnClick_InvitePic(GameObject go)
    {
        m_inviteCardCode.text = GameDataMgr.Instance.m_AccountLoginResp.Ainfo.InviteCode.ToUpper();
        // Remaining invites are maxInviteNum minus the invitee count. For example, 10 and 3 give
        // "rest times 7".
        m_inviteCardRestTimes.text = string.Format("rest times {0}", (Config.maxInviteNum - GameDataMgr.Instance.m_AccountLoginResp.Ainfo.InviteeList.Count).ToString());
        m_inviteCardTotalTimes.text = string.Format("You can invite {0} friends", Config.maxInviteNum);
        var localpos = m_inviteCardTrans.localPosition;
        localpos.y = -m_trans.localPosition.y;
        m_inviteCardTrans.localPosition = localpos;
        m_inviteCardTrans.gameObject.SetActive(true);
    }
    private void OnClick_InviteCardCopy(GameObject go)
    {
        MySdkMgr.s_Instance.CopyToClipBoard(GameDataMgr.Instance.m_AccountLoginResp.Ainfo.InviteCode.ToUpper());
        Tips.Instance.ShowWarningTips("copied to clipboard");
    }
    private void OnClick_InviteCardClose(GameObject go)
    {
        m_inviteCardTrans.gameObject.SetActive(false);
    }
    private void OnClick_InviteClose(GameObject go)
    {
        m_inviteFriendTrans.gameObject.SetActive(false);
    }
    private void SendBuySpeedPacket(int times)
    {
        // The times argument goes into AddSpeedTimes as given: 1 from the once button, 10 from the
        // ten button.
        AddSpeed buySpeedReq = new AddSpeed();
        buySpeedReq.Header = new gsCommonHeader();
        buySpeedReq.AddSpeedTimes = times;
        buySpeedReq.AccountId = GameDataMgr.Instance.m_curDigger.AccountID;
        buySpeedReq.MineId = GameDataMgr.Instance.m_curDigger.MineID;
        buySpeedReq.DiggerId = GameDataMgr.Instance.m_curDigger.DiggerID;
        SceneMgr.Instance.SendPacket(buySpeedReq);
        // Hides any earlier success tip; OnPacket_AddSpeedResp shows it again on success.
        m_addSpeedTips.gameObject.SetActive(false);
    }
    private void SendDigMinePacket(int iStartOrStop)
    {
        DigMineReq req = new DigMineReq();
        req.Header = new gsCommonHeader();
        req.StartOrStop = iStartOrStop;

        // Unlike the other requests, this one takes the account from myAccount and the mine from
        // SelectMineId rather than from m_curDigger.
        req.AccountId = GameDataMgr.Instance.myAccount.AccountID;
        req.MineId = GameDataMgr.Instance.SelectMineId;
        SceneMgr.Instance.SendPacket(req);
    }

    //------------------------------------------------------------
    //非主动刷新
    //------------------------------------------------------------
    public void RefreshUI(bool bFromDabaoJian=false)
    {
        AccountInfo accInfo = GameDataMgr.Instance.m_AccountLoginResp.Ainfo;
        DiggerInfo digger = GameDataMgr.Instance.m_curDigger;
        MineInfo curMine = GameDataMgr.Instance.m_curMine;
        long beginTime = digger.DiggerTime;
        // The digger counts as digging only while all three hold: a positive start time, energy
        // left, and a bag with free space. A full bag shows the start button even while DiggerTime
        // is set.
        bool bWanjiaIsDigging = beginTime > 0 && digger.Tili > 0 && digger.BagList.Count < digger.MaxBagNum;
        m_startMineBtn.gameObject.SetActive(!bWanjiaIsDigging);
        m_stopMineBtn.gameObject.SetActive(bWanjiaIsDigging);
        if (!bWanjiaIsDigging)
        {
            m_digger.spriteName = "idle";
        }
        m_diggerAni.enabled = bWanjiaIsDigging;
        m_diggerAni.namePrefix = "m_";
        m_diggerAni.framesPerSecond = 12;

        // Tili is in minutes. 125 splits into 2 hours 5 minutes and shows "2H5M", while 120 shows
        // "2H" because the minute part is zero.
        long hours = digger.Tili / 60, minutes = digger.Tili % 60;
        if (minutes > 0)
        {
            m_energyLabel.text = string.Format("{0}H{1}M", hours, minutes);
        }
        else
        {
            m_energyLabel.text = string.Format("{0}H", hours);
        }
        // The bar fills by the share of the maximum. For example, 300 of 600 minutes gives 0.5.
        m_energySprite.fillAmount = digger.Tili / (float)Config.maxTiliMinute;
        RefreshPickStoneUI(bFromDabaoJian);
        string beginTimeStr = "not digging";
        if (beginTime > 0)
        {
            beginTimeStr = string.Format("digging : {0}", gxTime.GetTimeStringSecondByMs(beginTime));
        }
        m_DiggerInfoLabel.text = beginTimeStr;

        // ThisLevel indexes the per-level lists. The miners label stays blank when the level is
        // past the end of LevelDiggerNum.
        if (curMine.LevelDiggerNum.Count > digger.ThisLevel)
        {
            m_minersLabel.text = curMine.LevelDiggerNum[(int)digger.ThisLevel].ToString();
        }
        else
        {
            m_minersLabel.text = "";
        }
        long curLevelOre = 0;
        long nextLevelOre = 0;
        // For a list of 5 totals at level 4, the current count is entry 4 and the next count stays
        // 0, because no entry 5 exists.
        if (0 <= digger.ThisLevel && digger.ThisLevel < curMine.LevelStoneTotal.Count)
        {
            curLevelOre = curMine.LevelStoneTotal[(int)digger.ThisLevel];
        }
        if (0 <= digger.ThisLevel && digger.ThisLevel < curMine.LevelStoneTotal.Count - 1)
        {
            nextLevelOre = curMine.LevelStoneTotal[(int)digger.ThisLevel + 1];
        }
        m_curLayerOreNumLabel.text = curLevelOre.ToString();
        m_oresInNextLayerLabel.text = nextLevelOre.ToString();
        // On the final entry of LevelDiggerNum there is no next level, so the label reads "Last
        // Level" instead of a count.
        if (digger.ThisLevel < curMine.LevelDiggerNum.Count - 1)
        {
            m_minersInNextLabel.text = curMine.LevelDiggerNum[(int)digger.ThisLevel + 1].ToString();
        }
        else
        {
            m_minersInNextLabel.text = "Last Level";
        }

        // Also redraws the main game's info panel after this view's own refresh.
        SceneMgr.Instance.m_mainGame.m_info.RefreshUI();
    }
    private void ResetPickStone()
    {
        for (int i = 0; i < m_stones.Length; ++i)
        {
            m_stones[i].Hide();
        }
    }
    /// <summary>
    /// Fills every slot with one fixed item of type Config.Item_Stone and count 1 and shows the
    /// collect-all button, giving the guide a full screen without server data.
    /// </summary>
    public void RefreshPickStoneUIForGuide()
    {
        DistributeInfo info = new DistributeInfo();
        info.DataSeqID = 48765;
        info.Time = 1524138294186;
        info.Type = Config.Item_Stone;
        info.Num = 1;
        for (int i = 0;i < Config.showStoneCnt; ++i)
        {
            m_stones[i].Set(info);
            m_stones[i].Show();
        }
        m_collectAllBtn.gameObject.SetActive(true);
    }


    private void RefreshPickStoneUI(bool bFromDabaoJian=false)
    {
        // While a guide event can start, the slots are left as the guide set them.
        if (GuideController.CanStartGuideEvent())
        {
            return;
        }
        int nShowedStones = 0;
        bool allHide = true;
        for (int i = 0; i < m_stones.Length; ++i)
        {
            if (m_stones[i].IsShow)
            {
                nShowedStones++;
            }
            allHide &= !m_stones[i].IsShow;
        }
        DiggerInfo digger = GameDataMgr.Instance.m_curDigger;
        // Stones are refilled only when fewer are shown than both the slot count and the
        // pending item count. For example, 3 shown with 5 pending triggers a refill. With 10
        // shown, only the collect-all button is updated.
        if (nShowedStones < Config.showStoneCnt && nShowedStones < digger.ListDisInfo.Count)
        {
            // Reached only when a refill is needed; the ore sprite then stays active.
            m_ore.gameObject.SetActive(true);
        }
        else
        {
            // Collect-all only appears once every slot is full.
            m_collectAllBtn.gameObject.SetActive(digger.ListDisInfo.Count >= Config.showStoneCnt);
            return;
        }
        // Copies pending items into slots in list order, up to showStoneCnt. With 3 shown and 5
        // pending, slots 0 to 4 are set and shown.
        for (int i = 0; i < digger.ListDisInfo.Count; ++i)
        {
            if (i >= Config.showStoneCnt)
            {
                break;
            }
            m_stones[i].Set(digger.ListDisInfo[i]);
            m_stones[i].Show();
        }
        // This hides the slots past the pending count. With every slot filled above it does not run.
        for (int i = digger.ListDisInfo.Count; i < Config.showStoneCnt; ++i)
        {
            m_stones[i].Hide();
        }
        // The collect-all button is re-evaluated after the refill using the same rule as the early
        // return.
        m_collectAllBtn.gameObject.SetActive(digger.ListDisInfo.Count >= Config.showStoneCnt);
    }
    public void OnPacket_DigMineResp(gxServerInfo oServer, gxProtobufRead oProto)
    {
        // JuhuaDec runs before the status check, so it runs for failed responses too. Each
        // response handler in this view does the same.
        SceneMgr.Instance.JuhuaDec();
        DigMineResp resp = oProto.m_oBodyObj as DigMineResp;
        if (resp.Header.Status != "ok")
        {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        // A successful dig response replaces both the cached mine and the cached digger before the
        // redraw.
        GameDataMgr.Instance.m_curMine = resp.MinInfo;
        GameDataMgr.Instance.m_curDigger = resp.Digger;
        RefreshUI();
    }
    public void OnPacket_BuyTiliResp(gxServerInfo oServer, gxProtobufRead oProto)
    {
        SceneMgr.Instance.JuhuaDec();

        BuyTiliResp resp = oProto.m_oBodyObj as BuyTiliResp;
        if (resp.Header.Status != "ok")
        {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        // Responses for a digger other than the current one are ignored after the status check,
        // leaving the cache and tips untouched.
        if (GameDataMgr.Instance.m_curDigger.DiggerID != resp.Digger.DiggerID)
        {
            return;
        }
        GameDataMgr.Instance.m_curDigger = resp.Digger;
        m_addTiliTips.gameObject.SetActive(true);

        RefreshUI();
    }
    public void OnPacket_AddSpeedResp(gxServerInfo oServer, gxProtobufRead oProto)
    {
        SceneMgr.Instance.JuhuaDec();
        AddSpeedResp resp = oProto.m_oBodyObj as AddSpeedResp;
        if (resp.Header.Status != "ok")
        {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        if (GameDataMgr.Instance.m_curDigger.DiggerID != resp.Digger.DiggerID)
        {
            return;
        }
        GameDataMgr.Instance.m_curDigger = resp.Digger;
        m_addSpeedTips.gameObject.SetActive(true);
        RefreshUI();
    }
    public void OnPacket_PickDistributeInfoResp(gxServerInfo oServer, gxProtobufRead oProto)
    {
        SceneMgr.Instance.JuhuaDec();
        PickDistributeInfoResp resp = oProto.m_oBodyObj as PickDistributeInfoResp;
        if (resp.Header.Status != "ok")
        {
            Tips.Instance.ShowWarningTips(resp.Header.Comment);
            return;
        }
        // Only the cached digger is replaced. This handler does not redraw the view.
        GameDataMgr.Instance.m_curDigger = resp.Digger;
    }
    public override void RegistorNetWorkCallBack()
    {
        base.RegistorNetWorkCallBack();
        // Handlers are keyed by the response type's full name. Assigning replaces any handler
        // registered earlier for the same type.
        gxNetMgr.Inst.m_dHandler[typeof(DigMineResp).FullName] = OnPacket_DigMineResp;
        gxNetMgr.Inst.m_dHandler[typeof(AddSpeedResp).FullName] = OnPacket_AddSpeedResp;
        gxNetMgr.Inst.m_dHandler[typeof(BuyTiliResp).FullName] = OnPacket_BuyTiliResp;
        gxNetMgr.Inst.m_dHandler[typeof(PickDistributeInfoResp).FullName] = OnPacket_PickDistributeInfoResp;

    }

    public override void RegistorLocalListener()
    {
        base.RegistorLocalListener();
        // Any RefreshDiggerUI event raised elsewhere triggers a full RefreshUI.
        EventMgr.Instance.AddListener<RefreshDiggerUI>(RefreshDigger);
    }
    private void RefreshDigger(RefreshDiggerUI arg)
    {
        RefreshUI();
    }
    public override void RefreshDabaojian(Dabaojian dd)
    {
        base.RefreshDabaojian(dd);
        // Passes true so RefreshUI knows the refresh came from this path. RefreshUI forwards it to
        // RefreshPickStoneUI.
        RefreshUI(true);
    }
    private void LateUpdate()
    {
        if (m_panel == null)
        {
            return;
        }
        // Clamps scrolling to the range 0 to 650. Past either end, the position and the clip
        // offset are set as an opposite pair, y and -y, matching how Show resets them to zero.
        if (m_trans.localPosition.y <= 0)
        {
            m_trans.localPosition = Vector3.zero;
            m_panel.clipOffset = Vector2.zero;
        }
        if (m_trans.localPosition.y >= 650)
        {
            m_trans.localPosition = new Vector3(0, 650, 0);
            m_panel.clipOffset = new Vector2(0, -650);
        }
    }
}
