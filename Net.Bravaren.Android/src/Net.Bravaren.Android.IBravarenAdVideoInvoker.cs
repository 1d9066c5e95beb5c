/*
 * Wraps a Java object that implements the bound ad-video interface so managed code can call it
 * through the IBravarenAdVideo interface. Each public member looks up a JNI method ID once on the
 * object's concrete runtime class and then calls it through JNIEnv. The static n_ methods handle
 * calls in the other direction: a call arriving from Java is routed to the managed peer of the
 * Java object. The instance must be constructed with a handle that passes Validate before any
 * member is used, and Dispose releases the class reference those calls depend on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {

	/// <summary>
	/// With DoNotGenerateAcw set, no Java wrapper class is produced for this type; it only wraps
	/// Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdVideo", DoNotGenerateAcw=true)]
	internal class IBravarenAdVideoInvoker : global::Java.Lang.Object, IBravarenAdVideo {
		/// <summary>
		/// This is the interface's class, taken from _members and used only to type-check handles
		/// in Validate; class_ref is the object's concrete class and is used for method lookups.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance concrete class, so base-class lookups resolve against the
			// real implementation rather than the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; it is set in the constructor and deleted in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as the interface; transfer
		/// controls whether the wrapper takes ownership of the JNI reference it is given.
		/// </summary>
		public static new IBravarenAdVideo GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBravarenAdVideo> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle of the wrong Java type is
		/// rejected before any wrapper is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The exception message names the actual Java class of the instance, which helps when
			// a cast fails.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdVideo"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset to zero make a second Dispose call a no-op instead of
			// deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released before base disposal, while JNI is still usable for
			// this object.
			base.Dispose (disposing);
		}

		public IBravarenAdVideoInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid within the current JNI
			// frame, so it is promoted to a global reference and the local one is freed right
			// away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created at most once and kept in a static field, so the delegate is not collected while
		/// native code may still call it.
		/// </summary>
		static Delegate cb_isLoaded;
#pragma warning disable 0169
		static Delegate GetIsLoadedHandler ()
		{
			if (cb_isLoaded == null)
				cb_isLoaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLoaded);
			return cb_isLoaded;
		}

		/// <summary>
		/// Entry point for a call from Java: DoNotTransfer leaves ownership of native__this with
		/// the Java caller, and the call goes to whatever managed object implements the interface.
		/// </summary>
		static bool n_IsLoaded (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).IsLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance; zero means not looked up yet, and the lookup happens
		/// on the first call.
		/// </summary>
		IntPtr id_isLoaded;
		public unsafe bool IsLoaded {
			get {
				if (id_isLoaded == IntPtr.Zero)
					id_isLoaded = JNIEnv.GetMethodID (class_ref, "isLoaded", "()Z");
				// Handle must still be live here; calling after Dispose leaves class_ref zeroed
				// and the handle invalid.
				return JNIEnv.CallBooleanMethod  (Handle, id_isLoaded);
			}
		}

		static Delegate cb_loadAd;
#pragma warning disable 0169
		static Delegate GetLoadAdHandler ()
		{
			if (cb_loadAd == null)
				cb_loadAd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadAd);
			return cb_loadAd;
		}

		static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).LoadAd ();
		}
#pragma warning restore 0169

		IntPtr id_loadAd;
		public unsafe void LoadAd ()
		{
			if (id_loadAd == IntPtr.Zero)
				id_loadAd = JNIEnv.GetMethodID (class_ref, "loadAd", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_loadAd);
		}

		static Delegate cb_releaseAd;
#pragma warning disable 0169
		static Delegate GetReleaseAdHandler ()
		{
			if (cb_releaseAd == null)
				cb_releaseAd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseAd);
			return cb_releaseAd;
		}

		static void n_ReleaseAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ReleaseAd ();
		}
#pragma warning restore 0169

		IntPtr id_releaseAd;
		public unsafe void ReleaseAd ()
		{
			if (id_releaseAd == IntPtr.Zero)
				id_releaseAd = JNIEnv.GetMethodID (class_ref, "releaseAd", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_releaseAd);
		}

		static Delegate cb_setLocationEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLocationEnabled_ZHandler ()
		{
			if (cb_setLocationEnabled_Z == null)
				cb_setLocationEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLocationEnabled_Z);
			return cb_setLocationEnabled_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so it is passed straight on without any reference
		/// handling.
		/// </summary>
		static void n_SetLocationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).SetLocationEnabled (p0);
		}
#pragma warning restore 0169

		IntPtr id_setLocationEnabled_Z;
		public unsafe void SetLocationEnabled (bool p0)
		{
			if (id_setLocationEnabled_Z == IntPtr.Zero)
				id_setLocationEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationEnabled", "(Z)V");
			// One JValue is allocated on the stack for the single argument; it is only valid for
			// the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setLocationEnabled_Z, __args);
		}

		static Delegate cb_setMediationName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMediationName_Ljava_lang_String_Handler ()
		{
			if (cb_setMediationName_Ljava_lang_String_ == null)
				cb_setMediationName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMediationName_Ljava_lang_String_);
			return cb_setMediationName_Ljava_lang_String_;
		}

		static void n_SetMediationName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideo __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string without taking ownership of
			// native_p0, which stays owned by the Java caller.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetMediationName (p0);
		}
#pragma warning restore 0169

		IntPtr id_setMediationName_Ljava_lang_String_;
		public unsafe void SetMediationName (string p0)
		{
			if (id_setMediationName_Ljava_lang_String_ == IntPtr.Zero)
				id_setMediationName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMediationName", "(Ljava/lang/String;)V");
			// NewString creates a local reference that this method owns, so it must be freed after
			// the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setMediationName_Ljava_lang_String_, __args);
			// Deleting the local reference only after CallVoidMethod returns keeps the string
			// alive while Java uses it; skipping this would leak local references on repeated
			// calls.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_;
#pragma warning disable 0169
		static Delegate GetSetUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_Handler ()
		{
			if (cb_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_ == null)
				cb_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_);
			return cb_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_;
		}

		static void n_SetUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideo __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as its managed peer type without taking ownership, matching
			// how native__this is handled.
			global::Net.Bravaren.Android.BravarenAdUserFeature p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdUserFeature> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUserFeature (p0);
		}
#pragma warning restore 0169

		IntPtr id_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_;
		public unsafe void SetUserFeature (global::Net.Bravaren.Android.BravarenAdUserFeature p0)
		{
			if (id_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_ == IntPtr.Zero)
				id_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_ = JNIEnv.GetMethodID (class_ref, "setUserFeature", "(Lnet/bravaren/android/BravarenAdUserFeature;)V");
			JValue* __args = stackalloc JValue [1];
			// A null argument is sent as a zero handle, which Java receives as null; no local
			// reference is created here, so nothing needs deleting afterwards.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_, __args);
		}

		static Delegate cb_setUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setUserId_Ljava_lang_String_ == null)
				cb_setUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserId_Ljava_lang_String_);
			return cb_setUserId_Ljava_lang_String_;
		}

		static void n_SetUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideo __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetUserId (p0);
		}
#pragma warning restore 0169

		IntPtr id_setUserId_Ljava_lang_String_;
		public unsafe void SetUserId (string p0)
		{
			if (id_setUserId_Ljava_lang_String_ == IntPtr.Zero)
				id_setUserId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setUserId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_showAd_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetShowAd_Landroid_app_Activity_Handler ()
		{
			if (cb_showAd_Landroid_app_Activity_ == null)
				cb_showAd_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowAd_Landroid_app_Activity_);
			return cb_showAd_Landroid_app_Activity_;
		}

		static void n_ShowAd_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideo __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdVideo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Activity handle is mapped to its managed peer before ShowAd is called, so the
			// implementation gets a usable Activity object.
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShowAd (p0);
		}
#pragma warning restore 0169

		IntPtr id_showAd_Landroid_app_Activity_;
		public unsafe void ShowAd (global::Android.App.Activity p0)
		{
			if (id_showAd_Landroid_app_Activity_ == IntPtr.Zero)
				id_showAd_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "showAd", "(Landroid/app/Activity;)V");
			JValue* __args = stackalloc JValue [1];
			// The existing handle of the managed Activity is passed directly, so ownership stays
			// with that object and no cleanup follows the call.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_showAd_Landroid_app_Activity_, __args);
		}

		/// <summary>
		/// Keyed by the JNI class name in slash form; it supplies the interface class for
		/// java_class_ref and the managed type for ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdVideo", typeof (IBravarenAdVideoInvoker));
	}
}
