/*
 * Shows the current mine's ranking in one of two modes, by wealth or by speed. It uses a fixed
 * pool of twenty rows plus one row for the player. RankItem binds the labels of one row and fills
 * them from a RankInfo. Init builds the pool once, using the template row as the first item and
 * cloning it for the rest. The mode buttons, the title and the rows are always reset together by
 * ClickBtnCaifu or ClickBtnSpeed.
 */
using UnityEngine;

class RankItem
{
	public Transform root;
	public UILabel name;
	public Transform coinRoot;
	public UILabel gold;
	public UILabel silver;
	public UILabel copper;
	public UILabel speed;
	public UILabel rank;
	public Transform cup;
	/// <summary>
	/// Sprite names for the top three places, indexed by zero-based rank.
	/// </summary>
	private string[] cups = new string[] { "cup1", "cup2", "cup3" };

	public void Init(Transform proot)
	{
		root = proot;
		name = Utils.FindTrans(root, "name").GetComponent<UILabel>();
		coinRoot = Utils.FindTrans(root, "coin");
		gold = Utils.FindTrans(coinRoot, "1").GetComponent<UILabel>();
		silver = Utils.FindTrans(coinRoot, "2").GetComponent<UILabel>();
		copper = Utils.FindTrans(coinRoot, "3").GetComponent<UILabel>();
		speed = Utils.FindTrans(root, "speed").GetComponent<UILabel>();
		rank = Utils.FindTrans(root, "rank").GetComponent<UILabel>();
		cup = Utils.FindTrans(root, "rank/Sprite");
	}

	/// <summary>
	/// The index is zero-based: indexes 0 to 2 also show a cup, and the rank label shows index + 1,
	/// so index 0 is shown as 1.
	/// </summary>
	public void Show(bool wealth, Netp.RankInfo info, int index)
	{
		name.text = info.AccName;
		coinRoot.gameObject.SetActive(wealth);
		speed.gameObject.SetActive(!wealth);
		cup.gameObject.SetActive(index <= 2);
		if (index <= 2)
		{
			cup.GetComponent<UISprite>().spriteName = cups[index];
		}
		// Wealth rows split RankValue into three coin labels, while speed rows print it as a plain
		// number.
		if (wealth)
		{
			Utils.SubRefreshCoin(gold, silver, copper, info.RankValue);
		}
		else
		{
			speed.gameObject.SetActive(true);
			speed.text = info.RankValue.ToString();
		}
		rank.text = (index + 1).ToString();
		root.gameObject.SetActive(true);
	}

	public void Hide()
	{
		root.gameObject.SetActive(false);
	}
}

public class SubPanelRank : BaseView
{
	public Transform m_closeBtn;
	private UILabel m_title;

	private UISprite m_btnWealth;
	private UISprite m_btnWealthIcon;

	private UISprite m_btnSpeed;
	private UISprite m_btnSpeedIcon;

	/// <summary>
	/// The size of the row pool. A longer list shows only its first 20 entries in the grid.
	/// </summary>
	private static int maxcount = 20;
	private Transform m_rankItemTemp;
	private RankItem[] m_rankItems;
	
	private RankItem m_myRank;
	
	private UIGrid m_grid;

	public override void Init()
	{
		base.Init();
		
		m_closeBtn = Utils.Find(m_trans, "closeBtn", ClickCloseBtn);
		m_title = Utils.FindTrans(m_trans, "title/t").GetComponent<UILabel>();
		m_btnWealth = Utils.Find(m_trans, "btncaifu", ClickBtnCaifu).GetComponent<UISprite>();
		m_btnWealthIcon = Utils.FindTrans(m_btnWealth.transform, "Sprite").GetComponent<UISprite>();
		m_btnSpeed = Utils.Find(m_trans, "btnspeed", ClickBtnSpeed).GetComponent<UISprite>();
		m_btnSpeedIcon = Utils.FindTrans(m_btnSpeed.transform, "Sprite").GetComponent<UISprite>();
		
		m_rankItemTemp = Utils.FindTrans(m_trans, "ScrollView/Grid/itemtemp");
		m_myRank = new RankItem();
		m_myRank.Init(Utils.FindTrans(m_trans, "myrank"));

		m_grid = Utils.FindTrans(m_trans, "ScrollView/Grid").GetComponent<UIGrid>();
		
		m_rankItems = new RankItem[maxcount];
		for (int i = 0; i < maxcount; ++i)
		{
			GameObject go = m_rankItemTemp.gameObject;
			if (i > 0)
			{
				// Index 0 reuses the template itself, so the template becomes a live row and is
				// not kept as a hidden source.
				go = GameObject.Instantiate(m_rankItemTemp.gameObject);
			}
			m_grid.AddChild(go.transform);
			go.transform.localScale = Vector3.one;
			RankItem cur = new RankItem();
			cur.Init(go.transform);
			m_rankItems[i] = cur;
		}

		// The grid stays hidden until RefreshUI first fills it with data.
		m_grid.gameObject.SetActive(false);
	}

	public override void Show()
	{
		// The panel always opens on the wealth list.
		ClickBtnCaifu(null);
		base.Show();
	}

	public void RefreshUI(bool wealth)
	{
		// When no mine is loaded, the rows keep whatever they showed before.
		if (GameDataMgr.Instance.m_curMine == null)
		{
			return;
		}
		Google.Protobuf.Collections.RepeatedField<Netp.RankInfo> list = null;
		if (wealth)
		{
			list = GameDataMgr.Instance.m_curMine.ListRankByGold;
		}
		else
		{
			list = GameDataMgr.Instance.m_curMine.ListRankBySpeed;
		}

		for (int i = 0; i < maxcount; ++i)
		{
			if (i < list.Count)
			{
				m_rankItems[i].Show(wealth, list[i], i);
			}
			else
			{
				m_rankItems[i].Hide();
			}
		}

		// Scans the whole list, not just the first maxcount, so the player's own row can show a
		// rank beyond the grid. If the player is absent, m_myRank stays hidden.
		m_myRank.Hide();
		for(int i=0; i<list.Count; ++i)
		{
			// If the digger appears more than once, the last matching entry is the one shown.
			if (list[i].DiggerID == GameDataMgr.Instance.m_curDigger.DiggerID)
			{
				m_myRank.Show(wealth, list[i], i);
			}
		}
		
		m_grid.gameObject.SetActive(true);
	}

	public void ClickBtnCaifu(GameObject go)
	{
		m_btnWealth.spriteName = "btn1en";
		m_btnWealthIcon.spriteName = "wealthen";
		m_btnSpeed.spriteName = "btn2dis";
		m_btnSpeedIcon.spriteName = "speeddis";
		// The title text also serves as the mode flag read by RefreshDabaojian, so it must be
		// exactly Speed in speed mode.
		m_title.text = "Wealth";
		RefreshUI(true);
	}

	public void ClickBtnSpeed(GameObject go)
	{
		m_btnWealth.spriteName = "btn1dis";
		m_btnWealthIcon.spriteName = "wealthdis";
		m_btnSpeed.spriteName = "btn2en";
		m_btnSpeedIcon.spriteName = "speeden";
		m_title.text = "Speed";
		RefreshUI(false);
	}

	#region gui event

	public void ClickCloseBtn(GameObject g)
	{
		Hide();
	}

	#endregion

	public override void RefreshDabaojian(Dabaojian dd)
	{
		base.RefreshDabaojian(dd);
		// Redraws the list that is shown.
		RefreshUI(m_title.text != "Speed");
	}
}
