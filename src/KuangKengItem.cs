/*
 * Init binds one list entry's Icon, NotOpen and Name children and must run before Set. Set copies
 * a MineInfo's id and name, and shows the lock only outside the mine's open window.
 */
using UnityEngine;
using Netp;
using G_Engine;

internal class KuangKengItem
{
    public Transform root;
    public UISprite icon;
    public Transform lockicon;
    public UILabel name;
    public long     id;
    public bool     isopen;

    public void Init(Transform proot)
    {
        root = proot;
        icon = Utils.FindTrans(root, "Icon").GetComponent<UISprite>();
        lockicon = Utils.FindTrans(root, "NotOpen");
        name = Utils.FindTrans(root, "Name").GetComponent<UILabel>();
        
    }

    public void Set(MineInfo info)
    {
        id = info.MineID;
        long nowtime = gxTime.GetRealTimeMS();
        // Both window bounds are inclusive.
        bool isopen = info.OpenTimeStart <= nowtime && nowtime <= info.OpenTimeEnd;
        lockicon.gameObject.SetActive(!isopen);
        this.isopen = isopen;
        name.text =info.Name;
    }
}
