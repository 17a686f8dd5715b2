/*
 * Runs one coin-drop icon: Init caches its parts and aims the first tween from the icon's start to
 * the anchor, Set fills the count and background, Show starts the second tween and shows the icon,
 * and finishing the first tween hides it and returns it to start. Init must run first.
 */
using Netp;
using System;
using System.Linq;
using UnityEngine;

//金币掉落
public class PickStoneItem
{
    public Transform root;
    public UISprite icon;//铜币，铁币，银币，金币，钻石 图标
    public Transform bread;// 煎饼，麻花 背景
    public UILabel num;//数量
    public DistributeInfo info;
    public TweenPosition twp;
    public TweenPosition twp2;
    public bool IsShow;

    public void Init(Transform proot, Transform anchor)
    {
        root = proot;
        this.icon = this.root.GetComponent<UISprite>();
        this.bread = Utils.FindTrans(this.root, "bread");
        num = Utils.FindTrans(this.root, "t").GetComponent<UILabel>();

        var tweenPositions = this.root.GetComponents<TweenPosition>();
        // Needs two TweenPositions on root, in this order; fewer throws.
        this.twp = tweenPositions[0];// 飞起来
        this.twp2 = tweenPositions[1];//旋转
        this.twp.from = this.root.localPosition;
        this.twp.to = anchor.localPosition;
        this.twp.duration = 0.3f;
        this.twp.SetOnFinished(() => {
            Hide();
            // Back at twp.from, the next Show starts from the same spot.
            this.root.localPosition = this.twp.from;
            this.twp.enabled = false;
        });
        this.twp.enabled = false;
        this.twp2.enabled = false;
    }

    public void Set(DistributeInfo pinfo)
    {
        info = pinfo;
        this.num.text = string.Format("x{0}", info.Num);
        // Num 1 or less shows no label; Num 3 shows "x3".
        if (info.Num <= 1)
        {
            num.text = string.Empty;
        }
        bread.gameObject.SetActive(pinfo.Type != Config.Item_Stone);
    }
    public void Show()
    {
        IsShow = true;
        this.twp.enabled = false;
        // A repeat Show while twp2 runs changes nothing but IsShow and twp.
        if (!this.twp2.enabled)
        {
            this.twp2.enabled = true;
            this.twp2.ResetToBeginning();
            this.twp2.PlayForward();

            this.root.localPosition = this.twp.from;
            this.root.gameObject.SetActive(true);
        }
    }
    public void Hide()
    {
        IsShow = false;
        this.twp.enabled = false;
        this.twp2.enabled = false;
        this.root.gameObject.SetActive(false);
    }
}
