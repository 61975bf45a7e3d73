// Stand-in for Unity's Android Java bridge, and so for the phone's Java side and the ad SDK behind it:
// every call is logged; it never answers by itself (Java's replies come through SendMessage).
using System.Linq;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject
    {
        readonly string name;

        public AndroidJavaObject(string className, params object[] args)
        {
            name = className;
        }

        public void Call(string methodName, params object[] args) => Invoke<object>(methodName, args);
        public T Call<T>(string methodName, params object[] args) => Invoke<T>(methodName, args);
        public void CallStatic(string methodName, params object[] args) => Invoke<object>(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Invoke<T>(methodName, args);
        public T GetStatic<T>(string fieldName) => Invoke<T>(fieldName, null);

        T Invoke<T>(string member, object[] args)
        {
            Debug.Log("Java " + name + "." + member + (args == null ? "" : "(" + string.Join(", ", args) + ")"));
            // The Java side runs a runnable on its UI thread.
            foreach (AndroidJavaRunnable runnable in (args ?? new object[0]).OfType<AndroidJavaRunnable>())
            {
                runnable();
            }
            // An object returned stands for the Java object that the call gave back.
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name + "." + member) : default(T);
        }

        public override string ToString() => name;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
