// Stand-in for Java.Interop: peer members, argument values and the event helper that bindings
// use, on the stand-in Java VM (JavaVM.cs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }

    public enum JniObjectReferenceType
    {
        Invalid = 0,
        Local = 1,
        Global = 2,
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            // The reference type is dropped here, while Java.Interop's reference keeps it in its
            // Type property.
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] private JValue value;

        public JniArgumentValue(bool value) : this() { this.value = new JValue(value); }
        public JniArgumentValue(int value) : this() { this.value = new JValue(value); }
        public JniArgumentValue(IntPtr value) : this() { this.value = new JValue(value); }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            PeerReference = new JniObjectReference(JavaVM.FindClass(name));
        }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        internal string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            private readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>A managed subclass gets a Java object of its own class, as its ACW.</summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var className = declaringType == members.ManagedPeerType ? members.JniPeerTypeName : RegisterAttribute.JavaName(declaringType);
                var handle = JavaVM.NewObject(className, null);
                JavaVM.Invoke(className, "<init>", constructorSignature, null, (JValue*)parameters);
                return new JniObjectReference(handle);
            }

            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                // The call is recorded under the declaring peer class, not dispatched on the
                // object's runtime class as a JNI virtual call is.
                JavaVM.Invoke(members.JniPeerTypeName, encodedMember, self, (JValue*)parameters);
            }

            /// <summary>
            /// Returns false whatever the call, while Java.Interop returns the Java method's
            /// result; InvokeVirtualInt32Method and InvokeVirtualObjectMethod likewise always give
            /// 0 and a zero handle.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JavaVM.Invoke(members.JniPeerTypeName, encodedMember, self, (JValue*)parameters);
                return false;
            }

            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JavaVM.Invoke(members.JniPeerTypeName, encodedMember, self, (JValue*)parameters);
                return 0;
            }

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JavaVM.Invoke(members.JniPeerTypeName, encodedMember, self, (JValue*)parameters);
                return new JniObjectReference(IntPtr.Zero);
            }

            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return InvokeVirtualInt32Method(encodedMember, self, parameters);
            }

            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return InvokeVirtualObjectMethod(encodedMember, self, parameters);
            }
        }

        public sealed unsafe class JniStaticMethods
        {
            private readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JavaVM.Invoke(members.JniPeerTypeName, encodedMember, null, (JValue*)parameters);
            }

            /// <summary>
            /// As with the instance methods, static calls here give false or a zero handle instead
            /// of the Java method's result.
            /// </summary>
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JavaVM.Invoke(members.JniPeerTypeName, encodedMember, null, (JValue*)parameters);
                return false;
            }

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                JavaVM.Invoke(members.JniPeerTypeName, encodedMember, null, (JValue*)parameters);
                return new JniObjectReference(IntPtr.Zero);
            }
        }

        /// <summary>Fields hold what was written to them; unwritten fields read Java's default.</summary>
        public sealed class JniInstanceFields
        {
            private readonly JniPeerMembers members;

            internal JniInstanceFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
            {
                return new JniObjectReference((IntPtr)(JavaVM.GetField(((IJavaObject)self).Handle, encodedMember) ?? IntPtr.Zero));
            }

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
            {
                JavaVM.SetField(((IJavaObject)self).Handle, encodedMember, value.Handle);
            }
        }

        public sealed class JniStaticFields
        {
            private readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            private IntPtr Class => members.JniPeerType.PeerReference.Handle;

            public bool GetBooleanValue(string encodedMember) => (bool)(JavaVM.GetField(Class, encodedMember) ?? false);

            public void SetValue(string encodedMember, bool value) => JavaVM.SetField(Class, encodedMember, value);

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                return new JniObjectReference((IntPtr)(JavaVM.GetField(Class, encodedMember) ?? IntPtr.Zero));
            }
        }
    }

    public static class EventHelper
    {
        /// <summary>Creates and registers the listener implementor on the first handler.</summary>
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        /// <summary>Unregisters the implementor once its last handler is gone.</summary>
        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
                return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }

    public static class TypeManager
    {
        private static readonly List<(string[] Packages, Converter<string, Type>[] Lookups)> Registrations = new List<(string[], Converter<string, Type>[])>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (Registrations) Registrations.Add((packages, lookups));
        }

        /// <summary>Finds "javaType:ManagedType" in the mappings and gives the managed name.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                int colon = mapping.IndexOf(':');
                if (colon > 0 && mapping.Substring(0, colon) == javaType)
                    return mapping.Substring(colon + 1);
            }
            return null;
        }
    }
}
