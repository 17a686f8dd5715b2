using System;
#if !UNITY_ANDROID
#endif

public class gxTime
{
    static long deltaTimeClientMinusServer = Int64.MaxValue;
    public gxTime()
    {

    }

    public static long SetDeltaTime(long serverMs)
    {
        DateTime originalStart = new DateTime(1970, 1, 1);
        TimeSpan differenceFromOriginal = DateTime.UtcNow.Subtract(originalStart);
        long clientRealMS = (long)differenceFromOriginal.TotalMilliseconds;
        long newDeltaTimeClientMinusServer = clientRealMS - serverMs;
        if (newDeltaTimeClientMinusServer < deltaTimeClientMinusServer)
            deltaTimeClientMinusServer = newDeltaTimeClientMinusServer;

        return clientRealMS;
    }

    public static long GetServerRealTimeMS()
    {
        DateTime originalStart = new DateTime(1970, 1, 1);
        TimeSpan differenceFromOriginal = DateTime.UtcNow.Subtract(originalStart);
        long serverMS = (long)differenceFromOriginal.TotalMilliseconds - deltaTimeClientMinusServer;
        return serverMS;
    }

    public static long GetRealTimeMS()
    {
        DateTime originalStart = new DateTime(1970, 1, 1);
        TimeSpan differenceFromOriginal = DateTime.UtcNow.Subtract(originalStart);
        long serverMS = (long)differenceFromOriginal.TotalMilliseconds;
        return serverMS;
    }


    /// <summary>
    /// 获取本地时间yyy-MM-dd HH:mm:ss.fff
    /// </summary>
    public static string GetFullString(long ms = 0, bool withNano = true)
    {
        DateTime firstDate = DateTime.Now;
        if (ms != 0)
            firstDate = new DateTime(1970, 1, 1).AddMilliseconds(ms);
        string format = null;
        if (withNano)
            format = "yyyy-MM-dd HH:mm:ss.fff";
        else
            format = "yyyy-MM-dd HH:mm:ss";
        if (ms != 0)
            return firstDate.ToLocalTime().ToString(format);
        else
        {
            string timeStr = firstDate.ToString(format);
            return timeStr;
        }
    }

    public static string GetTimeStringSecondByMs(long ms)
    {
        DateTime epochStart = new DateTime(1970, 1, 1);
        DateTime nd = new DateTime(epochStart.Ticks + (ms + deltaTimeClientMinusServer) * TimeSpan.TicksPerMillisecond);
        string timeStr = nd.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
        return timeStr;
    }

    public static string GetTimeStringSecondByMsNoYear(long ms)
    {
        DateTime epochStart = new DateTime(1970, 1, 1);
        DateTime nd = epochStart.AddMilliseconds(ms);
        string timeStr = nd.ToLocalTime().ToString("MM-dd HH:mm:ss");
        return timeStr;
    }

    public static string GetTimeStringMS(long ms)
    {
        DateTime epochStart = new DateTime(1970, 1, 1);
        DateTime nd = epochStart.AddMilliseconds(ms);
        string timeStr = nd.ToLocalTime().ToString("HH:mm:ss.fff");
        return timeStr;
    }
}
