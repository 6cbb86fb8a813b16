// Stand-in for Unity's Android bridge (AndroidJavaClass / AndroidJavaObject): no phone here, so an
// Intent keeps its action, type and extras, and the current activity's startActivity prints them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        string action = "", type = "";
        readonly List<KeyValuePair<string, string>> extras = new List<KeyValuePair<string, string>>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            // Any method returns this same object when asked for an AndroidJavaObject, and the
            // type's default otherwise; Unity returns the Java method's result.
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)this : default;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "setAction") action = (string)args[0];
            else if (methodName == "setType") type = (string)args[0];
            else if (methodName == "putExtra") extras.Add(new KeyValuePair<string, string>((string)args[0], (string)args[1]));
            else if (methodName == "startActivity" && args[0] is AndroidJavaObject intent)
                Debug.Log("[android] startActivity " + intent.Describe());
        }

        string Describe() => "action=" + action + " type=" + type +
            string.Concat(extras.Select(e => " " + e.Key + "=" + e.Value));
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string name;
        public AndroidJavaClass(string className) : base(className) { name = className; }

        public T GetStatic<T>(string fieldName)
        {
            // Strings are built from the field name, not read from Java; a name without ACTION_ or
            // EXTRA_ comes back unchanged.
            if (typeof(T) == typeof(string))
                return (T)(object)(fieldName.StartsWith("ACTION_") ? "android.intent.action." + fieldName.Substring(7)
                    : fieldName.StartsWith("EXTRA_") ? "android.intent.extra." + fieldName.Substring(6) : fieldName);
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(name + "." + fieldName);
            return default;
        }
    }
}
