/*
 * Bridges a Java listener interface for fullscreen video ad callbacks into .NET in both
 * directions. The invoker wraps a Java object that implements the interface, so managed code can
 * call its ten callbacks through JNI. It looks up each method ID lazily on the object's runtime
 * class. Its static n_ methods receive calls coming from Java, turn the raw handles into managed
 * objects and forward them to the managed listener. The implementor is a Java-visible object that
 * turns each callback into an EventHandler call with a matching EventArgs object, which carries
 * the video and, for load failures, an extra int.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Net.Bravaren.Android {


	/// <summary>
	///  <para>Callback interface on fullscreen video ad. </para>
	/// </summary>
	/// <java-name>
	/// net/bravaren/android/BravarenAdVideoListener
	/// </java-name>
	[Register ("net/bravaren/android/BravarenAdVideoListener", DoNotGenerateAcw=true)]
	internal partial class IBravarenAdVideoListenerInvoker : global::Java.Lang.Object, IBravarenAdVideoListener {

		/// <summary>
		/// Handle of the Java interface class itself, read from the shared _members. Validate tests
		/// incoming objects against this class, while the callbacks look up methods on class_ref
		/// instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, created in the constructor and
		/// owned by this instance. Every method ID below is looked up on it. Dispose deletes it and
		/// zeroes the field, so a second Dispose finds zero and skips the delete.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Gives the runtime the peer member table that every invoker instance shares.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's runtime class rather than the interface class, matching the class
		/// the method IDs are looked up on.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a JNI handle, typed as the listener interface. transfer
		/// decides whether the resulting wrapper takes over the passed reference and later releases
		/// it.
		/// </summary>
		public static IBravarenAdVideoListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBravarenAdVideoListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle. A Java object that does not implement
		/// the interface is rejected with an InvalidCastException naming both classes, and no
		/// wrapper is created for it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdVideoListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before handing off to the base Dispose, which deals with
		/// the object handle itself. Zeroing the field keeps a repeated Dispose from deleting the
		/// same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base call, so Handle is already set when the body asks for the
		/// object's class. GetObjectClass returns a local reference, which is valid only in the
		/// current native frame. It is promoted to a global reference kept in class_ref, and the
		/// local one is deleted right away so local references do not pile up.
		/// </summary>
		public IBravarenAdVideoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The static cb_ field holds one marshalling delegate shared by all instances. The id_
		/// field below caches the JNI method ID per instance, because the ID depends on this
		/// object's own class_ref.
		/// </summary>
		static Delegate cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one afterwards. Keeping it
		/// in a static field keeps it reachable for as long as native code may call it. The cast to
		/// _JniMarshal_PPL_V matches the three IntPtr parameters of the n_ method.
		/// </summary>
		static Delegate GetOnAdClicked_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Entry point for a call arriving from Java. native__this is resolved to the managed
		/// listener and native_p0 to the video wrapper. Both use DoNotTransfer because the JNI
		/// references belong to the caller's frame and the wrappers must not delete them. The !
		/// operators only silence nullable analysis; they add no runtime check.
		/// </summary>
		static void n_OnAdClicked_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdClicked (p0);
		}

		/// <summary>
		/// Calls onAdClicked on the wrapped Java object. A zero ID means the method has not been
		/// looked up yet. The first call looks it up by name and JNI signature, and later calls
		/// reuse it. The single argument goes in a one-slot stack buffer that lives only until this
		/// method returns. That is enough, because the call reads the buffer before it returns.
		/// </summary>
		public unsafe void OnAdClicked (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			if (id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		static Delegate cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onClosed_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Same lazy, static caching as the click handler getter, for the closed callback.
		/// </summary>
		static Delegate GetOnClosed_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClosed_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Same conversion path as the click entry point, ending in the listener's OnClosed.
		/// </summary>
		static void n_OnClosed_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnClosed (p0);
		}

		public unsafe void OnClosed (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			// The name and signature strings must match the Java declaration exactly, or the
			// lookup cannot find the method.
			if (id_onClosed_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onClosed_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onClosed", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onClosed_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		static Delegate cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Lazily built delegate for the completed callback, using the same one-object-argument
		/// shape.
		/// </summary>
		static Delegate GetOnCompleted_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Converts both handles without taking ownership, then forwards the call to the listener's
		/// OnCompleted.
		/// </summary>
		static void n_OnCompleted_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCompleted (p0);
		}

		/// <summary>
		/// Each of these single-argument callers allocates its own one-slot buffer. They share
		/// nothing except class_ref and Handle.
		/// </summary>
		public unsafe void OnCompleted (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			if (id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// The delegate type here is _JniMarshal_PPLI_V rather than _JniMarshal_PPL_V, because this
		/// native entry point takes an extra int after the video handle.
		/// </summary>
		static Delegate cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I;
		IntPtr id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I;
		static Delegate GetOnFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_IHandler ()
		{
			if (cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I == null)
				cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I);
			return cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I;
		}

		/// <summary>
		/// p1 arrives as a plain int and needs no conversion. Only the video handle is turned into
		/// a managed wrapper before both values are forwarded.
		/// </summary>
		static void n_OnFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFailedToLoad (p0, p1);
		}

		public unsafe void OnFailedToLoad (global::Net.Bravaren.Android.IBravarenAdVideo? p0, int p1)
		{
			if (id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I == IntPtr.Zero)
				id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I = JNIEnv.GetMethodID (class_ref, "onFailedToLoad", "(Lnet/bravaren/android/BravarenAdVideo;I)V");
			// The arguments are placed in the order of the signature
			// "(Lnet/bravaren/android/BravarenAdVideo;I)V": the video object in slot 0 and the int in slot
			// 1. Exactly two slots are allocated, one per parameter.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Handle is the wrapped Java listener, and the call returns only after its
			// onFailedToLoad returns.
			JNIEnv.CallVoidMethod  (Handle, id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I, __args);
		}

		static Delegate cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Caches the failed-to-play delegate. This callback takes only the video object, unlike
		/// the load-failure one.
		/// </summary>
		static Delegate GetOnFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_;
		}

		static void n_OnFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFailedToPlay (p0);
		}

		public unsafe void OnFailedToPlay (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			// The method ID is cached per invoker, so two invokers wrapping objects of different
			// classes each do their own lookup.
			if (id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onFailedToPlay", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		static Delegate cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Delegate for the information-clicked callback, created once and reused.
		/// </summary>
		static Delegate GetOnInformationClicked_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInformationClicked_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_;
		}

		static void n_OnInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInformationClicked (p0);
		}

		public unsafe void OnInformationClicked (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			// Same lazy lookup as the other callers, keyed on the Java method name
			// onInformationClicked.
			if (id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onInformationClicked", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		static Delegate cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Delegate for the loaded callback, created once and reused.
		/// </summary>
		static Delegate GetOnLoaded_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoaded_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_;
		}

		static void n_OnLoaded_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLoaded (p0);
		}

		public unsafe void OnLoaded (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			// The lookup for onLoaded happens on the first managed call only.
			if (id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onLoaded", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		static Delegate cb_onShown_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onShown_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Delegate for the shown callback, created once and reused.
		/// </summary>
		static Delegate GetOnShown_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onShown_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onShown_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnShown_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onShown_Lnet_bravaren_android_BravarenAdVideo_;
		}

		static void n_OnShown_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnShown (p0);
		}

		public unsafe void OnShown (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			if (id_onShown_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onShown_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onShown", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onShown_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		static Delegate cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onStarted_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Delegate for the started callback, created once and reused.
		/// </summary>
		static Delegate GetOnStarted_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStarted_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_;
		}

		static void n_OnStarted_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStarted (p0);
		}

		public unsafe void OnStarted (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			if (id_onStarted_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onStarted_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onStarted", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onStarted_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		static Delegate cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_;
		IntPtr id_onStopped_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Delegate for the stopped callback, created once and reused.
		/// </summary>
		static Delegate GetOnStopped_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStopped_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_;
		}

		static void n_OnStopped_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.IBravarenAdVideoListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStopped (p0);
		}

		public unsafe void OnStopped (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			// The last of the ten callers, following the same lookup, buffer and call steps.
			if (id_onStopped_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onStopped_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onStopped", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onStopped_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// Peer member table shared by the static and instance members above. It binds the Java
		/// interface name to this invoker type, and java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdVideoListener", typeof (IBravarenAdVideoListenerInvoker));
	}

	public partial class AdClickedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Stores the video passed to the click callback unchanged. P0 hands the same reference
		/// back to subscribers and may be null.
		/// </summary>
		public AdClickedEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class ClosedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the closed callback for subscribers.
		/// </summary>
		public ClosedEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class CompletedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the completed callback for subscribers.
		/// </summary>
		public CompletedEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class FailedToLoadEventArgs : global::System.EventArgs {

		/// <summary>
		/// Keeps both callback arguments. P1 returns the int exactly as it was passed, with no
		/// conversion or range check.
		/// </summary>
		public FailedToLoadEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}
	}

	public partial class FailedToPlayEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the failed-to-play callback for subscribers.
		/// </summary>
		public FailedToPlayEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class InformationClickedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the information-clicked callback for subscribers.
		/// </summary>
		public InformationClickedEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class LoadedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the loaded callback for subscribers.
		/// </summary>
		public LoadedEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class ShownEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the shown callback for subscribers.
		/// </summary>
		public ShownEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class StartedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the started callback for subscribers.
		/// </summary>
		public StartedEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	public partial class StoppedEventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the video from the stopped callback for subscribers.
		/// </summary>
		public StoppedEventArgs (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdVideo? p0;
		public global::Net.Bravaren.Android.IBravarenAdVideo? P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdVideoListenerImplementor")]
	internal sealed partial class IBravarenAdVideoListenerImplementor : global::Java.Lang.Object, IBravarenAdVideoListener {

		/// <summary>
		/// Passed as the sender of every raised event. The implementor never passes itself, so
		/// subscribers see whatever object was given to the constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// Construction happens in two steps around the base constructor. StartCreateInstance
		/// obtains a local reference for the Java class from its name and the no-argument
		/// signature. The base takes ownership of that reference through TransferLocalRef.
		/// FinishCreateInstance then runs the Java constructor on the handle. sender is assigned
		/// only after both steps.
		/// </summary>
		public IBravarenAdVideoListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdVideoListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Reads the handler field once into __h, so a subscriber removed on another thread between
		/// the null check and the call cannot cause a null dereference. With no subscriber, the
		/// callback is dropped silently.
		/// </summary>
		public void OnAdClicked (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnAdClickedHandler;
			if (__h != null)
				__h (sender, new AdClickedEventArgs (p0));
		}

		/// <summary>
		/// A fresh ClosedEventArgs is built on every call, so two callbacks never share an args
		/// object.
		/// </summary>
		public void OnClosed (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnClosedHandler;
			if (__h != null)
				__h (sender, new ClosedEventArgs (p0));
		}

		/// <summary>
		/// Same snapshot-then-invoke steps for the completed callback.
		/// </summary>
		public void OnCompleted (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnCompletedHandler;
			if (__h != null)
				__h (sender, new CompletedEventArgs (p0));
		}

		/// <summary>
		/// Forwards both arguments into one FailedToLoadEventArgs, passing the int through
		/// untouched.
		/// </summary>
		public void OnFailedToLoad (global::Net.Bravaren.Android.IBravarenAdVideo? p0, int p1)
		{
			var __h = OnFailedToLoadHandler;
			if (__h != null)
				__h (sender, new FailedToLoadEventArgs (p0, p1));
		}

		/// <summary>
		/// Raises the failed-to-play handler, if any, with the stored sender.
		/// </summary>
		public void OnFailedToPlay (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnFailedToPlayHandler;
			if (__h != null)
				__h (sender, new FailedToPlayEventArgs (p0));
		}

		/// <summary>
		/// Raises the information-clicked handler, if any, with the stored sender.
		/// </summary>
		public void OnInformationClicked (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnInformationClickedHandler;
			if (__h != null)
				__h (sender, new InformationClickedEventArgs (p0));
		}

		/// <summary>
		/// Raises the loaded handler, if any, with the stored sender.
		/// </summary>
		public void OnLoaded (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnLoadedHandler;
			if (__h != null)
				__h (sender, new LoadedEventArgs (p0));
		}

		/// <summary>
		/// Raises the shown handler, if any, with the stored sender.
		/// </summary>
		public void OnShown (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnShownHandler;
			if (__h != null)
				__h (sender, new ShownEventArgs (p0));
		}

		/// <summary>
		/// Raises the started handler, if any, with the stored sender.
		/// </summary>
		public void OnStarted (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnStartedHandler;
			if (__h != null)
				__h (sender, new StartedEventArgs (p0));
		}

		/// <summary>
		/// Raises the stopped handler, if any, with the stored sender.
		/// </summary>
		public void OnStopped (global::Net.Bravaren.Android.IBravarenAdVideo? p0)
		{
			var __h = OnStoppedHandler;
			if (__h != null)
				__h (sender, new StoppedEventArgs (p0));
		}

		/// <summary>
		/// These are plain public delegate fields rather than events, so code holding the
		/// implementor can combine, remove or clear them directly. Each callback above reads
		/// exactly one of them.
		/// </summary>
		public EventHandler<AdClickedEventArgs>? OnAdClickedHandler;
		public EventHandler<ClosedEventArgs>? OnClosedHandler;
		public EventHandler<CompletedEventArgs>? OnCompletedHandler;
		public EventHandler<FailedToLoadEventArgs>? OnFailedToLoadHandler;
		public EventHandler<FailedToPlayEventArgs>? OnFailedToPlayHandler;
		public EventHandler<InformationClickedEventArgs>? OnInformationClickedHandler;
		public EventHandler<LoadedEventArgs>? OnLoadedHandler;
		public EventHandler<ShownEventArgs>? OnShownHandler;
		public EventHandler<StartedEventArgs>? OnStartedHandler;
		public EventHandler<StoppedEventArgs>? OnStoppedHandler;


		/// <summary>
		/// Returns true only when all ten handler fields are null, which lets a caller tell whether
		/// any subscriber is still attached. Removing the last delegate from a field leaves it null
		/// again, so such a field counts as empty.
		/// </summary>
		internal static bool __IsEmpty (IBravarenAdVideoListenerImplementor value)
		{
			return value.OnAdClickedHandler == null && value.OnClosedHandler == null && value.OnCompletedHandler == null && value.OnFailedToLoadHandler == null && value.OnFailedToPlayHandler == null && value.OnInformationClickedHandler == null && value.OnLoadedHandler == null && value.OnShownHandler == null && value.OnStartedHandler == null && value.OnStoppedHandler == null;
		}
	}

}
