/*
 * Wraps a Java object that implements OnReceiveListener so C# can call its onReceiveAd.
 * Construction checks the object's type and keeps a global reference to its concrete class,
 * against which OnReceiveAd resolves and caches the method ID. The static handler getter and n_
 * method carry calls the other way, from Java into a managed IOnReceiveListener. Dispose frees the
 * class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		/// Set this to listen to icon view loading event.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnReceiveListener", DoNotGenerateAcw=true)]
		internal class IOnReceiveListenerInvoker : global::Java.Lang.Object, IOnReceiveListener {

			/// <summary>
			/// Member table keyed by the Java interface name; its class handle is the target of the
			/// Validate check.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdIconLoader$OnReceiveListener", typeof (IOnReceiveListenerInvoker));

			/// <summary>
			/// Interface class handle used only in Validate; calls on an instance use class_ref.
			/// </summary>
			static IntPtr java_class_ref {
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
				// Returns the wrapped object's concrete class rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class, owned by this wrapper until
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the inherited GetObject so a handle is returned typed as IOnReceiveListener.
			/// </summary>
			public static new IOnReceiveListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener> (handle, transfer);
			}

			/// <summary>
			/// Evaluated inside the base constructor call, so a non-matching Java object throws
			/// InvalidCastException before it is wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdIconLoader.OnReceiveListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the held class reference and zeroes it, so a second Dispose does not delete
			/// it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the frame-local class reference to a global one so it survives later calls,
			/// then frees the local reference.
			/// </summary>
			public IOnReceiveListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on first use and caches it statically for every later request.
			/// </summary>
			static Delegate GetOnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_Handler ()
			{
				if (cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ == null)
					cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_);
				return cb_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_;
			}

			/// <summary>
			/// Java entry point with borrowed references, hence DoNotTransfer; it resolves the
			/// managed listener and view, then calls OnReceiveAd.
			/// </summary>
			static void n_OnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdIconView p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnReceiveAd (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-wrapper method ID cache that stays zero until the first call.
			/// </summary>
			IntPtr id_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_;
			/// <summary>
			/// Looks up onReceiveAd on the object's class once, then passes the view as the single
			/// JNI argument.
			/// </summary>
			public unsafe void OnReceiveAd (global::Net.Bravaren.Android.BravarenAdIconView p0)
			{
				if (id_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ == IntPtr.Zero)
					id_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_ = JNIEnv.GetMethodID (class_ref, "onReceiveAd", "(Lnet/bravaren/android/BravarenAdIconView;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onReceiveAd_Lnet_bravaren_android_BravarenAdIconView_, __args);
			}

		}
	}
}
