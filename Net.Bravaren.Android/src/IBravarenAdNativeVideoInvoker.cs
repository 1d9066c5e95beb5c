/*
 * Lets managed code drive a Java object that implements the native video ad interface through JNI,
 * and lets Java call back into a managed implementation of the same interface. The constructor
 * checks the handle against the declared Java type, then keeps a global reference to the object's
 * runtime class in class_ref. Each property accessor and method looks up its JNI method ID against
 * class_ref on first use, caches it in a per-instance id_ field, and calls through the object's
 * handle. The static n_ methods work in the other direction: each resolves the managed peer for
 * native__this, forwards to the interface member, and converts the result back into a JNI value.
 * Dispose frees class_ref, so a member whose method ID is not cached yet has no class to look it
 * up in afterwards.
 */
using System;
using Android.Runtime;
using Android.Views;

namespace Net.Bravaren.Android
{

	/// <summary>
	/// Binds this invoker to the named Java type; DoNotGenerateAcw=true means no Android callable
	/// wrapper is made for it, so the Java side only ever reaches it as the wrapper of an existing
	/// Java object.
	/// </summary>
	[global::Android.Runtime.Register("net/bravaren/android/BravarenAdNativeVideo", DoNotGenerateAcw=true)]
	internal class IBravarenAdNativeVideoInvoker : global::Java.Lang.Object, IBravarenAdNativeVideo {
		
		/// <summary>
		/// The declared Java type, taken from the static _members, is used here rather than
		/// class_ref because Validate is static and runs before any instance or class_ref exists.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Every instance returns the same static _members, so peer metadata is shared and never
		/// rebuilt per object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the runtime class of this particular object, not the declared interface type,
		/// and it reads as IntPtr.Zero once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: created in the constructor and deleted only in
		/// Dispose. It has to be global because a local reference would become invalid once the JNI
		/// frame that created it returns.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves or creates the managed wrapper for handle; transfer states whether ownership of
		/// that JNI reference passes to the wrapper.
		/// </summary>
		public static IBravarenAdNativeVideo GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle to an object that does not
		/// implement the Java type throws InvalidCastException, naming the object's actual class,
		/// before any wrapper state exists. The handle is returned unchanged so the call can sit
		/// inline.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdNativeVideo"));
			return handle;
		}

		/// <summary>
		/// Checking for zero and then resetting to zero keeps a second Dispose from deleting the
		/// same global reference twice. The class reference is released before base disposal gives
		/// up the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Order matters: Validate runs first, then the base constructor takes the handle, and only
		/// then is the object's class read through that handle.
		/// </summary>
		public IBravarenAdNativeVideoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one and then
			// deleted at once so it does not pile up in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate shared by all instances, created on first request and reused after that; a null
		/// check with no lock means two racing threads may each build one, and the last assignment
		/// is kept.
		/// </summary>
		static Delegate cb_getAdvertiserName;
#pragma warning disable 0169
		/// <summary>
		/// Warning 0169 is disabled around these members because the handlers and callbacks are
		/// reached by name at native method registration, not by direct calls in this code.
		/// </summary>
		static Delegate GetGetAdvertiserNameHandler ()
		{
			if (cb_getAdvertiserName == null)
				cb_getAdvertiserName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdvertiserName);
			return cb_getAdvertiserName;
		}

		/// <summary>
		/// Called from Java with a borrowed native__this, hence DoNotTransfer: the JNI call frame
		/// owns that reference. NewString builds a fresh Java string, and its local reference is
		/// what Java receives as the return value.
		/// </summary>
		static IntPtr n_GetAdvertiserName (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdvertiserName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means not looked up yet; each instance resolves its own ID against its own
		/// class_ref.
		/// </summary>
		IntPtr id_getAdvertiserName;
		public unsafe string AdvertiserName {
			get {
				if (id_getAdvertiserName == IntPtr.Zero)
					id_getAdvertiserName = JNIEnv.GetMethodID (class_ref, "getAdvertiserName", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference; TransferLocalRef lets GetString copy
				// the text into a managed string and then delete that reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAdvertiserName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCallToActionText;
#pragma warning disable 0169
		static Delegate GetGetCallToActionTextHandler ()
		{
			if (cb_getCallToActionText == null)
				cb_getCallToActionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCallToActionText);
			return cb_getCallToActionText;
		}

		static IntPtr n_GetCallToActionText (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CallToActionText);
		}
#pragma warning restore 0169

		IntPtr id_getCallToActionText;
		/// <summary>
		/// Follows the same lookup, call and convert pattern as AdvertiserName, with only the Java
		/// method name differing.
		/// </summary>
		public unsafe string CallToActionText {
			get {
				if (id_getCallToActionText == IntPtr.Zero)
					id_getCallToActionText = JNIEnv.GetMethodID (class_ref, "getCallToActionText", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCallToActionText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDescriptionText;
#pragma warning disable 0169
		static Delegate GetGetDescriptionTextHandler ()
		{
			if (cb_getDescriptionText == null)
				cb_getDescriptionText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescriptionText);
			return cb_getDescriptionText;
		}

		static IntPtr n_GetDescriptionText (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DescriptionText);
		}
#pragma warning restore 0169

		IntPtr id_getDescriptionText;
		public unsafe string DescriptionText {
			get {
				if (id_getDescriptionText == IntPtr.Zero)
					id_getDescriptionText = JNIEnv.GetMethodID (class_ref, "getDescriptionText", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getDescriptionText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFallbackAd;
#pragma warning disable 0169
		static Delegate GetGetFallbackAdHandler ()
		{
			if (cb_getFallbackAd == null)
				cb_getFallbackAd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFallbackAd);
			return cb_getFallbackAd;
		}

		static IntPtr n_GetFallbackAd (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is an object rather than a string, so ToLocalJniHandle is used instead of
			// NewString to give Java a local reference to the wrapped fallback ad.
			return JNIEnv.ToLocalJniHandle (__this.FallbackAd);
		}
#pragma warning restore 0169

		IntPtr id_getFallbackAd;
		public unsafe global::Net.Bravaren.Android.BravarenAdNative FallbackAd {
			get {
				if (id_getFallbackAd == IntPtr.Zero)
					id_getFallbackAd = JNIEnv.GetMethodID (class_ref, "getFallbackAd", "()Lnet/bravaren/android/BravarenAdNative;");
				// TransferLocalRef hands the returned local reference to the resulting wrapper, so
				// it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getFallbackAd), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_hasVideo;
#pragma warning disable 0169
		static Delegate GetHasVideoHandler ()
		{
			if (cb_hasVideo == null)
				cb_hasVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasVideo);
			return cb_hasVideo;
		}

		/// <summary>
		/// A boolean crosses JNI as a plain value, so no handle conversion or reference cleanup is
		/// needed in either direction.
		/// </summary>
		static bool n_HasVideo (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasVideo;
		}
#pragma warning restore 0169

		IntPtr id_hasVideo;
		public unsafe bool HasVideo {
			get {
				if (id_hasVideo == IntPtr.Zero)
					id_hasVideo = JNIEnv.GetMethodID (class_ref, "hasVideo", "()Z");
				// The "()Z" signature and CallBooleanMethod must agree; a mismatch between the two
				// would make the JNI call invalid.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasVideo);
			}
		}

		static Delegate cb_getListener;
#pragma warning disable 0169
		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetListener);
			return cb_getListener;
		}

		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the listener back to Java as a new local reference to its Java object.
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		static Delegate cb_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_Handler ()
		{
			if (cb_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_ == null)
				cb_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_);
			return cb_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_;
		}

		/// <summary>
		/// Both handles are borrowed from the Java caller, so neither wrapper takes ownership. The
		/// listener handle becomes a managed listener before it is stored through the interface
		/// setter.
		/// </summary>
		static void n_SetListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdNativeVideoListener p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdNativeVideoListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Listener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter use two separate Java methods with different signatures, so each keeps
		/// its own cached ID.
		/// </summary>
		IntPtr id_getListener;
		IntPtr id_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_;
		public unsafe global::Net.Bravaren.Android.IBravarenAdNativeVideoListener Listener {
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lnet/bravaren/android/BravarenAdNativeVideoListener;");
				// If this listener was set from managed code, GetObject may resolve to the
				// existing managed peer instead of creating a new wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdNativeVideoListener> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_ == IntPtr.Zero)
					id_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lnet/bravaren/android/BravarenAdNativeVideoListener;)V");
				// A one-slot argument array on the stack; it lives only for this call, which is
				// why the accessor is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				// A null listener is passed as IntPtr.Zero, which is Java null. Any other value is
				// cast to Java.Lang.Object, so a listener implementation that does not derive from
				// it throws InvalidCastException here.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_, __args);
			}
		}

		static Delegate cb_getLogoImageBitmap;
#pragma warning disable 0169
		static Delegate GetGetLogoImageBitmapHandler ()
		{
			if (cb_getLogoImageBitmap == null)
				cb_getLogoImageBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogoImageBitmap);
			return cb_getLogoImageBitmap;
		}

		static IntPtr n_GetLogoImageBitmap (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The bitmap goes back to Java as a local reference to its existing Java object, with
			// no pixel conversion.
			return JNIEnv.ToLocalJniHandle (__this.LogoImageBitmap);
		}
#pragma warning restore 0169

		IntPtr id_getLogoImageBitmap;
		public unsafe global::Android.Graphics.Bitmap LogoImageBitmap {
			get {
				if (id_getLogoImageBitmap == IntPtr.Zero)
					id_getLogoImageBitmap = JNIEnv.GetMethodID (class_ref, "getLogoImageBitmap", "()Landroid/graphics/Bitmap;");
				// The returned Bitmap wrapper owns the local reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getLogoImageBitmap), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLogoImageUrl;
#pragma warning disable 0169
		static Delegate GetGetLogoImageUrlHandler ()
		{
			if (cb_getLogoImageUrl == null)
				cb_getLogoImageUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogoImageUrl);
			return cb_getLogoImageUrl;
		}

		static IntPtr n_GetLogoImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogoImageUrl);
		}
#pragma warning restore 0169

		IntPtr id_getLogoImageUrl;
		public unsafe string LogoImageUrl {
			get {
				if (id_getLogoImageUrl == IntPtr.Zero)
					id_getLogoImageUrl = JNIEnv.GetMethodID (class_ref, "getLogoImageUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getLogoImageUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// On the Java side the getter carries the is prefix, while the managed side joins both
		/// Java methods into one MutePlayingFullscreen property.
		/// </summary>
		static Delegate cb_isMutePlayingFullscreen;
#pragma warning disable 0169
		static Delegate GetIsMutePlayingFullscreenHandler ()
		{
			if (cb_isMutePlayingFullscreen == null)
				cb_isMutePlayingFullscreen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMutePlayingFullscreen);
			return cb_isMutePlayingFullscreen;
		}

		static bool n_IsMutePlayingFullscreen (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MutePlayingFullscreen;
		}
#pragma warning restore 0169

		static Delegate cb_setMutePlayingFullscreen_Z;
#pragma warning disable 0169
		static Delegate GetSetMutePlayingFullscreen_ZHandler ()
		{
			if (cb_setMutePlayingFullscreen_Z == null)
				cb_setMutePlayingFullscreen_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMutePlayingFullscreen_Z);
			return cb_setMutePlayingFullscreen_Z;
		}

		static void n_SetMutePlayingFullscreen_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MutePlayingFullscreen = p0;
		}
#pragma warning restore 0169

		IntPtr id_isMutePlayingFullscreen;
		/// <summary>
		/// Cached on its own, separate from the getter's ID, because setMutePlayingFullscreen has
		/// the "(Z)V" signature.
		/// </summary>
		IntPtr id_setMutePlayingFullscreen_Z;
		public unsafe bool MutePlayingFullscreen {
			get {
				if (id_isMutePlayingFullscreen == IntPtr.Zero)
					id_isMutePlayingFullscreen = JNIEnv.GetMethodID (class_ref, "isMutePlayingFullscreen", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isMutePlayingFullscreen);
			}
			set {
				if (id_setMutePlayingFullscreen_Z == IntPtr.Zero)
					id_setMutePlayingFullscreen_Z = JNIEnv.GetMethodID (class_ref, "setMutePlayingFullscreen", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The managed bool is wrapped as a JNI boolean argument.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setMutePlayingFullscreen_Z, __args);
			}
		}

		static Delegate cb_getTitleText;
#pragma warning disable 0169
		static Delegate GetGetTitleTextHandler ()
		{
			if (cb_getTitleText == null)
				cb_getTitleText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitleText);
			return cb_getTitleText;
		}

		static IntPtr n_GetTitleText (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TitleText);
		}
#pragma warning restore 0169

		IntPtr id_getTitleText;
		public unsafe string TitleText {
			get {
				if (id_getTitleText == IntPtr.Zero)
					id_getTitleText = JNIEnv.GetMethodID (class_ref, "getTitleText", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getTitleText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUserRating;
#pragma warning disable 0169
		static Delegate GetGetUserRatingHandler ()
		{
			if (cb_getUserRating == null)
				cb_getUserRating = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetUserRating);
			return cb_getUserRating;
		}

		static float n_GetUserRating (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A float is returned as is; the "()F" signature in the getter below must match
			// CallFloatMethod.
			return __this.UserRating;
		}
#pragma warning restore 0169

		IntPtr id_getUserRating;
		public unsafe float UserRating {
			get {
				if (id_getUserRating == IntPtr.Zero)
					id_getUserRating = JNIEnv.GetMethodID (class_ref, "getUserRating", "()F");
				return JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_getUserRating);
			}
		}

		static Delegate cb_getUserRatingCount;
#pragma warning disable 0169
		static Delegate GetGetUserRatingCountHandler ()
		{
			if (cb_getUserRatingCount == null)
				cb_getUserRatingCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUserRatingCount);
			return cb_getUserRatingCount;
		}

		static int n_GetUserRatingCount (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UserRatingCount;
		}
#pragma warning restore 0169

		IntPtr id_getUserRatingCount;
		public unsafe int UserRatingCount {
			get {
				if (id_getUserRatingCount == IntPtr.Zero)
					id_getUserRatingCount = JNIEnv.GetMethodID (class_ref, "getUserRatingCount", "()I");
				// The Java int maps directly to a managed int through CallIntMethod, with no range
				// change.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getUserRatingCount);
			}
		}

		static Delegate cb_getVideoOrientation;
#pragma warning disable 0169
		static Delegate GetGetVideoOrientationHandler ()
		{
			if (cb_getVideoOrientation == null)
				cb_getVideoOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoOrientation);
			return cb_getVideoOrientation;
		}

		static int n_GetVideoOrientation (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoOrientation;
		}
#pragma warning restore 0169

		IntPtr id_getVideoOrientation;
		public unsafe int VideoOrientation {
			get {
				if (id_getVideoOrientation == IntPtr.Zero)
					id_getVideoOrientation = JNIEnv.GetMethodID (class_ref, "getVideoOrientation", "()I");
				// The integer is passed through unchanged; no value is checked or mapped in this
				// code.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getVideoOrientation);
			}
		}

		static Delegate cb_deactivate;
#pragma warning disable 0169
		static Delegate GetDeactivateHandler ()
		{
			if (cb_deactivate == null)
				cb_deactivate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Deactivate);
			return cb_deactivate;
		}

		static void n_Deactivate (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed implementation's Deactivate on behalf of the Java caller and
			// returns nothing to Java.
			__this.Deactivate ();
		}
#pragma warning restore 0169

		IntPtr id_deactivate;
		/// <summary>
		/// With no parameters, no argument array is built; only the cached ID and the object handle
		/// are needed.
		/// </summary>
		public unsafe void Deactivate ()
		{
			if (id_deactivate == IntPtr.Zero)
				id_deactivate = JNIEnv.GetMethodID (class_ref, "deactivate", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_deactivate);
		}

		static Delegate cb_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_;
#pragma warning disable 0169
		static Delegate GetDownloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_Handler ()
		{
			if (cb_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_ == null)
				cb_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DownloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_);
			return cb_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_;
		}

		static void n_DownloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback handle is borrowed from Java, so its wrapper is created with
			// DoNotTransfer.
			global::Net.Bravaren.Android.BravarenAdNative.ICallback p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DownloadLogoImageBitmap (p0);
		}
#pragma warning restore 0169

		IntPtr id_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_;
		public unsafe void DownloadLogoImageBitmap (global::Net.Bravaren.Android.BravarenAdNative.ICallback p0)
		{
			if (id_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_ == IntPtr.Zero)
				id_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_ = JNIEnv.GetMethodID (class_ref, "downloadLogoImageBitmap", "(Lnet/bravaren/android/BravarenAdNative$Callback;)V");
			JValue* __args = stackalloc JValue [1];
			// A null callback goes to Java as null; otherwise the callback must derive from
			// Java.Lang.Object for this cast to succeed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_downloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_, __args);
		}

		static Delegate cb_registerInteractionViews_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetRegisterInteractionViews_Ljava_util_ArrayList_Handler ()
		{
			if (cb_registerInteractionViews_Ljava_util_ArrayList_ == null)
				cb_registerInteractionViews_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterInteractionViews_Ljava_util_ArrayList_);
			return cb_registerInteractionViews_Ljava_util_ArrayList_;
		}

		static void n_RegisterInteractionViews_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Exposes the Java list handle as a managed IList of View without taking ownership of
			// the caller's reference.
			global::System.Collections.Generic.IList<global::Android.Views.View> p0 = global::Android.Runtime.JavaList<global::Android.Views.View>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterInteractionViews (p0);
		}
#pragma warning restore 0169

		IntPtr id_registerInteractionViews_Ljava_util_ArrayList_;
		public unsafe void RegisterInteractionViews (global::System.Collections.Generic.IList<global::Android.Views.View> p0)
		{
			if (id_registerInteractionViews_Ljava_util_ArrayList_ == IntPtr.Zero)
				id_registerInteractionViews_Ljava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "registerInteractionViews", "(Ljava/util/ArrayList;)V");
			// Produces a local reference this method owns, which is why it must be deleted after
			// the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_registerInteractionViews_Ljava_util_ArrayList_, __args);
			// Deleted only after CallVoidMethod returns, because Java needs the list alive during
			// the call. Without this step every call would leave a local reference behind until
			// the enclosing native frame ends.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_unregisterInteractionViews;
#pragma warning disable 0169
		static Delegate GetUnregisterInteractionViewsHandler ()
		{
			if (cb_unregisterInteractionViews == null)
				cb_unregisterInteractionViews = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterInteractionViews);
			return cb_unregisterInteractionViews;
		}

		static void n_UnregisterInteractionViews (IntPtr jnienv, IntPtr native__this)
		{
			IBravarenAdNativeVideo __this = global::Java.Lang.Object.GetObject<IBravarenAdNativeVideo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java call to the managed implementation with no arguments to convert.
			__this.UnregisterInteractionViews ();
		}
#pragma warning restore 0169

		IntPtr id_unregisterInteractionViews;
		/// <summary>
		/// Pairs with RegisterInteractionViews on the Java side; like Deactivate, it needs no
		/// argument array.
		/// </summary>
		public unsafe void UnregisterInteractionViews ()
		{
			if (id_unregisterInteractionViews == IntPtr.Zero)
				id_unregisterInteractionViews = JNIEnv.GetMethodID (class_ref, "unregisterInteractionViews", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_unregisterInteractionViews);
		}

		/// <summary>
		/// Created once by the static initializer from the Java type name and this invoker type;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdNativeVideo", typeof (IBravarenAdNativeVideoInvoker));
	}
}
