// Stand-in for the Bugly crash-report SDK, whose server can't be had here: what it would report
// goes to the log.
using UnityEngine;

public enum LogSeverity { LogInfo }

public static class BuglyAgent
{
    public static void ConfigDebugMode(bool enable)
    {
        Debug.Log("Bugly: debug mode " + enable);
    }

    public static void InitWithAppId(string appId)
    {
        Debug.Log("Bugly: started, app " + appId);
    }

    // Unhandled exceptions reach Unity's log as LogType.Exception; from now on they are reported.
    public static void EnableExceptionHandler()
    {
        Application.logMessageReceived -= Report;
        Application.logMessageReceived += Report;
        Debug.Log("Bugly: exception handler enabled");
    }

    private static void Report(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception)
        {
            Debug.Log("Bugly: crash reported: " + condition);
        }
    }

    public static void PrintLog(LogSeverity level, string message)
    {
        Debug.Log("Bugly [" + level + "] " + message);
    }
}
