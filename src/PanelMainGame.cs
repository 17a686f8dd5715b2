/*
 * Hosts the main game screen. Init finds the game view, depot, rank, me and bottom tab sub-panels
 * plus the info bar, and initializes each one. Show displays the game view, tabs and info bar and
 * hides the other three. Bottom tab clicks arrive as ClickBottomArg events and either switch the
 * visible sub-panel or change scene. A first-time guide runs as a chain of MEventManager events,
 * where each handler hides the previous step's mask and shows the next, often after a delay.
 */
using UnityEngine;
using Netp;
using G_Engine;

public class PanelMainGame : BaseView
{
    public SubPanelGameView m_subPanelGameView;
    public SubPanelDepot m_subPanelDepot;
    public SubPanelRank m_subPanelRank;
    public SubPanelMe m_subPanelMe;
	public SubPanelBottomTabs m_subPanelBottomTabs;

    public MeInfo m_info;
    MEventManager EventManager = new MEventManager();
    
	/// <summary>
	/// One guide overlay mask per step; they are created only when Init finds that the guide can
	/// start.
	/// </summary>
	private GameObject m_GuideMask;
	private GameObject m_GuideMaskRec;
	private GameObject m_GuideMaskDep;
	private GameObject m_GuideMaskIde;
	private GameObject m_GuideMaskRap;

    public override void Init()
    {
        base.Init();
        m_subPanelGameView = Utils.FindTrans(m_trans, "SubPanelGameView").GetComponent<SubPanelGameView>();
        m_subPanelGameView.Init();

        m_subPanelDepot = Utils.FindTrans(m_trans, "SubPanelDepot").GetComponent<SubPanelDepot>();
        m_subPanelDepot.Init();

        m_subPanelRank = Utils.FindTrans(m_trans, "SubPanelRank").GetComponent<SubPanelRank>();
        m_subPanelRank.Init();

        m_subPanelMe = Utils.FindTrans(m_trans, "SubPanelMe").GetComponent<SubPanelMe>();
        m_subPanelMe.Init();

        m_info = Utils.FindTrans(m_trans, "MeInfo").GetComponent<MeInfo>();
        m_info.Init();

		m_subPanelBottomTabs = Utils.FindTrans(m_trans, "SubPanelBottomTabs").GetComponent<SubPanelBottomTabs>();
		m_subPanelBottomTabs.Init();

        EventManager.Init();

		// Each mask prefab is loaded from Resources, added as a child of this panel and hidden
		// until its guide step.
		if (GuideController.CanStartGuideEvent ()) {
			m_GuideMask = NGUITools.AddChild(gameObject, Resources.Load("UI/GuideMask") as GameObject);
			m_GuideMask.gameObject.SetActive (false);
			m_GuideMaskRec = NGUITools.AddChild(gameObject, Resources.Load("UI/GuideMaskRec") as GameObject);
			m_GuideMaskRec.gameObject.SetActive (false);
			m_GuideMaskDep = NGUITools.AddChild(gameObject, Resources.Load("UI/GuideMaskDep") as GameObject);
			m_GuideMaskDep.gameObject.SetActive (false);
			m_GuideMaskIde = NGUITools.AddChild(gameObject, Resources.Load("UI/GuideMaskIde") as GameObject);
			m_GuideMaskIde.gameObject.SetActive (false);
			m_GuideMaskRap = NGUITools.AddChild(gameObject, Resources.Load("UI/GuideMaskRap") as GameObject);
			m_GuideMaskRap.gameObject.SetActive (false);
		}
    }

    void Start()
    {
		// Welcome is always subscribed; the step handlers are subscribed only under the same check
		// Init used to create the masks they toggle.
		MEventManager.m_GuideWelcome.OnCallBackEventVoid += ShowGuideWelcome;
		if (GuideController.CanStartGuideEvent()) {
			MEventManager.m_GuideClickStart.OnCallBackEventVoid += ShowGuideClickStart;
			MEventManager.m_GuideClickRecovery.OnCallBackEventVoid += ShowGuideClickRecovery;
			MEventManager.m_GuideClickDepot.OnCallBackEventVoid += ShowGuideClickDepot;
			MEventManager.m_GuideClickIdentify.OnCallBackEventVoid += ShowGuideClickIdentify;
			MEventManager.m_GuideClickIdentifyRapid.OnCallBackEventVoid += ShowGuideIdentifyRapid;
        }
    }

    public override void Show()
    {
        base.Show();
        G_Engine.G_EventHandler.SendEvent(G_EventChannel.Helper, "GuideWelcome");
        m_subPanelGameView.Show();
		m_subPanelBottomTabs.Show();
        m_info.Show();

        // After Show only the game view, tabs and info bar are visible; the bottom tabs choose
        // among the rest.
        m_subPanelDepot.Hide();
        m_subPanelRank.Hide();
        m_subPanelMe.Hide();
    }

    public override void Hide()
    {
        base.Hide();
    }

    public override void RegistorNetWorkCallBack()
    {
        base.RegistorNetWorkCallBack();
  
    }
    public override void RegistorLocalListener()
    {
        base.RegistorLocalListener();
        EventMgr.Instance.AddListener<ClickBottomArg>(ClickBottomBtn);
    }

    public void ClickBottomBtn(ClickBottomArg arg)
    {
        if (arg == null)
        {
            return;
        }

        // A null argument returns early. Index 0 does nothing and 1 changes scene. Indexes 2 to 4
        // each show one of depot, rank and me, calling Show only if it is hidden, and hide the
        // other two, leaving the game view as it is. Any other index is ignored.
        switch (arg.index)
        {
            case 0://menu
                break;
            case 1://game
                SceneMgr.Instance.ShowScene(SceneType.MineField);
                break;
            case 2://depot
                if (m_subPanelDepot.IsShow == false)
                {
                    m_subPanelDepot.Show();
                }
                m_subPanelRank.Hide();
                m_subPanelMe.Hide();
                break;
            case 3://rank
                if (m_subPanelRank.IsShow == false)
                {
                    m_subPanelRank.Show();
                }
                m_subPanelDepot.Hide();
                m_subPanelMe.Hide();
                break;
            case 4://me
                if (m_subPanelMe.IsShow == false)
                {
                    m_subPanelMe.Show();
                }
                m_subPanelRank.Hide();
                m_subPanelDepot.Hide();
                break;
        }
    }

	/// <summary>
	/// Always queues the welcome popup; the info bar is refreshed for the guide only if the guide
	/// can start.
	/// </summary>
	private void ShowGuideWelcome() {
		if (GuideController.CanStartGuideEvent ()) {
			m_info.RefreshUIForGuide (false);
		}
		PopupController.Instance.QueuePopup(UIPopupNames.WELCOMEPOPUP, 0);
	}

	private void ShowGuideClickStart() {
		m_GuideMask.gameObject.SetActive (true);
	}

	/// <summary>
	/// Hides the first mask and prepares the pick-stone view; the recovery mask follows through
	/// G_Timer.Execute with a 0.5 delay value.
	/// </summary>
	private void ShowGuideClickRecovery() {
		m_GuideMask.gameObject.SetActive (false);
		m_subPanelGameView.RefreshPickStoneUIForGuide ();
		StartCoroutine (G_Timer.Execute (0.5f, ShowGuideClickRecButton));
	}

	private void ShowGuideClickRecButton () {
		m_GuideMaskRec.gameObject.SetActive (true);
	}

	/// <summary>
	/// Starts the game view's collect coroutine; the depot mask and the tab refresh follow through
	/// G_Timer.Execute with a 1.0 delay value.
	/// </summary>
	private void ShowGuideClickDepot() {
		m_GuideMaskRec.gameObject.SetActive (false);
		StartCoroutine (m_subPanelGameView.CollectAllCrForGuide ());
		StartCoroutine (G_Timer.Execute (1.0f, ShowGuideClickDepotButton));
	}

	private void ShowGuideClickDepotButton () {
		m_GuideMaskDep.gameObject.SetActive (true);
		m_subPanelBottomTabs.RefreshUIForGuide();
	}

	/// <summary>
	/// The identify and rapid steps follow the same pattern: hide the previous mask, then show the
	/// next through G_Timer.Execute with a 1.0 delay value.
	/// </summary>
	private void ShowGuideClickIdentify() {
		m_GuideMaskDep.gameObject.SetActive (false);
		m_subPanelDepot.RefreshUIForGuide ();
		StartCoroutine (G_Timer.Execute (1.0f, ShowGuideClickIdeButton));
	}

	private void ShowGuideClickIdeButton () {
		m_GuideMaskIde.gameObject.SetActive (true);
	}

	private void ShowGuideIdentifyRapid() {
		m_GuideMaskIde.gameObject.SetActive (false);
		StartCoroutine (G_Timer.Execute (1.0f, ShowGuideIdentifyRapidButton));
	}

	private void ShowGuideIdentifyRapidButton () {
		m_GuideMaskRap.gameObject.SetActive (true);
	}
}
