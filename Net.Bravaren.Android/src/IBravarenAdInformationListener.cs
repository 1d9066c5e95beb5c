/*
 * Binds a Java listener interface to .NET in both directions. The interface adds an
 * information-button callback to the four callbacks it inherits. When Java calls a managed
 * implementation, the runtime reaches a static n_ method through the handler name given in each
 * Register attribute, and that method forwards to the managed object. When .NET gets a Java
 * implementation, the internal invoker wraps it. On first use, each invoker method looks up a JNI
 * method ID on the object's concrete class, then calls the Java method with the ad view as its
 * only argument. The invoker holds a global reference to that class from construction until
 * Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Net.Bravaren.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInformationListener']"
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInformationListener", DoNotGenerateAcw=true)]
	public interface IBravarenAdInformationListener : global::Net.Bravaren.Android.IBravarenAdListener {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInformationListener']/method[@name='onInformationButtonClick' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onInformationButtonClick", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnInformationButtonClick_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdInformationListenerInvoker, Bravaren.Droid")]
		void OnInformationButtonClick (global::Net.Bravaren.Android.BravarenAdView? p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInformationListener']"
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInformationListener", DoNotGenerateAcw=true)]
	internal class IBravarenAdInformationListenerInvoker : global::Java.Lang.Object, IBravarenAdInformationListener {
		/// <summary>
		/// Names the Java interface itself; java_class_ref reads the interface class from here, not
		/// the concrete class of any wrapped object.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/bravaren/android/BravarenAdInformationListener", typeof (IBravarenAdInformationListenerInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object; every method-ID
		/// lookup uses it, and Dispose releases it.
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
			// Unlike the static table, this reports the concrete class held in class_ref.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInformationListener']"
		public static IBravarenAdInformationListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Returns the managed object for a JNI handle; transfer states whether ownership of
			// the handle passes to the result.
			return global::Java.Lang.Object.GetObject<IBravarenAdInformationListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any wrapper state exists. A handle whose
		/// object does not implement the interface throws InvalidCastException naming its actual
		/// Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'net.bravaren.android.BravarenAdInformationListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference before base disposal. Zeroing the field
			// afterwards makes a second Dispose skip the delete instead of freeing the reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBravarenAdInformationListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which stays valid only during the current
			// native call. It is promoted to a global reference so later calls can use it, and the
			// local one is freed at once.
			IntPtr test_class_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (test_class_ref);
			JNIEnv.DeleteLocalRef (test_class_ref);
		}

		/// <summary>
		/// Cached marshalling delegate, shared by all instances and built on first request.
		/// </summary>
		static Delegate? cb_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnInformationButtonClick names this method, and the runtime
		/// calls it when it connects a managed implementation to Java. Warning 0169 is suppressed
		/// because no C# code calls it.
		/// </summary>
		static Delegate GetOnInformationButtonClick_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInformationButtonClick_Lnet_bravaren_android_BravarenAdView_);
			return cb_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Java-to-.NET entry point. It resolves the managed receiver and wraps the ad view with
		/// DoNotTransfer, so neither handle is owned or freed here. The ! assumes the receiver
		/// resolves, while a null ad view passes through as null.
		/// </summary>
		static void n_OnInformationButtonClick_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdInformationListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnInformationButtonClick (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker; zero means it has not been looked up yet, so the first
		/// call pays for the lookup.
		/// </summary>
		IntPtr id_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Forwards to the Java object's onInformationButtonClick, which has signature
		/// "(Lnet/bravaren/android/BravarenAdView;)V": one ad view argument and no return value.
		/// </summary>
		public unsafe void OnInformationButtonClick (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onInformationButtonClick", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the ad view's Java handle, or a null reference when p0 is null.
			__args [0] = new JValue (p0);
			// Invokes the method on the wrapped object's own handle with the single
			// stack-allocated argument.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onInformationButtonClick_Lnet_bravaren_android_BravarenAdView_, __args);
		}

		/// <summary>
		/// The inherited onClick callback follows the same lazy delegate and method-ID pattern.
		/// Here the receiver is resolved as the information-listener type.
		/// </summary>
		static Delegate? cb_onClick_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onClick_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onClick_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Lnet_bravaren_android_BravarenAdView_);
			return cb_onClick_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Java-to-.NET path for a click: it resolves the receiver and the view without taking
		/// ownership, then calls OnClick.
		/// </summary>
		static void n_OnClick_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdInformationListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		IntPtr id_onClick_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Looks up onClick on the concrete class on first call and then reuses the cached ID.
		/// </summary>
		public unsafe void OnClick (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onClick_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onClick_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClick_Lnet_bravaren_android_BravarenAdView_, __args);
		}

		/// <summary>
		/// Delegate cache for the dismiss-screen callback, filled once on first request.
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
		/// Forwards a dismiss-screen event from Java to the managed implementation. The ad view may
		/// be null.
		/// </summary>
		static void n_OnDismissScreen_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdInformationListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDismissScreen (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Calls onDismissScreen on the wrapped Java object, passing the view handle or null.
		/// </summary>
		public unsafe void OnDismissScreen (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onDismissScreen", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDismissScreen_Lnet_bravaren_android_BravarenAdView_, __args);
		}

		static Delegate? cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the failed-to-receive callback.
		/// </summary>
		static Delegate GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_);
			return cb_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Forwards a failed-to-receive event from Java, leaving ownership of both handles with the
		/// caller.
		/// </summary>
		static void n_OnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdInformationListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnFailedToReceiveAd (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Calls onFailedToReceiveAd on the wrapped Java object; the method ID is looked up only
		/// once per invoker.
		/// </summary>
		public unsafe void OnFailedToReceiveAd (global::Net.Bravaren.Android.BravarenAdView? p0)
		{
			if (id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ == IntPtr.Zero)
				id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_ = JNIEnv.GetMethodID (class_ref, "onFailedToReceiveAd", "(Lnet/bravaren/android/BravarenAdView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_, __args);
		}

		static Delegate? cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the receive callback, the last of the five.
		/// </summary>
		static Delegate GetOnReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler ()
		{
			if (cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_ is null)
				cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceiveAd_Lnet_bravaren_android_BravarenAdView_);
			return cb_onReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		}

		/// <summary>
		/// Forwards a received-ad event from Java to the managed implementation.
		/// </summary>
		static void n_OnReceiveAd_Lnet_bravaren_android_BravarenAdView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdInformationListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveAd (p0);
		}
#pragma warning restore 0169

		IntPtr id_onReceiveAd_Lnet_bravaren_android_BravarenAdView_;
		/// <summary>
		/// Calls onReceiveAd on the wrapped Java object with the single ad view argument.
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
