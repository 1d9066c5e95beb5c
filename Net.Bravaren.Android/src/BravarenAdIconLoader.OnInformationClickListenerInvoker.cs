/*
 * Wraps a Java object that implements OnInformationClickListener so C# can call its
 * onClickInformation method. The constructor rejects objects of another type, then holds a global
 * reference to the object's concrete class, which OnClickInformation uses to find and cache its
 * method ID. The static handler getter and n_ method form the opposite path, through which Java
 * calls reach a managed IOnInformationClickListener. Dispose releases the class reference taken by
 * the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to event of an ad's information click.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnInformationClickListener", DoNotGenerateAcw=true)]
		internal class IOnInformationClickListenerInvoker : global::Java.Lang.Object, IOnInformationClickListener {

			/// <summary>
			/// Member table keyed by the Java interface name; Validate compares instances with the
			/// class handle it holds.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdIconLoader$OnInformationClickListener", typeof (IOnInformationClickListenerInvoker));

			/// <summary>
			/// Interface class handle used only for the type check; per-instance calls rely on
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
				// Gives the concrete class of the wrapped object, not the interface, since
				// class_ref comes from the instance.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class, created in the constructor
			/// and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the inherited GetObject to return the wrapper typed as
			/// IOnInformationClickListener.
			/// </summary>
			public static new IOnInformationClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base constructor argument, so a Java object of another type throws
			/// InvalidCastException and is never wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdIconLoader.OnInformationClickListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once; zeroing it means a later Dispose finds nothing to
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The local class reference from GetObjectClass is only valid in the current JNI
			/// frame, so a global reference is kept and the local one is deleted right away.
			/// </summary>
			public IOnInformationClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the native-callable delegate on the first request only and returns the same
			/// cached delegate afterwards.
			/// </summary>
			static Delegate GetOnClickInformation_Lnet_bravaren_android_BravarenAdIconView_Handler ()
			{
				if (cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_ == null)
					cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClickInformation_Lnet_bravaren_android_BravarenAdIconView_);
				return cb_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_;
			}

			/// <summary>
			/// Java entry point; the handles are borrowed, hence DoNotTransfer, and are mapped to
			/// the managed listener and view before OnClickInformation runs.
			/// </summary>
			static void n_OnClickInformation_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdIconView p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnClickInformation (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per wrapper; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_;
			/// <summary>
			/// Resolves onClickInformation against the object's class on first use, then passes the
			/// view as the single JNI argument.
			/// </summary>
			public unsafe void OnClickInformation (global::Net.Bravaren.Android.BravarenAdIconView p0)
			{
				if (id_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_ == IntPtr.Zero)
					id_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_ = JNIEnv.GetMethodID (class_ref, "onClickInformation", "(Lnet/bravaren/android/BravarenAdIconView;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClickInformation_Lnet_bravaren_android_BravarenAdIconView_, __args);
			}

		}
	}
}
