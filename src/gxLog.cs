/*
 * Writes Unity log lines as "[time] [LEVEL] message", with the time from gxTime.GetFullString. All
 * four levels pass through InternalLog to UnityEngine.Debug.Log, so the level is only text inside
 * the line.
 */
using UnityEngine;


public class gxLog
{
    public static void Debug(string strFormat, params object[] param)
    {
        InternalLog("DEBUG", strFormat, param);
    }

    public static void Info(string strFormat, params object[] param)
    {
        InternalLog("INFO", strFormat, param);
    }

    public static void Warn(string strFormat, params object[] param)
    {
        InternalLog("WARNING", strFormat, param);
    }

    public static void Error(string strFormat, params object[] param)
    {
        InternalLog("ERROR", strFormat, param);
    }

    static private void InternalLog(string strType, string strFormat, object[] param)
    {
        string strTime = gxTime.GetFullString();
        // string.Format runs even with no arguments, so a literal brace in a message must be
        // doubled or it throws FormatException.
        string strContent = string.Format(strFormat, param);
        string strLog=string.Format("[{0}] [{1}] {2}", strTime, strType, strContent);
        UnityEngine.Debug.Log(strLog);
    }

}
