/*
 * Wraps a Java object that implements the rewarded-ad listener interface so managed code can call
 * it, and routes calls that arrive from Java back into managed implementations. Outgoing calls go
 * through the public On... methods. Each one looks up a JNI method ID on the wrapped object's
 * class once per instance, packs its arguments into JValue slots and invokes the Java method.
 * Incoming calls go through the static n_ methods, which turn raw JNI handles into managed objects
 * and forward them to the interface method of the resolved receiver. The constructor must run
 * first, because it checks the handle and creates the global class reference that every outgoing
 * call and Dispose rely on.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Net.Bravaren.Android {
	/// <summary>
	/// The registration ties this type to the Java interface name. DoNotGenerateAcw=true means no
	/// Java callable wrapper is produced for it, so it only wraps objects that already exist on the
	/// Java side.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("net/bravaren/android/BravarenAdRewardedListener", DoNotGenerateAcw=true)]
	internal class IBravarenAdRewardedListenerInvoker : Java.Lang.Object, IBravarenAdRewardedListener {
		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object, created in the
		/// constructor and released in Dispose; Zero means it is not set yet or has already been
		/// released. Method IDs are resolved against this class rather than the interface, so the
		/// lookups match the concrete Java object.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs as the argument expression of the base constructor, so a handle of the
		/// wrong Java type throws before the base constructor ever sees it.
		/// </summary>
		public IBravarenAdRewardedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference for later calls, and the local one is
			// freed at once so it does not linger in the local reference table.
			var __c = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (__c);
			JNIEnv.DeleteLocalRef(__c);
		}

		/// <summary>
		/// Checks the raw handle against the interface class held by _members and returns it
		/// unchanged. A handle to a Java object that does not implement the interface raises
		/// InvalidCastException, and the message names that object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdRewardedListener"));
			return handle;
		}
		
		/// <summary>
		/// Releases the global class reference before handing off to the base disposal. Zeroing
		/// class_ref after the delete makes a second Dispose call skip DeleteGlobalRef, so the same
		/// global reference is not deleted twice.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle of the Java interface class as recorded in _members. Validate uses it for the
		/// instance check, and it does not depend on any invoker instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes the shared _members table, which pairs the Java interface name with this managed
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass returns the per-instance global class reference, so it reads Zero once
		/// Dispose has run. ThresholdType below reports the managed peer type recorded in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Cached native-callable delegate for onRewarded. It is static, so all instances share it,
		/// and it stays null until the getter below first builds it.
		/// </summary>
		static Delegate cb_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_;
#pragma warning disable 0169
		/// <summary>
		/// On the first request this wraps n_OnRewarded... through JNINativeWrapper.CreateDelegate
		/// and stores the result. Every later request returns that same delegate, so the wrapping
		/// happens once per process.
		/// </summary>
		static Delegate GetOnRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_Handler ()
		{
			if (cb_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_ == null)
				cb_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_);
			return cb_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. jnienv is the JNI environment pointer,
		/// native__this is the Java receiver, and native_p0 and native_p1 are the video and reward
		/// item handles. Each handle is resolved with DoNotTransfer, so the JNI references stay
		/// owned by the caller and are not released here.
		/// </summary>
		static void n_OnRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			Net.Bravaren.Android.BravarenAdRewardItem p1 = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdRewardItem> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatches to whatever managed object GetObject returned for the receiver, which may
			// be a user implementation rather than an invoker. The resolved video and reward item
			// are passed through unchanged.
			__this.OnRewarded (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onRewarded, looked up lazily per instance against class_ref; Zero means
		/// the lookup has not happened yet.
		/// </summary>
		IntPtr id_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_;
		public unsafe void OnRewarded (global::Net.Bravaren.Android.IBravarenAdVideo p0, Net.Bravaren.Android.BravarenAdRewardItem p1)
		{
			// The signature string describes two object parameters, a video and a reward item, and
			// a void return. GetMethodID needs it to pick the exact Java method.
			if (id_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_ == IntPtr.Zero)
				id_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_ = JNIEnv.GetMethodID (class_ref, "onRewarded", "(Lnet/bravaren/android/BravarenAdVideo;Lnet/bravaren/android/BravarenAdRewardItem;)V");
			// Two JValue slots on the stack hold the arguments in declaration order. The memory
			// lasts until this method returns, which covers the CallVoidMethod call below.
			JValue* __args = stackalloc JValue [2];
			// A null argument is passed as IntPtr.Zero. A non-null argument must derive from
			// Java.Lang.Object; otherwise the cast throws InvalidCastException before any Java
			// call is made.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Calls onRewarded through the wrapped object's own handle with CallVoidMethod, which
			// dispatches virtually, so an override in a Java subclass is the one that runs.
			JNIEnv.CallVoidMethod  (Handle, id_onRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_, __args);
		}

		/// <summary>
		/// onAdClicked repeats the onRewarded pattern: a static cached delegate, its lazy getter, a
		/// static entry point from Java, and a per-instance method ID with an outgoing call. Here
		/// there is only one video argument and one JValue slot.
		/// </summary>
		static Delegate cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnAdClicked_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the single video handle with DoNotTransfer, then forwards the
		/// video to OnAdClicked on the managed implementation.
		/// </summary>
		static void n_OnAdClicked_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdClicked (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Resolves onAdClicked once per instance, then calls it with the video's handle, or with
		/// Zero when the video is null.
		/// </summary>
		public unsafe void OnAdClicked (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onAdClicked_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onClosed uses the same one-argument pattern as onAdClicked, with its own cached delegate
		/// and its own method ID.
		/// </summary>
		static Delegate cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnClosed_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClosed_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onClosed_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video without taking ownership of either reference, then
		/// calls OnClosed.
		/// </summary>
		static void n_OnClosed_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClosed (p0);
		}
#pragma warning restore 0169

		IntPtr id_onClosed_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Looks up onClosed by name and single-video signature on first use, then invokes it on
		/// the wrapped object.
		/// </summary>
		public unsafe void OnClosed (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onClosed_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onClosed_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onClosed", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onClosed_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onCompleted uses the same one-argument pattern, with a separate cached delegate, entry
		/// point and method ID.
		/// </summary>
		static Delegate cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnCompleted_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onCompleted_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video with DoNotTransfer and forwards the video to
		/// OnCompleted.
		/// </summary>
		static void n_OnCompleted_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Calls the Java onCompleted with one JValue holding the video handle, or Zero for null;
		/// the method ID is fetched only on the first call.
		/// </summary>
		public unsafe void OnCompleted (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onCompleted_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onFailedToLoad differs from the other callbacks because its second parameter is a Java
		/// int. That value travels as a plain C# int and needs no handle resolution.
		/// </summary>
		static Delegate cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I;
#pragma warning disable 0169
		static Delegate GetOnFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_IHandler ()
		{
			if (cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I == null)
				cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I);
			return cb_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I;
		}

		/// <summary>
		/// p1 arrives as a value, not a reference, so only the receiver and the video go through
		/// GetObject. For example, a Java call with 7 reaches OnFailedToLoad with p1 equal to 7.
		/// </summary>
		static void n_OnFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFailedToLoad (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I;
		public unsafe void OnFailedToLoad (global::Net.Bravaren.Android.IBravarenAdVideo p0, int p1)
		{
			// The signature ends in I)V, matching the int parameter and the void return. Using a
			// different parameter type would make GetMethodID look up a different method.
			if (id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I == IntPtr.Zero)
				id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I = JNIEnv.GetMethodID (class_ref, "onFailedToLoad", "(Lnet/bravaren/android/BravarenAdVideo;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The int is stored directly in the second JValue slot. Tracing p1 = 7, the Java
			// method receives 7 with no conversion or handle involved.
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_I, __args);
		}

		/// <summary>
		/// onFailedToPlay takes only the video, so it uses the one-argument delegate shape like
		/// onClosed.
		/// </summary>
		static Delegate cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video, then forwards the video to OnFailedToPlay.
		/// </summary>
		static void n_OnFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFailedToPlay (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Looks up onFailedToPlay once per instance and calls it with the video handle, or Zero
		/// when the video is null.
		/// </summary>
		public unsafe void OnFailedToPlay (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onFailedToPlay", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onInformationClicked follows the same one-argument pattern: a shared static delegate
		/// plus a per-instance method ID.
		/// </summary>
		static Delegate cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnInformationClicked_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInformationClicked_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video with DoNotTransfer and forwards the video to
		/// OnInformationClicked.
		/// </summary>
		static void n_OnInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnInformationClicked (p0);
		}
#pragma warning restore 0169

		IntPtr id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Resolves the method ID against class_ref on first use, then calls onInformationClicked
		/// with one argument slot.
		/// </summary>
		public unsafe void OnInformationClicked (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onInformationClicked", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onInformationClicked_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onLoaded uses the same one-argument pattern, with its own cached delegate and method ID.
		/// </summary>
		static Delegate cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnLoaded_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoaded_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onLoaded_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video handle, then forwards the video to OnLoaded.
		/// </summary>
		static void n_OnLoaded_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoaded (p0);
		}
#pragma warning restore 0169

		IntPtr id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Fetches the onLoaded method ID on first use and invokes it on the wrapped object with
		/// the video handle.
		/// </summary>
		public unsafe void OnLoaded (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onLoaded", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onLoaded_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onShown uses the same one-argument pattern as the other single-video callbacks.
		/// </summary>
		static Delegate cb_onShown_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnShown_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onShown_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onShown_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnShown_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onShown_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video without taking ownership, then calls OnShown.
		/// </summary>
		static void n_OnShown_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnShown (p0);
		}
#pragma warning restore 0169

		IntPtr id_onShown_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Looks up onShown once per instance and calls it with the video handle, or Zero when the
		/// video is null.
		/// </summary>
		public unsafe void OnShown (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onShown_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onShown_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onShown", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onShown_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onStarted uses the same one-argument pattern, with its own cached delegate and method
		/// ID.
		/// </summary>
		static Delegate cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnStarted_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStarted_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onStarted_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video handle, then forwards the video to OnStarted.
		/// </summary>
		static void n_OnStarted_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStarted (p0);
		}
#pragma warning restore 0169

		IntPtr id_onStarted_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Resolves the onStarted method ID on first use and invokes it with one JValue slot.
		/// </summary>
		public unsafe void OnStarted (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onStarted_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onStarted_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onStarted", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onStarted_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// onStopped completes the set of single-video callbacks and uses the same pattern.
		/// </summary>
		static Delegate cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_;
#pragma warning disable 0169
		static Delegate GetOnStopped_Lnet_bravaren_android_BravarenAdVideo_Handler ()
		{
			if (cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_ == null)
				cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStopped_Lnet_bravaren_android_BravarenAdVideo_);
			return cb_onStopped_Lnet_bravaren_android_BravarenAdVideo_;
		}

		/// <summary>
		/// Resolves the receiver and the video with DoNotTransfer, then calls OnStopped.
		/// </summary>
		static void n_OnStopped_Lnet_bravaren_android_BravarenAdVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IBravarenAdRewardedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdRewardedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.IBravarenAdVideo p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStopped (p0);
		}
#pragma warning restore 0169

		IntPtr id_onStopped_Lnet_bravaren_android_BravarenAdVideo_;
		/// <summary>
		/// Fetches the onStopped method ID once per instance and calls it on the wrapped object
		/// with the video handle.
		/// </summary>
		public unsafe void OnStopped (global::Net.Bravaren.Android.IBravarenAdVideo p0)
		{
			if (id_onStopped_Lnet_bravaren_android_BravarenAdVideo_ == IntPtr.Zero)
				id_onStopped_Lnet_bravaren_android_BravarenAdVideo_ = JNIEnv.GetMethodID (class_ref, "onStopped", "(Lnet/bravaren/android/BravarenAdVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onStopped_Lnet_bravaren_android_BravarenAdVideo_, __args);
		}

		/// <summary>
		/// Shared peer-member table that ties the Java interface name to this invoker type.
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it, and as a static
		/// readonly field it is initialized before any of them read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdRewardedListener", typeof (IBravarenAdRewardedListenerInvoker));

		/// <summary>
		/// Hides the base GetObject with a version typed to the listener interface. It returns the
		/// managed object for handle and treats the reference according to transfer.
		/// </summary>
		public static new IBravarenAdRewardedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBravarenAdRewardedListener> (handle, transfer);
		}
	}
}
