/*
 * Drives the ad bridge objects of the mission scene and checks the Java calls they log and how
 * they handle replies. Each test calls a show method or sends a message by name. It then feeds a
 * fake Android reply through Reply, which carries position "p", message "m" and a callback id, and
 * reads payouts back from the save state or saved PlayerPrefs text.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    /// <summary>
    /// Records each callback as "success" or "failed" plus position and message, so a reply built
    /// by Reply appears as "success p m" or "failed p m".
    /// </summary>
    class Recorder : IAdCallback
    {
        public readonly List<string> calls = new List<string>();
        public void OnAdSuccess(string position, string message) { calls.Add("success " + position + " " + message); }
        public void OnAdFailed(string position, string message) { calls.Add("failed " + position + " " + message); }
    }

    [Fact]
    public void AdsGoToJavaAndRepliesReachOnlyTheCallbackOfTheirCallbackObj()
    {
        Recorder banner = new Recorder(), interstitial = new Recorder(), reward = new Recorder();
        WLSDKManager ads = WLSDKManager.Instance;
        ads.ShowBanner("b", banner);
        ads.ShowInterstitial("i", interstitial);
        ads.ShowFullReward("f", reward);
        ads.ShowReward("r", reward);
        ads.SpalshAd("s", null);
        foreach (string call in new[] { "showBannerAd(b)", "showInterstitialAd(i)", "fullRewardAd(f)", "showRewardAd(r)", "SpalshAd(s)" })
        {
            Assert.Contains(Java + call, log);
        }

        // The assertions expect callback ids to follow the order of the show calls from 0 (banner
        // 0, interstitial 1, full reward 2), so success on 1 reaches the interstitial and failures
        // on 2 and 0 reach reward and banner. Id 5 lies past the five show calls, so neither of
        // its replies is recorded.
        Reply("WLSDKManager", "onAdSuccess", 1);
        Reply("WLSDKManager", "onAdFailed", 2);
        Reply("WLSDKManager", "onAdFailed", 0);
        Reply("WLSDKManager", "onAdSuccess", 5);
        Reply("WLSDKManager", "onAdFailed", 5);
        Assert.Equal(new[] { "failed p m" }, banner.calls);
        Assert.Equal(new[] { "success p m" }, interstitial.calls);
        Assert.Equal(new[] { "failed p m" }, reward.calls);
    }

    [Fact]
    public void BannerCloseClearsTheBannerFlag()
    {
        FieldInfo bannerIsClose = typeof(WLSDKManager).GetField("BannerIsClose", BindingFlags.Instance | BindingFlags.NonPublic);
        // The flag is expected to start true, and the BannerClose reply clears it.
        Assert.True((bool)bannerIsClose.GetValue(WLSDKManager.Instance));
        Reply("WLSDKManager", "BannerClose", 0);
        Assert.False((bool)bannerIsClose.GetValue(WLSDKManager.Instance));
    }

    [Fact]
    public void RewardAdsPayByRewardType()
    {
        Send("WLSDKManager", "Get100Mney");
        Assert.Contains(Java + "showRewardAd(YOUR_REWARD_VIDEO_ID)", log);
        // After Get100Mney, onReward pays 1000 and raises a toast naming that amount.
        Reply("WLSDKManager", "onReward", 2);
        Assert.Equal(1000, State.cash);
        Assert.Contains(log, line => line.StartsWith("Java android.widget.Toast.makeText(") && line.Contains("您获得了1000金币！"));

        Send("WLSDKManager", "GetGans");
        // GetGans grants the gun without touching cash, so cash stays at 1000.
        Reply("WLSDKManager", "onReward", 2);
        Assert.True(State.adGunOwned);
        Assert.Equal(1000, State.cash);

        // Setting the type directly and replying pays another 1000, taking cash to 2000. The save
        // read after the Test message must hold both that and the gun flag.
        WLSDKManager.Instance.AdRewardType = 3;
        Reply("WLSDKManager", "onReward", 2);
        Send("WLSDKManager", "Test");
        Assert.Contains("\"cash\":2000", PlayerPrefs.GetString(SaveManager.SaveKey));
        Assert.Contains("\"adGunOwned\":true", PlayerPrefs.GetString(SaveManager.SaveKey));
    }

    [Fact]
    public void BackKeyExitsOnAndroidOnlyAndQuittingResetsSave()
    {
        MissionScene.PressBack();
        // After one press on Android the log holds two exit calls, and a press on the editor
        // platform must add none.
        Assert.Equal(2, Count(Java + "exitGame()"));
        Application.platform = RuntimePlatform.LinuxEditor;
        MissionScene.PressBack();
        Assert.Equal(2, Count(Java + "exitGame()"));

        // Save is set to 1 first so the reset to 0 shows, both through GameQUIT (which also exits
        // once more, 2 to 3) and through Application.Quit alone.
        PlayerPrefs.SetInt("Save", 1);
        Send("WLSDKManager", "GameQUIT");
        Assert.Equal(3, Count(Java + "exitGame()"));
        Assert.Equal(0, PlayerPrefs.GetInt("Save", 1));
        PlayerPrefs.SetInt("Save", 1);
        Application.Quit();
        Assert.Equal(0, PlayerPrefs.GetInt("Save", 1));
    }

    [Fact]
    public void BannerShowsOnStartAndEveryTenScaledSeconds()
    {
        string banner = Java + "showBannerAd(YOUR_BANNER_AD_UNIT_ID)";
        // One banner is shown at start. At 9.8 s there is still one, at 10 s a second, and after
        // Game_Pause 20 more seconds add none.
        Assert.Equal(1, Count(banner));
        MissionScene.Wait(9.8f);
        Assert.Equal(1, Count(banner));
        MissionScene.Wait(0.2f);
        Assert.Equal(2, Count(banner));
        Send("GameManager", "Game_Pause");
        MissionScene.Wait(20);
        Assert.Equal(2, Count(banner));
    }

    [Fact]
    public void AdManageroCallsJavaAndPaysOnlyTheMoneyAds()
    {
        AdManagero ads = AdManagero.instance;
        ads.requestPermission();
        ads.Banner("b");
        ads.InterstitialAd("i");
        ads.RewardAd("r");
        ads.Login();
        ads.GameQuit();
        ads.CallAdShop();
        foreach (string call in new[] { "requestPermission(AdManagero, AndroidCallUnity)", "showBannerAd(b)", "showInterstitialAd(i)", "showRewardAd(r)", "login()", "exitGame()", "showInterstitialAd(YOUR_INTERSTITIAL_AD_ID_BUY)" })
        {
            Assert.Contains(Java + call, log);
        }

        // CallMoneyAd followed by onReward leaves cash at 0, while CallMoneyAds followed by
        // onReward pays 1000.
        ads.CallMoneyAd();
        Reply("AdManagero", "onReward", 2);
        Assert.Equal(0, State.cash);
        ads.CallMoneyAds();
        Reply("AdManagero", "onReward", 2);
        Assert.Equal(1000, State.cash);
    }
}
