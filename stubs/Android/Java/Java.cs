// Stand-in for the Java.Lang, Java.IO and Java.Nio bindings of Xamarin.Android: plain .NET objects,
// files on the device's data directory through System.IO.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; protected set; }
        /// <summary>
        /// Does nothing in this stub, whereas disposing a Java object in Xamarin.Android releases
        /// the JNI reference it holds to the Java instance.
        /// </summary>
        public virtual void Dispose() { }
    }

    public class Throwable : Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public sealed class Boolean : Object
    {
        readonly bool _value;
        Boolean(bool value) { _value = value; }
        public static readonly Boolean False = new Boolean(false);
        public static readonly Boolean True = new Boolean(true);
        public override string ToString() { return _value ? "true" : "false"; }
    }

    public interface ICharSequence { }

    public sealed class String : Object, ICharSequence
    {
        readonly string _value;
        public String(string value) { _value = value; }
        public override string ToString() { return _value; }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        readonly string _path;
        public File(string path) { _path = path; }
        public File(File parent, string child) { _path = parent == null ? child : System.IO.Path.Combine(parent.AbsolutePath, child); }
        // A relative path is taken from "/", the working folder of an Android app.
        public string AbsolutePath { get { return System.IO.Path.GetFullPath(_path, "/"); } }
        public bool Exists() { return System.IO.File.Exists(_path) || System.IO.Directory.Exists(_path); }
        public bool Mkdirs()
        {
            if (Exists()) return false;
            System.IO.Directory.CreateDirectory(_path);
            return true;
        }
        public bool Delete()
        {
            if (System.IO.File.Exists(_path)) { System.IO.File.Delete(_path); return true; }
            // Directory.Delete without recursion throws IOException on a folder that still holds
            // entries, where Java's File.delete returns false instead.
            if (System.IO.Directory.Exists(_path)) { System.IO.Directory.Delete(_path); return true; }
            return false;
        }
        public override string ToString() { return _path; }
    }
}

namespace Java.Nio
{
    public abstract class Buffer : Java.Lang.Object
    {
        public abstract bool HasArray { get; }
        public abstract Buffer Rewind();
    }

    /// <summary>A byte buffer backed by a managed array, which the JNI stand-in hands back.</summary>
    public class ByteBuffer : Buffer
    {
        internal byte[] Array;
        internal int Position;
        public static ByteBuffer Allocate(int capacity)
        {
            var buffer = new ByteBuffer { Array = new byte[capacity] };
            buffer.Handle = JNIEnv.Keep(buffer.Array);
            return buffer;
        }
        public override bool HasArray { get { return true; } }
        public override Buffer Rewind() { Position = 0; return this; }
    }
}
