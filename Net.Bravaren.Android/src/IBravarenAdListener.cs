/*
 * Binds the base Java ad listener interface, which extends the Java event-listener interface, to
 * .NET in both directions. It has four callbacks, each receiving the ad view: click, dismiss
 * screen, failed to receive, and receive. A managed implementation is reached from Java through
 * static n_ methods, which the runtime finds by the handler names in the Register attributes. A
 * Java implementation is wrapped by the internal invoker, which keeps a global reference to the
 * object's concrete class and calls each method through a JNI method ID cached on first use.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Net.Bravaren.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']"
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdListener", DoNotGenerateAcw=true)]
	public interface IBravarenAdListener : global::Java.Util.IEventListener {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onClick", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnClick_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnClick (global::Net.Bravaren.Android.BravarenAdView? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onDismissScreen' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onDismissScreen", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnDismissScreen_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnDismissScreen (global::Net.Bravaren.Android.BravarenAdView? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onFailedToReceiveAd' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onFailedToReceiveAd", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnFailedToReceiveAd (global::Net.Bravaren.Android.BravarenAdView? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onReceiveAd' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onReceiveAd", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnReceiveAd (global::Net.Bravaren.Android.BravarenAdView? p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']"
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdListener", DoNotGenerateAcw=true)]
	internal class IBravarenAdListenerInvoker : global::Java.Lang.Object, IBravarenAdListener {
		/// <summary>
		/// Static table naming the Java interface; Validate checks incoming handles against this
		/// interface class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/bravaren/android/BravarenAdListener", typeof (IBravarenAdListenerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class, set in the constructor and
		/// cleared in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the concrete class, not the interface class held in the static table.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']"
		public static IBravarenAdListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Returns the managed object for a JNI handle; transfer states whether ownership of
			// the handle passes to the result.
			return global::Java.Lang.Object.GetObject<IBravarenAdListener> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor stores anything. A handle to an object that does not
		/// implement the listener throws InvalidCastException naming its real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'net.bravaren.android.BravarenAdListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference first and zeroes it, so a repeated Dispose does
			// nothing more before base disposal.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBravarenAdListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Turns the local class reference into a global one that outlives this native call,
			// then frees the local reference right away.
			IntPtr test_class_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (test_class_ref);
			JNIEnv.DeleteLocalRef (test_class_ref);
		}

		/// <summary>
		/// Delegate cache shared by all instances; it is null until the runtime first asks for the
		/// click handler.
		/// </summary>
		static Delegate? cb_onClick_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		/// <summary>
		/// Named in OnClick's Register attribute, so the runtime calls it when linking a managed
		/// listener to Java. Warning 0169 is suppressed because nothing in C# calls it.
		/// </summary>
		static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onClick_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onClick_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Lnet_bravaren_android_BravarenAdView_);
			return cb_onClick_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Java-to-.NET entry point for a click. Both the receiver and the view are wrapped with
		/// DoNotTransfer, and the ! assumes the receiver always resolves.
		/// </summary>
		static void n_OnClick_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID; zero until the first OnClick call looks it up.
		/// </summary>
		IntPtr id_onClick_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Calls the Java object's onClick with one ad view argument and no return value.
		/// </summary>
		public unsafe void OnClick (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onClick_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onClick_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the view's Java handle, or a null reference when p0 is null.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClick_Lnet_bravaren_android_BravarenAdView_, __args);
		}

		/// <summary>
		/// Delegate cache for the dismiss-screen callback.
		/// </summary>
		static Delegate? cb_onDismissScreen_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		static Delegate GetOnDismissScreen_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onDismissScreen_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onDismissScreen_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDismissScreen_Lnet_bravaren_android_BravarenAdView_);
			return cb_onDismissScreen_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Forwards a dismiss-screen event from Java to the managed listener without taking
		/// ownership of either handle.
		/// </summary>
		static void n_OnDismissScreen_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDismissScreen (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Looks up onDismissScreen on the concrete class once, then calls it with the view.
		/// </summary>
		public unsafe void OnDismissScreen (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onDismissScreen", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_, __args);
		}

		/// <summary>
		/// Delegate cache for the failed-to-receive callback.
		/// </summary>
		static Delegate? cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		static Delegate GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_);
			return cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Forwards a failed-to-receive event from Java; the view argument may arrive as null.
		/// </summary>
		static void n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnFailedToReceiveAd (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Calls onFailedToReceiveAd on the wrapped object through the cached method ID.
		/// </summary>
		public unsafe void OnFailedToReceiveAd (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onFailedToReceiveAd", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_, __args);
		}

		/// <summary>
		/// Delegate cache for the receive callback.
		/// </summary>
		static Delegate? cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		static Delegate GetOnReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceiveAd_Lnet_bravaren_android_BravarenAdView_);
			return cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Forwards a received-ad event from Java to the managed listener.
		/// </summary>
		static void n_OnReceiveAd_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveAd (p0);
		}
#pragma warning restore 0169

		IntPtr id_onReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Calls onReceiveAd on the wrapped object, looking up its ID only on the first call.
		/// </summary>
		public unsafe void OnReceiveAd (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onReceiveAd_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onReceiveAd_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onReceiveAd", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onReceiveAd_Lnet_bravaren_android_BravarenAdView_, __args);
		}

	}

}
