// Stand-in for the Java VM behind JNI: handles for classes, methods, strings and objects, and a
// record of every Java member a binding invokes. Calls return Java's defaults (0, false, null).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    /// <summary>One Java member invoked through JNI.</summary>
    public sealed class JniCall
    {
        /// <summary>Java class of the member, e.g. "com/flurry/android/FlurryAds".</summary>
        public string Class { get; internal set; }
        /// <summary>Member name; constructors are "&lt;init&gt;".</summary>
        public string Member { get; internal set; }
        /// <summary>JNI signature, e.g. "(Ljava/lang/String;)V".</summary>
        public string Signature { get; internal set; }
        /// <summary>The managed peer the member was invoked on; null for static members.</summary>
        public object Target { get; internal set; }
        /// <summary>Arguments as Java received them: strings, peers, primitives, null.</summary>
        public object[] Arguments { get; internal set; }

        public override string ToString() => $"{Class}.{Member}{Signature}({string.Join(", ", Arguments.Select(a => a ?? "null"))})";
    }

    /// <summary>The stand-in Java VM.</summary>
    public static class JavaVM
    {
        private sealed class Entry
        {
            public string ClassName;
            public object Value;
        }

        private sealed class Method
        {
            public string ClassName;
            public string Name;
            public string Signature;
        }

        private static readonly object Gate = new object();
        private static readonly Dictionary<IntPtr, Entry> Handles = new Dictionary<IntPtr, Entry>();
        private static readonly Dictionary<string, IntPtr> Classes = new Dictionary<string, IntPtr>();
        private static readonly Dictionary<IntPtr, Method> Methods = new Dictionary<IntPtr, Method>();
        private static readonly Dictionary<(IntPtr, string), object> Fields = new Dictionary<(IntPtr, string), object>();
        private static readonly List<JniCall> CallList = new List<JniCall>();
        private static long _next = 0x10000;

        /// <summary>Every Java member invoked so far, oldest first.</summary>
        public static IReadOnlyList<JniCall> Calls
        {
            get { lock (Gate) return CallList.ToArray(); }
        }

        public static void ClearCalls()
        {
            lock (Gate) CallList.Clear();
        }

        internal static IntPtr NewObject(string className, object value)
        {
            lock (Gate)
            {
                // Only a handle is made and no Java constructor runs, unlike JNI's NewObject,
                // which calls the constructor.
                var handle = (IntPtr)(++_next);
                Handles[handle] = new Entry { ClassName = className, Value = value };
                return handle;
            }
        }

        internal static IntPtr FindClass(string className)
        {
            lock (Gate)
            {
                if (!Classes.TryGetValue(className, out var handle))
                {
                    handle = (IntPtr)(++_next);
                    Classes[className] = handle;
                    Handles[handle] = new Entry { ClassName = "java/lang/Class", Value = className };
                }
                return handle;
            }
        }

        internal static IntPtr GetMethod(IntPtr klass, string name, string signature)
        {
            lock (Gate)
            {
                // Each lookup gives a new handle, even for a method already looked up, whereas
                // JNI's GetMethodID gives the same method ID for the same method.
                var handle = (IntPtr)(++_next);
                Methods[handle] = new Method { ClassName = ClassOf(klass), Name = name, Signature = signature };
                return handle;
            }
        }

        /// <summary>The class name a class handle stands for, or the class of an object.</summary>
        internal static string ClassOf(IntPtr handle)
        {
            lock (Gate)
            {
                if (!Handles.TryGetValue(handle, out var entry))
                    return null;
                return entry.ClassName == "java/lang/Class" ? (string)entry.Value : entry.ClassName;
            }
        }

        internal static bool IsAlive(IntPtr handle)
        {
            lock (Gate) return handle != IntPtr.Zero && Handles.ContainsKey(handle);
        }

        internal static object GetValue(IntPtr handle)
        {
            lock (Gate) return handle != IntPtr.Zero && Handles.TryGetValue(handle, out var entry) ? entry.Value : null;
        }

        internal static void SetPeer(IntPtr handle, object peer)
        {
            lock (Gate)
            {
                if (Handles.TryGetValue(handle, out var entry))
                    entry.Value = peer;
                else
                    Handles[handle] = new Entry { ClassName = RegisterAttribute.JavaName(peer.GetType()), Value = peer };
            }
        }

        internal static void SetField(IntPtr self, string member, object value)
        {
            lock (Gate) Fields[(self, member)] = value;
        }

        internal static object GetField(IntPtr self, string member)
        {
            lock (Gate) return Fields.TryGetValue((self, member), out var value) ? value : null;
        }

        /// <summary>Records a call of the method a handle names.</summary>
        internal static unsafe void Invoke(IntPtr method, object target, JValue* args)
        {
            Method m;
            lock (Gate) m = Methods[method];
            Invoke(m.ClassName, m.Name, m.Signature, target, args);
        }

        /// <summary>Records a call of an encoded member ("name.signature").</summary>
        internal static unsafe void Invoke(string className, string encodedMember, object target, JValue* args)
        {
            int dot = encodedMember.IndexOf('.');
            Invoke(className, encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1), target, args);
        }

        internal static unsafe void Invoke(string className, string name, string signature, object target, JValue* args)
        {
            var types = ParameterTypes(signature);
            var values = new object[types.Count];
            for (int i = 0; i < types.Count; i++)
                values[i] = Decode(types[i], args[i]);

            lock (Gate)
                CallList.Add(new JniCall { Class = className, Member = name, Signature = signature, Target = target, Arguments = values });
        }

        private static object Decode(char type, JValue value)
        {
            switch (type)
            {
                case 'Z': return value.z;
                case 'B': return value.b;
                case 'C': return value.c;
                case 'S': return value.s;
                case 'I': return value.i;
                case 'J': return value.j;
                case 'F': return value.f;
                case 'D': return value.d;
                default: return GetValue(value.l) ?? (value.l == IntPtr.Zero ? null : (object)value.l);
            }
        }

        /// <summary>One letter a parameter: the primitive's code, or L for objects and arrays.</summary>
        private static List<char> ParameterTypes(string signature)
        {
            var types = new List<char>();
            int i = signature.IndexOf('(') + 1;
            while (i > 0 && i < signature.Length && signature[i] != ')')
            {
                char c = signature[i];
                if (c == '[')
                {
                    while (signature[i] == '[') i++;
                    if (signature[i] == 'L') i = signature.IndexOf(';', i);
                    types.Add('L');
                }
                else if (c == 'L')
                {
                    i = signature.IndexOf(';', i);
                    types.Add('L');
                }
                else
                {
                    types.Add(c);
                }
                i++;
            }
            return types;
        }
    }
}
