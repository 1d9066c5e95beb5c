// Stand-in for Mono.Android's Java.Lang peers: managed objects paired with a handle of the
// stand-in Java VM (JavaVM.cs), so Handle and GetObject round-trip.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        private IntPtr handle;

        /// <summary>A managed subclass made from C# gets a Java object of its own class.</summary>
        public Object()
        {
            SetHandle(JavaVM.NewObject(RegisterAttribute.JavaName(GetType()), this), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        /// <summary>
        /// The transfer argument is ignored here, while Mono.Android uses it to take over or
        /// release the JNI reference.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JavaVM.SetPeer(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject(handle, typeof(T)) as T;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>The peer of a handle; a Java object with no peer yet gets a wrapper of the
        /// type (an interface's invoker, as its Register attribute names it).</summary>
        internal static object GetObject(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var peer = JavaVM.GetValue(handle);
            if (peer != null && type.IsInstanceOfType(peer))
                return peer;

            var wrapper = type;
            if (type.IsInterface || type.IsAbstract)
            {
                var register = type.GetCustomAttribute<RegisterAttribute>(false);
                var name = register?.Connector;
                if (string.IsNullOrEmpty(name))
                    name = type.FullName + "Invoker";
                wrapper = type.Assembly.GetType(name.Replace('/', '+')) ?? type.Assembly.GetTypes().FirstOrDefault(t => t.Name == type.Name + "Invoker" && type.IsAssignableFrom(t));
            }
            if (wrapper == null)
                return null;
            return Activator.CreateInstance(wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing here, so Handle stays set after Dispose, while Mono.Android's Dispose
        /// releases the reference and sets Handle to zero.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class Exception : System.Exception, IJavaObject, IJavaPeerable
    {
        public Exception()
        {
            Handle = JavaVM.NewObject("java/lang/Exception", this);
        }

        public Exception(string message) : base(message)
        {
            Handle = JavaVM.NewObject("java/lang/Exception", this);
        }

        protected Exception(IntPtr javaReference, JniHandleOwnership transfer)
        {
            Handle = javaReference;
            JavaVM.SetPeer(javaReference, this);
        }

        public IntPtr Handle { get; }

        public void Dispose()
        {
        }
    }
}

