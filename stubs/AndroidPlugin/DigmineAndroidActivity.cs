// A plain stand-in for the app's Android plugin (Java), the Weixin app and the billing on the phone, written for this project.
using System;
using System.Collections;
using UnityEngine;

namespace com.dordano.digmine
{
    /// <summary>
    /// MySdkMgr reaches it through AndroidJavaClass. The Weixin app answers later, on the main
    /// thread, by calling MySdkMgr.CallbackFromJava with a tab-separated "key:value" message.
    /// The phone's Weixin user is env WEIXIN_USER (default player1); the clipboard is GUIUtility.systemCopyBuffer.
    /// </summary>
    public static class DigmineAndroidActivity
    {
        static string User
        {
            get
            {
                string s = Environment.GetEnvironmentVariable("WEIXIN_USER");
                return string.IsNullOrEmpty(s) ? "player1" : s;
            }
        }

        public static int IsWeixinInstalled(string appId)
        {
            Debug.Log("DigmineAndroidActivity.IsWeixinInstalled: appid[" + appId + "] -> 1");
            return 1;
        }

        /// <summary>The user confirms the sign-in in the Weixin app, which answers with a code for that user.</summary>
        public static void AsyncRequestWeixinCode(string appId, string scope, string reqId)
        {
            Debug.Log(string.Format("DigmineAndroidActivity.AsyncRequestWeixinCode: appid[{0}], scope[{1}], reqid[{2}], user[{3}]", appId, scope, reqId, User));
            Answer("respType:com.tencent.mm.opensdk.modelmsg.SendAuth$Resp\terrCode:0\tcode:code_" + User
                + "\tstate:" + reqId + "\tlang:zh_CN\tcountry:CN");
        }

        public static void AsyncRequestWeixinShare(string appId, string scope, string reqId, int sessionOrTimeline, int weblinkOrImage,
            string url, string title, string desc, string imagePath)
        {
            Debug.Log(string.Format("DigmineAndroidActivity.AsyncRequestWeixinShare: appid[{0}], reqid[{1}], timeline[{2}], web/img[{3}], url[{4}], title[{5}], desc[{6}], image[{7}]",
                appId, reqId, sessionOrTimeline, weblinkOrImage, url, title, desc, imagePath));
            Answer("respType:com.tencent.mm.opensdk.modelmsg.SendMessageToWX$Resp\terrCode:0\ttransaction:" + reqId);
        }

        public static void CopyTextToClipboard(string text)
        {
            Debug.Log("DigmineAndroidActivity.CopyTextToClipboard: [" + text + "]");
            GUIUtility.systemCopyBuffer = text;
        }

        public static string ReadTextFromClipboard()
        {
            Debug.Log("DigmineAndroidActivity.ReadTextFromClipboard: [" + GUIUtility.systemCopyBuffer + "]");
            return GUIUtility.systemCopyBuffer;
        }

        /// <summary>
        /// The phone's billing: nothing in the game asks for a purchase yet, and this stand-in never
        /// takes payment, so a purchase always comes back unpaid.
        /// </summary>
        public static void PurchaseProduct(string productId)
        {
            Debug.Log("DigmineAndroidActivity.PurchaseProduct: [" + productId + "] -> unpaid");
            MySdkMgr.s_Instance.StartCoroutine(CRAnswer("MyMethod:PurchaseProduct\terrCode:1\terrStr:unpaid\tp1:" + productId));
        }

        static void Answer(string sResp)
        {
            MySdkMgr.s_Instance.StartCoroutine(CRAnswer("MyMethod:WXEntryActivity.onResp\t" + sResp));
        }

        /// <summary>Like UnitySendMessage: delivered on a later frame.</summary>
        static IEnumerator CRAnswer(string sMsg)
        {
            yield return null;
            MySdkMgr.s_Instance.CallbackFromJava(sMsg);
        }
    }
}
