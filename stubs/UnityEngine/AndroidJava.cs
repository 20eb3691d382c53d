// Stand-in for Unity's bridge to the phone's Java side (UnityEngine.AndroidJavaObject and kin). The Java side
// is a device and is not rebuilt: every call is printed with its class, method and arguments, and a call
// that asks for a Java object hands back a new one.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string class_name;

        public AndroidJavaObject(string className) { class_name = className; }

        public void Call(string methodName, params object[] args) => print(methodName, args);

        public void CallStatic(string methodName, params object[] args) => print(methodName, args);

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            print(methodName, args);
            return (ReturnType)(object)new AndroidJavaObject(class_name + "." + methodName + "()");
        }

        public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)(object)new AndroidJavaObject(class_name + "." + fieldName);

        public void Dispose() { }

        public override string ToString() => class_name;

        void print(string methodName, object[] args) =>
            Console.WriteLine("java: " + class_name + "." + methodName + "(" + string.Join(", ", args.Select(a => a?.ToString())) + ")");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>
    /// A C# object that stands for an implementation of the named Java interface.
    /// </summary>
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }

        public override string ToString() => javaInterface;
    }
}
