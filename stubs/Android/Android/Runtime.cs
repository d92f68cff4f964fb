// Stand-in for Android.Runtime of Xamarin.Android: attributes, the resource designer hook, and a
// JNIEnv that keeps managed objects behind handles instead of calling a Java VM.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public interface IJavaObject { IntPtr Handle { get; } }

    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        /// <summary>The designer's values are final here: nothing to update.</summary>
        public static void UpdateIdValues() { }
    }

    /// <summary>Handles stand for managed objects; the only Java method reached is ByteBuffer.array().</summary>
    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();
        static long _next = 1;

        internal static IntPtr Keep(object value)
        {
            lock (Objects)
            {
                var handle = new IntPtr(_next++);
                Objects[handle] = value;
                return handle;
            }
        }

        static object Get(IntPtr handle) { lock (Objects) return Objects[handle]; }

        public static IntPtr FindClass(string className) { return Keep(className); }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return Keep(Get(kls) + "." + name + signature);
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            if ((string)Get(jmethod) != "java/nio/ByteBuffer.array()[B")
                throw new NotSupportedException((string)Get(jmethod));
            return Keep(Get(jobject));
        }

        public static T[] GetArray<T>(IntPtr array) { return (T[])((Array)Get(array)).Clone(); }

        public static void DeleteLocalRef(IntPtr handle) { lock (Objects) Objects.Remove(handle); }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            return (TResult)instance;
        }
    }
}
