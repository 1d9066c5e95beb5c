/*
 * Lets managed code drive a Java native-ad object and lets managed subclasses override its Java
 * methods. Calls from C# go through the shared _members table: each Java field or method is found
 * by a name-plus-descriptor id, arguments become JNI references, and results are wrapped back into
 * managed peers or strings. Calls from Java into an overridden member arrive at a static n_
 * method, which the runtime binds through the handler name in each Register attribute and which
 * then calls the managed virtual member. Listener setters are also exposed as C# events, each
 * backed by one lazily created implementor held through a weak reference. Nested types cover the
 * Java callback and click-listener interfaces, the click implementor, and a Java enum with four
 * exposed constants.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{
    /// <summary>
    /// BravarenAdNative wraps an existing Java class, so no Java wrapper class is emitted for it. A
    /// managed subclass is a separate type with its own Java class.
    /// </summary>
    [global::Android.Runtime.Register("net/bravaren/android/BravarenAdNative", DoNotGenerateAcw=true)]
    public class BravarenAdNative : global::Java.Lang.Object, global::Android.OS.IParcelable
    {
        /// <summary>
        /// Member table for the Java class named in the string. Every field read and method call in
        /// this class passes an id through it, and the typeof argument ties it to this managed
        /// type. JniPeerMembers and ThresholdType report that type back to the runtime.
        /// </summary>
        static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("net/bravaren/android/BravarenAdNative", typeof(BravarenAdNative));

        /// <summary>
        /// Reads the Java static CREATOR field on every access, so each get crosses into Java.
        /// Android's Parcelable contract uses this creator to rebuild instances from a Parcel. The
        /// returned wrapper is an IParcelableCreator view of whatever object the field holds.
        /// </summary>
        [global::Android.Runtime.Register("CREATOR")]
        public static global::Android.OS.IParcelableCreator? Creator
        {
            get
            {
                // Field ids are the field name, a dot, then the JNI type descriptor. Here
                // "Landroid/os/Parcelable$Creator;" is the object type
                // android.os.Parcelable.Creator, with $ separating the nested type.
                const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

                // GetObjectValue hands back a local JNI reference to the field's current value,
                // not a cached managed object.
                var __v = _members.StaticFields.GetObjectValue(__id);
                // TransferLocalRef lets the wrapper take over the local reference from
                // GetObjectValue and release it, so nothing is deleted here. A null field gives a
                // zero handle, and GetObject then returns null, which is why the property is
                // nullable.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw handle of the Java class object for this binding. It comes from the same peer
        /// reference that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Overrides the base Java.Lang.Object member so that field and method lookups made through
        /// the base type resolve against this class's table rather than java.lang.Object's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and the managed type bound to
        /// _members. The runtime compares these with an instance's actual type when it chooses
        /// between virtual and non-virtual Java calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// A managed subclass has a different GetType() from this value, and that difference is
        /// what routes its calls through the non-virtual path described at ActionText.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as one returned from
        /// a Java method. It does not create a Java object. transfer says whether this wrapper
        /// takes over javaReference or only copies it.
        /// </summary>
        protected BravarenAdNative(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Reads the Java getter and converts the returned java.lang.String into a managed string.
        /// The call is made on each access, so a value changed on the Java side shows up on the
        /// next read.
        /// </summary>
        public virtual unsafe string ActionText
        {
            [global::Android.Runtime.Register("getActionText", "()Ljava/lang/String;", "GetGetActionTextHandler")]
            get
            {
                // Method ids are the Java name, a dot, and the JNI descriptor.
                // "()Ljava/lang/String;" reads as: no parameters, returns java.lang.String. The
                // descriptor must match the Java method exactly or the lookup fails at call time.
                const string __id = "getActionText.()Ljava/lang/String;";

                // The invocation is virtual for a plain BravarenAdNative, but for a managed subclass
                // it calls BravarenAdNative's own Java implementation directly. That is why
                // base.ActionText inside an override reaches Java instead of calling the override
                // again. The same rule holds for every InvokeVirtual call in this class.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef makes GetString delete the local reference held in __rm after
                // copying the characters. Without that, each read would leave one local reference
                // behind until the JNI frame ends.
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Holds the JNI-callable delegate for getActionText once it has been built, so repeated
        /// registrations reuse one delegate instead of creating new ones.
        /// </summary>
        static Delegate? cb_getActionText;
#pragma warning disable 0169
        static Delegate GetGetActionTextHandler()
        {
            if (cb_getActionText is null)
                cb_getActionText = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetActionText);
            return cb_getActionText;
        }

        /// <summary>
        /// Entry point when Java calls getActionText on an object whose managed class overrides
        /// ActionText. The delegate type name encodes the signature: _JniMarshal_PP_L takes two
        /// IntPtr values (JNI environment and this) and returns an object reference, L, which here
        /// is an IntPtr.
        /// </summary>
        static IntPtr n_GetActionText(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the calling JNI frame. The lookup
            // returns the managed peer registered for that Java object, so reading ActionText
            // reaches the subclass override.
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString creates a new local reference for the result. Java receives and owns it as
            // the method's return value, so it is not deleted here.
            return global::Android.Runtime.JNIEnv.NewString(__this.ActionText);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as ActionText: one Java getter call per read, with the returned local
        /// reference released after conversion.
        /// </summary>
        public virtual unsafe string AdImageUrl
        {
            [global::Android.Runtime.Register("getAdImageUrl", "()Ljava/lang/String;", "GetGetAdImageUrlHandler")]
            get
            {
                const string __id = "getAdImageUrl.()Ljava/lang/String;";

                // No arguments, so null is passed in place of an argument array.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for overrides of AdImageUrl, filled on first registration.
        /// </summary>
        static Delegate? cb_getAdImageUrl;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on AdImageUrl's getter and called by the runtime only
        /// for managed subclasses that override the property.
        /// </summary>
        static Delegate GetGetAdImageUrlHandler()
        {
            if (cb_getAdImageUrl is null)
                cb_getAdImageUrl = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAdImageUrl);
            return cb_getAdImageUrl;
        }

        /// <summary>
        /// Java-to-managed path for getAdImageUrl. It finds the managed peer and calls the property
        /// virtually, so the override's value is what Java sees.
        /// </summary>
        static IntPtr n_GetAdImageUrl(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.AdImageUrl);
        }
#pragma warning restore 0169

        public event EventHandler<ClickAdEventArgs>? ClickAd
        {
            // ClickAd, ClickInformation and Impression share one listener implementor, held in
            // weak_implementor_SetBravarenAdNativeListener. The first handler added creates it and
            // hands it to Java through SetBravarenAdNativeListener; later handlers are added to the
            // same implementor.
            add => global::Java.Interop.EventHelper.AddEventHandler<IBravarenAdNativeListener, IBravarenAdNativeListenerImplementor>(
                                    ref weak_implementor_SetBravarenAdNativeListener,
                                                            __CreateIBravarenAdNativeListenerImplementor,
                                                            SetBravarenAdNativeListener,
                                                            __h => __h.OnClickAdHandler += value
                                                            );

            // Once the implementor reports it holds no handlers, null is passed to
            // SetBravarenAdNativeListener, which clears the Java listener for all three events
            // together.
            remove => global::Java.Interop.EventHelper.RemoveEventHandler<IBravarenAdNativeListener, IBravarenAdNativeListenerImplementor>(
                                    ref weak_implementor_SetBravarenAdNativeListener,
                                                            IBravarenAdNativeListenerImplementor.__IsEmpty,
                                                            __v => SetBravarenAdNativeListener((IBravarenAdNativeListener?)null),
                                                            __h => __h.OnClickAdHandler -= value
                                                            );
        }

        /// <summary>
        /// Reads Java's getCampaignId on every access. Like the other string getters, it returns
        /// whatever string Java hands back, converted to a managed string.
        /// </summary>
        public virtual unsafe string CampaignId
        {
            [global::Android.Runtime.Register("getCampaignId", "()Ljava/lang/String;", "GetGetCampaignIdHandler")]
            get
            {
                const string __id = "getCampaignId.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for CampaignId overrides.
        /// </summary>
        static Delegate? cb_getCampaignId;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, building it only when the field is still null.
        /// </summary>
        static Delegate GetGetCampaignIdHandler()
        {
            if (cb_getCampaignId is null)
                cb_getCampaignId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCampaignId);
            return cb_getCampaignId;
        }

        /// <summary>
        /// Called from Java for an overriding subclass. The managed string from CampaignId becomes
        /// a new Java string that is returned to the caller.
        /// </summary>
        static IntPtr n_GetCampaignId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.CampaignId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps Java's getClickUrl. The value is not stored on the managed side; each read asks
        /// Java again.
        /// </summary>
        public virtual unsafe string ClickUrl
        {
            [global::Android.Runtime.Register("getClickUrl", "()Ljava/lang/String;", "GetGetClickUrlHandler")]
            get
            {
                const string __id = "getClickUrl.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for ClickUrl overrides.
        /// </summary>
        static Delegate? cb_getClickUrl;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in ClickUrl's Register attribute.
        /// </summary>
        static Delegate GetGetClickUrlHandler()
        {
            if (cb_getClickUrl is null)
                cb_getClickUrl = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetClickUrl);
            return cb_getClickUrl;
        }

        /// <summary>
        /// Bridges Java's getClickUrl to an overriding ClickUrl getter.
        /// </summary>
        static IntPtr n_GetClickUrl(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.ClickUrl);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps Java's getContentText, converting the result with the same local-reference release
        /// as the other getters.
        /// </summary>
        public virtual unsafe string ContentText
        {
            [global::Android.Runtime.Register("getContentText", "()Ljava/lang/String;", "GetGetContentTextHandler")]
            get
            {
                const string __id = "getContentText.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for ContentText overrides.
        /// </summary>
        static Delegate? cb_getContentText;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in ContentText's Register attribute.
        /// </summary>
        static Delegate GetGetContentTextHandler()
        {
            if (cb_getContentText is null)
                cb_getContentText = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetContentText);
            return cb_getContentText;
        }

        /// <summary>
        /// Bridges Java's getContentText to an overriding ContentText getter.
        /// </summary>
        static IntPtr n_GetContentText(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.ContentText);
        }
#pragma warning restore 0169

        /// <summary>
        /// Uses the same shared implementor as ClickAd and Impression and touches only
        /// OnClickInformationHandler. A handler added here therefore keeps the single Java listener
        /// installed even when the other two events have no handlers.
        /// </summary>
        public event EventHandler<ClickInformationEventArgs>? ClickInformation
        {
            add => global::Java.Interop.EventHelper.AddEventHandler<IBravarenAdNativeListener, IBravarenAdNativeListenerImplementor>(
                                    ref weak_implementor_SetBravarenAdNativeListener,
                                                            __CreateIBravarenAdNativeListenerImplementor,
                                                            SetBravarenAdNativeListener,
                                                            __h => __h.OnClickInformationHandler += value
                                                            );

            remove => global::Java.Interop.EventHelper.RemoveEventHandler<IBravarenAdNativeListener, IBravarenAdNativeListenerImplementor>(
                                    ref weak_implementor_SetBravarenAdNativeListener,
                                                            IBravarenAdNativeListenerImplementor.__IsEmpty,
                                                            __v => SetBravarenAdNativeListener((IBravarenAdNativeListener?)null),
                                                            __h => __h.OnClickInformationHandler -= value
                                                            );
        }

        /// <summary>
        /// Java boolean getter. The descriptor "()Z" means no parameters and a boolean return.
        /// Primitives come back by value, so there is no reference to release, unlike the string
        /// getters.
        /// </summary>
        public virtual unsafe bool IsSentImpression
        {
            [global::Android.Runtime.Register("isSentImpression", "()Z", "GetIsSentImpressionHandler")]
            get
            {
                const string __id = "isSentImpression.()Z";

                // InvokeVirtualBooleanMethod returns the bool directly instead of a reference,
                // which is why __rm is returned unchanged.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Delegate cache for IsSentImpression overrides.
        /// </summary>
        static Delegate? cb_isSentImpression;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PP_Z is the two-pointer, boolean-returning delegate shape that matches
        /// "()Z".
        /// </summary>
        static Delegate GetIsSentImpressionHandler()
        {
            if (cb_isSentImpression is null)
                cb_isSentImpression = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsSentImpression);
            return cb_isSentImpression;
        }

        /// <summary>
        /// Returns the override's bool straight to Java. No handle conversion is needed for a
        /// primitive.
        /// </summary>
        static bool n_IsSentImpression(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsSentImpression;
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps Java's getLogoImageUrl, following the same string-getter pattern as AdImageUrl.
        /// </summary>
        public virtual unsafe string LogoImageUrl
        {
            [global::Android.Runtime.Register("getLogoImageUrl", "()Ljava/lang/String;", "GetGetLogoImageUrlHandler")]
            get
            {
                const string __id = "getLogoImageUrl.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for LogoImageUrl overrides.
        /// </summary>
        static Delegate? cb_getLogoImageUrl;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in LogoImageUrl's Register attribute.
        /// </summary>
        static Delegate GetGetLogoImageUrlHandler()
        {
            if (cb_getLogoImageUrl is null)
                cb_getLogoImageUrl = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLogoImageUrl);
            return cb_getLogoImageUrl;
        }

        /// <summary>
        /// Bridges Java's getLogoImageUrl to an overriding LogoImageUrl getter.
        /// </summary>
        static IntPtr n_GetLogoImageUrl(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.LogoImageUrl);
        }
#pragma warning restore 0169

        /// <summary>
        /// Third event on the shared listener. Removing its last handler only clears the Java
        /// listener when the implementor reports all three handler fields empty.
        /// </summary>
        public event EventHandler<ImpressionEventArgs>? Impression
        {
            add => global::Java.Interop.EventHelper.AddEventHandler<IBravarenAdNativeListener, IBravarenAdNativeListenerImplementor>(
                                    ref weak_implementor_SetBravarenAdNativeListener,
                                                            __CreateIBravarenAdNativeListenerImplementor,
                                                            SetBravarenAdNativeListener,
                                                            __h => __h.OnImpressionHandler += value
                                                            );

            remove => global::Java.Interop.EventHelper.RemoveEventHandler<IBravarenAdNativeListener, IBravarenAdNativeListenerImplementor>(
                                    ref weak_implementor_SetBravarenAdNativeListener,
                                                            IBravarenAdNativeListenerImplementor.__IsEmpty,
                                                            __v => SetBravarenAdNativeListener((IBravarenAdNativeListener?)null),
                                                            __h => __h.OnImpressionHandler -= value
                                                            );
        }

        /// <summary>
        /// The implementor is given this instance, so every handler receives this BravarenAdNative as
        /// sender.
        /// </summary>
        IBravarenAdNativeListenerImplementor __CreateIBravarenAdNativeListenerImplementor()
        {
            return new IBravarenAdNativeListenerImplementor(this);
        }

        /// <summary>
        /// Wraps Java's getPromotionName and is read fresh from Java each time.
        /// </summary>
        public virtual unsafe string PromotionName
        {
            [global::Android.Runtime.Register("getPromotionName", "()Ljava/lang/String;", "GetGetPromotionNameHandler")]
            get
            {
                const string __id = "getPromotionName.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for PromotionName overrides.
        /// </summary>
        static Delegate? cb_getPromotionName;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in PromotionName's Register attribute.
        /// </summary>
        static Delegate GetGetPromotionNameHandler()
        {
            if (cb_getPromotionName is null)
                cb_getPromotionName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPromotionName);
            return cb_getPromotionName;
        }

        /// <summary>
        /// Bridges Java's getPromotionName to an overriding PromotionName getter.
        /// </summary>
        static IntPtr n_GetPromotionName(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.PromotionName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps Java's getPromotionUrl and is read fresh from Java each time.
        /// </summary>
        public virtual unsafe string PromotionUrl
        {
            [global::Android.Runtime.Register("getPromotionUrl", "()Ljava/lang/String;", "GetGetPromotionUrlHandler")]
            get
            {
                const string __id = "getPromotionUrl.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for PromotionUrl overrides.
        /// </summary>
        static Delegate? cb_getPromotionUrl;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in PromotionUrl's Register attribute.
        /// </summary>
        static Delegate GetGetPromotionUrlHandler()
        {
            if (cb_getPromotionUrl is null)
                cb_getPromotionUrl = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPromotionUrl);
            return cb_getPromotionUrl;
        }

        /// <summary>
        /// Bridges Java's getPromotionUrl to an overriding PromotionUrl getter.
        /// </summary>
        static IntPtr n_GetPromotionUrl(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.PromotionUrl);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps Java's getTitleText and is read fresh from Java each time.
        /// </summary>
        public virtual unsafe string TitleText
        {
            [global::Android.Runtime.Register("getTitleText", "()Ljava/lang/String;", "GetGetTitleTextHandler")]
            get
            {
                const string __id = "getTitleText.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for TitleText overrides.
        /// </summary>
        static Delegate? cb_getTitleText;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in TitleText's Register attribute.
        /// </summary>
        static Delegate GetGetTitleTextHandler()
        {
            if (cb_getTitleText is null)
                cb_getTitleText = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTitleText);
            return cb_getTitleText;
        }

        /// <summary>
        /// Bridges Java's getTitleText to an overriding TitleText getter.
        /// </summary>
        static IntPtr n_GetTitleText(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString(__this.TitleText);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes a View and a TextView to Java's activate. The descriptor
        /// "(Landroid/view/View;Landroid/widget/TextView;)V" lists both reference parameters in
        /// order and a void return.
        /// </summary>
        [global::Android.Runtime.Register("activate", "(Landroid/view/View;Landroid/widget/TextView;)V", "GetActivate_Landroid_view_View_Landroid_widget_TextView_Handler")]
        public virtual unsafe void Activate(global::Android.Views.View? p0, global::Android.Widget.TextView? p1)
        {
            const string __id = "activate.(Landroid/view/View;Landroid/widget/TextView;)V";
            // The try ensures the KeepAlive calls run even if the Java call throws.
            try
            {
                // The stack array has two slots, one per descriptor parameter, filled in the same
                // order Java declares them.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null argument becomes a zero handle, which Java receives as null. Otherwise
                // the wrapper's existing handle is passed; no new reference is created, so nothing
                // needs deleting afterwards.
                __args[0] = new JniArgumentValue(p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args[1] = new JniArgumentValue(p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Only the raw handles were passed to Java, so the managed wrappers could
                // otherwise be collected while the call is still running and release those handles
                // early. KeepAlive holds each wrapper until this point.
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Delegate cache for Activate overrides.
        /// </summary>
        static Delegate? cb_activate_Landroid_view_View_Landroid_widget_TextView_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPLL_V is the delegate shape for two pointers plus two object references
        /// returning void, matching activate's descriptor.
        /// </summary>
        static Delegate GetActivate_Landroid_view_View_Landroid_widget_TextView_Handler()
        {
            if (cb_activate_Landroid_view_View_Landroid_widget_TextView_ is null)
                cb_activate_Landroid_view_View_Landroid_widget_TextView_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_Activate_Landroid_view_View_Landroid_widget_TextView_);
            return cb_activate_Landroid_view_View_Landroid_widget_TextView_;
        }

        /// <summary>
        /// Java-to-managed path for activate on an overriding subclass. Each argument handle is
        /// wrapped without taking ownership; a zero handle yields null, which is then passed on to
        /// the override.
        /// </summary>
        static void n_Activate_Landroid_view_View_Landroid_widget_TextView_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Activate(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Android Parcelable method. The result comes from Java as a plain int with no conversion.
        /// </summary>
        [global::Android.Runtime.Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents()
        {
            const string __id = "describeContents.()I";

            // InvokeVirtualInt32Method returns the int value directly, so there is nothing to
            // release.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Delegate cache for DescribeContents overrides.
        /// </summary>
        static Delegate? cb_describeContents;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in DescribeContents' Register attribute.
        /// </summary>
        static Delegate GetDescribeContentsHandler()
        {
            if (cb_describeContents is null)
                cb_describeContents = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_DescribeContents);
            return cb_describeContents;
        }

        /// <summary>
        /// Returns the override's int straight to Java.
        /// </summary>
        static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DescribeContents();
        }
#pragma warning restore 0169

        /// <summary>
        /// Hands a callback object to Java's downloadAdImage. The descriptor type
        /// BravarenAdNative$Callback is the Java interface that ICallback binds, so the argument
        /// must be a Java-visible object.
        /// </summary>
        [global::Android.Runtime.Register("downloadAdImage", "(Lnet/bravaren/android/BravarenAdNative$Callback;)V", "GetDownloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_Handler")]
        public virtual unsafe void DownloadAdImage(global::Net.Bravaren.Android.BravarenAdNative.ICallback? p0)
        {
            const string __id = "downloadAdImage.(Lnet/bravaren/android/BravarenAdNative$Callback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The cast to Java.Lang.Object is needed to reach Handle from an interface
                // reference. A managed ICallback that is not a Java.Lang.Object makes this
                // explicit cast throw InvalidCastException before Java is called. A null callback
                // passes a zero handle.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the callback's wrapper alive for the duration of the Java call. Whether
                // Java keeps its own reference afterwards depends on downloadAdImage itself.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for DownloadAdImage overrides.
        /// </summary>
        static Delegate? cb_downloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in DownloadAdImage's Register attribute.
        /// </summary>
        static Delegate GetDownloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_Handler()
        {
            if (cb_downloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_ is null)
                cb_downloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DownloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_);
            return cb_downloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_;
        }

        /// <summary>
        /// Wraps the incoming callback as ICallback. A Java-side implementation gets an
        /// ICallbackInvoker, the type named in ICallback's Register attribute, while a managed
        /// implementor is returned as its own peer.
        /// </summary>
        static void n_DownloadAdImage_Lnet_bravaren_android_BravarenAdNative_Callback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.ICallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DownloadAdImage(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same argument handling as DownloadAdImage, but for Java's downloadLogoImage.
        /// </summary>
        [global::Android.Runtime.Register("downloadLogoImage", "(Lnet/bravaren/android/BravarenAdNative$Callback;)V", "GetDownloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_Handler")]
        public virtual unsafe void DownloadLogoImage(global::Net.Bravaren.Android.BravarenAdNative.ICallback? p0)
        {
            const string __id = "downloadLogoImage.(Lnet/bravaren/android/BravarenAdNative$Callback;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null callback becomes a zero handle. A non-null callback must be a
                // Java.Lang.Object for the cast to succeed.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for DownloadLogoImage overrides.
        /// </summary>
        static Delegate? cb_downloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in DownloadLogoImage's Register attribute.
        /// </summary>
        static Delegate GetDownloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_Handler()
        {
            if (cb_downloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_ is null)
                cb_downloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_DownloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_);
            return cb_downloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_;
        }

        /// <summary>
        /// Bridges Java's downloadLogoImage to an override, wrapping the callback the same way as
        /// the ad-image path.
        /// </summary>
        static void n_DownloadLogoImage_Lnet_bravaren_android_BravarenAdNative_Callback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.ICallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DownloadLogoImage(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Looks up a Bitmap in Java by string key. The key is copied into a new Java string for
        /// the call and released afterwards, and the result is wrapped as a managed Bitmap, or null
        /// when Java returns null.
        /// </summary>
        [global::Android.Runtime.Register("getCache", "(Ljava/lang/String;)Landroid/graphics/Bitmap;", "GetGetCache_Ljava_lang_String_Handler")]
        public virtual unsafe global::Android.Graphics.Bitmap? GetCache(string? p0)
        {
            const string __id = "getCache.(Ljava/lang/String;)Landroid/graphics/Bitmap;";
            // NewString makes a local reference that this method owns. A null key yields a zero
            // handle, which Java sees as null.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // The single argument slot carries the key handle, matching the one String
                // parameter in the descriptor.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // TransferLocalRef hands the returned local reference to the Bitmap wrapper so it
                // is released once wrapped.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs after the return value is built or after a throw, so the key's local
                // reference is deleted on every path.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Delegate cache for GetCache overrides.
        /// </summary>
        static Delegate? cb_getCache_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPL_L is the shape for two pointers plus one reference argument returning a
        /// reference, matching getCache.
        /// </summary>
        static Delegate GetGetCache_Ljava_lang_String_Handler()
        {
            if (cb_getCache_Ljava_lang_String_ is null)
                cb_getCache_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetCache_Ljava_lang_String_);
            return cb_getCache_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for getCache on an override. The key handle is read without taking
        /// ownership because it belongs to the calling frame.
        /// </summary>
        static IntPtr n_GetCache_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer)!;
            var __ret = __this.GetCache(p0);
            // ToLocalJniHandle gives Java a fresh local reference to the Bitmap as the return
            // value, or zero when the override returns null.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// First of two intoView overloads. The Java name is shared, so the descriptor in __id is
        /// what selects this View-plus-binder variant, and the connector name differs so each
        /// overload registers separately.
        /// </summary>
        [global::Android.Runtime.Register("intoView", "(Landroid/view/View;Lnet/bravaren/android/BravarenAdNativeViewBinder;)V", "GetIntoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_Handler")]
        public virtual unsafe void IntoView(global::Android.Views.View? p0, global::Net.Bravaren.Android.BravarenAdNativeViewBinder? p1)
        {
            const string __id = "intoView.(Landroid/view/View;Lnet/bravaren/android/BravarenAdNativeViewBinder;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Null binder becomes a zero handle. Otherwise the binder's existing handle is
                // passed without a new reference.
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Both wrappers are kept alive until the Java call returns, as in Activate.
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Delegate cache for the two-argument IntoView overload.
        /// </summary>
        static Delegate? cb_intoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook for the View-plus-binder overload only; the holder overload has its
        /// own.
        /// </summary>
        static Delegate GetIntoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_Handler()
        {
            if (cb_intoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_ is null)
                cb_intoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_IntoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_);
            return cb_intoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_;
        }

        /// <summary>
        /// Bridges the two-argument intoView to an override, wrapping the View and the binder
        /// without taking ownership.
        /// </summary>
        static void n_IntoView_Landroid_view_View_Lnet_bravaren_android_BravarenAdNativeViewBinder_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.IntoView(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Second intoView overload, taking a single holder. The descriptor
        /// "(Lnet/bravaren/android/BravarenAdNativeViewHolder;)V" keeps it apart from the
        /// two-argument form.
        /// </summary>
        [global::Android.Runtime.Register("intoView", "(Lnet/bravaren/android/BravarenAdNativeViewHolder;)V", "GetIntoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_Handler")]
        public virtual unsafe void IntoView(global::Net.Bravaren.Android.BravarenAdNativeViewHolder? p0)
        {
            const string __id = "intoView.(Lnet/bravaren/android/BravarenAdNativeViewHolder;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The holder's Handle is read directly, without the Java.Lang.Object cast the
                // other methods use. A null holder passes a zero handle.
                __args[0] = new JniArgumentValue(p0 is null ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for the holder overload of IntoView.
        /// </summary>
        static Delegate? cb_intoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook for the holder overload, using the one-reference-argument delegate
        /// shape.
        /// </summary>
        static Delegate GetIntoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_Handler()
        {
            if (cb_intoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_ is null)
                cb_intoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_IntoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_);
            return cb_intoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_;
        }

        /// <summary>
        /// Bridges the holder overload of intoView to an override.
        /// </summary>
        static void n_IntoView_Lnet_bravaren_android_BravarenAdNativeViewHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewHolder>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.IntoView(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's onClick with no arguments. This is a method on the ad object and is
        /// separate from the Click event, which is fed by a listener's onClick.
        /// </summary>
        [global::Android.Runtime.Register("onClick", "()V", "GetOnClickHandler")]
        public virtual unsafe void OnClick()
        {
            const string __id = "onClick.()V";

            // No arguments and no return value, so null replaces the argument array and nothing is
            // converted.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Delegate cache for OnClick overrides.
        /// </summary>
        static Delegate? cb_onClick;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PP_V is the two-pointer, void-returning shape matching "()V".
        /// </summary>
        static Delegate GetOnClickHandler()
        {
            if (cb_onClick is null)
                cb_onClick = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnClick);
            return cb_onClick;
        }

        /// <summary>
        /// Lets Java's onClick reach an overriding OnClick.
        /// </summary>
        static void n_OnClick(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClick();
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes an Android Context to Java's onClickInformation.
        /// </summary>
        [global::Android.Runtime.Register("onClickInformation", "(Landroid/content/Context;)V", "GetOnClickInformation_Landroid_content_Context_Handler")]
        public virtual unsafe void OnClickInformation(global::Android.Content.Context? p0)
        {
            const string __id = "onClickInformation.(Landroid/content/Context;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null context becomes a zero handle. Otherwise the context's own handle is
                // passed.
                __args[0] = new JniArgumentValue(p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the context wrapper alive until the Java call is done.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for OnClickInformation overrides.
        /// </summary>
        static Delegate? cb_onClickInformation_Landroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in OnClickInformation's Register attribute.
        /// </summary>
        static Delegate GetOnClickInformation_Landroid_content_Context_Handler()
        {
            if (cb_onClickInformation_Landroid_content_Context_ is null)
                cb_onClickInformation_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnClickInformation_Landroid_content_Context_);
            return cb_onClickInformation_Landroid_content_Context_;
        }

        /// <summary>
        /// Bridges Java's onClickInformation to an override, wrapping the context without taking
        /// ownership.
        /// </summary>
        static void n_OnClickInformation_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnClickInformation(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java's onImpression with no arguments. This is separate from the Impression event,
        /// which is fed through the shared listener.
        /// </summary>
        [global::Android.Runtime.Register("onImpression", "()V", "GetOnImpressionHandler")]
        public virtual unsafe void OnImpression()
        {
            const string __id = "onImpression.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Delegate cache for OnImpression overrides.
        /// </summary>
        static Delegate? cb_onImpression;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in OnImpression's Register attribute.
        /// </summary>
        static Delegate GetOnImpressionHandler()
        {
            if (cb_onImpression is null)
                cb_onImpression = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnImpression);
            return cb_onImpression;
        }

        /// <summary>
        /// Lets Java's onImpression reach an overriding OnImpression.
        /// </summary>
        static void n_OnImpression(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnImpression();
        }
#pragma warning restore 0169

        /// <summary>
        /// Counterpart of GetCache: stores a Bitmap in Java under a string key. The key handle is
        /// created here and deleted in finally, while the bitmap only needs its wrapper kept alive
        /// because its existing handle is passed.
        /// </summary>
        [global::Android.Runtime.Register("setCache", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetSetCache_Ljava_lang_String_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe void SetCache(string? p0, global::Android.Graphics.Bitmap? p1)
        {
            const string __id = "setCache.(Ljava/lang/String;Landroid/graphics/Bitmap;)V";
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                // Null bitmap becomes a zero handle, which Java receives as null.
                __args[1] = new JniArgumentValue(((global::Java.Lang.Object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Deleting the key's local reference in finally covers both a normal return and an
                // exception thrown from the Java call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Delegate cache for SetCache overrides.
        /// </summary>
        static Delegate? cb_setCache_Ljava_lang_String_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in SetCache's Register attribute.
        /// </summary>
        static Delegate GetSetCache_Ljava_lang_String_Landroid_graphics_Bitmap_Handler()
        {
            if (cb_setCache_Ljava_lang_String_Landroid_graphics_Bitmap_ is null)
                cb_setCache_Ljava_lang_String_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_SetCache_Ljava_lang_String_Landroid_graphics_Bitmap_);
            return cb_setCache_Ljava_lang_String_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Bridges Java's setCache to an override. The key string is copied out, and the bitmap is
        /// wrapped without taking ownership.
        /// </summary>
        static void n_SetCache_Ljava_lang_String_Landroid_graphics_Bitmap_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetCache(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Installs the Java listener behind ClickAd, ClickInformation and Impression. The event
        /// accessors call this with the shared implementor when the first handler is added and with
        /// null when the last one is removed.
        /// </summary>
        [global::Android.Runtime.Register("setBravarenAdNativeListener", "(Lnet/bravaren/android/BravarenAdNativeListener;)V", "GetSetBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_Handler")]
        public virtual unsafe void SetBravarenAdNativeListener(global::Net.Bravaren.Android.IBravarenAdNativeListener? p0)
        {
            const string __id = "setBravarenAdNativeListener.(Lnet/bravaren/android/BravarenAdNativeListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null clears the listener by passing a zero handle. Any other value must be a
                // Java.Lang.Object for the cast to succeed.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for SetBravarenAdNativeListener overrides.
        /// </summary>
        static Delegate? cb_setBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in SetBravarenAdNativeListener's Register attribute.
        /// </summary>
        static Delegate GetSetBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_Handler()
        {
            if (cb_setBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_ is null)
                cb_setBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_);
            return cb_setBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_;
        }

        /// <summary>
        /// Bridges Java's setBravarenAdNativeListener to an override. Overriding it also intercepts
        /// the event accessors' own calls, which go through this virtual method.
        /// </summary>
        static void n_SetBravarenAdNativeListener_Lnet_bravaren_android_BravarenAdNativeListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdNativeListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetBravarenAdNativeListener(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Weak, so this wrapper does not keep the implementor alive by itself. Calling
        /// SetBravarenAdNativeListener directly hands the Java side a different listener object from
        /// the one these event accessors manage.
        /// </summary>
        WeakReference? weak_implementor_SetBravarenAdNativeListener;

        /// <summary>
        /// Installs the Java click listener. The Click event drives it with the implementor from
        /// __CreateIOnClickListenerImplementor, or with null once no Click handlers are left.
        /// </summary>
        [global::Android.Runtime.Register("setOnClickListener", "(Lnet/bravaren/android/BravarenAdNative$OnClickListener;)V", "GetSetOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_Handler")]
        public virtual unsafe void SetOnClickListener(global::Net.Bravaren.Android.BravarenAdNative.IOnClickListener? p0)
        {
            const string __id = "setOnClickListener.(Lnet/bravaren/android/BravarenAdNative$OnClickListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null passes a zero handle. A non-null listener must be a Java.Lang.Object, such
                // as an invoker or an implementor.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for SetOnClickListener overrides.
        /// </summary>
        static Delegate? cb_setOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_;
#pragma warning disable 0169
        /// <summary>
        /// Registration hook named in SetOnClickListener's Register attribute.
        /// </summary>
        static Delegate GetSetOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_Handler()
        {
            if (cb_setOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_ is null)
                cb_setOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_);
            return cb_setOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_;
        }

        /// <summary>
        /// Bridges Java's setOnClickListener to an override. A Java listener arrives wrapped as an
        /// IOnClickListenerInvoker.
        /// </summary>
        static void n_SetOnClickListener_Lnet_bravaren_android_BravarenAdNative_OnClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.IOnClickListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnClickListener(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Weak reference to the Click event's implementor. It plays the same role for Click that
        /// weak_implementor_SetBravarenAdNativeListener plays for the three listener events.
        /// </summary>
        WeakReference? weak_implementor_SetOnClickListener;

        /// <summary>
        /// Each handler receives this instance as sender and, in ClickEventArgs.P0, the
        /// BravarenAdNative that the Java listener call passed in. The first handler creates and
        /// installs the implementor, and later handlers are added to its single Handler field.
        /// </summary>
        public event EventHandler<ClickEventArgs>? Click
        {
            add => global::Java.Interop.EventHelper.AddEventHandler<BravarenAdNative.IOnClickListener, BravarenAdNative.IOnClickListenerImplementor>(
                                    ref weak_implementor_SetOnClickListener,
                                                            __CreateIOnClickListenerImplementor,
                                                            SetOnClickListener,
                                                            __h => __h.Handler += value
                                                            );

            // The listener is cleared with null only when __IsEmpty finds Handler null after the
            // removal.
            remove => global::Java.Interop.EventHelper.RemoveEventHandler<BravarenAdNative.IOnClickListener, BravarenAdNative.IOnClickListenerImplementor>(
                                    ref weak_implementor_SetOnClickListener,
                                                            BravarenAdNative.IOnClickListenerImplementor.__IsEmpty,
                                                            __v => SetOnClickListener((BravarenAdNative.IOnClickListener?)null),
                                                            __h => __h.Handler -= value
                                                            );
        }

        /// <summary>
        /// Passes this instance as the sender that every Click handler will see.
        /// </summary>
        BravarenAdNative.IOnClickListenerImplementor __CreateIOnClickListenerImplementor()
        {
            return new BravarenAdNative.IOnClickListenerImplementor(this);
        }

        /// <summary>
        /// Sends an int to Java's setSpotId. A primitive argument holds no reference, so there is
        /// no try/finally and no KeepAlive.
        /// </summary>
        [global::Android.Runtime.Register("setSpotId", "(I)V", "GetSetSpotId_IHandler")]
        public virtual unsafe void SetSpotId(int p0)
        {
            const string __id = "setSpotId.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The int is stored by value in the single argument slot, matching "(I)V".
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Delegate cache for SetSpotId overrides.
        /// </summary>
        static Delegate? cb_setSpotId_I;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPI_V is the two-pointer-plus-int, void-returning shape matching setSpotId.
        /// </summary>
        static Delegate GetSetSpotId_IHandler()
        {
            if (cb_setSpotId_I is null)
                cb_setSpotId_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetSpotId_I);
            return cb_setSpotId_I;
        }

        /// <summary>
        /// Passes Java's int argument straight through to an override.
        /// </summary>
        static void n_SetSpotId_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetSpotId(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Android Parcelable method that writes this object into a Parcel. The flags are sent as
        /// their underlying int, and GeneratedEnum marks the parameter as an enum mapped from Java
        /// int constants.
        /// </summary>
        [global::Android.Runtime.Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel(global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
        {
            const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The enum is cast to int because the Java parameter is a plain int. For example,
                // a flags value with underlying value 1 arrives in Java as 1.
                __args[1] = new JniArgumentValue((int) p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Only the Parcel wrapper needs keeping alive; the flags were passed by value.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for WriteToParcel overrides.
        /// </summary>
        static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPLI_V is the shape for two pointers, one reference and one int, returning
        /// void, matching "(Landroid/os/Parcel;I)V".
        /// </summary>
        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I is null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V)n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Bridges Java's writeToParcel to an override. The int is cast back to
        /// ParcelableWriteFlags without checking it, so any value Java sends reaches the override
        /// unchanged.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
            __this.WriteToParcel(p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath constructor reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative']/constructor[@name='BravarenAdNative' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe BravarenAdNative(global::Android.OS.Parcel? p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creates a new Java object from a Parcel. The base call starts with no handle, so a
            // non-zero Handle here means the Java object already exists and a peer is being
            // attached to it. The Java constructor must not run a second time in that case, so the
            // method returns early.
            if (Handle != IntPtr.Zero)
                return;

            // The finally only keeps the Parcel wrapper alive, because its raw handle was passed
            // to the Java constructor.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null Parcel passes a zero handle to the Java constructor, which then receives
                // null.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // SetHandle runs between StartCreateInstance and FinishCreateInstance so the
                // managed peer is registered before the Java constructor body runs. Any call the
                // Java constructor makes back into an overridden member then finds this instance.
                // Passing GetType() means a managed subclass gets its own Java type, not
                // BravarenAdNative's.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/os/Parcel;)V", ((object) this).GetType(), __args);
                // TransferLocalRef lets the peer take over the local reference from
                // StartCreateInstance, so it is not deleted separately.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/os/Parcel;)V", this, __args);
            }
            finally
            {
                // Keeps the Parcel wrapper from being collected until both construction steps have
                // finished.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Managed view of the Java callback interface used by DownloadAdImage and
        /// DownloadLogoImage. The third Register argument names ICallbackInvoker, which the runtime
        /// uses to wrap Java objects that implement it.
        /// </summary>
        [global::Android.Runtime.Register("net/bravaren/android/BravarenAdNative$Callback", "", "Net.Bravaren.Android.BravarenAdNative/ICallbackInvoker")]
        public interface ICallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
        {
            /// <summary>
            /// Reached from Java through ICallbackInvoker's handler named here when a managed class
            /// implements this interface. The Exception argument is a Java exception, not a .NET
            /// one.
            /// </summary>
            [global::Android.Runtime.Register("onFailure", "(Ljava/lang/Exception;)V", "GetOnFailure_Ljava_lang_Exception_Handler:Net.Bravaren.Android.BravarenAdNative/ICallbackInvoker, Bravaren.Droid")]
            void OnFailure(global::Java.Lang.Exception? p0);

            /// <summary>
            /// Reached from Java through ICallbackInvoker's handler named here when a managed class
            /// implements this interface. It receives the Bitmap that Java passes.
            /// </summary>
            [global::Android.Runtime.Register("onSuccess", "(Landroid/graphics/Bitmap;)V", "GetOnSuccess_Landroid_graphics_Bitmap_Handler:Net.Bravaren.Android.BravarenAdNative/ICallbackInvoker, Bravaren.Droid")]
            void OnSuccess(global::Android.Graphics.Bitmap? p0);
        }

        /// <summary>
        /// Wraps a Java object that implements the Callback interface, so managed code can call its
        /// methods. Its static n_ methods also serve as the Java-to-managed connectors for managed
        /// classes that implement ICallback.
        /// </summary>
        [global::Android.Runtime.Register("net/bravaren/android/BravarenAdNative$Callback", DoNotGenerateAcw=true)]
        internal class ICallbackInvoker : global::Java.Lang.Object, ICallback
        {
            /// <summary>
            /// Member table for the interface type itself. It is used for the type check in
            /// Validate, while method calls use the instance's own class_ref.
            /// </summary>
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("net/bravaren/android/BravarenAdNative$Callback", typeof(ICallbackInvoker));

            /// <summary>
            /// Handle of the interface class, used only by Validate to test whether an incoming
            /// object implements Callback.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                // class_ref here is the instance field below, the runtime class of the wrapped
                // object, not BravarenAdNative.class_ref.
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's concrete Java class. Method IDs are looked
            /// up on it so they resolve against the real implementation. It is zero after Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the existing peer for the handle or creates an invoker for it. transfer has
            /// the same ownership meaning as in the constructor.
            /// </summary>
            public static ICallback? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<ICallback> (handle, transfer);
            }

            /// <summary>
            /// Runs as the base constructor argument, so the check happens before the wrapper takes
            /// the handle. An object that does not implement Callback throws InvalidCastException,
            /// with the actual Java class name in the message.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdNative.Callback"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference before the base disposal. Zeroing it afterwards
            /// makes a second Dispose skip the delete instead of freeing the reference twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference. A global copy is kept for later method
            /// lookups, and the local one is deleted at once so it does not hold a slot in the
            /// current JNI frame.
            /// </summary>
            public ICallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate cache for managed implementations of onFailure.
            /// </summary>
            static Delegate? cb_onFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
            /// <summary>
            /// Named in ICallback.OnFailure's Register attribute, together with this invoker type,
            /// so the runtime looks it up here even for classes that are not invokers.
            /// </summary>
            static Delegate GetOnFailure_Ljava_lang_Exception_Handler ()
            {
                if (cb_onFailure_Ljava_lang_Exception_ == null)
                    cb_onFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Ljava_lang_Exception_);
                return cb_onFailure_Ljava_lang_Exception_;
            }

            /// <summary>
            /// Called from Java when onFailure is invoked on a managed ICallback implementation. It
            /// finds that managed object and passes it the wrapped Java exception.
            /// </summary>
            static void n_OnFailure_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative.ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.OnFailure (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onFailure on this object's class. Zero means it has not been looked up
            /// yet, and it is resolved on the first OnFailure call.
            /// </summary>
            IntPtr id_onFailure_Ljava_lang_Exception_;
            /// <summary>
            /// Calls onFailure on the wrapped Java object, using the cached method ID and a single
            /// argument slot for the exception.
            /// </summary>
            public unsafe void OnFailure (global::Java.Lang.Exception? p0)
            {
                if (id_onFailure_Ljava_lang_Exception_ == IntPtr.Zero)
                    id_onFailure_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ljava/lang/Exception;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailure_Ljava_lang_Exception_, __args);
            }

            /// <summary>
            /// Delegate cache for managed implementations of onSuccess.
            /// </summary>
            static Delegate? cb_onSuccess_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
            /// <summary>
            /// Named in ICallback.OnSuccess's Register attribute, so the runtime finds it here when
            /// a managed class implements ICallback.
            /// </summary>
            static Delegate GetOnSuccess_Landroid_graphics_Bitmap_Handler ()
            {
                if (cb_onSuccess_Landroid_graphics_Bitmap_ == null)
                    cb_onSuccess_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Landroid_graphics_Bitmap_);
                return cb_onSuccess_Landroid_graphics_Bitmap_;
            }

            /// <summary>
            /// Called from Java when onSuccess is invoked on a managed ICallback implementation. It
            /// wraps the Bitmap and forwards it.
            /// </summary>
            static void n_OnSuccess_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative.ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.OnSuccess (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID for onSuccess. It stays zero until the first call.
            /// </summary>
            IntPtr id_onSuccess_Landroid_graphics_Bitmap_;
            /// <summary>
            /// Calls onSuccess on the wrapped Java object, using the method ID resolved against
            /// class_ref.
            /// </summary>
            public unsafe void OnSuccess (global::Android.Graphics.Bitmap? p0)
            {
                if (id_onSuccess_Landroid_graphics_Bitmap_ == IntPtr.Zero)
                    id_onSuccess_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Landroid/graphics/Bitmap;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSuccess_Landroid_graphics_Bitmap_, __args);
            }

        }

        // Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']"
        [global::Android.Runtime.Register("net/bravaren/android/BravarenAdNative$AdvertisingExplicitly", DoNotGenerateAcw=true)]
        public sealed class AdvertisingExplicitly : global::Java.Lang.Enum
        {
            /// <summary>
            /// Member table for the Java enum. All four constant getters, Text, ValueOf and Values
            /// go through it.
            /// </summary>
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("net/bravaren/android/BravarenAdNative$AdvertisingExplicitly", typeof(AdvertisingExplicitly));

            // Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']/field[@name='AD']"
            [global::Android.Runtime.Register("AD")]
            public static global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly Ad {
                // Each read fetches the Java static field again and wraps it. The null-forgiving
                // operator assumes the enum constant field is always set.
                get {
                    const string __id = "AD.Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;";
            
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    // TransferLocalRef lets the wrapper take over the field's local reference.
                    return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']/field[@name='PR']"
            [global::Android.Runtime.Register("PR")]
            public static global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly Pr {
                get {
                    const string __id = "PR.Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;";
            
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']/field[@name='PROMOTION']"
            [global::Android.Runtime.Register("PROMOTION")]
            public static global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly Promotion {
                get {
                    const string __id = "PROMOTION.Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;";
            
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']/field[@name='SPONSORED']"
            [global::Android.Runtime.Register("SPONSORED")]
            public static global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly Sponsored {
                get {
                    const string __id = "SPONSORED.Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;";
            
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// Raw handle of the enum's Java class, taken from the same peer reference as
            /// ThresholdClass.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']/method[@name='getText' and count(parameter)=0]"
            public unsafe string? Text
            {
                // The empty third Register argument means no override hook exists, so subclasses
                // cannot supply getText from managed code. The class is sealed in any case.
                [global::Android.Runtime.Register("getText", "()Ljava/lang/String;", "")]
                get
                {
                    const string __id = "getText.()Ljava/lang/String;";

                    // InvokeAbstractObjectMethod always calls through the object's own Java class,
                    // skipping the subclass check the InvokeVirtual calls make. The result is
                    // converted and its local reference released, as in the string getters above.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Internal, so managed code cannot create enum values. They come only from the static
            /// properties, ValueOf and Values.
            /// </summary>
            internal AdvertisingExplicitly(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;", "")]
            public static unsafe global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly? ValueOf(string? p0)
            {
                // Static call: the id names Java's valueOf, taking a String and returning the enum
                // type.
                const string __id = "valueOf.(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;";
                // Java's enum valueOf matches constant names exactly and throws for an unknown or
                // null name. That Java exception surfaces from the managed call.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // StaticMethods calls on the class itself, so no instance is passed.
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases the name string's local reference whether valueOf returned a
                    // constant or threw.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNative$AdvertisingExplicitly']/method[@name='values' and count(parameter)=0]"
            [global::Android.Runtime.Register("values", "()[Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;", "")]
            public static unsafe global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly[] Values()
            {
                // Descriptor "()[L…;" means no parameters and an array of the enum type as the
                // return.
                const string __id = "values.()[Lnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;";

                // Java's values returns a new array on each call, in declaration order.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetArray copies every element into a managed array of wrappers and releases the
                // Java array's local reference through TransferLocalRef.
                return (global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly[])global::Android.Runtime.JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly));
            }
        }

        /// <summary>
        /// Managed view of the Java click-listener interface. SetOnClickListener accepts it, and
        /// the Click event feeds it through IOnClickListenerImplementor.
        /// </summary>
        [global::Android.Runtime.Register("net/bravaren/android/BravarenAdNative$OnClickListener", "", "Net.Bravaren.Android.BravarenAdNative/IOnClickListenerInvoker")]
        public interface IOnClickListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
        {

            /// <summary>
            /// Receives the BravarenAdNative that Java passes. The Register attribute routes Java
            /// calls on managed implementations through IOnClickListenerInvoker's handler.
            /// </summary>
            [global::Android.Runtime.Register("onClick", "(Lnet/bravaren/android/BravarenAdNative;)V", "GetOnClick_Lnet_bravaren_android_BravarenAdNative_Handler:Net.Bravaren.Android.BravarenAdNative/IOnClickListenerInvoker, Bravaren.Droid")]
            void OnClick(global::Net.Bravaren.Android.BravarenAdNative? p0);
        }

        /// <summary>
        /// Wraps a Java object that implements OnClickListener, so managed code can call its
        /// onClick. It also hosts the Java-to-managed connector for managed implementations.
        /// </summary>
        [global::Android.Runtime.Register("net/bravaren/android/BravarenAdNative$OnClickListener", DoNotGenerateAcw=true)]
        internal class IOnClickListenerInvoker : global::Java.Lang.Object, IOnClickListener
        {
            /// <summary>
            /// Member table for the listener interface, used for the type check in Validate.
            /// </summary>
            static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("net/bravaren/android/BravarenAdNative$OnClickListener", typeof(IOnClickListenerInvoker));

            /// <summary>
            /// Interface class handle used only by Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Returns the instance's class reference, so it reports zero once the invoker has been
            /// disposed.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped listener's concrete class, created in the
            /// constructor and deleted in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns an existing peer for the handle or creates an invoker, depending on what the
            /// runtime already has registered.
            /// </summary>
            public static IOnClickListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnClickListener> (handle, transfer);
            }

            /// <summary>
            /// Rejects a handle whose object is not an OnClickListener before the base constructor
            /// stores it, throwing InvalidCastException with both type names.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdNative.OnClickListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once. The zeroing makes repeated Dispose calls
            /// harmless for this field.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs first as the base argument. The class lookup then yields a local
            /// reference, which is promoted to global and freed immediately.
            /// </summary>
            public IOnClickListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate cache for managed implementations of onClick.
            /// </summary>
            static Delegate? cb_onClick_Lnet_bravaren_android_BravarenAdNative_;
#pragma warning disable 0169
            /// <summary>
            /// Named in IOnClickListener.OnClick's Register attribute, so the runtime looks it up
            /// here for any managed IOnClickListener, including IOnClickListenerImplementor.
            /// </summary>
            static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdNative_Handler ()
            {
                if (cb_onClick_Lnet_bravaren_android_BravarenAdNative_ == null)
                    cb_onClick_Lnet_bravaren_android_BravarenAdNative_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Lnet_bravaren_android_BravarenAdNative_);
                return cb_onClick_Lnet_bravaren_android_BravarenAdNative_;
            }

            /// <summary>
            /// Called from Java when onClick runs on a managed listener. It finds the managed
            /// listener and passes it the wrapped BravarenAdNative. For the implementor, this is
            /// where the Click event chain starts.
            /// </summary>
            static void n_OnClick_Lnet_bravaren_android_BravarenAdNative_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdNative.IOnClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.OnClick (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance onClick method ID, looked up on the first OnClick call.
            /// </summary>
            IntPtr id_onClick_Lnet_bravaren_android_BravarenAdNative_;
            /// <summary>
            /// Calls onClick on the wrapped Java listener with the given ad object as its only
            /// argument.
            /// </summary>
            public unsafe void OnClick (global::Net.Bravaren.Android.BravarenAdNative? p0)
            {
                if (id_onClick_Lnet_bravaren_android_BravarenAdNative_ == IntPtr.Zero)
                    id_onClick_Lnet_bravaren_android_BravarenAdNative_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lnet/bravaren/android/BravarenAdNative;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClick_Lnet_bravaren_android_BravarenAdNative_, __args);
            }

        }

        /// <summary>
        /// Carries the ad object from a Java onClick callback to Click handlers. It can be null if
        /// Java passed null.
        /// </summary>
        public class ClickEventArgs : global::System.EventArgs
        {

            public ClickEventArgs(global::Net.Bravaren.Android.BravarenAdNative? p0)
            {
                // Stored as given; the arguments never change after construction.
                this.p0 = p0;
            }

            global::Net.Bravaren.Android.BravarenAdNative? p0;
            /// <summary>
            /// Read-only access to the ad object from the listener call, named after the Java
            /// parameter.
            /// </summary>
            public global::Net.Bravaren.Android.BravarenAdNative? P0 => p0;
        }

        /// <summary>
        /// Managed listener backed by a Java class registered under the name in the attribute. Java
        /// calls its onClick, which reaches OnClick below through the invoker's connector.
        /// </summary>
        [global::Android.Runtime.Register("mono/net/bravaren/android/BravarenAdNative_OnClickListenerImplementor")]
        internal sealed class IOnClickListenerImplementor : global::Java.Lang.Object, IOnClickListener
        {
            /// <summary>
            /// The object passed to every handler as sender. The Click event sets it to the owning
            /// BravarenAdNative.
            /// </summary>
            object sender;

            /// <summary>
            /// Creates the Java object first through StartCreateInstance with the no-argument
            /// descriptor "()V". The base constructor takes over that local reference, and
            /// FinishCreateInstance then runs the Java constructor on it.
            /// </summary>
            public IOnClickListenerImplementor (object sender)
                : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdNative_OnClickListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // Runs once the managed peer holds the handle, so the Java constructor completes
                // only after the peer is registered.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Combined delegate for all Click handlers. The event accessors add and remove through
            /// it, and null means no handlers.
            /// </summary>
            public global::System.EventHandler<global::Net.Bravaren.Android.BravarenAdNative.ClickEventArgs>? Handler;

            /// <summary>
            /// Raises the Click handlers with the stored sender and a new ClickEventArgs for each
            /// Java callback.
            /// </summary>
            public void OnClick (global::Net.Bravaren.Android.BravarenAdNative? p0)
            {
                // Copying to a local means a handler removed between the null check and the call
                // cannot leave a null delegate to invoke.
                var __h = Handler;
                if (__h != null)
                    __h (sender, new global::Net.Bravaren.Android.BravarenAdNative.ClickEventArgs (p0));
            }

            /// <summary>
            /// Called by the event remove accessor after each removal. When it returns true,
            /// SetOnClickListener(null) clears the Java listener.
            /// </summary>
            internal static bool __IsEmpty (IOnClickListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
    }
}
