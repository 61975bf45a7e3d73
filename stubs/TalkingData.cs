// Stand-in for the TalkingData analytics SDK, whose server can't be had here: the session and
// account are logged instead of sent.
using System;
using UnityEngine;

public static class TalkingDataGA
{
    private static string deviceId;

    public static void OnStart(string appId, string channelId)
    {
        Debug.Log("TalkingData: session started, app " + appId + ", channel " + channelId);
    }

    // Made once per run, as a device keeps its id.
    public static string GetDeviceId()
    {
        if (deviceId == null)
        {
            deviceId = Guid.NewGuid().ToString("N");
        }
        return deviceId;
    }

    public static void OnEnd()
    {
        Debug.Log("TalkingData: session ended");
    }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId)
    {
        Debug.Log("TalkingData: account " + accountId);
        return new TDGAAccount();
    }
}
