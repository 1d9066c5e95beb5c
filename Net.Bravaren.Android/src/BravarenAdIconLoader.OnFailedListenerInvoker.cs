/*
 * Wraps a Java object that implements OnFailedListener so C# can call its onFailedToReceiveAd.
 * Construction rejects objects of the wrong type and keeps a global reference to the object's
 * concrete class. OnFailedToReceiveAd looks up the method ID once against that class and then
 * calls it through JNI. The static handler getter and n_ method handle the reverse path, letting
 * Java deliver the callback to a managed IOnFailedListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to an ad's failure event.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnFailedListener", DoNotGenerateAcw=true)]
		internal class IOnFailedListenerInvoker : global::Java.Lang.Object, IOnFailedListener {

			/// <summary>
			/// Member table keyed by the Java interface name; its class handle is what Validate
			/// tests instances against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdIconLoader$OnFailedListener", typeof (IOnFailedListenerInvoker));

			/// <summary>
			/// Interface class handle, used only by Validate; calls on an instance go through
			/// class_ref.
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
				// Returns the wrapped instance's concrete class, taken in the constructor, rather
				// than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class; it is owned by this wrapper
			/// and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the inherited GetObject so a handle comes back typed as IOnFailedListener.
			/// </summary>
			public static new IOnFailedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener> (handle, transfer);
			}

			/// <summary>
			/// Evaluated inside the base constructor call, so an object that is not an
			/// OnFailedListener throws InvalidCastException before any wrapper state is set.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdIconLoader.OnFailedListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference if one is held and zeroes it, so repeated disposal does
			/// not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a frame-local reference; it is turned into a global one that
			/// outlives the frame, and the local reference is freed immediately.
			/// </summary>
			public IOnFailedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate that Java invokes on first request and keeps it in the static
			/// field for all later requests.
			/// </summary>
			static Delegate GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_Handler ()
			{
				if (cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ == null)
					cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_);
				return cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_;
			}

			/// <summary>
			/// Called from Java with borrowed references, hence DoNotTransfer; it finds the managed
			/// listener and wraps the error object before calling OnFailedToReceiveAd.
			/// </summary>
			static void n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenIconError p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenIconError> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFailedToReceiveAd (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-wrapper method ID cache; it stays zero until the first call.
			/// </summary>
			IntPtr id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_;
			/// <summary>
			/// Looks up onFailedToReceiveAd on the object's class the first time, then passes the
			/// error as the single JNI argument.
			/// </summary>
			public unsafe void OnFailedToReceiveAd (global::Net.Bravaren.Android.BravarenIconError p0)
			{
				if (id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ == IntPtr.Zero)
					id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_ = JNIEnv.GetMethodID (class_ref, "onFailedToReceiveAd", "(Lnet/bravaren/android/BravarenIconError;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_, __args);
			}

		}
	}
}
