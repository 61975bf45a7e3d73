/*
 * Static helpers: a millisecond clock and four Android toasts. Each toast method looks up the
 * running Unity activity, takes its application context, and posts a Runnable to the activity's UI
 * thread, so the toast is built and shown there. The toasts differ only in their text, and one of
 * them embeds a coin amount from the caller.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;

public class GameTools
{
    public static long timeInMillis()
    {
        // Epoch reference; subtracting its ticks from now's counts 100-nanosecond ticks since
        // 1970.
        DateTime dt1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        // DateTime.Now is local time and the 1970 value has unspecified kind, so no time zone
        // conversion happens here.
        DateTime now = System.DateTime.Now;
        long currentTicks = now.Ticks;
        // One millisecond is 10,000 ticks, so for example a difference of 25,000 ticks gives 2 ms,
        // since integer division truncates.
        long ms = (currentTicks - dt1970.Ticks) / 10000;
        return ms;
    }


    public static void AndroidToast(string text)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // currentActivity is a static field on UnityPlayer that holds the running activity.
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        var Toast = new AndroidJavaClass("android.widget.Toast");
        var javaContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        // makeText and show run inside this Runnable on the activity's UI thread, not on Unity's
        // thread.
        currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            // text is inserted into the fixed coin message; a null or empty text still shows the
            // surrounding words, because C# concatenation treats null as empty.
            Toast.CallStatic<AndroidJavaObject>("makeText", javaContext, "您获得了" + text + "金币！", Toast.GetStatic<int>("LENGTH_LONG"))
                .Call("show");
        }));
    }

    public static void AndroidToastAgain()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        var Toast = new AndroidJavaClass("android.widget.Toast");
        var javaContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            Toast.CallStatic<AndroidJavaObject>("makeText", javaContext, "您已经领取过该奖励!", Toast.GetStatic<int>("LENGTH_LONG"))
                .Call("show");
        }));
    }
    public static void AndroidToastReward()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        var Toast = new AndroidJavaClass("android.widget.Toast");
        var javaContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            Toast.CallStatic<AndroidJavaObject>("makeText", javaContext, "钻石不足！", Toast.GetStatic<int>("LENGTH_LONG"))
                .Call("show");
        }));
    }
    public static void AndroidToastAdTips()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        var Toast = new AndroidJavaClass("android.widget.Toast");
        var javaContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            Toast.CallStatic<AndroidJavaObject>("makeText", javaContext, "暂无广告！", Toast.GetStatic<int>("LENGTH_LONG"))
                .Call("show");
        }));
    }

}
