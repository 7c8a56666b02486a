// Stand-in for the Unity engine's bridge to Android's Java classes. It runs no Java: it prints each call
// (class or object, method, arguments) and answers a call that asks for an object with a new stand-in.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
            Debug.Log(GetType().Name + " " + call);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(call) : default(T);
        }

        public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);

        public override string ToString() => className;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
