/*
 * Bridges the game and an Android Java ad class: the game shows banner, interstitial and rewarded
 * ads, logs in or exits by static Java calls, and JSON strings given to AndroidCallUnity are
 * parsed into ADclass and dispatched on their function field. Before a rewarded ad, CallMoneyAd or
 * CallMoneyAds stores a code in AdVideo, which RewardAds reads on onReward to pick the grant.
 * Awake sets the singleton and Java handle, so nothing may use them earlier.
 */
using UnityEngine;
using LitJson;



public class AdManagero : MonoBehaviour
{

    
    /// <summary>
    /// Set in Awake to the latest woken instance; null before any AdManagero has woken.
    /// </summary>
    private static AdManagero _instance;
    public static AdManagero instance
    {
        get
        {
            return _instance;
        }
    }
    public AndroidJavaClass AdHandler;
    private ADclass aDclass;
    /// <summary>
    /// Reward selector read by RewardAds: CallMoneyAds sets 1, CallMoneyAd sets 2; it keeps its
    /// value until the next call.
    /// </summary>
    private int AdVideo;

    private void Awake()
    {
        //声明实例  
        _instance = this;
        // Every ad, login and exit call below goes through this static class handle.
        AdHandler = new AndroidJavaClass("com.iwolong.ads.unity.PolyProxy");
    }

    // Update is called once per frame
    void Update()
    {
        // Only on Android does Escape, the back button, trigger exit through the Java side.
        if (Application.platform == RuntimePlatform.Android)
        {
            //返回键退出游戏
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GameQuit();
            }
        }
    }
    /// <summary>
    /// JSON数据解析
    /// </summary>
    /// <param name="msg"></param>
    public void AndroidCallUnity(string msg)
    {
        // Replaces the stored ADclass on each callback; its fields come from the JSON keys of the
        // same names.
        aDclass = JsonMapper.ToObject<ADclass>(msg);


        string function = aDclass.function;
        // onAdSuccess, onAdFailed and unknown names do nothing; only onReward grants anything.
        switch (function)
        {
            case "onAdSuccess":
                break;
            case "onAdFailed":
                break;
            case "onReward":
                RewardAds();
                break;
            default:
                
                break;
        }
    }


    #region 一、申请权限
    /// <summary>
    /// 申请权限
    /// </summary>
    public void requestPermission()
    {
        // Gives the Java side this GameObject's name and the handler method's name, the pair that
        // addresses AndroidCallUnity.
        AdHandler.CallStatic("requestPermission", gameObject.name, "AndroidCallUnity");
    }
    #endregion

    #region 二、banner广告
    /// <summary>
    /// banner广告
    /// </summary>
    public void Banner(string InteAdCodeId)
    {
        AdHandler.CallStatic("showBannerAd",InteAdCodeId);
    }
    #endregion

    #region 三、插页广告
    /// <summary>
    /// 插页广告
    /// </summary>
    public void InterstitialAd(string InteAdCodeId)
    {
        AdHandler.CallStatic("showInterstitialAd", InteAdCodeId);
    }
    #endregion

    #region 四、激视广告
    /// <summary>
    /// 激视广告
    /// </summary>
    public void RewardAd(string InteAdCodeId)
    {
        AdHandler.CallStatic("showRewardAd", InteAdCodeId);
    }
    #endregion

    #region
    /// <summary>
    /// 登录
    /// </summary>
    public void Login()
    {
        AdHandler.CallStatic("login");
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void GameQuit()
    {
        //遊戲退出
        AdHandler.CallStatic("exitGame");
    }


    public void CallAdShop()
    {
        InterstitialAd(INTERSTITAL_AD_POSTION_BUY);
    }
    #endregion

    /// <summary>
    /// 返回激励广告调用的地方
    /// </summary>
    public void RewardAds()
    {
        
        // Example: after CallMoneyAds, AdVideo is 1 and Get1000 runs; after CallMoneyAd it is 2,
        // which falls to default and grants nothing.
        switch (AdVideo)
        {
            case 1:
                WeaponManager.Instanecs.Get1000();
                break;
            default:
                break;
        }
       
    }

  
    public void CallMoneyAd()
    {
        // Set before the ad is requested so that the later onReward callback finds the matching
        // code.
        AdVideo = 2;
        RewardAd(REWARDS_MOENY_AD_POSTION);
    }
    public void CallMoneyAds()
    {
        AdVideo = 1;
        RewardAd(REWARDS_MOENY_AD_POSTION);
    }
    #region 获取ID
    //通屏黑色banner
    public const string BANNER_AD_POSTION = "YOUR_BANNER_AD_ID";

    //退出游戏黑色背景插页(返回建)全屏
    public const string INTERSTITIAL_AD_POSTION_PAUSE = "YOUR_INTERSTITIAL_AD_ID_PAUSE";

    //闯关全屏失败页面
    public const string INTERSTITIAL_AD_POSTION_FAILED = "YOUR_INTERSTITIAL_AD_ID_FAILED";

    //闯关全屏成功页面
    public const string INTERSTITIAL_AD_POSTION_SUCCESS = "YOUR_INTERSTITIAL_AD_ID_SUCCESS";

    //设置页全屏页面
    public const string INTERSTITIAL_AD_POSTION_SETTING = "YOUR_INTERSTITIAL_AD_ID_SETTING";

    //主页返回键调用
    public const string INTERSTITAL_AD_POSTION_HOME = "YOUR_INTERSTITIAL_AD_ID_HOME";

    //商店页调用
    public const string INTERSTITAL_AD_POSTION_BUY = "YOUR_INTERSTITIAL_AD_ID_BUY";

    //退出游戏调用
    public const string INTERSTITAL_AD_POSTION_QUIT = "YOUR_INTERSTITIAL_AD_ID_SUCCESS";

    #endregion
    #region 获取激视ID
    //闯关全屏失败页面
    public const string FULLREWARDS_AD_POSTIONSUCESS = "YOUR_FULL_REWARD_AD_ID";

    //闯关全屏成功页面
    public const string FULLREWARDS_AD_POSTIONFAILED = "YOUR_FULL_REWARD_AD_ID";

    //设置页全屏页面
    public const string FULLREWARDS_AD_POSTIONPANSE = "YOUR_FULL_REWARD_AD_ID";

    //通用激励
    public const string REWARDS_AD_POSTION = "YOUR_REWARD_AD_ID";

    //开宝箱激励
    public const string REWARDS_MOENY_AD_POSTION = "YOUR_REWARD_AD_ID";

    #endregion
}
