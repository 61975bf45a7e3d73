/*
 * Base for the scene tests. Each test instance subscribes to the Unity log, switches the platform
 * to Android and starts the mission scene; Dispose quits and checks that no exception was logged.
 * The helpers find objects by name, send messages, fake Android replies and reload the scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's mission scene on Android and keeps the log.
/// </summary>
public abstract class SceneTest : IDisposable
{
    /// <summary>
    /// Prefix of every logged call into the Java ad proxy; tests append the method and its
    /// arguments.
    /// </summary>
    protected const string Java = "Java com.iwolong.ads.unity.PolyProxy.";
    protected readonly List<string> log = new List<string>();

    protected SceneTest()
    {
        Application.logMessageReceived += Collect;
        Application.platform = RuntimePlatform.Android;
        MissionScene.Start();
    }

    void Collect(string condition, string stackTrace, LogType type)
    {
        // Plain logs keep their text, and other types get their name prefixed, such as "Error: "
        // or "Exception: ", which Dispose matches.
        log.Add(type == LogType.Log ? condition : type + ": " + condition);
    }

    // The engine only logs an exception, so no job may leave one.
    public void Dispose()
    {
        // Quitting before unsubscribing keeps logs written during shutdown in the list checked
        // next.
        Application.Quit();
        Application.logMessageReceived -= Collect;
        Assert.DoesNotContain(log, line => line.StartsWith("Exception"));
    }

    protected static SaveState State => SaveManager.Instance.state;
    protected static bool Active(string name) => GameObject.Find(name) != null;
    protected int Count(string line) => log.Count(entry => entry == line);

    protected static void Send(string objectName, string method, string text = null)
    {
        GameObject.Find(objectName).SendMessage(method, text);
    }

    protected static void Reply(string target, string function, int callbackObj)
    {
        // For function onReward and id 2 this sends
        // {"function":"onReward","message":"m","position":"p","callbackObj":2}.
        Send(target, "AndroidCallUnity", "{\"function\":\"" + function + "\",\"message\":\"m\",\"position\":\"p\",\"callbackObj\":" + callbackObj + "}");
    }

    protected static void Reload()
    {
        SceneManager.LoadSceneAsync(0);
        // One second of waiting gives the asynchronous load time to finish before the test reads
        // the scene.
        MissionScene.Wait(1);
    }
}
