// Stand-in for the Unity engine's Android bridge (AndroidJavaObject, AndroidJavaClass): no device and no Java VM.
// Every call goes to AndroidJavaBridge, where the platform SDK's stand-in plugs its handlers in; unhandled calls are logged and answer the default value.
using System;

namespace UnityEngine
{
    public static partial class AndroidJavaBridge
    {
        // (class name, method name, arguments, return type or null) -> result
        public delegate object StaticCallHandler(string className, string methodName, object[] args, Type returnType);

        // (object, method name, arguments, return type or null) -> result
        public delegate object CallHandler(AndroidJavaObject target, string methodName, object[] args, Type returnType);

        public static StaticCallHandler OnCallStatic;
        public static CallHandler OnCall;
        public static Func<string, string, Type, object> OnGetStatic;
        public static Action<string, string, object> OnSetStatic;

        internal static object CallStatic(string className, string methodName, object[] args, Type returnType)
        {
            StaticCallHandler h = OnCallStatic;
            if (h != null)
                return h(className, methodName, args ?? new object[0], returnType);
            Debug.Log("AndroidJavaClass " + className + "." + methodName + ": no platform handler");
            return null;
        }

        internal static object Call(AndroidJavaObject target, string methodName, object[] args, Type returnType)
        {
            CallHandler h = OnCall;
            if (h != null)
                return h(target, methodName, args ?? new object[0], returnType);
            Debug.Log("AndroidJavaObject " + target.ClassName + "." + methodName + ": no platform handler");
            return null;
        }

        internal static T As<T>(object value)
        {
            if (value == null)
                return default(T);
            if (value is T)
                return (T)value;
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public partial class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// The constructor only keeps the class name and arguments, unlike Unity, which creates the
        /// Java object through JNI and throws when the class or constructor is not found.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            ClassName = className;
            ConstructorArgs = args;
        }

        public string ClassName { get; private set; }

        public object[] ConstructorArgs { get; private set; }

        public void Call(string methodName, params object[] args)
        {
            AndroidJavaBridge.Call(this, methodName, args, null);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return AndroidJavaBridge.As<ReturnType>(AndroidJavaBridge.Call(this, methodName, args, typeof(ReturnType)));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            AndroidJavaBridge.CallStatic(ClassName, methodName, args, null);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return AndroidJavaBridge.As<ReturnType>(AndroidJavaBridge.CallStatic(ClassName, methodName, args, typeof(ReturnType)));
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            Func<string, string, Type, object> h = AndroidJavaBridge.OnGetStatic;
            return AndroidJavaBridge.As<FieldType>(h != null ? h(ClassName, fieldName, typeof(FieldType)) : null);
        }

        public void SetStatic<FieldType>(string fieldName, FieldType val)
        {
            Action<string, string, object> h = AndroidJavaBridge.OnSetStatic;
            if (h != null)
                h(ClassName, fieldName, val);
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike Unity, which releases the object's Java
        /// reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className)
        {
        }
    }
}
