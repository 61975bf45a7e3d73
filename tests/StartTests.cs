/*
 * Checks what starts with the scene: analytics and crash reporting, the fade overlay, the map and
 * its lightmaps, the local clock helper, and the toast helpers that call Java.
 */
using System;
using System.Linq;
using orisox.com;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void AnalyticsAndCrashReportingStartAndEndOnDestroy()
    {
        Assert.Contains(log, line => line.StartsWith("TalkingData: session started"));
        Assert.Contains("TalkingData: account " + TalkingDataGA.GetDeviceId(), log);
        Assert.Contains("Bugly: started, app YOUR_BUGLY_APP_ID", log);

        // Text that is not JSON makes the reply handler log an exception. The crash reporter
        // records it, and those lines are removed so Dispose's check passes.
        Send("WLSDKManager", "AndroidCallUnity", "not json");
        Assert.Contains(log, line => line.StartsWith("Bugly: crash reported"));
        log.RemoveAll(line => line.StartsWith("Exception"));

        Assert.DoesNotContain("TalkingData: session ended", log);
        // The analytics session ends only when the application quits.
        Application.Quit();
        Assert.Contains("TalkingData: session ended", log);
    }

    [Fact]
    public void FadeFallsFromOpaqueToClearOverFadeOutTime()
    {
        CanvasGroup fade = UnityEngine.Object.FindObjectOfType<CanvasGroup>();
        // The checks fit a linear fall over 2.8 s: alpha is 1 − 1.4/2.8 = 0.5 at 1.4 s and 0 by
        // 2.9 s.
        MissionScene.Wait(1.4f);
        Assert.Equal(0.5f, fade.alpha, 3);
        MissionScene.Wait(1.5f);
        Assert.Equal(0f, fade.alpha, 3);
    }

    [Fact]
    public void MapIsSpawnedAndLightmapsAppliedOnEnable()
    {
        Assert.True(Active("Map(Clone)"));
        GameObject loader = GameObject.Find("LoadLightMaps");
        Texture2D[] lightmaps = loader.GetComponent<LightmapSave>().lightmaps;
        Assert.Equal(lightmaps, LightmapSettings.lightmaps.Select(data => data.lightmapColor));

        // Clearing the lightmaps and re-enabling the loader must bring back its saved textures.
        LightmapSettings.lightmaps = new LightmapData[0];
        loader.SetActive(false);
        loader.SetActive(true);
        Assert.Equal(lightmaps, LightmapSettings.lightmaps.Select(data => data.lightmapColor));
    }

    [Fact]
    public void TimeInMillisFollowsTheDeviceClock()
    {
        // Local time in milliseconds is UTC time plus the zone offset, and the helper must fall
        // within a second of it.
        long clock = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + (long)DateTimeOffset.Now.Offset.TotalMilliseconds;
        Assert.InRange(GameTools.timeInMillis() - clock, -1000, 1000);
    }

    [Fact]
    public void ToastsShowTheirTextThroughJava()
    {
        GameTools.AndroidToast("1000");
        GameTools.AndroidToastAgain();
        GameTools.AndroidToastReward();
        GameTools.AndroidToastAdTips();
        // The four helpers give one toast each, in call order, and the first carries the amount
        // passed in; every toast is followed by its own show call.
        string[] toasts = log.Where(line => line.StartsWith("Java android.widget.Toast.makeText(")).ToArray();
        Assert.Equal(4, toasts.Length);
        Assert.Contains("您获得了1000金币！", toasts[0]);
        Assert.Contains("您已经领取过该奖励!", toasts[1]);
        Assert.Contains("钻石不足！", toasts[2]);
        Assert.Contains("暂无广告！", toasts[3]);
        Assert.Equal(4, Count("Java android.widget.Toast.makeText.show()"));
    }
}
