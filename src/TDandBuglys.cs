/*
 * On start, gets a TalkingData id and channel from a Java helper, passing the current Unity
 * activity. It then starts the TalkingData session and sets an account keyed by device id, and
 * initializes Bugly crash reporting. OnDestroy ends the session. The Java calls depend on the
 * Android runtime.
 */
using UnityEngine;

public class TDandBuglys : MonoBehaviour
{
    private TDGAAccount account;

    // Use this for initialization
    void Start()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        AndroidJavaClass jc_WLTools = new AndroidJavaClass("com.iwolong.ads.utils.WLTools");

        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        // Both static helpers take the activity object fetched from UnityPlayer.currentActivity as
        // their only argument.
        string tdId = jc_WLTools.CallStatic<string>("getTdid", new object[] { currentActivity } );
        string tdChannel = jc_WLTools.CallStatic<string>("getTdChannel", new object[] { currentActivity } );
        TalkingDataGA.OnStart(tdId, tdChannel);

        account = TDGAAccount.SetAccount(TalkingDataGA.GetDeviceId());
        BuglyAgent.PrintLog(LogSeverity.LogInfo, "火柴人一挑三");
        InitBuglySDK();//init the bugly sdk
    }

    // Update is called once per frame
    void Update()
    {
    }


    void OnDestroy()
    {
        TalkingDataGA.OnEnd();
        Debug.Log("onDestroy");
    }
    private void InitBuglySDK()
    {
        // Debug mode is set before InitWithAppId, and the exception handler is enabled only after
        // initialization.
        BuglyAgent.ConfigDebugMode(true);

        const string BuglyAppIDForAndroid = "YOUR_BUGLY_APP_ID";//填写第一步获取的可用的appid

        BuglyAgent.InitWithAppId(BuglyAppIDForAndroid);

        BuglyAgent.EnableExceptionHandler();

        BuglyAgent.PrintLog(LogSeverity.LogInfo, "Init the bugly sdk");
    }
}
