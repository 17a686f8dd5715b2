/*
 * Keeps one persistent Unity component that links the game to a native Android plugin class for
 * Weixin login, sharing, clipboard access and purchase callbacks, and runs the Weixin OAuth HTTP
 * exchanges as coroutines. Awake registers the singleton and calls Init, which loads the Java
 * class, builds the device ID and creates the network manager. Most static methods then depend on
 * s_Instance and s_oJavaClassAndroidPlugin being set. Login starts in WeixinLogin, which reuses or
 * refreshes tokens cached in PlayerPrefs, or else clears the cache and asks the plugin for an
 * authorization code. The plugin answers through CallbackFromJava, which checks the request ID,
 * exchanges the code for tokens and then fetches user info.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class MySdkMgr : MonoBehaviour
{
    public static string s_WeixinAppID = "YOUR_WEIXIN_APP_ID";
    public static string s_WeixinAppSecret = "YOUR_WEIXIN_APP_SECRET";
    /// <summary>
    /// Filled by InitDevID during Init and stays empty until then.
    /// </summary>
    public static string s_DeviceID = string.Empty;

    /// <summary>
    /// Set by the first instance to run Awake; static entry points start coroutines on it, so they
    /// need that Awake to have run.
    /// </summary>
    public static MySdkMgr s_Instance = null;

    /// <summary>
    /// Set to 1 before Init does any work and never reset, so Init does its work at most once per
    /// process, even if that work throws partway.
    /// </summary>
    private static int s_iInitCalled = 0;
    /// <summary>
    /// Created only on Android, in Init; the Android branches call CallStatic on it directly.
    /// </summary>
    public static AndroidJavaClass s_oJavaClassAndroidPlugin = null;
    public static string appdomain = "com.dordano.digmine";
    /// <summary>
    /// GUID of the latest login or share request. CallbackFromJava drops any auth response whose
    /// state differs, so a later WeixinLogin or WeixinShare call makes a pending login response
    /// stale.
    /// </summary>
    public static string s_sCurentRequestID = null;
    public static string s_sGateDomain = string.Empty;

    void Awake()
    {
        if (s_Instance != null)
        {
            // Removes only this component, leaving its GameObject, so a scene that holds a second
            // copy keeps the first instance as the single one.
            UnityEngine.Object.Destroy(this);
            return;
        }

        s_Instance = this;
        // Keeps the instance across scene loads, so coroutines started on s_Instance and native
        // callbacks sent to it still find it.
        DontDestroyOnLoad(this);

        Init();

    }

	/// <summary>
	/// True only on Android when the lower-cased device model contains a list entry, so entries
	/// must be written in lower case; for example "iToolsAVM" lowers to "itoolsavm" and matches.
	/// </summary>
	public static bool IsDeviceAndroidSimulator()
	{
		if(Application.platform != RuntimePlatform.Android)
		{
			return false;
		}
		
		string sDeviceModel=SystemInfo.deviceModel;
		string[] arrayModel = new string[]
		{
			"itoolsavm"
		};
		
		int i;
		for(i=0; i<arrayModel.Length; i++)
		{
			if(sDeviceModel.ToLower().Contains(arrayModel[i]))
			{
				return true;
			}
		}
		
		return false;
	}

    /// <summary>
    /// Builds "platform_uniqueIdentifier_root". On mobile the root is appdomain; elsewhere it is
    /// Application.dataPath, so two installs on one desktop get different IDs.
    /// </summary>
    public static void InitDevID()
    {
		string sAppEXERoot = appdomain;
		
		if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
		{
			sAppEXERoot = Application.dataPath;
		}
		s_DeviceID = string.Format("{0}_{1}_{2}", Application.platform, SystemInfo.deviceUniqueIdentifier, sAppEXERoot);
    }

    /// <summary>
    /// Returns 0 on the first call and -1 on every later one, so a later call never replaces
    /// gxNetMgr.Inst.
    /// </summary>
    public static int Init()
    {
        if (s_iInitCalled != 0)
        {
            return -1;
        }

        s_iInitCalled = 1;

        if (Application.platform == RuntimePlatform.Android && s_oJavaClassAndroidPlugin == null)
        {
            // The Java class name is appdomain plus ".DigmineAndroidActivity"; every plugin call
            // in this class goes through the static methods of that class.
            s_oJavaClassAndroidPlugin = new AndroidJavaClass (appdomain + ".DigmineAndroidActivity");
        }

        InitDevID();

        gxNetMgr.Inst = new gxNetMgr();
        gxNetMgr.Inst.Init();
        return 0;
    }

    void Start()
    {
        // A duplicate whose Awake destroyed it skips start-up work.
        if (s_Instance != this)
        {
            return;
        }



    }


    void OnError(string s)
    {
        Debug.LogError(string.Format("MySdkMgr.OnError: s[{0}]", s));
    }

    /// <summary>
    /// PlayerPrefs keys for cached Weixin login data. ClearWeixinLoginCache deletes all eight, and
    /// CRWeixinLogin reads a missing key as the default "0".
    /// </summary>
    public static readonly string s_AccessTokenStrCached = "Login_Weixin_AccessTokenStr";
    public static readonly string s_AccessTokenExpCached = "Login_Weixin_AccessTokenExp";
    public static readonly string s_RefreshTokenStrCached = "Login_Weixin_RefreshTokenStr";
    public static readonly string s_OpenIDStrCached = "Login_Weixin_OpenIDStr";
    public static readonly string s_ScopeStrCached = "Login_Weixin_ScopeStr";
    public static readonly string s_UnionIDStrCached = "Login_Weixin_UnionIDStr";
    public static readonly string s_LangStrCached = "Login_Weixin_LangStr";
    public static readonly string s_CountryStrCached = "Login_Weixin_CountryStr";

    public static void ClearWeixinLoginCache()
    {
        PlayerPrefs.DeleteKey(s_AccessTokenStrCached);
        PlayerPrefs.DeleteKey(s_AccessTokenExpCached);
        PlayerPrefs.DeleteKey(s_RefreshTokenStrCached);
        PlayerPrefs.DeleteKey(s_OpenIDStrCached);
        PlayerPrefs.DeleteKey(s_ScopeStrCached);
        PlayerPrefs.DeleteKey(s_UnionIDStrCached);
        PlayerPrefs.DeleteKey(s_LangStrCached);
        PlayerPrefs.DeleteKey(s_CountryStrCached);
    }

    public static bool IsMobilePlatform()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
         
            return true;
        }

        return false;
    }

    /// <summary>
    /// True only when the Android plugin returns 1; on every other platform iResult stays 0 and the
    /// result is false.
    /// </summary>
    public bool DetectWeixinInstalled()
    {
       
        int iResult = 0;

        if (Application.platform == RuntimePlatform.Android)
        {
            iResult = s_oJavaClassAndroidPlugin.CallStatic<int>("IsWeixinInstalled", s_WeixinAppID);
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
           
        }

        return (iResult == 1);
    }



    /// <summary>
    /// Makes a new request GUID even when the platform check then returns. Login runs as a
    /// coroutine on s_Instance, so Awake must have run.
    /// </summary>
    public static void WeixinLogin()
    {
       
        string sAppID = s_WeixinAppID;
        s_sCurentRequestID = System.Guid.NewGuid().ToString();
        string sScope = "snsapi_userinfo";

        if(Application.platform != RuntimePlatform.Android
           && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            Debug.Log("微信登录只在 android/iso 平台适用");
            return;
        }

        s_Instance.StartCoroutine(s_Instance.CRWeixinLogin(sAppID, sScope, s_sCurentRequestID));
    }

    /// <summary>
    /// Clears every cached login key before asking the plugin for a code. After that, tokens come
    /// back only through CallbackFromJava and CRRequestWeixinAccessToken.
    /// </summary>
    public static void DoAsyncRequestWeixinCode(string sAppID, string sScope, string sCurentRequestID)
    {
     

        ClearWeixinLoginCache();
        
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log(string.Format("Android AsyncRequestWeixinCode: appid[{0}], scope[{1}], reqid[{2}]", sAppID, sScope, sCurentRequestID));
            // The plugin receives s_sCurentRequestID, the value that CallbackFromJava later
            // compares with the returned state.
            s_oJavaClassAndroidPlugin.CallStatic("AsyncRequestWeixinCode", sAppID, sScope, s_sCurentRequestID);
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            
        }
		
    }

    /// <summary>
    /// Uses the cached token if it is more than a minute from expiry, otherwise tries a refresh. It
    /// then loads user info only if token, openid, unionid and lang are all cached. Every failure
    /// along the way falls back to a fresh code request.
    /// </summary>
    public IEnumerator CRWeixinLogin(string sAppID, string sScope, string sCurentRequestID)
    {
      
        string sAccessToken = "0";
        string sExpTimeMS = "0";
        string sRefreshToken = "0";
        string sExpiresIn = string.Empty;
        string sOpenID = string.Empty;
        string sUnionID = string.Empty;
        string sLang = string.Empty;
		int iGetAccessOK = 0;

        sAccessToken = PlayerPrefs.GetString(s_AccessTokenStrCached, "0");
        sExpTimeMS = PlayerPrefs.GetString(s_AccessTokenExpCached, "0");

        // Either key missing means there is nothing to reuse or refresh.
        if(sAccessToken == "0" || sExpTimeMS == "0")
        {
            gxLog.Debug("access token/exp time 缓存不存在，重新请求");
            DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
			yield break;
        }
		
		long lExpTime = 0;
		// If parsing fails, lExpTime stays 0, so lExpTime minus 60000 is negative and the refresh
		// branch always runs.
		long.TryParse(sExpTimeMS, out lExpTime);
		
		long lCurTime = gxTime.GetRealTimeMS();

        // Refreshes when within 60 s of expiry; for example expiry 1,000,000 ms and now 940,000 ms
        // gives 940000 >= 940000, so it refreshes.
        if(lCurTime >= lExpTime - 60000)
        {
            sRefreshToken = PlayerPrefs.GetString(s_RefreshTokenStrCached, "0");
            if(sRefreshToken == "0")
            {
                gxLog.Debug("refresh token 缓存不存在，重新请求");
                DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
                yield break;
            }

            string sUrl = string.Format("https://api.weixin.qq.com/sns/oauth2/refresh_token?appid={0}&grant_type=refresh_token&refresh_token={1}", sAppID, sRefreshToken);
            WWW oWWW = new WWW(sUrl);

            yield return oWWW;

            // Extra wait after yielding the WWW, in case the request has not finished yet.
            while (!oWWW.isDone)
            {
                yield return null;
            }

            // Any transport, parse or API error in the refresh falls back to a full code request
            // instead of reporting through OnError.
            if (!string.IsNullOrEmpty(oWWW.error))
            {
                gxLog.Debug(string.Format("刷新access_token失败, 请重试: error[{0}]", oWWW.error));
                oWWW.Dispose();
                DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
                yield break;
            }

            string sTextJson = oWWW.text;
            oWWW.Dispose();
            oWWW = null;

            object oJSON = null;
            try
            {
                oJSON = MiniJSON.Json.Deserialize(sTextJson);
            }
            catch (System.Exception ex)
            {
               Debug.Log(string.Format("MiniJSON.Json.Deserialize: exception, json[{0}], ex[{1}], stack[{2}]", sTextJson, ex.Message, ex.StackTrace));
                DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
                yield break;
            }

            if (!(oJSON is Dictionary<string, object>))
            {
                Debug.Log(string.Format("MiniJSON.Json.Deserialize: not dict, json[{0}], oJSON type[{1}]", sTextJson, oJSON?.GetType().FullName));
                DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
                yield break;
            }

            Dictionary<string, object> oDictJSON = oJSON as Dictionary<string, object>;
            object oVal = null;

            string sRespErrCode = string.Empty;
            string sRespErrStr = string.Empty;
            
            if (oDictJSON.TryGetValue("errcode", out oVal))
            {
                sRespErrCode = oVal.ToString();
            }
            if (oDictJSON.TryGetValue("errmsg", out oVal))
            {
                sRespErrStr = oVal.ToString();
            }

            // A missing errcode (empty) or "0" counts as success.
            if (sRespErrCode != "0" && sRespErrCode != string.Empty)
            {
                string sErr = string.Format("刷新access_token出错, 请重试: errCode[{0}], errMsg[{1}]", sRespErrCode, sRespErrStr);
                Debug.Log(sErr);
                DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
                yield break;
            }

            if (oDictJSON.TryGetValue("access_token", out oVal))
            {
                sAccessToken = oVal.ToString();
            }
            if(oDictJSON.TryGetValue("expires_in", out oVal))
            {
                sExpiresIn = oVal.ToString();
            }
            if(oDictJSON.TryGetValue("refresh_token", out oVal))
            {
                sRefreshToken = oVal.ToString();
            }
            if(oDictJSON.TryGetValue("openid", out oVal))
            {
                sOpenID = oVal.ToString();
            }
            if (oDictJSON.TryGetValue("scope", out oVal))
            {
                sScope = oVal.ToString();
            }
            

            int iExpSec = 0;
            int.TryParse(sExpiresIn, out iExpSec);

            // expires_in is in seconds; 7200 adds 7,200,000 ms to the current real time.
            long lExpUnixMS = gxTime.GetRealTimeMS() + iExpSec * 1000;

            // The refresh response does not overwrite the union ID, so the check further down
            // relies on the value cached by an earlier code exchange.
            PlayerPrefs.SetString(s_AccessTokenStrCached, sAccessToken);
            PlayerPrefs.SetString(s_AccessTokenExpCached, lExpUnixMS.ToString());
            PlayerPrefs.SetString(s_RefreshTokenStrCached, sRefreshToken);
            PlayerPrefs.SetString(s_OpenIDStrCached, sOpenID);
            PlayerPrefs.SetString(s_ScopeStrCached, sScope);

			// 2 means refreshed and 1 means the cached token was still valid; the value only
			// appears in the log below.
			iGetAccessOK = 2;
			
			gxLog.Debug("重新刷新 accesstoken 成功: 过期[{0}]", gxTime.GetTimeStringSecondByMs(lExpUnixMS));
        }
		else
		{
			iGetAccessOK = 1;
		}
		
		
		if(iGetAccessOK == 0)
		{
			DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
            yield break;
		}

        sAccessToken = PlayerPrefs.GetString(s_AccessTokenStrCached, "0");
        sOpenID = PlayerPrefs.GetString(s_OpenIDStrCached, "0");
        sUnionID = PlayerPrefs.GetString(s_UnionIDStrCached, "0");
        sLang = PlayerPrefs.GetString(s_LangStrCached, "0");
		
		// Lang is cached only by CallbackFromJava, so a cache with no stored lang forces a new
		// code request.
		if(sAccessToken == "0" || sUnionID == "0" || sOpenID == "0" || sLang == "0")
		{
			gxLog.Debug("accesstoken/openid/unionid/lang 缓存不存在，重新请求");
            DoAsyncRequestWeixinCode(sAppID, sScope, sCurentRequestID);
            yield break;
		}
		
		gxLog.Debug("CRWeixinLogin: 请求头像和个人信息, ok:" + iGetAccessOK);

        // Waits for the user-info request to finish before this coroutine ends.
        yield return StartCoroutine(CRRequestOpenID(sAccessToken, sUnionID, sOpenID, sLang));

    }

    /// <summary>
    /// Overwrites s_sCurentRequestID, so a login response still pending is ignored when it arrives.
    /// Both int flags go to the plugin unchanged, with a link URL chosen per mobile platform.
    /// </summary>
    public static void WeixinShare(int iSessionOrTimeline, int iWeblinkOrImage, string title, string sDesc, string sImagePath)
    {
        string sAppID = s_WeixinAppID;
        s_sCurentRequestID = System.Guid.NewGuid().ToString();
        string sScope = "snsapi_userinfo";

        string sTitle = title;
        string sLinkUrl = GameDataMgr.appurl_android;

		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			sLinkUrl = GameDataMgr.appurl_ios;
		}

        if (Application.platform != RuntimePlatform.Android
         && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            Debug.Log("微信分享只在 android/iso 平台适用");
            return;
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log(string.Format("Android AsyncRequestWeixinShare: appid[{0}], scope[{1}], reqid[{2}], wsession[{3}], web/img[{4}], sLinkUrl[{5}], desc[{6}]", sAppID, sScope, s_sCurentRequestID,
                                              iSessionOrTimeline, iWeblinkOrImage, sLinkUrl, sDesc));

            s_oJavaClassAndroidPlugin.CallStatic("AsyncRequestWeixinShare", sAppID, sScope, s_sCurentRequestID, iSessionOrTimeline, iWeblinkOrImage, sLinkUrl, sTitle, sDesc, sImagePath);
           
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
     
        }

    }

    /// <summary>
    /// Splits on tabs and cuts each item at its first colon; items without a colon are skipped and
    /// a later duplicate key wins. For example "a:1\tb:x:y\tc" gives {a:"1", b:"x:y"}.
    /// </summary>
    public Dictionary<string,string> ParseTabSeparateToDict(string sTabList)
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();

        string[] arrayItems = sTabList.Split('\t');
        foreach (string sItem in arrayItems)
        {
            if (!sItem.Contains(":"))
            {
                continue;
            }

            int iIndex = sItem.IndexOf(':');
            string sKey = sItem.Substring(0, iIndex);
            string sValue = sItem.Substring(iIndex + 1);

            dict[sKey] = sValue;
        }

        return dict;
    }

    public void CallbackFromJava(string sMsg)
    {
        Debug.Log(string.Format("CallbackFromJava: msg[{0}]", sMsg));

        // 解析字符串
        Dictionary<string, string> dict = ParseTabSeparateToDict(sMsg);

        string sMyMethod = string.Empty;
        string sRespType = string.Empty;
        string sErrCode = string.Empty;
        string sErrStr = string.Empty;

        // TryGetValue sets a missing key to null, so a message without errCode fails the "0" test
        // below and is reported as an error.
        dict.TryGetValue("MyMethod", out sMyMethod);
        dict.TryGetValue("respType", out sRespType);
        dict.TryGetValue("errCode", out sErrCode);
        dict.TryGetValue("errStr", out sErrStr);

        // Only SendAuth responses from WXEntryActivity.onResp and PurchaseProduct messages are
        // handled; any other message is only logged.
        if (sMyMethod == "WXEntryActivity.onResp")
        {
            if (sRespType == "com.tencent.mm.opensdk.modelmsg.SendAuth$Resp")
            {
                if (sErrCode != "0")
                {
                    string sError = string.Format("请求临时授权码失败, 请重试: errCode[{0}], errStr[{1}]", sErrCode, sErrStr);
                    OnError(sError);
                    return;
                }

                string sCode = string.Empty;
                string sState = string.Empty;
                string sLang = string.Empty;
                string sCountry = string.Empty;

                dict.TryGetValue("code", out sCode);
                dict.TryGetValue("state", out sState);
                dict.TryGetValue("lang", out sLang);
                dict.TryGetValue("country", out sCountry);

                // Lang and country are stored before the state check, so even an ignored response
                // overwrites them.
                PlayerPrefs.SetString(s_LangStrCached, sLang);
                PlayerPrefs.SetString(s_CountryStrCached, sCountry);

                // Only a response to the latest request continues; this matches state against the
                // GUID sent in DoAsyncRequestWeixinCode.
                if (sState != s_sCurentRequestID)
                {
                    Debug.Log(string.Format("CallbackFromJava: ignore invalid state msg[{0}]", sMsg));
                    return;
                }

                StartCoroutine(CRRequestWeixinAccessToken(sErrCode, sErrStr, sCode, sState, sLang, sCountry));
                return;
            }
            return;
        }

        // p1 to p4 are passed on by position; OnCallbackFromNative reads p1 as the product ID and
        // p2 as the receipt.
        if (sMyMethod == "PurchaseProduct")
        {
            string p1 = string.Empty;
            string p2 = string.Empty;
            string p3 = string.Empty;
            string p4 = string.Empty;

            dict.TryGetValue("p1", out p1);
            dict.TryGetValue("p2", out p2);
            dict.TryGetValue("p3", out p3);
            dict.TryGetValue("p4", out p4);

            OnCallbackFromNative(sMyMethod, sRespType, sErrCode, sErrStr, p1, p2, p3, p4);
            return;
        }



    }


    /// <summary>
    /// Exchanges an authorization code for tokens, putting the app secret in the query string. Any
    /// failure is reported through OnError and ends the chain without falling back. On success it
    /// caches six keys, including unionid, and then fetches user info.
    /// </summary>
    public IEnumerator CRRequestWeixinAccessToken(string sErrCode, string sErrStr, string sCode, string sState, string sLang, string sCountry)
    {
        string sAppID = s_WeixinAppID;
        string sAppSecret = s_WeixinAppSecret;

        string sUrl = string.Format("https://api.weixin.qq.com/sns/oauth2/access_token?appid={0}&secret={1}&code={2}&grant_type=authorization_code", sAppID, sAppSecret, sCode);
        WWW oWWW = new WWW(sUrl);

        yield return oWWW;

        while (!oWWW.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(oWWW.error))
        {
            OnError(string.Format("请求access_token失败, 请重试: error[{0}]", oWWW.error));
            oWWW.Dispose();
            yield break;
        }

        string sTextJson = oWWW.text;
        oWWW.Dispose();
        oWWW = null;

        object oJSON = null;
        try
        {
            oJSON = MiniJSON.Json.Deserialize(sTextJson);
        }
        catch (System.Exception ex)
        {
            OnError(string.Format("接收到微信atoken非法回复, 请重试: json[{0}]", sTextJson));
            Debug.Log(string.Format("MiniJSON.Json.Deserialize: exception, json[{0}], ex[{1}], stack[{2}]", sTextJson, ex.Message, ex.StackTrace));
            yield break;
        }

        if (!(oJSON is Dictionary<string, object>))
        {
            OnError(string.Format("接收到微信atoken非法回复, 请重试: json[{0}]", sTextJson));
            Debug.Log(string.Format("MiniJSON.Json.Deserialize: not dict, json[{0}], oJSON type[{1}]", sTextJson, oJSON?.GetType().FullName));
            yield break;
        }

        string sRespErrCode = string.Empty;
        string sRespErrStr = string.Empty;
        string sAccessToken = string.Empty;
        string sExpiresIn = string.Empty;
        string sRefreshToken = string.Empty;
        string sOpenID = string.Empty;
        string sScope = string.Empty;
        string sUnionId = string.Empty;

        Dictionary<string, object> oDictJSON = oJSON as Dictionary<string, object>;
        object oVal = null;

        if (oDictJSON.TryGetValue("errcode", out oVal))
        {
            sRespErrCode = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("errmsg", out oVal))
        {
            sRespErrStr = oVal.ToString();
        }

        if (sRespErrCode != "0" && sRespErrCode != string.Empty)
        {
            string sError = string.Format("请求access_token出错, 请重试: errCode[{0}], errMsg[{1}]", sRespErrCode, sRespErrStr);
            OnError(sError);
            Debug.Log(sError);
            yield break;
        }

        if (oDictJSON.TryGetValue("access_token", out oVal))
        {
            sAccessToken = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("expires_in", out oVal))
        {
            sExpiresIn = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("refresh_token", out oVal))
        {
            sRefreshToken = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("openid", out oVal))
        {
            sOpenID = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("scope", out oVal))
        {
            sScope = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("unionid", out oVal))
        {
            sUnionId = oVal.ToString();
        }

        int iExpSec = 0;
        int.TryParse(sExpiresIn, out iExpSec);

        // Same expiry rule as the refresh path: now plus expires_in times 1000.
        long lExpTimeMS = gxTime.GetRealTimeMS() + iExpSec * 1000;

        PlayerPrefs.SetString(s_AccessTokenStrCached, sAccessToken);
        PlayerPrefs.SetString(s_AccessTokenExpCached, lExpTimeMS.ToString());
        PlayerPrefs.SetString(s_RefreshTokenStrCached, sRefreshToken);
        PlayerPrefs.SetString(s_OpenIDStrCached, sOpenID);
        PlayerPrefs.SetString(s_ScopeStrCached, sScope);
        PlayerPrefs.SetString(s_UnionIDStrCached, sUnionId);

        Debug.Log(string.Format("CRRequestWeixinAccessToken ok: code[{0}], expires[{1}], openid[{2}], scope[{3}], unionid[{4}]", sCode, sExpiresIn, sOpenID, sScope, sUnionId));

        // Started without being awaited, so this coroutine finishes while the user-info request
        // runs on its own.
        StartCoroutine(CRRequestOpenID(sAccessToken, sUnionId, sOpenID, sLang));
    }

    /// <summary>
    /// Fetches the user profile with the token and openid; errors go to OnError. The parsed openid,
    /// nickname, sex and avatar URL are only logged here, not cached.
    /// </summary>
    public IEnumerator CRRequestOpenID(string sAccessToken, string sUnionId, string sReqOpenID, string sLang)
    {
        string sUrl = string.Format("https://api.weixin.qq.com/sns/userinfo?access_token={0}&openid={1}&lang={2}", sAccessToken, sReqOpenID, sLang);
		
        WWW oWWW = new WWW(sUrl);

        yield return oWWW;

        while (!oWWW.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(oWWW.error))
        {
            OnError(string.Format("请求openid失败, 请重试: error[{0}]", oWWW.error));
            oWWW.Dispose();
            yield break;
        }

        string sTextJson = oWWW.text;
        oWWW.Dispose();
        oWWW = null;

        object oJSON = null;
        try
        {
            oJSON = MiniJSON.Json.Deserialize(sTextJson);
        }
        catch (Exception ex)
        {
            OnError(string.Format("接收到微信openid非法回复, 请重试: json[{0}]", sTextJson));
            Debug.Log(string.Format("MiniJSON.Json.Deserialize: exception, json[{0}], ex[{1}], stack[{2}]", sTextJson, ex.Message, ex.StackTrace));
            yield break;
        }

        if (!(oJSON is Dictionary<string, object>))
        {
            OnError(string.Format("接收到微信openid非法回复, 请重试: json[{0}]", sTextJson));
            Debug.Log(string.Format("MiniJSON.Json.Deserialize: not dict, json[{0}], oJSON type[{1}]", sTextJson, oJSON?.GetType().FullName));
            yield break;
        }
		
		string sRespErrCode = string.Empty;
        string sRespErrStr = string.Empty;
        string sRespOpenID = string.Empty;
		string sRespNickName = string.Empty;
		string sSex = string.Empty;
		string sHeadUrl = string.Empty;

        Dictionary<string, object> oDictJSON = oJSON as Dictionary<string, object>;
        object oVal = null;

        if (oDictJSON.TryGetValue("errcode", out oVal))
        {
            sRespErrCode = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("errmsg", out oVal))
        {
            sRespErrStr = oVal.ToString();
        }

        // An errcode that is absent or "0" counts as success, as in the other two responses.
        if (sRespErrCode != "0" && sRespErrCode != string.Empty)
        {
            string sError = string.Format("请求openid出错, 请重试: errCode[{0}], errMsg[{1}]", sRespErrCode, sRespErrStr);
            OnError(sError);
            Debug.Log(sError);
            yield break;
        }

        if (oDictJSON.TryGetValue("openid", out oVal))
        {
            sRespOpenID = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("nickname", out oVal))
        {
            sRespNickName = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("sex", out oVal))
        {
            sSex = oVal.ToString();
        }
        if (oDictJSON.TryGetValue("headimgurl", out oVal))
        {
            sHeadUrl = oVal.ToString();
        }
		
		Debug.Log(string.Format("CRRequestOpenID ok: openid[{0}], nickname[{1}], sex[{2}], headimgurl[{3}]",
						sRespOpenID, sRespNickName, sSex, sHeadUrl));
    }



    public void CopyToClipBoard(string text)
    {
        // Off mobile, a TextEditor holding the text copies it to the system clipboard.
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            TextEditor te = new TextEditor();
            te.content = new GUIContent(text);
            te.OnFocus();
            te.Copy();
            return;
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            if(s_oJavaClassAndroidPlugin == null)
            {
                Debug.LogError("^^^^^^s_oJavaClassAndroidPlugin == null");
            }

            s_oJavaClassAndroidPlugin.CallStatic("CopyTextToClipboard", text);

            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
           
        }
    }


    public string ReadFromClipBoard()
    {
        string sResult = string.Empty;

        // Off mobile the system copy buffer is read directly; on platforms with no branch the
        // result stays empty.
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            sResult = GUIUtility.systemCopyBuffer;
            return sResult;
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            sResult = s_oJavaClassAndroidPlugin.CallStatic<string>("ReadTextFromClipboard");
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
          
        }

        return sResult;
    }

    /// <summary>
    /// Any error code other than "0" shows a warning and calls JuhuaDec. Success calls JuhuaAdd
    /// before waiting for the lobby connection.
    /// </summary>
    public static void OnCallbackFromNative(string sMethod, string sType, string sErrCode, string sErrMsg, string p1, string p2, string p3, string p4)
    {
        if (sErrCode != "0")
        {
            Tips.Instance.ShowWarningTips("购买商品失败: " + sErrMsg);
            SceneMgr.Instance.JuhuaDec();
            return;
        }
        
        SceneMgr.Instance.JuhuaAdd();

        string sProductID = p1;
        string sReceipt = p2;
     
        s_Instance.StartCoroutine(CRSendPurchaseWhenLobbyOK(sProductID, sReceipt));
    }

    /// <summary>
    /// Checks the lobby state once per frame with no time limit; gxNetMgr.Inst must already exist,
    /// which Init ensures.
    /// </summary>
    private static IEnumerator CRSendPurchaseWhenLobbyOK(string sProductID, string sReceipt)
    {
        while (gxNetMgr.Inst.m_oLobby.m_eConState != gxConnectState.EConnected)
        {
            yield return null;
        }
    }

    /// <summary>
    /// The delay runs as a coroutine on s_Instance, so Awake must have run.
    /// </summary>
    public static void DelayFreshAccountRoomCard(float fDelaySec)
    {
        s_Instance.StartCoroutine(CRDelayFreshAccountRoomCard(fDelaySec));
    }

    private static IEnumerator CRDelayFreshAccountRoomCard(float fDelaySec)
    {
       
        yield return new WaitForSeconds(fDelaySec);

    }






    public static void OnPacket_PurchaseProductResp(gxServerInfo oServer, gxProtobufRead oProto)
    {


    }

    public static void OnNetCallback(gxPendingPacket oPacket)
    {
       
    }


    public static void AsyncPurchaseProduct(string pid)
    {
        // Returns with a warning on every platform except iPhone.
        if (Application.platform != RuntimePlatform.IPhonePlayer)
        {
            Tips.Instance.ShowWarningTips("只支持苹果内购");
            return;
        }

       
    }
}
