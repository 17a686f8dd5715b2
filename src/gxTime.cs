using System;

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
        return (long)differenceFromOriginal.TotalMilliseconds - deltaTimeClientMinusServer;
    }

    public static long GetRealTimeMS()
    {
        DateTime originalStart = new DateTime(1970, 1, 1);
        TimeSpan differenceFromOriginal = DateTime.UtcNow.Subtract(originalStart);
        return (long)differenceFromOriginal.TotalMilliseconds;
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
            return firstDate.ToString(format);
    }

    public static string GetTimeStringSecondByMs(long ms)
    {
        DateTime epochStart = new DateTime(1970, 1, 1);
        DateTime nd = new DateTime(epochStart.Ticks + (ms + deltaTimeClientMinusServer) * TimeSpan.TicksPerMillisecond);
        return nd.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string GetTimeStringSecondByMsNoYear(long ms)
    {
        DateTime epochStart = new DateTime(1970, 1, 1);
        DateTime nd = epochStart.AddMilliseconds(ms);
        return nd.ToLocalTime().ToString("MM-dd HH:mm:ss");
    }

    public static string GetTimeStringMS(long ms)
    {
        DateTime epochStart = new DateTime(1970, 1, 1);
        DateTime nd = epochStart.AddMilliseconds(ms);
        return nd.ToLocalTime().ToString("HH:mm:ss.fff");
    }
}
