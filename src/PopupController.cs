/*
 * A lazily created singleton that shows prefab popups one at a time under the main game's
 * PopupsAnchor object. The head of a queue of names is the visible popup: it stays queued while
 * shown and is removed only by ClosePopup, which hides it and shows the next one. Each prefab is
 * loaded from Resources once and cached by name, so later displays reuse the same instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupController {

    public GameObject popupParent;

    public string popupPath = "UI/Popups/";

    private Dictionary<string, GameObject> cachePopups = new Dictionary<string, GameObject>();
    private Queue<string> queuePopups = new Queue<string>();

    public static PopupController Instance {
        get {
            // Init reads SceneMgr's main game transform, so the first access must come after that
            // object exists.
            if (_instance == null) {
                _instance = new PopupController();
                _instance.Init();
            }
            return _instance;
        }
           
    }
    private static PopupController _instance;

    private PopupController() { }

    private void Init() {
        popupParent = Utils.FindTrans(SceneMgr.Instance.m_mainGame.m_trans, "PopupsAnchor").gameObject;
    }

    public void QueuePopup(string popup, int index = 0) {
        // With an empty queue the popup is shown at once; otherwise it waits only when index is 0,
        // and any other index drops it.
        if(queuePopups.Count == 0)
        {
            queuePopups.Enqueue(popup);
            ActiveNextPopup();
        }else if(index == 0)
        {
            queuePopups.Enqueue(popup);
        }
    }

    public void ActiveNextPopup() {
        if(queuePopups.Count > 0)
        {
            string popup = queuePopups.Peek();
            if (cachePopups.ContainsKey(popup))
            {
                cachePopups[popup].GetComponent<UIPopups>().Show();
            }
            else
            {
                // LoadCachePopups already calls Show, so a first display needs no separate Show
                // call here.
                cachePopups.Add(popup,LoadCachePopups(popup));
            }
        }
    }

    public void ClosePopup() {
        if(queuePopups.Count > 0)
        {
            string popup = queuePopups.Dequeue();
            UIPopups script = cachePopups[popup].GetComponent<UIPopups>();
            script.Hide();
            if(queuePopups.Count > 0)
            {
                ActiveNextPopup();
            }
        }
    }

    public GameObject LoadCachePopups(string popupName) {
        GameObject popupObj = Resources.Load(popupPath + popupName) as GameObject;
        GameObject popup = NGUITools.AddChild(popupParent,popupObj);
        UIPopups script = popup.GetComponent<UIPopups>();
        script.Show();
        return popup;
    }
}
