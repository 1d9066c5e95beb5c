/*
 * Wraps a Java object that implements OnClickListener so C# can call its onClick. The constructor
 * checks the object's type, then caches a global reference to its concrete Java class. OnClick
 * uses that class to look up and cache the method ID before each call. For the other direction,
 * the static handler getter and n_ method route a Java onClick call into a managed
 * IOnClickListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to an ad's click event.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnClickListener", DoNotGenerateAcw=true)]
		internal class IOnClickListenerInvoker : global::Java.Lang.Object, IOnClickListener {

			/// <summary>
			/// Member table keyed by the Java interface name; it supplies the interface class
			/// handle that Validate checks against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdIconLoader$OnClickListener", typeof (IOnClickListenerInvoker));

			/// <summary>
			/// Handle of the interface class itself, used only for the instance check in Validate;
			/// per-object calls use class_ref instead.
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
				// Reports the concrete Java class of the wrapped object rather than the interface,
				// because class_ref is taken from the instance.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class; it is set in the constructor
			/// and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the inherited GetObject so callers get the wrapper typed as IOnClickListener
			/// for a handle.
			/// </summary>
			public static new IOnClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so a Java object that does not
			/// implement OnClickListener is rejected with InvalidCastException instead of being
			/// wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdIconLoader.OnClickListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference before base disposal; setting it to zero makes a second
			/// Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class comes back as a local reference that is only valid in the current JNI
			/// frame, so it is promoted to a global reference and the local one is deleted at once.
			/// </summary>
			public IOnClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onClick_Lnet_bravaren_android_BravarenAdIconView_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the native-callable delegate on first request and caches it in the static
			/// field, so later registrations reuse one delegate.
			/// </summary>
			static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdIconView_Handler ()
			{
				if (cb_onClick_Lnet_bravaren_android_BravarenAdIconView_ == null)
					cb_onClick_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Lnet_bravaren_android_BravarenAdIconView_);
				return cb_onClick_Lnet_bravaren_android_BravarenAdIconView_;
			}

			/// <summary>
			/// Entry point for Java calls: both handles are borrowed from the caller, hence
			/// DoNotTransfer, and are mapped to their managed objects before OnClick is invoked.
			/// </summary>
			static void n_OnClick_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdIconView p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnClick (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per wrapper, looked up lazily against this object's own class.
			/// </summary>
			IntPtr id_onClick_Lnet_bravaren_android_BravarenAdIconView_;
			/// <summary>
			/// Calls the Java onClick with one object argument, resolving the method ID on the
			/// first call only.
			/// </summary>
			public unsafe void OnClick (global::Net.Bravaren.Android.BravarenAdIconView p0)
			{
				if (id_onClick_Lnet_bravaren_android_BravarenAdIconView_ == IntPtr.Zero)
					id_onClick_Lnet_bravaren_android_BravarenAdIconView_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lnet/bravaren/android/BravarenAdIconView;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClick_Lnet_bravaren_android_BravarenAdIconView_, __args);
			}

		}
	}
}
