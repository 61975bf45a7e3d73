/*
 * Holds the string and integer constants shared by the ad and SDK code. Most strings are ad
 * position ids that GameManager and WLSDKManager pass unchanged as the position argument of a Java
 * call. Other strings name static methods on the Java class that WLSDKManager calls through
 * AndroidJavaClass.CallStatic, or name the function field that the Java side reports back as JSON
 * to AndroidCallUnity. The integer codes are the callbackObj values that AndroidCallUnity switches
 * on to pick a stored callback.
 */
using UnityEngine;

public class Constants
{
    /// <summary>
    /// TDandBuglys.Start does not read these; it gets its TalkingData id and channel from the
    /// Android side at runtime.
    /// </summary>
    public const string TD_APPID = "YOUR_TALKINGDATA_APP_ID";
    public const string TD_CHANNEL = "ExampleStudio";



    public const string INTERTSTITAL_AD_RestartGame = "YOUR_RESTART_GAME_INTERSTITIAL_ID";
    public const string INTERTSTITAL_AD_Home = "YOUR_HOME_INTERSTITIAL_ID";
    public const string INTRESTITAL_AD_SoundOff = "YOUR_SOUND_OFF_INTERSTITIAL_ID";
    
    /// <summary>
    /// REWARDFULL_ShowGameWin goes through ShowFullReward from Game_Completed, so it is played
    /// through the fullRewardAd Java method.
    /// </summary>
    public const string REWARDFULL_ShowGameOver = "YOUR_GAME_OVER_FULL_REWARD_ID";
    public const string REWARDFULL_ShowGameWin = "YOUR_GAME_WIN_FULL_REWARD_ID";
    public const string REWARDFULL_GamePause = "YOUR_GAME_PAUSE_FULL_REWARD_ID";




    /// <summary>
    /// CallBaners sends BANNER_AD_POSTION straight to showBannerAd without going through
    /// ShowBanner.
    /// </summary>
    public const string BANNER_AD_POSTION = "YOUR_BANNER_AD_ID";
    public const string INTERTSTITAL_AD_DAPAO = "YOUR_DAPAO_INTERSTITIAL_ID";
    public const string INTERTSTITAL_AD_SHOPPING = "YOUR_SHOPPING_INTERSTITIAL_ID";
    public const string INTERTSTITAL_AD_ZUANSHISHOPING = "YOUR_DIAMOND_SHOPPING_INTERSTITIAL_ID";
    public const string INTERTSTITAL_AD_SETING = "YOUR_SETTING_INTERSTITIAL_ID";
    public const string INTERTSTITAL_AD_GITFS = "YOUR_GIFTS_INTERSTITIAL_ID";

    /// <summary>
    /// GameManager sends FULLVIDEO_AD_FAILED and FULLVIDEO_AD_PAUSE through ShowInterstitial, so
    /// they reach the showInterstitialAd Java method and not fullRewardAd.
    /// </summary>
    public const string FULLVIDEO_AD_FAILED = "YOUR_FAILED_FULL_VIDEO_ID";
    public const string FULLVIDEO_AD_SHENGJIANDSUCESS = "YOUR_UPGRADE_SUCCESS_FULL_VIDEO_ID";
    public const string FULLVIDEO_AD_PAUSE = "YOUR_PAUSE_FULL_VIDEO_ID";



    /// <summary>
    /// GetGans and Get100Mney both request this position; the AdRewardType set beside each call
    /// decides which reward is granted.
    /// </summary>
    public const string REWARD_AD_POSTION = "YOUR_REWARD_VIDEO_ID";//激励视频
    public const string SPALSH_AD_POSTION = "YOUR_SPLASH_AD_ID";

    public const string INTERTSTITAL_AD_POSTION_PAUSE = "YOUR_PAUSE_AGAIN_INTERSTITIAL_ID";//暂停
    public const string INTERSTITIAL_AD_POSTION_FAILED = "YOUR_FAILED_INTERSTITIAL_ID";//失败全屏
    public const string INTERTSTIAL_AD_POSTION_SUCCESS = "YOUR_SUCCESS_INTERSTITIAL_ID";//成功
    public const string INTERTSTITAL_AD_POSTION_AGIAN = "YOUR_PAUSE_AGAIN_INTERSTITIAL_ID";//重来的
    public const string INTERTSTIAL_AD_POSTION_HOME = "YOUR_HOME_SCREEN_INTERSTITIAL_ID";//主界面的插屏
    public const string INTERTSTUAL_AD_POSTION_STORE = "YOUR_STORE_INTERSTITIAL_ID";//商店插屏
    public const string INTERTSUAL_AD_POSTION_NEXTLEVEL = "YOUR_NEXT_LEVEL_INTERSTITIAL_ID";//下一个关卡
    public const string INTERTSUAL_AD_POSTION_RELOADING = "YOUR_RELOADING_INTERSTITIAL_ID";//复活视频的



    public const string REWARDVIDEO_NextLevel = "YOUR_REWARD_VIDEO_ID";//下一关卡的激励视频
    public const string REWARDS_AD_POSTION_NEXTLEVEL = "YOUR_NEXT_LEVEL_REWARD_ID";//进阶视频快 插屏


    //函数回调中的字符
    public const string JAVA_CLASS = "com.iwolong.ads.unity.PolyProxy";
    /// <summary>
    /// AndroidCallUnity compares Message.function with these values; a message whose function
    /// matches none of them is ignored.
    /// </summary>
    public const string JAVA_CALLBAK_FUNCTION_ON_AD_FAILED = "onAdFailed";
    public const string JAVA_CALLBAK_FUNCTION_ON_AD_SUCCESS = "onAdSuccess";
    public const string JAVA_CALLBAK_FUNCTION_ON_AD_REWARD = "onReward";
    public const string JAVA_CALLBAK_FUNCTION_NO_AD_BANNERCLOSE = "BannerClose";
    //C# 调 Java 函数
    public const string JAVA_FUNCTION_INIT_SDK = "initSDK";
    public const string JAVA_FUNCTION_GAME_OBJECT = "";
    public const string JAVA_FUNCTION_ON_JAVA_CALL_BACK = "OnJavaCallback";
    public const string JAVA_FUNCTION_SHOW_BANNER = "showBannerAd";
    public const string JAVA_FUNCTION_SHOW_INTERSTITIAL = "showInterstitialAd";
    public const string JAVA_FUNCTION_SHOW_REWARD = "showRewardAd";
    public const string JAVA_FUNCTION_SHOW_FULLREWARD = "fullRewardAd";
    public const string JAVA_FUNCTION_LOGIN = "login";
    public const string JAVA_FUNCTION_EXIT_GAME = "exitGame";
    /// <summary>
    /// AndroidCallUnity's switches handle only codes 0, 1 and 2 (banner, interstitial, reward); any
    /// other code matches no case and nothing is called.
    /// </summary>
    public const int CALLBACK_OBJ_BANNER = 0;
    public const int CALLBACK_OBJ_INTERSTITIAL = 1;
    public const int CALLBACK_OBJ_REWARD = 2;
    public const int CALLBACK_OBJ_SPLASH = 3;
    public const int CALLBACK_OBJ_PERMISSION = 4;
    public const int CALLBACK_OBJ_GAMECENTER = 5;



}
