// Stand-in for Mono.Android's Android.Runtime: the JNI entry points that bindings call, on the
// stand-in Java VM (JavaVM.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }

        /// <summary>The Java class name of a managed type: its Register name, else its full name.</summary>
        internal static string JavaName(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            return register?.Name ?? type.FullName.Replace('.', '/').Replace('+', '$');
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Mono.Android wraps it so that managed exceptions are
        /// caught and passed to Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = JavaVM.FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVM.GetMethod(kls, name, signature);

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) => JavaVM.GetMethod(jclass, name, sig);

        public static IntPtr GetObjectClass(IntPtr jobject) => JavaVM.FindClass(JavaVM.ClassOf(jobject) ?? "java/lang/Object");

        public static string GetClassNameFromInstance(IntPtr jobject) => (JavaVM.ClassOf(jobject) ?? "java/lang/Object").Replace('/', '.');

        /// <summary>The stand-in VM knows no class hierarchy: every live object passes.</summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => JavaVM.IsAlive(obj);

        /// <summary>
        /// Returns the same handle; real JNI makes a new, separate global reference.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;

        /// <summary>
        /// Frees nothing here, unlike JNI, which releases the reference.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
        }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JavaVM.NewObject("java/lang/String", text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => JavaVM.GetValue(value) as string;

        public static object GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => JavaVM.GetValue(array_ptr) as Array;

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static IntPtr StartCreateInstance(string jniClassName, string constructorSignature, params JValue[] constructorParameters)
        {
            var handle = JavaVM.NewObject(jniClassName, null);
            fixed (JValue* args = constructorParameters)
                JavaVM.Invoke(jniClassName, "<init>", constructorSignature, null, args);
            return handle;
        }

        public static void FinishCreateInstance(IntPtr instance, string constructorSignature, params JValue[] constructorParameters)
        {
        }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) => JavaVM.Invoke(jmethod, null, null);

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.Invoke(jmethod, null, parms);

        /// <summary>
        /// Always false here whatever the invoked method does; real JNI returns the Java method's
        /// result, as do the other Call methods below, which here give 0 or a zero handle.
        /// </summary>
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            JavaVM.Invoke(jmethod, null, parms);
            return false;
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => JavaVM.Invoke(jmethod, JavaVM.GetValue(jobject), null);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.Invoke(jmethod, JavaVM.GetValue(jobject), parms);

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod)
        {
            JavaVM.Invoke(jmethod, JavaVM.GetValue(jobject), null);
            return false;
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            JavaVM.Invoke(jmethod, JavaVM.GetValue(jobject), null);
            return 0;
        }

        public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod)
        {
            JavaVM.Invoke(jmethod, JavaVM.GetValue(jobject), null);
            return 0;
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            JavaVM.Invoke(jmethod, JavaVM.GetValue(jobject), null);
            return IntPtr.Zero;
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            JavaVM.Invoke(jmethod, JavaVM.GetValue(jobject), parms);
            return IntPtr.Zero;
        }
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaVM.GetValue(handle) as IList<T>;

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JavaVM.NewObject("java/util/ArrayList", items.ToList());
    }

    public class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => dictionary == null ? IntPtr.Zero : JavaVM.NewObject("java/util/HashMap", new Dictionary<K, V>(dictionary));
    }
}
