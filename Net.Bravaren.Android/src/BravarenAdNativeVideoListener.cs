/*
 * Connects a Java listener with three callbacks (ad click, information click, impression), each
 * receiving a native video object, to managed code in both directions.
 * IBravarenAdNativeVideoListenerInvoker wraps an existing Java object and forwards managed calls
 * to it over JNI, using method IDs it looks up lazily against a global class reference. Its static
 * n_ methods take the other direction: they turn incoming Java handles into managed objects and
 * call the matching interface method. IBravarenAdNativeVideoListenerImplementor is a Java-side
 * object created from managed code. It turns each callback into an EventHandler call with a
 * dedicated EventArgs type that carries the video object.
 */
using System;
using Android.Runtime;

namespace Net.Bravaren.Android
{
	/// <summary>
	/// <para>Implementation for <see cref="T:Net.Bravaren.Android.IBravarenAdNativeVideoListener" />.</para>
	/// </summary>
	/// <java-name>net/bravaren/android/BravarenAdNativeVideoListener</java-name>
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeVideoListener", DoNotGenerateAcw=true)]
	internal class IBravarenAdNativeVideoListenerInvoker : global::Java.Lang.Object, IBravarenAdNativeVideoListener {

		/// <summary>
		/// Binds the Java interface name to this managed type; java_class_ref and JniPeerMembers
		/// both read from this one static instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdNativeVideoListener", typeof (IBravarenAdNativeVideoListenerInvoker));

		static IntPtr java_class_ref {
			// Class handle of the Java interface itself, which Validate uses for its instance
			// check.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class_ref, the runtime class of the wrapped object, rather
			// than the interface class from _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, created in the
		/// constructor and released in Dispose; every method ID below is resolved against it.
		/// </summary>
		IntPtr class_ref;

		public static IBravarenAdNativeVideoListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBravarenAdNativeVideoListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so a handle whose object does not implement
			// the Java interface is rejected with InvalidCastException before the base object
			// receives it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdNativeVideoListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion keeps a second Dispose call from deleting the same global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBravarenAdNativeVideoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame,
			// so it is promoted to a global one and the local copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Per-instance cache for the onClickAd method ID; zero until the first OnClickAd call.
		/// </summary>
		IntPtr id_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_;
		static Delegate cb_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_;
		static Delegate GetOnClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_Handler ()
		{
			// The delegate is built once with JNINativeWrapper.CreateDelegate, stored in a static
			// field and shared by all instances.
			if (cb_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_ == null)
				cb_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_);
			return cb_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_;
		}

		static void n_OnClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Incoming Java-to-managed path: both handles use DoNotTransfer, so the managed
			// wrappers do not take ownership of the references the Java caller passed in.
			var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdNativeVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdNativeVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClickAd (p0);
		}

		public unsafe void OnClickAd (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			// The lookup uses the JNI signature for one BravarenAdNativeVideo argument and a void
			// return, and the result is reused on later calls.
			if (id_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_ == IntPtr.Zero)
				id_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_ = JNIEnv.GetMethodID (class_ref, "onClickAd", "(Lnet/bravaren/android/BravarenAdNativeVideo;)V");
			// The single argument goes in a stack-allocated JValue built from p0, which lives only
			// for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_, __args);
		}

		IntPtr id_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_;
		static Delegate cb_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_;
		/// <summary>
		/// Same caching pattern as the onClickAd handler, for the onClickInformation callback.
		/// </summary>
		static Delegate GetOnClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_Handler ()
		{
			if (cb_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_ == null)
				cb_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_);
			return cb_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_;
		}

		/// <summary>
		/// Mirrors n_OnClickAd: wraps both handles without taking ownership, then dispatches to
		/// OnClickInformation.
		/// </summary>
		static void n_OnClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdNativeVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdNativeVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClickInformation (p0);
		}

		public unsafe void OnClickInformation (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			// Method ID for onClickInformation, resolved once per instance with the same
			// one-argument void signature.
			if (id_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_ == IntPtr.Zero)
				id_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_ = JNIEnv.GetMethodID (class_ref, "onClickInformation", "(Lnet/bravaren/android/BravarenAdNativeVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_, __args);
		}

		IntPtr id_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_;
		static Delegate cb_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_;
		/// <summary>
		/// Same caching pattern, for the onImpression callback.
		/// </summary>
		static Delegate GetOnImpression_Lnet_bravaren_android_BravarenAdNativeVideo_Handler ()
		{
			if (cb_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_ == null)
				cb_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnImpression_Lnet_bravaren_android_BravarenAdNativeVideo_);
			return cb_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_;
		}

		/// <summary>
		/// Mirrors the other n_ methods, dispatching to OnImpression.
		/// </summary>
		static void n_OnImpression_Lnet_bravaren_android_BravarenAdNativeVideo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdNativeVideoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdNativeVideo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnImpression (p0);
		}

		public unsafe void OnImpression (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			// Method ID for onImpression, resolved on first use like the other two.
			if (id_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_ == IntPtr.Zero)
				id_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_ = JNIEnv.GetMethodID (class_ref, "onImpression", "(Lnet/bravaren/android/BravarenAdNativeVideo;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onImpression_Lnet_bravaren_android_BravarenAdNativeVideo_, __args);
		}

	}

	/// <summary>
	/// <para>Event args for <c>clickAd</c>.</para>
	/// </summary>
	public class BravarenAdNativeVideoListenerClickAdEventArgs : global::System.EventArgs {
		/// <summary>
		/// Holds the video object passed to the click-ad callback and exposes it read-only through
		/// P0.
		/// </summary>
		public BravarenAdNativeVideoListenerClickAdEventArgs (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdNativeVideo p0;
		public global::Net.Bravaren.Android.IBravarenAdNativeVideo P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// <para>Event args for <c>clickInformation</c>.</para>
	/// </summary>
	public class BravarenAdNativeVideoListenerClickInformationEventArgs : global::System.EventArgs {
		/// <summary>
		/// Holds the video object from the click-information callback, exposed through P0.
		/// </summary>
		public BravarenAdNativeVideoListenerClickInformationEventArgs (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdNativeVideo p0;
		public global::Net.Bravaren.Android.IBravarenAdNativeVideo P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// <para>Event args for <c>impression</c>.</para>
	/// </summary>
	public class BravarenAdNativeVideoListenerImpressionEventArgs : global::System.EventArgs {
		/// <summary>
		/// Holds the video object from the impression callback, exposed through P0.
		/// </summary>
		public BravarenAdNativeVideoListenerImpressionEventArgs (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			this.p0 = p0;
		}

		global::Net.Bravaren.Android.IBravarenAdNativeVideo p0;
		public global::Net.Bravaren.Android.IBravarenAdNativeVideo P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// <para>Implementation for <see cref="T:Net.Bravaren.Android.IBravarenAdNativeVideoListener" />.</para>
	/// </summary>
	[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdNativeVideoListenerImplementor")]
	internal sealed class IBravarenAdNativeVideoListenerImplementor : global::Java.Lang.Object, IBravarenAdNativeVideoListener {
		/// <summary>
		/// Object passed as the sender argument to every handler; it is fixed at construction.
		/// </summary>
		object sender;
		/// <summary>
		/// StartCreateInstance creates the Java implementor object through its no-argument
		/// constructor and returns a local reference, and TransferLocalRef hands ownership of that
		/// reference to the base object.
		/// </summary>
		public IBravarenAdNativeVideoListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdNativeVideoListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java construction with the same no-argument signature once the managed
			// object is tied to the handle. Only after that is sender stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Public multicast delegate field that subscribers combine into directly; it is null when
		/// no one is subscribed.
		/// </summary>
		public EventHandler<BravarenAdNativeVideoListenerClickAdEventArgs> OnClickAdHandler;
		public void OnClickAd (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			// Copying the field to a local first means a subscriber removed between the null check
			// and the call cannot cause a null invocation.
			var __h = OnClickAdHandler;
			if (__h != null)
				__h (sender, new BravarenAdNativeVideoListenerClickAdEventArgs (p0));
		}

		public EventHandler<BravarenAdNativeVideoListenerClickInformationEventArgs> OnClickInformationHandler;
		public void OnClickInformation (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			// Same snapshot-then-invoke pattern, raising the click-information event.
			var __h = OnClickInformationHandler;
			if (__h != null)
				__h (sender, new BravarenAdNativeVideoListenerClickInformationEventArgs (p0));
		}

		public EventHandler<BravarenAdNativeVideoListenerImpressionEventArgs> OnImpressionHandler;
		public void OnImpression (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0)
		{
			// Same snapshot-then-invoke pattern, raising the impression event.
			var __h = OnImpressionHandler;
			if (__h != null)
				__h (sender, new BravarenAdNativeVideoListenerImpressionEventArgs (p0));
		}

		internal static bool __IsEmpty (IBravarenAdNativeVideoListenerImplementor value)
		{
			// True only when all three handler fields are null. For example, if OnClickAdHandler
			// still has a subscriber, the result is false even though the other two fields are
			// null.
			return value.OnClickAdHandler == null && value.OnClickInformationHandler == null && value.OnImpressionHandler == null;
		}
	}

}
