/*
 * Builds the game scene once for the class, with the guide marked as done, then calls game objects
 * directly and advances time with RunFrames. Singletons outlive each test, so a test that fills
 * game data clears it before it ends.
 */
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// What no person's tap reaches, driven in this process on the scene the Player makes: calls that
/// take arguments, and what the screen can't show. The game's singletons live for the process.
/// </summary>
public class InProcessTests : IClassFixture<InProcessTests.Scene>
{
	public class Scene
	{
		public Scene()
		{
			// A phone whose player has been through the guide.
			PlayerPrefs.SetInt(GuideController.s_sGuideDoneKey, 1);
			Player.MakeScene();
			RunFrames(0.1f);
		}
	}

	public InProcessTests(Scene scene)
	{
	}

	/// <summary>
	/// At least one frame runs even for zero seconds. With 10 ms sleeps, 0.05 s runs about five
	/// frames.
	/// </summary>
	static void RunFrames(float seconds)
	{
		float until = Time.realtimeSinceStartup + seconds;
		do
		{
			EngineLoop.RunFrame();
			Thread.Sleep(10);
		}
		while (Time.realtimeSinceStartup < until);
	}

	static bool TipShown(string text)
	{
		// Only active labels count, and the text must match exactly.
		foreach (UILabel label in Tips.Instance.transform.GetComponentsInChildren<UILabel>())
		{
			if (label.gameObject.activeInHierarchy && label.text == text)
			{
				return true;
			}
		}
		return false;
	}

	[Fact]
	public void SecondConfirmRunsItsCallbackOnOkNotOnCancel()
	{
		Transform root = Tips.Instance.transform.Find("m_secondConfimTransRoot");
		GameObject ok = root.Find("m_secondConfirmOkTrans").gameObject;
		GameObject cancel = root.Find("m_secondConfirmCancelTrans").gameObject;
		int calls = 0;
		// With false the cancel button stays usable. Cancel must hide the dialog without calling
		// back, and OK must call back once.
		Tips.Instance.ShowSecondConfirm("sure?", false, () => calls++);
		Assert.Equal("sure?", root.Find("m_secondConfirmLabel").GetComponent<UILabel>().text);
		UIEventListener.Get(cancel).onClick(cancel);
		Assert.Equal(0, calls);
		Assert.False(root.gameObject.activeSelf);
		Tips.Instance.ShowSecondConfirm("sure?", true, () => calls++);
		Assert.False(cancel.activeSelf);
		UIEventListener.Get(ok).onClick(ok);
		Assert.Equal(1, calls);
		Assert.False(root.gameObject.activeSelf);
	}

	[Fact]
	public void LayerPanelSlidesOutAndBackIn()
	{
		LayerInfo layer = new GameObject("LayerInfo").AddComponent<LayerInfo>();
		RunFrames(0.05f);
		Vector3 start = layer.transform.localPosition;
		layer.OnClick();
		// 1.2 s is enough for each slide to finish. The first click leaves x at -381 and the
		// second at -781.
		RunFrames(1.2f);
		Assert.Equal(new Vector3(-381, 619, 0), layer.transform.localPosition);
		layer.OnClick();
		RunFrames(1.2f);
		Assert.Equal(new Vector3(-781, 619, 0), layer.transform.localPosition);
		Assert.NotEqual(start, layer.transform.localPosition);
	}

	[Fact]
	public void AxeFollowsTheRankFromTheBottomOfTheLayer()
	{
		GameDataMgr data = GameDataMgr.Instance;
		// The axe needs a login response, a mine with one level and a current digger. Rank 1 puts
		// it at y -21 and rank 3 at 137.
		data.m_AccountLoginResp = new Netp.AccountLoginResp { Ainfo = new Netp.AccountInfo { NickName = "digger" } };
		data.m_curMine = new Netp.MineInfo();
		data.m_curMine.LevelDiggerNum.Add(7);
		data.m_curMine.LevelStoneTotal2.Add(700);
		data.m_curDigger = new Netp.DiggerInfo { ThisRank = 1 };
		MeInfo info = SceneMgr.Instance.m_mainGame.m_info;
		info.Show();
		Transform axe = info.transform.Find("_axe");
		Assert.Equal(-21, axe.localPosition.y);
		data.m_curDigger.ThisRank = 3;
		info.RefreshUI();
		Assert.Equal(137, axe.localPosition.y);
		data.ClearAllData();
	}

	[Fact]
	public void UnpaidPurchaseShowsItsTipAndClearsTheSpinner()
	{
		// A spinner is added first so the test can show that the failed purchase removes it. The
		// tip says the purchase came back unpaid.
		SceneMgr.Instance.JuhuaAdd();
		com.dordano.digmine.DigmineAndroidActivity.PurchaseProduct("coins_100");
		RunFrames(0.05f);
		Assert.True(TipShown("购买商品失败: unpaid"));
		Assert.False(SceneMgr.Instance.transform.Find("Juhua").gameObject.activeSelf);
	}

	[Fact]
	public void SpinnerCountsNeverBelowZeroAndGivesUpAfterItsTimeOut()
	{
		GameObject juhua = SceneMgr.Instance.transform.Find("Juhua").gameObject;
		// This decrement at zero must not go negative: one Add after it shows the spinner, and the
		// nested Add/Dec keeps it shown until the last Dec. A single Add then stays shown for
		// JuhuaTimeOut - 1 s and is gone 1.2 s later.
		SceneMgr.Instance.JuhuaDec();
		SceneMgr.Instance.JuhuaAdd();
		Assert.True(juhua.activeSelf);
		SceneMgr.Instance.JuhuaAdd();
		SceneMgr.Instance.JuhuaDec();
		Assert.True(juhua.activeSelf);
		SceneMgr.Instance.JuhuaDec();
		Assert.False(juhua.activeSelf);
		SceneMgr.Instance.JuhuaAdd();
		RunFrames(Config.JuhuaTimeOut - 1);
		Assert.True(juhua.activeSelf);
		RunFrames(1.2f);
		Assert.False(juhua.activeSelf);
	}
}
