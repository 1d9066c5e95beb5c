/*
 * Binds a Java listener with three callbacks, each taking one BravarenAdNative and returning
 * nothing, so that C# can implement it or call a Java implementation. The invoker wraps a Java
 * object handle. Its constructor checks that the handle is an instance of the listener and keeps a
 * global reference to the object's class, and each method's ID is looked up against that class on
 * its first call. Calls from C# pass the argument to CallVoidMethod in a one-element JValue array.
 * Calls from Java go through static handler getters, which build and cache one delegate per
 * callback; each delegate turns raw JNI handles into managed objects and forwards them to the
 * interface method.
 */
using System;

#pragma warning disable 1591

namespace Net.Bravaren.Android {

	/// <summary>
	/// The Java name and invoker type must match the Java side, or Java listeners cannot be wrapped
	/// as this interface.
	/// </summary>
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeListener", "", "Net.Bravaren.Android.IBravarenAdNativeListenerInvoker")]
	public interface IBravarenAdNativeListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The JNI signature takes one BravarenAdNative and returns void; the connector names a handler
		/// in the Bravaren.Droid assembly.
		/// </summary>
		[global::Android.Runtime.Register ("onClickAd", "(Lnet/bravaren/android/BravarenAdNative;)V", "GetOnClickAd_Lnet_bravaren_android_BravarenAdNative_Handler:Net.Bravaren.Android.IBravarenAdNativeListenerInvoker, Bravaren.Droid")]
		void OnClickAd (BravarenAdNative p0);

		/// <summary>
		/// Uses the same one-argument, void JNI signature as onClickAd; its connector must name the
		/// handler getter that exists in the invoker.
		/// </summary>
		[global::Android.Runtime.Register ("onClickInformation", "(Lnet/bravaren/android/BravarenAdNative;)V", "GetOnClickInformation_Lnet_bravaren_android_BravarenAdNative_Handler:Net.Bravaren.Android.IBravarenAdNativeListenerInvoker, Bravaren.Droid")]
		void OnClickInformation (BravarenAdNative p0);

		/// <summary>
		/// Its connector points at GetOnImpression_…_Handler below, so renaming either side breaks
		/// the lookup at registration.
		/// </summary>
		[global::Android.Runtime.Register ("onImpression", "(Lnet/bravaren/android/BravarenAdNative;)V", "GetOnImpression_Lnet_bravaren_android_BravarenAdNative_Handler:Net.Bravaren.Android.IBravarenAdNativeListenerInvoker, Bravaren.Droid")]
		void OnImpression (BravarenAdNative p0);

	}

	/// <summary>
	/// Wraps a Java BravarenAdNativeListener for C#, and is where the connectors of the interface's
	/// members find the handlers that Java's callbacks run through.
	/// </summary>
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeListener", DoNotGenerateAcw=true)]
	internal class IBravarenAdNativeListenerInvoker : global::Java.Lang.Object, IBravarenAdNativeListener {
		/// <summary>
		/// Static, so it is shared by all invokers: it holds the Java class by its JNI name, and
		/// both java_class_ref and ThresholdType read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/bravaren/android/BravarenAdNativeListener", typeof (IBravarenAdNativeListenerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, which can be a concrete
		/// implementing class rather than the interface. It is set in the constructor and released
		/// and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			// The listener interface's own class handle, used only by Validate for the instance
			// check.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Returns the object's own class, so lookups resolve against the implementing class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle of the wrong type throws before
		/// the base constructor receives it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'net.bravaren.android.BravarenAdNativeListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below makes a second Dispose skip the delete,
			// instead of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBravarenAdNativeListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives the current JNI frame, and the local one is deleted right away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache, so one delegate per callback serves every instance; it is built on the
		/// first request.
		/// </summary>
		static Delegate cb_onClickAd_Lnet_bravaren_android_BravarenAdNative_;
#pragma warning disable 0169
		static Delegate GetOnClickAd_Lnet_bravaren_android_BravarenAdNative_Handler ()
		{
			if (cb_onClickAd_Lnet_bravaren_android_BravarenAdNative_ is null)
				cb_onClickAd_Lnet_bravaren_android_BravarenAdNative_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClickAd_Lnet_bravaren_android_BravarenAdNative_);
			return cb_onClickAd_Lnet_bravaren_android_BravarenAdNative_;
		}

		/// <summary>
		/// Entry point for Java's onClickAd; jnienv and native__this come from the JNI call.
		/// </summary>
		static void n_OnClickAd_Lnet_bravaren_android_BravarenAdNative_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the caller owns these references, so the wrappers must not
			// delete them. __this can be any managed implementation of the interface, not only
			// this invoker.
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdNativeListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnClickAd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, zero until the first call, then reused for later calls.
		/// </summary>
		IntPtr id_onClickAd_Lnet_bravaren_android_BravarenAdNative_;
		public unsafe void OnClickAd (global::Net.Bravaren.Android.BravarenAdNative p0)
		{
			if (id_onClickAd_Lnet_bravaren_android_BravarenAdNative_ == IntPtr.Zero)
				id_onClickAd_Lnet_bravaren_android_BravarenAdNative_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onClickAd", "(Lnet/bravaren/android/BravarenAdNative;)V");
			// One JValue slot on the stack, matching the single object parameter in the signature.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			// Dispatches through the Java object's handle, so the receiver's implementation of
			// onClickAd runs.
			global::Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onClickAd_Lnet_bravaren_android_BravarenAdNative_, __args);
		}

		/// <summary>
		/// Cache for the onClickInformation delegate, filled on first use like the onClickAd one.
		/// </summary>
		static Delegate cb_onClickInformation_Lnet_bravaren_android_BravarenAdNative_;
#pragma warning disable 0169
		static Delegate GetOnClickInformation_Lnet_bravaren_android_BravarenAdNative_Handler ()
		{
			if (cb_onClickInformation_Lnet_bravaren_android_BravarenAdNative_ is null)
				cb_onClickInformation_Lnet_bravaren_android_BravarenAdNative_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClickInformation_Lnet_bravaren_android_BravarenAdNative_);
			return cb_onClickInformation_Lnet_bravaren_android_BravarenAdNative_;
		}

		/// <summary>
		/// Java-to-C# path for onClickInformation, with the same non-owning conversion of both
		/// handles.
		/// </summary>
		static void n_OnClickInformation_Lnet_bravaren_android_BravarenAdNative_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdNativeListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnClickInformation (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up against class_ref, so it needs the global class reference made in the
		/// constructor.
		/// </summary>
		IntPtr id_onClickInformation_Lnet_bravaren_android_BravarenAdNative_;
		public unsafe void OnClickInformation (global::Net.Bravaren.Android.BravarenAdNative p0)
		{
			if (id_onClickInformation_Lnet_bravaren_android_BravarenAdNative_ == IntPtr.Zero)
				id_onClickInformation_Lnet_bravaren_android_BravarenAdNative_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onClickInformation", "(Lnet/bravaren/android/BravarenAdNative;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			// Same argument packing and void call as OnClickAd, but with this method's cached ID.
			global::Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onClickInformation_Lnet_bravaren_android_BravarenAdNative_, __args);
		}

		/// <summary>
		/// Cache for the onImpression delegate.
		/// </summary>
		static Delegate cb_onImpression_Lnet_bravaren_android_BravarenAdNative_;
#pragma warning disable 0169
		static Delegate GetOnImpression_Lnet_bravaren_android_BravarenAdNative_Handler ()
		{
			if (cb_onImpression_Lnet_bravaren_android_BravarenAdNative_ is null)
				cb_onImpression_Lnet_bravaren_android_BravarenAdNative_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnImpression_Lnet_bravaren_android_BravarenAdNative_);
			return cb_onImpression_Lnet_bravaren_android_BravarenAdNative_;
		}

		/// <summary>
		/// Java-to-C# path for onImpression.
		/// </summary>
		static void n_OnImpression_Lnet_bravaren_android_BravarenAdNative_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdNativeListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnImpression (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for onImpression, filled lazily against class_ref.
		/// </summary>
		IntPtr id_onImpression_Lnet_bravaren_android_BravarenAdNative_;
		public unsafe void OnImpression (global::Net.Bravaren.Android.BravarenAdNative p0)
		{
			if (id_onImpression_Lnet_bravaren_android_BravarenAdNative_ == IntPtr.Zero)
				id_onImpression_Lnet_bravaren_android_BravarenAdNative_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onImpression", "(Lnet/bravaren/android/BravarenAdNative;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			// Passes the one-element argument array to the Java onImpression method on the wrapped
			// object.
			global::Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onImpression_Lnet_bravaren_android_BravarenAdNative_, __args);
		}
	}
}
#pragma warning restore 1591
