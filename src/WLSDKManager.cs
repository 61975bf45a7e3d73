/*
 * Bridges Unity to a Java ad class. Awake stores the instance and creates the AndroidJavaClass.
 * Each Show method stores a callback for its ad kind and calls a static Java method with the
 * position. The Java side answers with JSON to AndroidCallUnity, which parses a Message and routes
 * it by function and callbackObj. Reward messages instead use the AdRewardType set before the ad
 * was shown to grant coins or a weapon through WeaponManager.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;

public class WLSDKManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so Instance is null before any WLSDKManager wakes, and the last one to wake
    /// wins.
    /// </summary>
    private static WLSDKManager _instance;
    public AndroidJavaClass wlsdkmanagerCls;
    /// <summary>
    /// There is one callback per ad kind, replaced on every show call; ShowReward and
    /// ShowFullReward share onRewardCallback.
    /// </summary>
    IAdCallback onBannerCallback;
    IAdCallback onInterstitialCallback;
    IAdCallback onRewardCallback;
    Message message;
    public AndroidJavaClass jc;//AndroidJavaClass java类
    public AndroidJavaObject jo; //AndroidJavaObject java类的一个实例

    public int AdRewardType; //激励广告的奖励类型：1 领取金币，2 获取武器
 
    private   float CallBannerTime =13.5f;

    /// <summary>
    /// ShowBanner sets this to true and a BannerClose message sets it to false.
    /// </summary>
    bool BannerIsClose = false;

    public static WLSDKManager Instance
    {
        get { return _instance; }
    }

    

    //将WLSDKMananger设为单例
    private WLSDKManager() { }
    void Awake()
    {
        _instance = this;
        wlsdkmanagerCls = new AndroidJavaClass(Constants.JAVA_CLASS);
    }

    //检测到用户点击Back键，关闭应用
    void Update()
    {
        // Unity maps the Android back button to KeyCode.Escape.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            GameQuit();
        }
 
    }


    //Android回调Unity的方法
    public void AndroidCallUnity(string msg)
    {

        //AndroidFunction如果传递过来的参数时JSON格式，需要先进行一个解析，msg是Android函数传回来的参数

   message = JsonMapper.ToObject<Message>(msg);

        // Example: {"function":"onAdFailed","callbackObj":1,"position":"P","message":"E"} calls
        // onInterstitialCallback.OnAdFailed("P","E").
        int callbackObj = message.callbackObj;
        string position = message.position;
        string errMsg = message.message;
        string function = message.function;
        if (function == Constants.JAVA_CALLBAK_FUNCTION_ON_AD_FAILED)
        {
            switch (callbackObj)
            {
                case Constants.CALLBACK_OBJ_BANNER:
                    if (onBannerCallback != null)
                    {
                        onBannerCallback.OnAdFailed(position, errMsg);
                    }
                    break;
                case Constants.CALLBACK_OBJ_INTERSTITIAL:
                    if (onInterstitialCallback != null)
                    {
                        onInterstitialCallback.OnAdFailed(position, errMsg);
                    }
                    break;
                case Constants.CALLBACK_OBJ_REWARD:
                    if (onRewardCallback != null)
                    {
                        onRewardCallback.OnAdFailed(position, errMsg);
                    }
                    break;


            }

            return;

        }

        // Reward messages ignore callbackObj and position. AdRewardType is not reset, so it stays
        // in effect for later rewards until changed, and values other than 1 and 2 grant nothing.
        if (function == Constants.JAVA_CALLBAK_FUNCTION_ON_AD_REWARD)
        {
            switch (AdRewardType) {
                case 1:
                    AdReward1000();
                    break;
                case 2:
                    WeaponManager.Instanecs.AdGetGan();
              
                    break;
            }


            return;

        }

        if (function == Constants.JAVA_CALLBAK_FUNCTION_ON_AD_SUCCESS)
        {
            switch (callbackObj)
            {
                case Constants.CALLBACK_OBJ_BANNER:
                    if (onBannerCallback != null)
                    {
                        // On success the message text is passed as the second argument.
                        onBannerCallback.OnAdSuccess(position, errMsg);
                    }
                    break;
                case Constants.CALLBACK_OBJ_INTERSTITIAL:
                    if (onInterstitialCallback != null)
                    {
                        onInterstitialCallback.OnAdSuccess(position, errMsg);
                    }
                    break;
                case Constants.CALLBACK_OBJ_REWARD:
                    if (onRewardCallback != null)
                    {
                        onRewardCallback.OnAdSuccess(position, errMsg);
                    }
                    break;
           

            }
            
            return;

        }
     
        if (function == Constants.JAVA_CALLBAK_FUNCTION_NO_AD_BANNERCLOSE) {
  
            BannerIsClose = false;
     
            return;
           
        }
    }

    public void ShowBanner(string position, IAdCallback cb)
    {
        onBannerCallback = cb;
        Debug.Log(position);
        if (wlsdkmanagerCls != null)
        {
            wlsdkmanagerCls.CallStatic(Constants.JAVA_FUNCTION_SHOW_BANNER, new object[] { position });
            // The banner flags change only when the Java class exists.
            BannerIsClose = true;
            CallBannerTime = 0 ;
        }
    }

    public void ShowInterstitial(string position, IAdCallback cb)
    {
        Debug.Log(position);
        onInterstitialCallback = cb;
        if (wlsdkmanagerCls != null)
        {
            wlsdkmanagerCls.CallStatic(Constants.JAVA_FUNCTION_SHOW_INTERSTITIAL, new object[] { position });
        }
    }

    public void ShowReward(string position, IAdCallback cb)
    {
        onRewardCallback = cb;
        if (wlsdkmanagerCls != null)
        {
            wlsdkmanagerCls.CallStatic(Constants.JAVA_FUNCTION_SHOW_REWARD, new object[] { position });
        }
    }
    //显示全屏激励视频
    public void ShowFullReward(string position, IAdCallback cb)
    {
        Debug.Log(position);
        // This differs from ShowReward only in logging and in calling fullRewardAd.
        onRewardCallback = cb;
        if (wlsdkmanagerCls != null)
        {
            wlsdkmanagerCls.CallStatic(Constants.JAVA_FUNCTION_SHOW_FULLREWARD, new object[] { position });
        }
    }
    
    //开屏广告
    public void SpalshAd(string InteAdCodeId, IAdCallback cb)
    {
        if (wlsdkmanagerCls != null)
        {
            // The callback argument is ignored, and the Java method name is a literal here.
            wlsdkmanagerCls.CallStatic("SpalshAd", new object[] { InteAdCodeId });
        }
    }



    public void GameQuit() {

        // Unlike the Show methods, this does not check for a null Java class.
        wlsdkmanagerCls.CallStatic(Constants.JAVA_FUNCTION_EXIT_GAME);
    }


    public void Test() {
       AdReward1000();

    }
    //从其他场景返回时调用
    public void GamePanelClose() { 
    }


    public void GameQUIT() {
        // This differs from GameQuit only by writing "Save" as 0 before exiting.
        PlayerPrefs.SetInt("Save",0);
        wlsdkmanagerCls.CallStatic(Constants.JAVA_FUNCTION_EXIT_GAME);
    }

    void OnDestroy()
    {
        

    }
    private void OnApplicationQuit()
    {

        PlayerPrefs.SetInt("Save", 0);

    }


    public void CallBaners() {
        // This bypasses ShowBanner, so the banner callback and flags are left unchanged.
        wlsdkmanagerCls.CallStatic(Constants.JAVA_FUNCTION_SHOW_BANNER, new object[] { Constants.BANNER_AD_POSTION });
    }

    //调用激励视频
    public void GetGans()
    {
        WLSDKManager.Instance.ShowReward(Constants.REWARD_AD_POSTION, null);
        // The type is set after the Java call returns, and it is read when the reward message
        // later reaches AndroidCallUnity.
        WLSDKManager.Instance.AdRewardType = 2;

    }

    //调用加钱激励
    public void Get100Mney()
    {
        AdRewardType = 1;
        ShowReward(Constants.REWARD_AD_POSTION, null);
    }

    //加钱激励回调中调用
    public void AdReward1000() {

        WeaponManager.Instanecs.Get1000();
    }
    /// <summary>
    /// JsonMapper fills these public fields by name, so the JSON keys must match them exactly.
    /// </summary>
    public class Message
    {
        public string function;
        public string message;
        public string position;
        public int callbackObj;
    }

    enum GameType
    {
        Fuhuo,
        Get100JB,
        GetGain,
        GameFailed,
        GameSucess,
        Daily,
        Shouji,
        BoxGame,
        BombGame,
        Ghost,
    }



}
