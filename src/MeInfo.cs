/*
 * Player info panel for the mine game. It shows the name, coins, the current and next layer with
 * each digger's ore share, and moves the _axe marker along a vertical track by rank. Init looks up
 * the labels and must run before Show. Show needs login and digger data from GameDataMgr, seeds
 * the saved rank and layer, places the marker, then calls RefreshUI. RefreshUI compares the live
 * rank and layer with the copies in PlayerPrefs to pick an arrow, and feeds the marquee, which
 * shows each newer history entry once.
 */
using UnityEngine;
using System.Collections;


public class MeInfo : BaseView
{
	private UILabel m_name;
	private UILabel m_dataSeqID;

	private UILabel m_goldLabel;
	private UILabel m_silverLabel;
	private UILabel m_copperLabel;

	[SerializeField]
	private Transform _layer;
	[SerializeField]
	private UILabel _oresNumThisLayerLabel;//本层每人分数量
	[SerializeField]
	private UILabel m_curSpeedLabel;	
	[SerializeField]
	private UILabel _oresNumNextLayerLabel;//下一层每人分数量
	[SerializeField]
	private UISprite upSprite;
	[SerializeField]
	private UISprite downSprite;
	[SerializeField]
	private Transform _axe;
	[SerializeField]
	private UILabel _thisLayerLabel;//本层数
	[SerializeField]
	private UILabel _nextLayerLabel;//下一层数


	/// <summary>
	/// Holds the time of the newest history entry already shown in the marquee. It is persisted
	/// under "pmdtime" through LastPmdTime, so shown entries are not replayed after a restart.
	/// </summary>
	private long m_lastPmdTime = 0;
	private Transform m_pmdTrans = null;
	private UILabel m_pmdLabel = null;
	private TweenPosition m_pmdTween = null;
	private long LastPmdTime{
		get{ return m_lastPmdTime;}
		set{ 
			m_lastPmdTime = value;
			PlayerPrefs.SetString ("pmdtime", m_lastPmdTime.ToString());
		}
	}

	/// <summary>
	/// These PlayerPrefs keys hold the rank and layer last seen, which is the baseline RefreshUI
	/// compares against.
	/// </summary>
	private const string LASTRANK = "lastRank";
	private const string LASTLAYER = "lastLayer";
	private void Start ()
	{
		
	}

	private void Update ()
	{

	}
	/// <summary>
	/// Local y range of the marker track. Rank 1 sits at downSide, and the track spans 474 units up
	/// to upSide.
	/// </summary>
	private const float upSide = 453;
	private const float downSide = -21;
	public override void Init ()
	{
		// base.Init sets m_trans, which every lookup below searches under.
		base.Init();
		m_name 			= Utils.FindTrans(m_trans , "Name").GetComponent<UILabel>();
		m_dataSeqID		= Utils.FindTrans(m_trans , "DataSeqID").GetComponent<UILabel>();
		m_goldLabel 	= Utils.FindTrans (m_trans, "Coin/Coin1").GetComponent<UILabel> ();
		m_silverLabel 	= Utils.FindTrans (m_trans, "Coin/Coin2").GetComponent<UILabel> ();
		m_copperLabel 	= Utils.FindTrans (m_trans, "Coin/Coin3").GetComponent<UILabel> ();

		_layer = Utils.FindTrans (m_trans, "ChildPanel/LayerInfo");

		string tpm = PlayerPrefs.GetString ("pmdtime", "0");
		// Writing the field instead of LastPmdTime means loading does not write the value back. A
		// value that fails to parse leaves 0, so every history entry counts as new.
		m_lastPmdTime = 0;
		long.TryParse (tpm, out m_lastPmdTime);

		m_pmdTrans = Utils.FindTrans (m_trans, "PaoMaDeng/Pmd");
		m_pmdLabel = Utils.FindTrans (m_trans, "PaoMaDeng/Pmd/Label").GetComponent<UILabel>();
		m_pmdTween = m_pmdLabel.GetComponent<TweenPosition> ();
		m_pmdTween.enabled = false;
		m_pmdLabel.text = string.Empty;

		// Both arrows stay hidden until MoveUpAndDown shows one.
		upSprite.gameObject.SetActive (false);
		downSprite.gameObject.SetActive (false);

	}

	public override void Show(){
		// Without login or digger data the panel stays hidden and IsShow is unchanged.
		if (GameDataMgr.Instance.m_AccountLoginResp == null) {
			return;
		}

		if (GameDataMgr.Instance.m_curDigger == null) {
			return;
		}

		base.Show ();
		var playerInfo = GameDataMgr.Instance.m_curDigger;
		var mineInfo = GameDataMgr.Instance.m_curMine;

		// The first Show seeds the comparison baseline, as MoveUpAndDown stores it.
		if (!PlayerPrefs.HasKey (LASTRANK)) {
			PlayerPrefs.SetInt (LASTRANK, (int)playerInfo.ThisRank);
		}

		if (!PlayerPrefs.HasKey (LASTLAYER)) {
			PlayerPrefs.SetInt (LASTLAYER, (int)playerInfo.ThisLevel);
		}


		// Spacing between ranks: the 474-unit track is split into digger count minus one steps, so
		// 5 diggers give 118.5. With one digger the spacing stays 0, which keeps the marker at
		// downSide without dividing by zero.
		float sglscale = 474;
		float sglpos = 0;
		if ((int)mineInfo.LevelDiggerNum [(int)playerInfo.ThisLevel] != 1) {
			sglpos = sglscale / ((int)mineInfo.LevelDiggerNum [(int)playerInfo.ThisLevel] - 1);
		}


		// Rank is 1-based. With 5 diggers, rank 3 sits at -21 + 2 × 118.5 = 216.
		float tpmpos = downSide + (int)(playerInfo.ThisRank - 1) * sglpos;

		_axe.localPosition = new Vector3 (_axe.localPosition.x, tpmpos, _axe.localPosition.z);

		RefreshUI (false);
	}

	// 刷新
	public void RefreshUIForGuide(bool bFromDabaoJian = false){
		// Guide variant: fills only the name and the coin labels, using a fixed 50 instead of the
		// digger's coins.
		var accountInfo = GameDataMgr.Instance.m_AccountLoginResp.Ainfo;
		m_name.text 	= accountInfo.NickName;

		//REFRESH COIN

		Utils.SubRefreshCoin (m_goldLabel, m_silverLabel, m_copperLabel, 50);		

	}

	// 刷新
	public void RefreshUI (bool bFromDabaoJian = false)
	{	

		// While GuideController.CanStartGuideEvent is true, RefreshUI returns without touching any
		// label, the marquee or the arrows.
		if (GuideController.CanStartGuideEvent ()) {
			return;
		}

		// Read before MoveUpAndDown overwrites them. GetInt gives 0 for a missing key.
		int backupRank = PlayerPrefs.GetInt(LASTRANK);
		int backupLayer = PlayerPrefs.GetInt(LASTLAYER);

		var accountInfo = GameDataMgr.Instance.m_AccountLoginResp.Ainfo;
		m_name.text 	= accountInfo.NickName;

		var playerInfo = GameDataMgr.Instance.m_curDigger;
		var mineInfo = GameDataMgr.Instance.m_curMine;
		//REFRESH COIN

		Utils.SubRefreshCoin (m_goldLabel, m_silverLabel, m_copperLabel, playerInfo.Coin);

		// ThisLevel is 0-based while labels are 1-based, so level 0 shows L1 and the next L2. At
		// the last index of LevelDiggerNum the next label shows MAX.
		_thisLayerLabel.text = "L" + (playerInfo.ThisLevel + 1).ToString ();

		if (playerInfo.ThisLevel < mineInfo.LevelDiggerNum.Count - 1) {
			_nextLayerLabel.text = "L" + ((int)playerInfo.ThisLevel + 2).ToString ();
		} else {
			_nextLayerLabel.text = "MAX";
		}
		// 刷新拿矿数量
		m_curSpeedLabel.text = playerInfo.Speed.ToString ();
		// Ore per digger on this layer, cast to a whole number, so 1000 over 3 gives 333. On the
		// last layer the next-layer label repeats this value.
		_oresNumThisLayerLabel.text = ((int)(mineInfo.LevelStoneTotal2[(int)playerInfo.ThisLevel] / mineInfo.LevelDiggerNum[(int)playerInfo.ThisLevel])).ToString ();
		if (playerInfo.ThisLevel < mineInfo.LevelDiggerNum.Count - 1) {
			_oresNumNextLayerLabel.text = ((int)(mineInfo.LevelStoneTotal2 [(int)playerInfo.ThisLevel+1] / mineInfo.LevelDiggerNum [(int)playerInfo.ThisLevel+1])).ToString ();
		} else {
			_oresNumNextLayerLabel.text = _oresNumThisLayerLabel.text;
		}


		RefreshPmd ();

		//刷新木筏位置.
		if (backupLayer > playerInfo.ThisLevel) {
			MoveUpAndDown (true);
		} else if (backupLayer < playerInfo.ThisLevel) {
			MoveUpAndDown (false);
		} else if (backupRank > playerInfo.ThisRank) {
			MoveUpAndDown (true);
		} else if (backupRank < playerInfo.ThisRank) {
			MoveUpAndDown (false);
		}
	}

	private void MoveUpAndDown(bool up){
		var playerInfo = GameDataMgr.Instance.m_curDigger;
		var mineInfo = GameDataMgr.Instance.m_curMine;

		Debug.LogError (" native+++++" + PlayerPrefs.GetInt (LASTRANK) + "--------" + PlayerPrefs.GetInt (LASTLAYER));
		Debug.LogError ("+++++" + playerInfo.ThisRank + "--------" + playerInfo.ThisLevel);
		// The new values become the baseline, so the next RefreshUI with unchanged data shows no
		// arrow.
		PlayerPrefs.SetInt (LASTRANK, (int)playerInfo.ThisRank);
		PlayerPrefs.SetInt (LASTLAYER, (int)playerInfo.ThisLevel);

		float sglscale = 474;
		float sglpos = 0;
		if ((int)mineInfo.LevelDiggerNum [(int)playerInfo.ThisLevel] != 1) {
			sglpos = sglscale / ((int)mineInfo.LevelDiggerNum [(int)playerInfo.ThisLevel] - 1);
		}


		if (up) {
			StartCoroutine (CountSeconds (upSprite));
		} else {
			StartCoroutine (CountSeconds (downSprite));	
		}

		// The arrow still shows when the rank lies beyond the layer's diggers; only the move is
		// skipped.
		if (playerInfo.ThisRank < 1 || playerInfo.ThisRank > mineInfo.LevelDiggerNum [(int)playerInfo.ThisLevel]) {
			return;
		}
		float tpmpos = downSide + (int)(playerInfo.ThisRank - 1) * sglpos;

		_axe.localPosition = new Vector3 (_axe.localPosition.x, tpmpos, _axe.localPosition.z);

		Debug.LogError ("当前位置高度：" + (upSide - playerInfo.ThisRank * sglpos));

	}

	/// <summary>
	/// Shows the given arrow for four seconds. Overlapping calls each hide it after their own wait.
	/// </summary>
	private IEnumerator CountSeconds(UISprite sprite){
		sprite.gameObject.SetActive (true);
		yield return new WaitForSeconds (4f); 
		sprite.gameObject.SetActive (false);
	}

	public void ShowDataSeqID (long SeqID)
	{
		m_dataSeqID.text = "data version: " + SeqID;
	}

	/// <summary>
	/// Shows the first history entry, in list order, whose Time is later than LastPmdTime, and
	/// saves that time through the setter. When no entry is newer it returns and leaves the current
	/// text and tween as they are. An empty history stops the tween and clears the label.
	/// </summary>
	private void RefreshPmd(){
		string pmd = string.Empty;
		var mineInfo = GameDataMgr.Instance.m_curMine;
		if (mineInfo.ListDiggerGetHistory.Count <= 0) {
			m_pmdTween.enabled = false;
			m_pmdLabel.text = string.Empty;
			return;
		}
		bool have = false;
		for(int i = 0; i < mineInfo.ListDiggerGetHistory.Count; ++i){
			if(mineInfo.ListDiggerGetHistory[i].Time > LastPmdTime){
				var tpmdata = mineInfo.ListDiggerGetHistory[i];
				LastPmdTime = tpmdata.Time;
				pmd = string.Format("{0} get {1} coins" , tpmdata.AccName , tpmdata.Num);
				have = true;
				break;
			}
		}
		if(!have){
			return;
		}
		m_pmdLabel.text = pmd;
		// The width is 24 units per character plus 4, so 16 characters give 388. The label then
		// scrolls from x 466 to -242 - 388 = -630, and the integer division gives a 3-second
		// duration.
		var pmdLength = 4 + 24 * pmd.Length;
		m_pmdLabel.SetDimensions (pmdLength, 70);

		m_pmdTween.from = new Vector3 (466 , 0, 0);
		m_pmdTween.to = new Vector3 (- 242- pmdLength, 0, 0);
		m_pmdTween.duration = pmdLength / 100;
		m_pmdTween.ResetToBeginning ();
		m_pmdTween.PlayForward ();

		// When the scroll finishes the method runs again, so newer entries play one after another
		// until none is left.
		m_pmdTween.SetOnFinished(() => {
			RefreshPmd();
		});
		m_pmdTrans.gameObject.SetActive (true);
	}
}
