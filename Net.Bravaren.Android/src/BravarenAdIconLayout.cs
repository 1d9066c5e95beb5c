/*
 * Lets C# code create and control a Java LinearLayout subclass registered as
 * net/bravaren/android/BravarenAdIconLayout. The class has no layout logic of its own: every call
 * is forwarded across JNI through the shared _members table. Each Java method has three parts. A
 * public virtual wrapper packs the arguments and invokes the Java method. A static n_ entry point
 * is what Java calls when a managed subclass overrides that method. A Get…Handler connector lazily
 * builds and caches the delegate for that entry point in a static cb_ field. The four C# events
 * sit on top of the Set…Listener methods: adding the first handler registers a listener
 * implementor with Java, and removing the last handler clears it by passing null.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Java.Lang;
using Android.Content.Res;

namespace Net.Bravaren.Android
{
    /// <summary>
    /// Binds the Java class already present at this JNI name. DoNotGenerateAcw=true means no
    /// separate Java wrapper class is produced for this type itself; managed subclasses are handled
    /// separately.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("net/bravaren/android/BravarenAdIconLayout", DoNotGenerateAcw=true)]
    public class BravarenAdIconLayout : global::Android.Widget.LinearLayout, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener
    {
        /// <summary>
        /// Mirrors the Java field registered as HORIZONTAL. Because it is a const, the value 0 is
        /// copied into every assembly that uses it, so it has to keep matching the Java value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("HORIZONTAL")]
        public const int Horizontal = 0;

        /// <summary>
        /// Mirrors the Java field registered as VERTICAL, with value 1. Like Horizontal, it is
        /// copied into callers at build time and must match the Java side.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("VERTICAL")]
        public const int Vertical = 1;

        /// <summary>
        /// Cached delegates for the native entry points, one per overridable Java method. Each
        /// starts null, is filled by its Get…Handler connector on first request, and is then shared
        /// by all instances.
        /// </summary>
        static Delegate cb_loadAd;
        static Delegate cb_onClick_Lnet_bravaren_android_BravarenAdIconView_;
        static Delegate cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_;
        static Delegate cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_;
        static Delegate cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_;
        static Delegate cb_pause;
        static Delegate cb_resume;
        static Delegate cb_setIconOrientation_I;
        static Delegate cb_setIconSpaceEnabled_Z;
        static Delegate cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_;
        static Delegate cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_;
        static Delegate cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_;
        static Delegate cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_;
        static Delegate cb_setTitleColor_I;
        static Delegate cb_setTitleVisible_Z;

        /// <summary>
        /// Weak references to the listener implementors behind the four events. Because they are
        /// weak, this layout does not by itself keep an implementor alive. EventHelper creates and
        /// registers a fresh implementor whenever the reference is empty or its target is gone.
        /// </summary>
        System.WeakReference weak_implementor_SetOnClickListener;
        System.WeakReference weak_implementor_SetOnFailedListener;
        System.WeakReference weak_implementor_SetOnInformationClickListener;
        System.WeakReference weak_implementor_SetOnReceiveListener;

        /// <summary>
        /// Member table for the bound Java class. It resolves and caches the JNI class and method
        /// IDs that every constructor and wrapper looks up by its "name.signature" string, and it
        /// records this C# type as the managed peer type.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/bravaren/android/BravarenAdIconLayout", typeof (BravarenAdIconLayout));

        /// <summary>
        /// JNI class handle of the bound Java class, read from the same _members table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the runtime this class's member table, so method lookups for instances of this
        /// type resolve against the Java class registered above.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle that the runtime compares an instance against when it decides whether
        /// a call must be dispatched virtually or non-virtually.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass. An instance whose runtime type differs from it
        /// is a managed subclass.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The handle is adopted as
        /// transfer specifies, and no Java constructor runs.
        /// </summary>
        protected BravarenAdIconLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through the Java constructor that takes a Context and an
        /// AttributeSet. A null p0 or p1 is passed as Java null.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe BravarenAdIconLayout (Context p0, IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This signature selects the Java constructor overload. It must match that
            // constructor's parameter types exactly, or the lookup fails at run time.
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

            // A nonzero Handle means a Java peer already exists, for example when Java built the
            // object and the runtime is activating its managed peer. Creating a second Java
            // instance is skipped in that case.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The argument array lives on the stack only for the duration of the JNI calls
                // below, so nothing is allocated on the managed heap.
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [2];
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                // The cast to Java.Lang.Object reads p1's JNI handle. An IAttributeSet
                // implementation that does not derive from Java.Lang.Object would make this cast
                // throw InvalidCastException.
                args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // StartCreateInstance creates the Java object for GetType() rather than for this
                // class. A managed subclass therefore gets an instance of its own Java type, and
                // FinishCreateInstance completes any constructor call not already made.
                var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
                // TransferLocalRef hands the local reference from JNI to this object, which keeps
                // a global reference instead. It is set before FinishCreateInstance so that call
                // runs against this object's new peer.
                SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (signature, this, args);
            } finally {
                // Keeps p0 and p1 reachable until JNI has finished with the handles copied into
                // args. Without this, a collection during the call could finalize them and
                // invalidate those handles.
                System.GC.KeepAlive (p0);
                System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Same creation path as the two-argument constructor, with p2 passed through to the Java
        /// constructor as an int.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe BravarenAdIconLayout (Context p0, IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

            if (Handle != IntPtr.Zero)
                return;

            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [3];
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // An int is passed by value, so unlike the reference arguments it needs no null
                // check.
                args [2] = new global::Java.Interop.JniArgumentValue (p2);
                var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
                SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (signature, this, args);
            } finally {
                // p2 is a value type with no handle, so only the two reference arguments need
                // keeping alive.
                System.GC.KeepAlive (p0);
                System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Calls the Java constructor that takes a Context, an int, a Java String and an int. The
        /// C# string p2 has to be turned into a Java string first.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Landroid/content/Context;ILjava/lang/String;I)V", "")]
        public unsafe BravarenAdIconLayout (Context p0, int p1, string p2, int p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;ILjava/lang/String;I)V";

            if (Handle != IntPtr.Zero)
                return;

            // NewString creates a JNI local reference to a new Java string holding p2's
            // characters. It is made before the try block so the finally block can release it.
            IntPtr nativeP2 = JNIEnv.NewString (p2);
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [4];
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                args [1] = new global::Java.Interop.JniArgumentValue (p1);
                args [2] = new global::Java.Interop.JniArgumentValue (nativeP2);
                args [3] = new global::Java.Interop.JniArgumentValue (p3);
                var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
                SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (signature, this, args);
            } finally {
                // Local references use up a limited per-thread table, so the string's reference is
                // deleted as soon as the constructor call no longer needs it.
                JNIEnv.DeleteLocalRef (nativeP2);
                // p1 and p3 are ints and the string is handled by its own reference, so only the
                // Context needs keeping alive.
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector named in LoadAd's RegisterAttribute. When a managed subclass overrides LoadAd,
        /// the runtime calls it to get the delegate it registers as the native implementation of
        /// Java's loadAd.
        /// </summary>
        static Delegate GetLoadAdHandler ()
        {
            // The delegate is built once and then reused. CreateDelegate wraps n_LoadAd so that an
            // exception thrown in managed code goes to the runtime's unhandled-exception handling
            // instead of unwinding through JNI frames.
            if (cb_loadAd == null)
                cb_loadAd = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_LoadAd));
            return cb_loadAd;
        }

        /// <summary>
        /// Entry point Java calls for loadAd on a managed subclass. It finds the managed peer for
        /// native__this and makes a virtual call on it, so the subclass override runs.
        /// </summary>
        static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the JNI call frame; this
            // method must not release it.
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.LoadAd ();
        }

        /// <summary>
        /// Calls Java loadAd with no arguments. The call is virtual when this object is exactly
        /// this class. For a managed subclass it goes non-virtually to the Java implementation, so
        /// an override calling base.LoadAd() does not loop back into itself.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("loadAd", "()V", "GetLoadAdHandler")]
        public virtual unsafe void LoadAd ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.()V", this, null);
        }

        /// <summary>
        /// Connector for OnClick, following the same lazy caching as GetLoadAdHandler.
        /// </summary>
        static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdIconView_Handler ()
        {
            if (cb_onClick_Lnet_bravaren_android_BravarenAdIconView_ == null)
                cb_onClick_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnClick_Lnet_bravaren_android_BravarenAdIconView_));
            return cb_onClick_Lnet_bravaren_android_BravarenAdIconView_;
        }

        /// <summary>
        /// Converts both the receiver and the clicked view into managed peers before calling the
        /// override. A zero native_p0 arrives as a null p0.
        /// </summary>
        static void n_OnClick_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnClick (p0);
        }

        /// <summary>
        /// Implements the click listener interface by forwarding to Java onClick with p0's handle,
        /// or Java null when p0 is null. Virtual and non-virtual dispatch are chosen as in LoadAd.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onClick", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetOnClick_Lnet_bravaren_android_BravarenAdIconView_Handler")]
        public virtual unsafe void OnClick (BravarenAdIconView p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // The cast to Java.Lang.Object is how the JNI handle of p0 is read.
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Lnet/bravaren/android/BravarenAdIconView;)V", this, args);
            } finally {
                // Keeps p0 alive until Java has finished with its handle.
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for OnClickInformation. Its delegate is cached in its own cb_ field, separate
        /// from the onClick one.
        /// </summary>
        static Delegate GetOnClickInformation_Lnet_bravaren_android_BravarenAdIconView_Handler ()
        {
            if (cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_ == null)
                cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnClickInformation_Lnet_bravaren_android_BravarenAdIconView_));
            return cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_;
        }

        /// <summary>
        /// Resolves the receiver and the view argument to managed peers, then calls the possibly
        /// overridden OnClickInformation.
        /// </summary>
        static void n_OnClickInformation_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnClickInformation (p0);
        }

        /// <summary>
        /// Forwards to Java onClickInformation with p0's handle, or null. This satisfies the
        /// information-click listener interface this class implements.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onClickInformation", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetOnClickInformation_Lnet_bravaren_android_BravarenAdIconView_Handler")]
        public virtual unsafe void OnClickInformation (BravarenAdIconView p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onClickInformation.(Lnet/bravaren/android/BravarenAdIconView;)V", this, args);
            } finally {
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for OnFailedToReceiveAd, built and cached on first request.
        /// </summary>
        static Delegate GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_Handler ()
        {
            if (cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ == null)
                cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_));
            return cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_;
        }

        /// <summary>
        /// The argument is resolved as a BravarenIconError peer rather than a view, matching the
        /// Java signature for this callback.
        /// </summary>
        static void n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenIconError> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnFailedToReceiveAd (p0);
        }

        /// <summary>
        /// Forwards the error object to Java onFailedToReceiveAd. This satisfies the failed
        /// listener interface this class implements.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onFailedToReceiveAd", "(Lnet/bravaren/android/BravarenIconError;)V", "GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_Handler")]
        public virtual unsafe void OnFailedToReceiveAd (BravarenIconError p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // BravarenIconError is a class, so its handle is read without the cast the
                // interface and view parameters need.
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onFailedToReceiveAd.(Lnet/bravaren/android/BravarenIconError;)V", this, args);
            } finally {
                // Keeps the error object reachable until the Java call has returned.
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for OnReceiveAd, cached in its own static field like the others.
        /// </summary>
        static Delegate GetOnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_Handler ()
        {
            if (cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ == null)
                cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_));
            return cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_;
        }

        /// <summary>
        /// Resolves the receiver and the received view to managed peers, then calls the possibly
        /// overridden OnReceiveAd.
        /// </summary>
        static void n_OnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnReceiveAd (p0);
        }

        /// <summary>
        /// Forwards the view to Java onReceiveAd with its handle, or Java null. This satisfies the
        /// receive listener interface this class implements.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onReceiveAd", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetOnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_Handler")]
        public virtual unsafe void OnReceiveAd (BravarenAdIconView p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onReceiveAd.(Lnet/bravaren/android/BravarenAdIconView;)V", this, args);
            } finally {
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for Pause, registered only when a managed subclass overrides it.
        /// </summary>
        static Delegate GetPauseHandler ()
        {
            if (cb_pause == null)
                cb_pause = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Pause));
            return cb_pause;
        }

        /// <summary>
        /// Entry point for Java pause on a managed subclass. It takes no argument beyond the
        /// receiver.
        /// </summary>
        static void n_Pause (IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Pause ();
        }

        /// <summary>
        /// Calls Java pause. With no parameters, null is passed in place of an argument array.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("pause", "()V", "GetPauseHandler")]
        public virtual unsafe void Pause ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("pause.()V", this, null);
        }

        /// <summary>
        /// Connector for Resume, cached after first use.
        /// </summary>
        static Delegate GetResumeHandler ()
        {
            if (cb_resume == null)
                cb_resume = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Resume));
            return cb_resume;
        }

        /// <summary>
        /// Entry point for Java resume on a managed subclass. It routes to the virtual Resume.
        /// </summary>
        static void n_Resume (IntPtr jnienv, IntPtr native__this)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Resume ();
        }

        /// <summary>
        /// Calls Java resume with no arguments, using the same virtual and non-virtual dispatch
        /// rule as the other wrappers.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("resume", "()V", "GetResumeHandler")]
        public virtual unsafe void Resume ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("resume.()V", this, null);
        }

        /// <summary>
        /// Connector for SetIconOrientation. Its delegate type takes an extra int after the
        /// environment and receiver pointers.
        /// </summary>
        static Delegate GetSetIconOrientation_IHandler ()
        {
            if (cb_setIconOrientation_I == null)
                cb_setIconOrientation_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetIconOrientation_I));
            return cb_setIconOrientation_I;
        }

        /// <summary>
        /// The int arrives by value from Java and is passed on without any conversion.
        /// </summary>
        static void n_SetIconOrientation_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetIconOrientation (p0);
        }

        /// <summary>
        /// Passes p0 unchanged to Java setIconOrientation(int). This wrapper performs no range
        /// check, so any int, including values other than Horizontal and Vertical, reaches Java as
        /// it is.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setIconOrientation", "(I)V", "GetSetIconOrientation_IHandler")]
        public virtual unsafe void SetIconOrientation (int p0)
        {
            // There is no try/finally block, because an int argument has no managed object that
            // must be kept alive.
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
            args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setIconOrientation.(I)V", this, args);
        }

        /// <summary>
        /// Connector for SetIconSpaceEnabled. Its delegate takes a bool after the environment and
        /// receiver pointers.
        /// </summary>
        static Delegate GetSetIconSpaceEnabled_ZHandler ()
        {
            if (cb_setIconSpaceEnabled_Z == null)
                cb_setIconSpaceEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetIconSpaceEnabled_Z));
            return cb_setIconSpaceEnabled_Z;
        }

        /// <summary>
        /// The JNI boolean has already been marshalled to a C# bool by the time this entry point
        /// runs.
        /// </summary>
        static void n_SetIconSpaceEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetIconSpaceEnabled (p0);
        }

        /// <summary>
        /// Passes the flag to Java setIconSpaceEnabled(boolean). As with the int setters, no
        /// keep-alive is needed.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setIconSpaceEnabled", "(Z)V", "GetSetIconSpaceEnabled_ZHandler")]
        public virtual unsafe void SetIconSpaceEnabled (bool p0)
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
            args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setIconSpaceEnabled.(Z)V", this, args);
        }

        /// <summary>
        /// Connector for SetOnClickListener, cached on first request.
        /// </summary>
        static Delegate GetSetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_Handler ()
        {
            if (cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_ == null)
                cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_));
            return cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_;
        }

        /// <summary>
        /// The listener reference is resolved to its managed peer, which may be an implementor
        /// created by the Click event or another Java listener.
        /// </summary>
        static void n_SetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenAdIconLoader.IOnClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.SetOnClickListener (p0);
        }

        /// <summary>
        /// Sets the Java click listener to p0, or clears it when p0 is null. The Click event
        /// registers through this same method, so calling it directly and using Click on one
        /// instance both target the same Java setter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setOnClickListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnClickListener;)V", "GetSetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_Handler")]
        public virtual unsafe void SetOnClickListener (BravarenAdIconLoader.IOnClickListener p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // The cast throws InvalidCastException if p0 is a C# implementation that does not
                // derive from Java.Lang.Object, since only such objects have a Java handle.
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClickListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnClickListener;)V", this, args);
            } finally {
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for SetOnFailedListener, built and stored once.
        /// </summary>
        static Delegate GetSetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_Handler ()
        {
            if (cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_ == null)
                cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_));
            return cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_;
        }

        /// <summary>
        /// Resolves the failed listener to its managed peer before calling the possibly overridden
        /// setter.
        /// </summary>
        static void n_SetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenAdIconLoader.IOnFailedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.SetOnFailedListener (p0);
        }

        /// <summary>
        /// Sets or clears, when p0 is null, the Java failed listener. The Failed event shares this
        /// setter.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setOnFailedListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnFailedListener;)V", "GetSetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_Handler")]
        public virtual unsafe void SetOnFailedListener (BravarenAdIconLoader.IOnFailedListener p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // As with the click listener, a p0 not derived from Java.Lang.Object makes this
                // cast throw.
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnFailedListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnFailedListener;)V", this, args);
            } finally {
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for SetOnInformationClickListener, cached in its own field.
        /// </summary>
        static Delegate GetSetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_Handler ()
        {
            if (cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_ == null)
                cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_));
            return cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_;
        }

        /// <summary>
        /// Resolves the information-click listener to its managed peer, then calls the possibly
        /// overridden setter.
        /// </summary>
        static void n_SetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenAdIconLoader.IOnInformationClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.SetOnInformationClickListener (p0);
        }

        /// <summary>
        /// Sets or clears the Java information-click listener. The InformationClick event also goes
        /// through this method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setOnInformationClickListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnInformationClickListener;)V", "GetSetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_Handler")]
        public virtual unsafe void SetOnInformationClickListener (BravarenAdIconLoader.IOnInformationClickListener p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnInformationClickListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnInformationClickListener;)V", this, args);
            } finally {
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for SetOnReceiveListener, built on first request and reused.
        /// </summary>
        static Delegate GetSetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_Handler ()
        {
            if (cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_ == null)
                cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_));
            return cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_;
        }

        /// <summary>
        /// Resolves the receive listener to its managed peer before calling the possibly overridden
        /// setter.
        /// </summary>
        static void n_SetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<BravarenAdIconLoader.IOnReceiveListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            self.SetOnReceiveListener (p0);
        }

        /// <summary>
        /// Sets or clears the Java receive listener. The Receive event also registers through this
        /// method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setOnReceiveListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnReceiveListener;)V", "GetSetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_Handler")]
        public virtual unsafe void SetOnReceiveListener (BravarenAdIconLoader.IOnReceiveListener p0)
        {
            try {
                global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
                args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnReceiveListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnReceiveListener;)V", this, args);
            } finally {
                System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for SetTitleColor. Its delegate takes an int argument.
        /// </summary>
        static Delegate GetSetTitleColor_IHandler ()
        {
            if (cb_setTitleColor_I == null)
                cb_setTitleColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetTitleColor_I));
            return cb_setTitleColor_I;
        }

        /// <summary>
        /// Entry point for Java setTitleColor on a managed subclass. The int is passed on without
        /// conversion.
        /// </summary>
        static void n_SetTitleColor_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetTitleColor (p0);
        }

        /// <summary>
        /// Hands p0 to Java setTitleColor(int) as a plain int. This wrapper neither interprets nor
        /// validates the value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setTitleColor", "(I)V", "GetSetTitleColor_IHandler")]
        public virtual unsafe void SetTitleColor (int p0)
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
            args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setTitleColor.(I)V", this, args);
        }

        /// <summary>
        /// Connector for SetTitleVisible. Its delegate takes a bool argument.
        /// </summary>
        static Delegate GetSetTitleVisible_ZHandler ()
        {
            if (cb_setTitleVisible_Z == null)
                cb_setTitleVisible_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetTitleVisible_Z));
            return cb_setTitleVisible_Z;
        }

        /// <summary>
        /// Entry point for Java setTitleVisible on a managed subclass. It routes the flag to the
        /// virtual SetTitleVisible.
        /// </summary>
        static void n_SetTitleVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var self = global::Java.Lang.Object.GetObject<BravarenAdIconLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetTitleVisible (p0);
        }

        /// <summary>
        /// Passes the flag to Java setTitleVisible(boolean) with no extra handling.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("setTitleVisible", "(Z)V", "GetSetTitleVisible_ZHandler")]
        public virtual unsafe void SetTitleVisible (bool p0)
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
            args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setTitleVisible.(Z)V", this, args);
        }

        /// <summary>
        /// Adding the first handler creates an implementor through
        /// __CreateIOnClickListenerImplementor, registers it with SetOnClickListener, and keeps it
        /// in a weak reference. Later handlers are only appended to that implementor's Handler.
        /// </summary>
        public event EventHandler<BravarenAdIconLoader.ClickEventArgs> Click
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<BravarenAdIconLoader.IOnClickListener, BravarenAdIconLoader.IOnClickListenerImplementor>(
                        ref weak_implementor_SetOnClickListener,
                        __CreateIOnClickListenerImplementor,
                        SetOnClickListener,
                        __h => __h.Handler += value);
            }
            // After the handler is removed, __IsEmpty checks whether any handlers remain. If none
            // do, SetOnClickListener(null) clears the Java listener and the weak reference is
            // reset, so the next add registers a fresh implementor.
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<BravarenAdIconLoader.IOnClickListener, BravarenAdIconLoader.IOnClickListenerImplementor>(
                        ref weak_implementor_SetOnClickListener,
                        BravarenAdIconLoader.IOnClickListenerImplementor.__IsEmpty,
                        __v => SetOnClickListener (null),
                        __h => __h.Handler -= value);
            }
        }
        
        /// <summary>
        /// Factory EventHelper calls for the first Click handler. It passes this to the
        /// implementor's constructor.
        /// </summary>
        BravarenAdIconLoader.IOnClickListenerImplementor __CreateIOnClickListenerImplementor ()
        {
            return new BravarenAdIconLoader.IOnClickListenerImplementor (this);
        }
        
        /// <summary>
        /// Same pattern as Click, built on SetOnFailedListener: the first handler added registers
        /// an implementor with Java, and later ones join its Handler.
        /// </summary>
        public event EventHandler<BravarenAdIconLoader.FailedEventArgs> Failed
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<BravarenAdIconLoader.IOnFailedListener, BravarenAdIconLoader.IOnFailedListenerImplementor>(
                        ref weak_implementor_SetOnFailedListener,
                        __CreateIOnFailedListenerImplementor,
                        SetOnFailedListener,
                        __h => __h.Handler += value);
            }
            // Removing the last Failed handler makes __IsEmpty true, which triggers
            // SetOnFailedListener(null) and clears the weak reference.
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<BravarenAdIconLoader.IOnFailedListener, BravarenAdIconLoader.IOnFailedListenerImplementor>(
                        ref weak_implementor_SetOnFailedListener,
                        BravarenAdIconLoader.IOnFailedListenerImplementor.__IsEmpty,
                        __v => SetOnFailedListener (null),
                        __h => __h.Handler -= value);
            }
        }
        
        /// <summary>
        /// Factory for the Failed event's implementor. It passes this to the implementor's
        /// constructor.
        /// </summary>
        BravarenAdIconLoader.IOnFailedListenerImplementor __CreateIOnFailedListenerImplementor ()
        {
            return new BravarenAdIconLoader.IOnFailedListenerImplementor (this);
        }
        
        /// <summary>
        /// Same pattern as Click, built on SetOnInformationClickListener. Only the first handler
        /// added causes a Java registration.
        /// </summary>
        public event EventHandler<BravarenAdIconLoader.InformationClickEventArgs> InformationClick
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<BravarenAdIconLoader.IOnInformationClickListener, BravarenAdIconLoader.IOnInformationClickListenerImplementor>(
                        ref weak_implementor_SetOnInformationClickListener,
                        __CreateIOnInformationClickListenerImplementor,
                        SetOnInformationClickListener,
                        __h => __h.Handler += value);
            }
            // When no InformationClick handlers remain, the Java listener is cleared by passing
            // null to its setter.
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<BravarenAdIconLoader.IOnInformationClickListener, BravarenAdIconLoader.IOnInformationClickListenerImplementor>(
                        ref weak_implementor_SetOnInformationClickListener,
                        BravarenAdIconLoader.IOnInformationClickListenerImplementor.__IsEmpty,
                        __v => SetOnInformationClickListener (null),
                        __h => __h.Handler -= value);
            }
        }
        
        /// <summary>
        /// Factory for the InformationClick implementor, invoked only when no live implementor is
        /// held.
        /// </summary>
        BravarenAdIconLoader.IOnInformationClickListenerImplementor __CreateIOnInformationClickListenerImplementor ()
        {
            return new BravarenAdIconLoader.IOnInformationClickListenerImplementor (this);
        }
        
        /// <summary>
        /// Same pattern as Click, built on SetOnReceiveListener. The implementor is held weakly in
        /// weak_implementor_SetOnReceiveListener.
        /// </summary>
        public event EventHandler<BravarenAdIconLoader.ReceiveEventArgs> Receive
        {
            add
            {
                Java.Interop.EventHelper.AddEventHandler<BravarenAdIconLoader.IOnReceiveListener, BravarenAdIconLoader.IOnReceiveListenerImplementor>(
                        ref weak_implementor_SetOnReceiveListener,
                        __CreateIOnReceiveListenerImplementor,
                        SetOnReceiveListener,
                        __h => __h.Handler += value);
            }
            // Removing the last Receive handler clears the Java receive listener and resets the
            // weak reference.
            remove
            {
                Java.Interop.EventHelper.RemoveEventHandler<BravarenAdIconLoader.IOnReceiveListener, BravarenAdIconLoader.IOnReceiveListenerImplementor>(
                        ref weak_implementor_SetOnReceiveListener,
                        BravarenAdIconLoader.IOnReceiveListenerImplementor.__IsEmpty,
                        __v => SetOnReceiveListener (null),
                        __h => __h.Handler -= value);
            }
        }
        
        /// <summary>
        /// Factory for the Receive event's implementor. It passes this to the implementor's
        /// constructor.
        /// </summary>
        BravarenAdIconLoader.IOnReceiveListenerImplementor __CreateIOnReceiveListenerImplementor ()
        {
            return new BravarenAdIconLoader.IOnReceiveListenerImplementor (this);
        }
    }
}
