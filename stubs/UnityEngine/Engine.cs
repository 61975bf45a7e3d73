// Stand-in for the Unity engine: the host's hooks (not Unity API) and the player loop behind them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static Action[] scenes;
        static bool building;
        static int frame;
        static float time;
        internal static int activeScene;
        internal static AsyncOperation loading;

        /// <summary>
        /// Starts the application on a fresh install: registers the build's scenes, a builder per
        /// build index, and loads the first.
        /// </summary>
        public static void Start(params Action[] sceneBuilders)
        {
            scenes = sceneBuilders;
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            loading = null;
            Load(0);
        }

        /// <summary>
        /// An object outside the scene, as a prefab asset is: it only lives through Instantiate.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            prefab.inScene = false;
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>
        /// The key is down during the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.pressed = key;
        }

        /// <summary>
        /// Runs one frame that took the given real seconds.
        /// </summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;
            time += Time.deltaTime;
            foreach (Component component in Live())
            {
                if (component is MonoBehaviour && !component.started)
                {
                    component.started = true;
                    Send(component, "Start");
                }
            }
            foreach (Component component in Live())
            {
                Send(component, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (frame > coroutine.frame && time >= coroutine.resumeAt)
                {
                    Step(coroutine);
                }
            }
            if (loading != null)
            {
                StepLoading();
            }
            Input.pressed = KeyCode.None;
        }

        // Progress climbs to 0.9; the next frame the scene is built again and the load is done.
        static void StepLoading()
        {
            if (loading.progress < 0.9f)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                return;
            }
            AsyncOperation done = loading;
            loading = null;
            Load(done.sceneIndex);
            done.progress = 1;
            done.isDone = true;
        }

        // Every object of the scene is built first, then Awake and OnEnable run.
        static void Load(int index)
        {
            Unload();
            activeScene = index;
            Time.timeSinceLevelLoad = 0;
            building = true;
            scenes[index]();
            building = false;
            foreach (Component component in Live())
            {
                Wake(component);
            }
        }

        internal static void Unload()
        {
            GameObject[] old = objects.ToArray();
            objects.Clear();
            // Coroutines end with the scene whose behaviours run them.
            coroutines.Clear();
            foreach (GameObject go in old)
            {
                foreach (Component component in go.components)
                {
                    if (component.awake)
                    {
                        Send(component, "OnDestroy");
                    }
                }
            }
            foreach (GameObject go in old)
            {
                go.destroyed = true;
                go.components.ForEach(component => component.destroyed = true);
            }
        }

        internal static List<Component> Live()
        {
            List<Component> live = new List<Component>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeSelf)
                {
                    live.AddRange(go.components);
                }
            }
            return live;
        }

        internal static bool IsLive(GameObject go) => go.inScene && go.activeSelf && !building;

        internal static void Wake(Component component)
        {
            if (!component.awake)
            {
                component.awake = true;
                Send(component, "Awake");
            }
            Send(component, "OnEnable");
        }

        /// <summary>
        /// Calls a message by name, private ones included. An exception is logged, as Unity logs it.
        /// </summary>
        internal static bool Send(Component target, string method, object value = null)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
            {
                return false;
            }
            try
            {
                info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
            return true;
        }

        static void LogException(Exception e)
        {
            Debug.Write(LogType.Exception, e.GetType().Name + ": " + e.Message, e.StackTrace);
        }

        // Runs to the first yield at once, as Unity does.
        internal static Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        static void Step(Coroutine coroutine)
        {
            bool more = false;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
            }
            if (!more)
            {
                coroutines.Remove(coroutine);
                return;
            }
            // yield null resumes next frame; WaitForSeconds after that much scaled time.
            coroutine.frame = frame;
            coroutine.resumeAt = time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }
}
