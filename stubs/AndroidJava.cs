// Stand-in for Unity's AndroidJava bridge: a Java class name stands for the C# stand-in class of the
// same full name in stubs/ ('$' for a nested class), reached by reflection.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly object target;
        readonly Type type;

        internal AndroidJavaObject(object target, Type type)
        {
            this.target = target;
            this.type = type;
        }

        /// <summary>
        /// Throws when the class has no such static field, or the value is not of its type.
        /// </summary>
        public void SetStatic<T>(string fieldName, T value)
        {
            Field(fieldName).SetValue(null, value);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Result<T>(Field(fieldName).GetValue(null));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(null, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(null, methodName, args));
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(target, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(target, methodName, args));
        }

        public void Dispose()
        {
        }

        System.Reflection.FieldInfo Field(string fieldName)
        {
            return type.GetField(fieldName) ?? throw new Exception("no field " + fieldName + " in " + type.FullName);
        }

        object Invoke(object on, string methodName, object[] args)
        {
            var method = type.GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            return method.Invoke(on, args.Select(a => a is AndroidJavaObject o ? o.target : a).ToArray());
        }

        static T Result<T>(object result)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T) (object) new AndroidJavaObject(result, result.GetType()) : (T) result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(null, typeof(AndroidJavaClass).Assembly.GetType(className.Replace('$', '+'), true))
        {
        }
    }

    /// <summary>
    /// A C# object that the Java side calls back through Invoke.
    /// </summary>
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
        }

        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            GetType().GetMethod(methodName).Invoke(this, args);
            return null;
        }
    }
}
