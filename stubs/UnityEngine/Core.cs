// Stand-in for the Unity engine (UnityEngine): time, input, application, prefs, log and plain types.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        /// <summary>
        /// Prints plain numbers, as (100, 0, 5); Unity's Vector3 prints a fixed count of decimals.
        /// </summary>
        public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static KeyCode pressed;
        /// <summary>
        /// Only the one key set by Engine.PressKey reads as down, and only for one frame; Unity
        /// tracks every key.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => key == pressed;
    }

    public enum RuntimePlatform { LinuxEditor, Android }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;

        // Settable: a host hook, as the device sets it.
        public static RuntimePlatform platform { get; set; }

        public static void Quit()
        {
            foreach (Component component in Engine.Live())
            {
                Engine.Send(component, "OnApplicationQuit");
            }
            Engine.Unload();
        }

        internal static void Raise(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Write(LogType.Log, message, "");
        public static void LogError(object message) => Write(LogType.Error, message, "");

        internal static void Write(LogType type, object message, string stackTrace)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Raise(text, stackTrace, type);
        }
    }

    // Kept in memory for one run of the application.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class SpaceAttribute : Attribute { }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    public class Sprite : Object { }

    // A blank placeholder: nothing is drawn here.
    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }
    }

    public class LightmapData
    {
        public Texture2D lightmapColor;
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        /// <summary>
        /// Gives every object of the scene, inactive ones included, since this stub has no parents;
        /// Unity returns only the root objects.
        /// </summary>
        public GameObject[] GetRootGameObjects() => Engine.objects.ToArray();
    }

    public static class SceneManager
    {
        // The scene is built again over the next few frames; see Engine.Frame.
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            // Progress comes from Engine.Frame, rising 0.3 a frame up to 0.9, and the next frame
            // rebuilds the scene, rather than following real loading work.
            Engine.loading = new AsyncOperation { sceneIndex = sceneBuildIndex };
            return Engine.loading;
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };
    }
}
