/*
 * Subclasses implement one handler for Unity log messages, stack traces and types.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public abstract class BuglyCallback
{
    public abstract void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type);
}
