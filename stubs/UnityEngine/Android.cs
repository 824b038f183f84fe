// Stand-in for Unity's bridge to Android (no phone here): the current activity is an object
// whose Java calls are logged; analytics and the sound pool live on the phone.
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string javaName;
        public AndroidJavaObject(string javaName) { this.javaName = javaName; }

        public void Call(string methodName, params object[] args) { Log(methodName, args); }

        /// <summary>Logs the call; no Java answers, so the result is default(T).</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Log(methodName, args);
            return default(T);
        }

        void Log(string methodName, object[] args)
        {
            Debug.Log(javaName + "." + methodName + "(" + string.Join(", ", (args ?? new object[] { null }).Select(a => a ?? "null")) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaClass(string className) : base(className) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }
    }
}
