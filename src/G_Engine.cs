using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace G_Engine
{
	public enum G_EventChannel
	{
		Helper,
	}

	/// <summary>
	/// Named events on channels; a listener gets the event's name.
	/// </summary>
	public static class G_EventHandler
	{
		private static Dictionary<G_EventChannel, Action<string>> s_dListeners = new Dictionary<G_EventChannel, Action<string>>();

		public static void AddListener(G_EventChannel channel, Action<string> listener)
		{
			Action<string> old;
			s_dListeners.TryGetValue(channel, out old);
			s_dListeners[channel] = old + listener;
		}

		public static void SendEvent(G_EventChannel channel, string sEvent)
		{
			Action<string> listener;
			if (s_dListeners.TryGetValue(channel, out listener) && listener != null)
			{
				listener(sEvent);
			}
		}
	}

	public static class G_Timer
	{
		/// <summary>
		/// A coroutine that runs action after the given seconds.
		/// </summary>
		public static IEnumerator Execute(float seconds, Action action)
		{
			yield return new WaitForSeconds(seconds);
			action();
		}
	}

	/// <summary>
	/// The game's strings in each language; PlayerPrefs LanguageOptionKey picks the language
	/// (0 Chinese, 1 English).
	/// </summary>
	public static class G_Localization
	{
		private static Dictionary<string, string[]> s_dStrings = new Dictionary<string, string[]> {
			{ "Language_LoginEmail", new string[] { "账号", "Account" } },
			{ "Language_LoginPassword", new string[] { "密码", "Password" } },
		};

		public static string GetLocalization(string key)
		{
			int iLang = 0;
			int.TryParse(PlayerPrefs.GetString("LanguageOptionKey", "0"), out iLang);
			string[] texts;
			if (!s_dStrings.TryGetValue(key, out texts))
			{
				return key;
			}
			return texts[iLang < texts.Length && iLang >= 0 ? iLang : 0];
		}
	}

	/// <summary>
	/// An event without arguments.
	/// </summary>
	public class MEventVoid
	{
		public event Action OnCallBackEventVoid;

		public void Raise()
		{
			if (OnCallBackEventVoid != null)
			{
				OnCallBackEventVoid();
			}
		}
	}

	/// <summary>
	/// Turns the guide's events on the Helper channel ("Guide" + step name) into its m_Guide...
	/// events, while the guide can run.
	/// </summary>
	public class MEventManager
	{
		public static MEventVoid m_GuideWelcome = new MEventVoid();
		public static MEventVoid m_GuideClickStart = new MEventVoid();
		public static MEventVoid m_GuideClickRecovery = new MEventVoid();
		public static MEventVoid m_GuideClickDepot = new MEventVoid();
		public static MEventVoid m_GuideClickIdentify = new MEventVoid();
		public static MEventVoid m_GuideClickIdentifyRapid = new MEventVoid();

		private static Dictionary<string, MEventVoid> s_dEvents = new Dictionary<string, MEventVoid> {
			{ "GuideWelcome", m_GuideWelcome },
			{ "Guide" + ProcessStage.ClickStart, m_GuideClickStart },
			{ "Guide" + ProcessStage.ClickRecovery, m_GuideClickRecovery },
			{ "Guide" + ProcessStage.ClickDepot, m_GuideClickDepot },
			{ "Guide" + ProcessStage.ClickIdentify, m_GuideClickIdentify },
			{ "Guide" + ProcessStage.ClickIdentifyRapid, m_GuideClickIdentifyRapid },
		};

		public void Init()
		{
			G_EventHandler.AddListener(G_EventChannel.Helper, OnHelperEvent);
		}

		private void OnHelperEvent(string sEvent)
		{
			MEventVoid oEvent;
			if (GuideController.CanStartGuideEvent() && s_dEvents.TryGetValue(sEvent, out oEvent))
			{
				oEvent.Raise();
			}
		}
	}
}

/// <summary>
/// The new-player guide: steps 0 to 4 in order, each taking over one click. It is kept done in
/// PlayerPrefs once step 4 has run; the step counter, read from that mark at the start, is what
/// tells whether the guide can run, so clearing the prefs does not bring it back halfway.
/// </summary>
public static class GuideController
{
	public const string s_sGuideDoneKey = "xxxxguidedone";
	public const int s_iLastStep = 4;
	private static int s_iStep = PlayerPrefs.GetInt(s_sGuideDoneKey, 0) == 0 ? 0 : s_iLastStep + 1;

	public static bool CanStartGuideEvent()
	{
		return s_iStep <= s_iLastStep;
	}

	/// <summary>
	/// True when step n is the guide's next step: it raises "Guide" + the step's ProcessStage and
	/// the caller's own action is skipped.
	/// </summary>
	public static bool StartGuideEvent(int n)
	{
		if (!CanStartGuideEvent() || n != s_iStep)
		{
			return false;
		}
		G_Engine.G_EventHandler.SendEvent(G_Engine.G_EventChannel.Helper, "Guide" + (ProcessStage)(n + 1));
		s_iStep++;
		if (n == s_iLastStep)
		{
			PlayerPrefs.SetInt(s_sGuideDoneKey, 1);
			// The staged guide data gives way to the real data.
			EventMgr.Instance.Raise<Dabaojian>(new Dabaojian());
		}
		return true;
	}
}
