/*
 * Wraps a Java interstitial ad class for C# through JNI. Static calls load, show and dismiss an
 * ad, set a completion listener and read or write an auto-reload flag. Each call packs its
 * arguments into a JNI argument array and invokes the Java member named by a "name.signature" key.
 * Java enum constants for click types, show results and status codes come back as managed
 * wrappers. Invoker classes let C# call a Java listener object, and their static n_ methods route
 * Java callbacks into a managed implementation. Implementor classes turn a Java callback into an
 * EventHandler call whose EventArgs carry the enum value.
 */
using System;


using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']"
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial", DoNotGenerateAcw=true)]
	public partial class BravarenAdInterstitial : global::Java.Lang.Object {
		/// <summary>
		/// Member table shared by every member of this class. It holds the JNI class reference and
		/// finds field and method IDs by keys such as "dismissAd.()Z": the member name, a dot, then
		/// the JNI signature. Each ID is looked up on first use and reused after that, so a key
		/// that names no Java member only fails when that member is first called.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial", typeof (BravarenAdInterstitial));

		/// <summary>
		/// Raw JNI handle of the Java class for code that needs the jclass itself; `new` hides the
		/// class_ref that the base class declares.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member table, so members inherited from Java.Lang.Object
		/// are resolved against this Java class and not java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares ThresholdClass and ThresholdType with an instance's own class and
		/// type to choose how an inherited call is dispatched, for example when the instance
		/// belongs to a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists. With TransferLocalRef
		/// the wrapper takes the reference over and replaces it with a global one; with
		/// DoNotTransfer it leaves the caller's reference alone.
		/// </summary>
		protected BravarenAdInterstitial (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("isAutoReloadEnabled")]
		public static bool IsAutoReloadEnabled {
			get {
				// Reads the Java static boolean field again on each get; Z is the JNI type code
				// for boolean. The field is static, so there is one value per process and every
				// caller sees the same one.
				return _members.StaticFields.GetBooleanValue ("isAutoReloadEnabled.Z");
			}
			set {
				// Writes straight to the Java static field with no managed copy, so later reads on
				// either side see the new value at once.
				_members.StaticFields.SetValue ("isAutoReloadEnabled.Z", value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/constructor[@name='BravarenAdInterstitial' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BravarenAdInterstitial ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and the runtime is only
			// attaching this managed peer to it, as when Java code constructs a managed subclass.
			// Returning here keeps a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() instead of this class lets a managed subclass get a Java object of
			// its own Java class, so its overrides can be called from Java. The call allocates the
			// object and returns a local reference; no Java constructor has run yet.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// TransferLocalRef makes this wrapper own the object: the local reference is swapped
			// for a global one, which stays valid after the current JNI frame ends.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above. The handle has
			// to be set first because the constructor is invoked through it.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/method[@name='dismissAd' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dismissAd", "()Z", "")]
		public static unsafe bool DismissAd ()
		{
			// Calls the Java static method with no arguments (a null argument pointer) and returns
			// its boolean exactly as Java gives it. Nothing here gives true or false any further
			// meaning.
			return _members.StaticMethods.InvokeBooleanMethod ("dismissAd.()Z", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/method[@name='loadAd' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("loadAd", "(Landroid/content/Context;Ljava/lang/String;I)V", "")]
		public static unsafe void LoadAd (global::Android.Content.Context p0, string p1, int p2)
		{
			// Makes a Java string from the C# string, held by a local reference. The finally block
			// deletes that reference even when the call throws, so repeated calls do not fill the
			// JNI local reference table.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three argument slots on the stack, in the order the signature demands: Context,
				// String, then int (type code I). Nothing on the managed side checks the order, so
				// swapping slots would hand Java wrongly typed values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null context becomes a null Java reference. Any other value is cast to
				// Java.Lang.Object to read its Handle, which works because bound Context types
				// derive from it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("loadAd.(Landroid/content/Context;Ljava/lang/String;I)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the context wrapper reachable until the call has returned. Without this,
				// the garbage collector could finalize it and release the handle while Java is
				// still reading it from the argument array.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdInterstitial.OnCompletionListener']]"
		[global::Android.Runtime.Register ("setListener", "(Lnet/bravaren/android/BravarenAdInterstitial$OnCompletionListener;)V", "")]
		public static unsafe void SetListener (global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListener p0)
		{
			// Sends the listener's Java handle to the static setter. The cast to Java.Lang.Object
			// throws InvalidCastException for a listener that implements the interface without
			// deriving from Java.Lang.Object, because only such objects have a Java counterpart
			// that Java can call. A null listener is sent as a null reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setListener.(Lnet/bravaren/android/BravarenAdInterstitial$OnCompletionListener;)V", __args);
			} finally {
				// Keeps the listener wrapper reachable only for the length of this call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/method[@name='showAd' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("showAd", "(Landroid/app/Activity;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", "")]
		public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult ShowAd (global::Android.App.Activity p0)
		{
			// One-argument overload: it passes only the activity and returns the Java enum result
			// as a managed wrapper. A null activity is sent as a null Java reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The part of the signature after the closing parenthesis names the enum class
				// that is returned. That is why InvokeObjectMethod is used and why the result
				// arrives as a reference that must be wrapped.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("showAd.(Landroid/app/Activity;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which frees
				// it. A null Java result comes back as null, so check for null before comparing
				// with the constants in BravarenAdInterstitialShowResult.
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/method[@name='showAd' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("showAd", "(Landroid/app/Activity;I)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", "")]
		public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult ShowAd (global::Android.App.Activity p0, int p1)
		{
			// Adds an int, sent as JNI type I. Its meaning is defined by the Java method; no range
			// check is made here, so zero or negative values reach Java unchanged.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A primitive int has no JNI reference, so unlike p0 it needs no KeepAlive and no
				// release in finally.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("showAd.(Landroid/app/Activity;I)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/method[@name='showAd' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int'] and parameter[3][@type='net.bravaren.android.BravarenAdInterstitial.OnClickListener']]"
		[global::Android.Runtime.Register ("showAd", "(Landroid/app/Activity;ILnet/bravaren/android/BravarenAdInterstitial$OnClickListener;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", "")]
		public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult ShowAd (global::Android.App.Activity p0, int p1, global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListener p2)
		{
			// Activity, int and click listener in a single call. Each of the two reference
			// arguments is kept alive in finally; the int needs no such care.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The click listener follows the rule described for SetListener: it must derive
				// from Java.Lang.Object or the cast throws InvalidCastException, and null is sent
				// as a null reference.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("showAd.(Landroid/app/Activity;ILnet/bravaren/android/BravarenAdInterstitial$OnClickListener;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial']/method[@name='showAd' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='net.bravaren.android.BravarenAdInterstitial.OnClickListener']]"
		[global::Android.Runtime.Register ("showAd", "(Landroid/app/Activity;Lnet/bravaren/android/BravarenAdInterstitial$OnClickListener;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", "")]
		public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult ShowAd (global::Android.App.Activity p0, global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListener p1)
		{
			// Activity then listener, with no int. Which Java overload runs is decided only by the
			// signature in the key, so the argument order here must match that signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("showAd.(Landroid/app/Activity;Lnet/bravaren/android/BravarenAdInterstitial$OnClickListener;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", __args);
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Builds an implementor whose sender is this instance, so events raised through it report
		/// this object. The implementor's constructor creates the matching Java listener object.
		/// </summary>
		global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListenerImplementor __CreateIOnCompletionListenerImplementor ()
		{
			return new global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListenerImplementor (this);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInterstitial.OnCompletionListener']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnCompletionListener", "", "Net.Bravaren.Android.BravarenAdInterstitial/IOnCompletionListenerInvoker")]
		public partial interface IOnCompletionListener : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The third Register argument names a static connector method and the type that holds
			/// it. For a managed class implementing this interface, the runtime calls that
			/// connector to get the delegate it registers as the native body of onCompletion.
			/// </summary>
			[global::Android.Runtime.Register ("onCompletion", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;)V", "GetOnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_Handler:Net.Bravaren.Android.BravarenAdInterstitial/IOnCompletionListenerInvoker, Bravaren.Droid")]
			void OnCompletion (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0);

		}

		/// <summary>
		/// Proxy for a Java object that implements the completion listener but has no managed
		/// implementation behind it, so C# code holding an IOnCompletionListener can still call
		/// onCompletion on it. DoNotGenerateAcw means no Java class is produced for this type.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnCompletionListener", DoNotGenerateAcw=true)]
		internal class IOnCompletionListenerInvoker : global::Java.Lang.Object, IOnCompletionListener {

			/// <summary>
			/// Keyed to the listener interface, not to the object's concrete class; Validate uses
			/// this class reference for its instance-of check.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial$OnCompletionListener", typeof (IOnCompletionListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped object's own class, captured in the constructor, rather than the
			/// interface's class reference.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class, owned by this invoker. The
			/// constructor creates it, OnCompletion uses it to find the method ID, and Dispose
			/// deletes it and sets it back to zero.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed object already registered for the handle when there is one, and
			/// otherwise a new wrapper; the transfer mode decides who owns the handle.
			/// </summary>
			public static IOnCompletionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnCompletionListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, before the handle is taken. A Java
			/// object that does not implement the interface is rejected with an
			/// InvalidCastException that names its actual class, and no wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdInterstitial.OnCompletionListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference only while it is non-zero and then clears it, so a
			/// second Dispose call skips the delete. The base call then releases the object handle
			/// itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnCompletionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only in the current JNI
				// frame. It is promoted to a global reference for use in later calls, and the
				// local one is deleted at once to free its slot.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached connector delegate. It is static, so it is built once per process and stays
			/// reachable for as long as native code may call it.
			/// </summary>
			static Delegate cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the interface's Register attribute. The runtime finds it by that
			/// name rather than by a direct call, which is why the unused-member warning is turned
			/// off around it. JNINativeWrapper.CreateDelegate wraps the n_ method so that managed
			/// exceptions are handled at the JNI boundary.
			/// </summary>
			static Delegate GetOnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_Handler ()
			{
				if (cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ == null)
					cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_);
				return cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_;
			}

			/// <summary>
			/// Entry point for a call from Java. native__this is the Java listener, resolved to its
			/// managed implementation, and native_p0 is the status enum, wrapped as a managed
			/// object. DoNotTransfer is used because both references belong to the JNI caller,
			/// which frees them when the call returns.
			/// </summary>
			static void n_OnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnCompletion (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of onCompletion on class_ref, looked up on the first call and reused after
			/// that. It is kept per instance because class_ref is per instance.
			/// </summary>
			IntPtr id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_;
			public unsafe void OnCompletion (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0)
			{
				if (id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ == IntPtr.Zero)
					id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ = JNIEnv.GetMethodID (class_ref, "onCompletion", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;)V");
				JValue* __args = stackalloc JValue [1];
				// The enum argument is passed to Java by its JNI handle.
				__args [0] = new JValue (p0);
				// Calls through the wrapped object's handle with the cached ID. JNI dispatches
				// virtually, so the wrapped object's own override runs.
				JNIEnv.CallVoidMethod  (Handle, id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_, __args);
			}

		}


		[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdInterstitial_OnCompletionListenerImplementor")]
		internal sealed partial class IOnCompletionListenerImplementor : global::Java.Lang.Object, IOnCompletionListener {
			/// <summary>
			/// Sent as the sender of each event raised; set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates an instance of the Java class registered for this type, whose onCompletion
			/// calls into this object. StartCreateInstance returns a local reference, and the base
			/// constructor takes it over with TransferLocalRef.
			/// </summary>
			public IOnCompletionListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdInterstitial_OnCompletionListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java no-argument constructor now that this wrapper owns the handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Multicast delegate that receives each completion; null while no handler is attached.
			/// It is a public field, so += and -= on it are ordinary field writes with no locking.
			/// </summary>
			public EventHandler<CompletionEventArgs> Handler;
#pragma warning restore 0169

			public void OnCompletion (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0)
			{
				// Reads the field once into a local. A handler removed on another thread between
				// the null check and the call then cannot cause a NullReferenceException. With no
				// handler attached, the callback is dropped.
				var __h = Handler;
				if (__h != null)
					__h (sender, new CompletionEventArgs (p0));
			}
			/// <summary>
			/// True when no delegate is attached, for example once the last one has been removed
			/// with -=.
			/// </summary>
			internal static bool __IsEmpty (IOnCompletionListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Carries the status code Java passed to onCompletion; the value is set in the constructor
		/// and read through P0.
		/// </summary>
		public class CompletionEventArgs : EventArgs {

			public CompletionEventArgs (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0)
			{
				this.p0 = p0;
			}

			global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0;
			public global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode P0 {
				get { return p0; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInterstitial.OnCompletionListenerSpot']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnCompletionListenerSpot", "", "Net.Bravaren.Android.BravarenAdInterstitial/IOnCompletionListenerSpotInvoker")]
		public partial interface IOnCompletionListenerSpot : IJavaObject, IDisposable, IJavaPeerable, global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListener {
			/// <summary>
			/// Adds an onCompletion overload with an extra int (type code I). A managed
			/// implementation must supply both overloads, because this interface also inherits the
			/// one-argument form.
			/// </summary>
			[global::Android.Runtime.Register ("onCompletion", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;I)V", "GetOnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_IHandler:Net.Bravaren.Android.BravarenAdInterstitial/IOnCompletionListenerSpotInvoker, Bravaren.Droid")]
			void OnCompletion (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0, int p1);

		}

		/// <summary>
		/// Proxy for Java objects that implement the two-overload completion listener. Its setup
		/// matches the single-overload invoker, and it holds a connector, a native entry point and
		/// a cached method ID for each overload.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnCompletionListenerSpot", DoNotGenerateAcw=true)]
		internal class IOnCompletionListenerSpotInvoker : global::Java.Lang.Object, IOnCompletionListenerSpot {

			/// <summary>
			/// Validate checks against this class reference, so a Java object that implements only
			/// the plain completion listener, without the int overload, is rejected.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial$OnCompletionListenerSpot", typeof (IOnCompletionListenerSpotInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Owned global reference to the wrapped object's class, used for method IDs of both
			/// overloads; released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Looks up or wraps a handle as the two-overload interface; the transfer mode sets who
			/// owns the handle.
			/// </summary>
			public static IOnCompletionListenerSpot GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnCompletionListenerSpot> (handle, transfer);
			}

			/// <summary>
			/// Rejects, with an InvalidCastException naming the actual Java class, any handle that
			/// does not implement the two-overload interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdInterstitial.OnCompletionListenerSpot"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference once and clears it before the base releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnCompletionListenerSpotInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Promotes the object's class to a global reference for later calls and frees the
				// temporary local one.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached separately from the one-argument delegate below, because each overload is
			/// registered under its own JNI signature.
			/// </summary>
			static Delegate cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in the int overload's Register attribute. Its marshal delegate type
			/// differs from the one-argument connector's because of the extra int parameter.
			/// </summary>
			static Delegate GetOnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_IHandler ()
			{
				if (cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I == null)
					cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I);
				return cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I;
			}

			/// <summary>
			/// p1 arrives as a plain int, so unlike p0 it needs no handle conversion before the
			/// managed overload is called.
			/// </summary>
			static void n_OnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListenerSpot __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListenerSpot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnCompletion (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of the (status code, int) form, kept apart from the one-argument ID
			/// because JNI identifies each overload by its full signature.
			/// </summary>
			IntPtr id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I;
			public unsafe void OnCompletion (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0, int p1)
			{
				if (id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I == IntPtr.Zero)
					id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I = JNIEnv.GetMethodID (class_ref, "onCompletion", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;I)V");
				// Two slots: the enum handle first, then the int, in signature order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_I, __args);
			}

			/// <summary>
			/// Second connector, for the inherited one-argument onCompletion, so a Java call to
			/// either overload reaches a managed implementation of the two-overload interface.
			/// </summary>
			static Delegate cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_;
#pragma warning disable 0169
			static Delegate GetOnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_Handler ()
			{
				if (cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ == null)
					cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_);
				return cb_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_;
			}

			/// <summary>
			/// Native entry point for the one-argument form. The cast to IOnCompletionListener
			/// picks the inherited one-argument method, which still resolves when a managed class
			/// implements it explicitly.
			/// </summary>
			static void n_OnCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListenerSpot __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListenerSpot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (native_p0, JniHandleOwnership.DoNotTransfer);
				((global::Net.Bravaren.Android.BravarenAdInterstitial.IOnCompletionListener) __this).OnCompletion (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID of the one-argument form, looked up on the same class_ref the first time
			/// it is needed.
			/// </summary>
			IntPtr id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_;
			public unsafe void OnCompletion (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode p0)
			{
				if (id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ == IntPtr.Zero)
					id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_ = JNIEnv.GetMethodID (class_ref, "onCompletion", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onCompletion_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialStatusCode_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInterstitial.OnClickListener']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnClickListener", "", "Net.Bravaren.Android.BravarenAdInterstitial/IOnClickListenerInvoker")]
		public partial interface IOnClickListener : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// Click callback. Java passes a click-type enum value, and the connector named here
			/// lives on IOnClickListenerInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("onClick", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;)V", "GetOnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_Handler:Net.Bravaren.Android.BravarenAdInterstitial/IOnClickListenerInvoker, Bravaren.Droid")]
			void OnClick (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0);
		}

		/// <summary>
		/// Proxy that lets C# call onClick on a Java listener object with no managed
		/// implementation. It is set up like the completion invoker, with the click listener
		/// interface as the type Validate checks.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnClickListener", DoNotGenerateAcw=true)]
		internal class IOnClickListenerInvoker : global::Java.Lang.Object, IOnClickListener {

			/// <summary>
			/// Keyed to the click listener interface; its class reference is used only for the
			/// instance-of check in Validate.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial$OnClickListener", typeof (IOnClickListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Owned global reference to the wrapped object's class, used for the onClick method ID
			/// and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IOnClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnClickListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming the actual Java class, for a handle that does
			/// not implement the click listener; otherwise the handle passes through unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdInterstitial.OnClickListener"));
				return handle;
			}

			/// <summary>
			/// Clears the class reference after deleting it, so a repeated Dispose does not delete
			/// it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Class reference promoted from local to global so it outlives this JNI frame; the
				// local slot is freed right away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_;
#pragma warning disable 0169
			/// <summary>
			/// Connector the runtime looks up by the name in the Register attribute on OnClick. It
			/// builds the wrapped delegate once and caches it in the static field above.
			/// </summary>
			static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_Handler ()
			{
				if (cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ == null)
					cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_);
				return cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_;
			}

			/// <summary>
			/// Java entry point: resolves the Java listener to its managed implementation and wraps
			/// the click-type handle, neither taking ownership, then calls OnClick.
			/// </summary>
			static void n_OnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListener __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnClick (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the onClick method ID; zero until the first call.
			/// </summary>
			IntPtr id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_;
			public unsafe void OnClick (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0)
			{
				if (id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ == IntPtr.Zero)
					id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Calls onClick on the wrapped Java object, passing the enum by handle.
				JNIEnv.CallVoidMethod  (Handle, id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInterstitial.OnClickListenerSpot']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnClickListenerSpot", "", "Net.Bravaren.Android.BravarenAdInterstitial/IOnClickListenerSpotInvoker")]
		public partial interface IOnClickListenerSpot : IJavaObject, IDisposable, IJavaPeerable, global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListener {
			/// <summary>
			/// Adds an onClick overload with an extra int. Implementations must also supply the
			/// inherited one-argument form.
			/// </summary>
			[global::Android.Runtime.Register ("onClick", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;I)V", "GetOnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_IHandler:Net.Bravaren.Android.BravarenAdInterstitial/IOnClickListenerSpotInvoker, Bravaren.Droid")]
			void OnClick (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0, int p1);

		}

		/// <summary>
		/// Proxy for Java objects that implement both onClick overloads, each with its own
		/// connector, native entry point and cached method ID.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$OnClickListenerSpot", DoNotGenerateAcw=true)]
		internal class IOnClickListenerSpotInvoker : global::Java.Lang.Object, IOnClickListenerSpot {

			/// <summary>
			/// Validate checks against this class reference, so an object that implements only the
			/// plain click listener is rejected.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial$OnClickListenerSpot", typeof (IOnClickListenerSpotInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IOnClickListenerSpot GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnClickListenerSpot> (handle, transfer);
			}

			/// <summary>
			/// Same guard as in the other invokers: a type mismatch throws before any wrapper
			/// exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.BravarenAdInterstitial.OnClickListenerSpot"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Keeps a global reference to the object's class for the method ID lookups of both
			/// overloads.
			/// </summary>
			public IOnClickListenerSpotInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for the int overload, separate from the one-argument cache further
			/// down.
			/// </summary>
			static Delegate cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I;
#pragma warning disable 0169
			static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_IHandler ()
			{
				if (cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I == null)
					cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I);
				return cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I;
			}

			/// <summary>
			/// Entry point for the int overload: the enum handle is wrapped, and the int is handed
			/// on as it arrives.
			/// </summary>
			static void n_OnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListenerSpot __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListenerSpot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnClick (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for (click type, int), looked up once per instance.
			/// </summary>
			IntPtr id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I;
			public unsafe void OnClick (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0, int p1)
			{
				if (id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I == IntPtr.Zero)
					id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I = JNIEnv.GetMethodID (class_ref, "onClick", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;I)V");
				// Argument order, enum then int, must match the signature used for the ID lookup.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_I, __args);
			}

			/// <summary>
			/// Connector for the inherited one-argument onClick, so both Java overloads reach the
			/// managed implementation.
			/// </summary>
			static Delegate cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_;
#pragma warning disable 0169
			static Delegate GetOnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_Handler ()
			{
				if (cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ == null)
					cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_);
				return cb_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_;
			}

			/// <summary>
			/// Native entry point for the one-argument form. The cast to IOnClickListener picks the
			/// inherited method even when a managed class implements it explicitly.
			/// </summary>
			static void n_OnClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListenerSpot __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListenerSpot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType> (native_p0, JniHandleOwnership.DoNotTransfer);
				((global::Net.Bravaren.Android.BravarenAdInterstitial.IOnClickListener) __this).OnClick (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// ID of the one-argument onClick, looked up separately from the int form because the
			/// signatures differ.
			/// </summary>
			IntPtr id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_;
			public unsafe void OnClick (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0)
			{
				if (id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ == IntPtr.Zero)
					id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onClick_Lnet_bravaren_android_BravarenAdInterstitial_BravarenAdInterstitialClickType_, __args);
			}

		}


		[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdInterstitial_OnClickListenerImplementor")]
		internal sealed partial class IOnClickListenerImplementor : global::Java.Lang.Object, IOnClickListener {
			/// <summary>
			/// Object reported as the sender of each click event.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java listener object registered for this type and takes over its local
			/// reference; the Java constructor runs in the body.
			/// </summary>
			public IOnClickListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdInterstitial_OnClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor on the handle owned since the base call, then keeps
				// the sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Click event delegate; null while nothing is attached, and a click is then dropped.
			/// </summary>
			public EventHandler<ClickEventArgs> Handler;
#pragma warning restore 0169

			public void OnClick (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0)
			{
				// Copies the delegate before the null check so a concurrent removal cannot leave a
				// null delegate to be called.
				var __h = Handler;
				if (__h != null)
					__h (sender, new ClickEventArgs (p0));
			}
			/// <summary>
			/// True when no click handler is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Carries the click-type value Java passed to onClick, exposed read-only as P0.
		/// </summary>
		public class ClickEventArgs : EventArgs {

			public ClickEventArgs (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0)
			{
				this.p0 = p0;
			}

			global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType p0;
			public global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType P0 {
				get { return p0; }
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialClickType']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType", DoNotGenerateAcw=true)]
		public sealed partial class BravarenAdInterstitialClickType : global::Java.Lang.Enum {
			/// <summary>
			/// Member table of the Java click-type enum; it serves the valueOf and values calls and
			/// the reads of the constant fields below.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType", typeof (BravarenAdInterstitialClickType));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot make new constants; instances come
			/// only from wrapping Java enum objects.
			/// </summary>
			internal BravarenAdInterstitialClickType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialClickType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType ValueOf (string p0)
			{
				// Finds a constant by its exact Java name, such as "CLOSE", as any Java enum
				// valueOf does. A name that matches no constant makes Java throw, and that
				// exception is raised to the caller. The temporary Java string is freed in finally
				// either way.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;", __args);
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialClickType']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType[] Values ()
			{
				// Java values() returns a new array on each call. GetArray copies it into a
				// managed array of wrappers, and TransferLocalRef lets GetArray free the Java
				// array reference.
				const string __id = "values.()[Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType));
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialClickType']/field[@name='CLOSE']"
			[global::Android.Runtime.Register ("CLOSE")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType Close {
				// Reads the static field CLOSE through JNI on every get, with no managed cache.
				// The local reference that comes back is taken over by the wrapper.
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType> (_members.StaticFields.GetObjectValue ("CLOSE.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialClickType']/field[@name='DOWNLOAD']"
			[global::Android.Runtime.Register ("DOWNLOAD")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType Download {
				// Same pattern for DOWNLOAD: a fresh static field read, wrapped with ownership of
				// the returned reference.
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType> (_members.StaticFields.GetObjectValue ("DOWNLOAD.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialClickType']/field[@name='INFORMATION']"
			[global::Android.Runtime.Register ("INFORMATION")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType Information {
				// Same pattern for INFORMATION.
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialClickType> (_members.StaticFields.GetObjectValue ("INFORMATION.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialClickType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult", DoNotGenerateAcw=true)]
		public sealed partial class BravarenAdInterstitialShowResult : global::Java.Lang.Enum {
			/// <summary>
			/// Member table of the show-result enum that each ShowAd overload returns; six
			/// constants are bound below.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult", typeof (BravarenAdInterstitialShowResult));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor: results are only created by wrapping Java enum objects, never
			/// by C# code outside this assembly.
			/// </summary>
			internal BravarenAdInterstitialShowResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult ValueOf (string p0)
			{
				// Name lookup, e.g. "AD_SHOW_SUCCESS". It must match a constant exactly, and an
				// unknown name throws from the Java side. The Java string is released in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", __args);
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult[] Values ()
			{
				// Copies the Java values() array into managed wrappers; the array's local
				// reference is freed by GetArray.
				const string __id = "values.()[Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult));
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/field[@name='AD_DOWNLOAD_INCOMPLETE']"
			[global::Android.Runtime.Register ("AD_DOWNLOAD_INCOMPLETE")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult AdDownloadIncomplete {
				// Each getter below reads its Java static field again on every access and wraps
				// the returned reference.
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (_members.StaticFields.GetObjectValue ("AD_DOWNLOAD_INCOMPLETE.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/field[@name='AD_FREQUENCY_NOT_REACHABLE']"
			[global::Android.Runtime.Register ("AD_FREQUENCY_NOT_REACHABLE")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult AdFrequencyNotReachable {
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (_members.StaticFields.GetObjectValue ("AD_FREQUENCY_NOT_REACHABLE.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/field[@name='AD_LOAD_INCOMPLETE']"
			[global::Android.Runtime.Register ("AD_LOAD_INCOMPLETE")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult AdLoadIncomplete {
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (_members.StaticFields.GetObjectValue ("AD_LOAD_INCOMPLETE.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/field[@name='AD_REQUEST_INCOMPLETE']"
			[global::Android.Runtime.Register ("AD_REQUEST_INCOMPLETE")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult AdRequestIncomplete {
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (_members.StaticFields.GetObjectValue ("AD_REQUEST_INCOMPLETE.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/field[@name='AD_SHOW_ALREADY']"
			[global::Android.Runtime.Register ("AD_SHOW_ALREADY")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult AdShowAlready {
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (_members.StaticFields.GetObjectValue ("AD_SHOW_ALREADY.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialShowResult']/field[@name='AD_SHOW_SUCCESS']"
			[global::Android.Runtime.Register ("AD_SHOW_SUCCESS")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult AdShowSuccess {
				// A result from ShowAd can be compared with this constant, after checking that the
				// result is not null.
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialShowResult> (_members.StaticFields.GetObjectValue ("AD_SHOW_SUCCESS.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialShowResult;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialStatusCode']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode", DoNotGenerateAcw=true)]
		public sealed partial class BravarenAdInterstitialStatusCode : global::Java.Lang.Enum {
			/// <summary>
			/// Member table of the status-code enum delivered to onCompletion callbacks; four
			/// constants are bound below.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode", typeof (BravarenAdInterstitialStatusCode));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor; status codes reach C# only by wrapping Java enum objects, for
			/// example in the n_ callback entry points.
			/// </summary>
			internal BravarenAdInterstitialStatusCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialStatusCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode ValueOf (string p0)
			{
				// Exact-name lookup of a status code, e.g. "SUCCESS"; an unknown name throws from
				// Java, and the temporary string is freed in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;", __args);
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialStatusCode']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode[] Values ()
			{
				// Copies the Java values() array into a managed array and releases the Java array
				// reference.
				const string __id = "values.()[Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode));
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialStatusCode']/field[@name='FAILED_AD_DOWNLOAD']"
			[global::Android.Runtime.Register ("FAILED_AD_DOWNLOAD")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode FailedAdDownload {
				// Each status getter below does a JNI static field read on every access and wraps
				// the result.
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (_members.StaticFields.GetObjectValue ("FAILED_AD_DOWNLOAD.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialStatusCode']/field[@name='FAILED_AD_REQUEST']"
			[global::Android.Runtime.Register ("FAILED_AD_REQUEST")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode FailedAdRequest {
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (_members.StaticFields.GetObjectValue ("FAILED_AD_REQUEST.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialStatusCode']/field[@name='INVALID_RESPONSE_TYPE']"
			[global::Android.Runtime.Register ("INVALID_RESPONSE_TYPE")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode InvalidResponseType {
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (_members.StaticFields.GetObjectValue ("INVALID_RESPONSE_TYPE.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdInterstitial.BravarenAdInterstitialStatusCode']/field[@name='SUCCESS']"
			[global::Android.Runtime.Register ("SUCCESS")]
			public static global::Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode Success {
				// The CompletionEventArgs.P0 of an event, or the p0 of an onCompletion call, can
				// be compared with this constant.
				get {
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdInterstitial.BravarenAdInterstitialStatusCode> (_members.StaticFields.GetObjectValue ("SUCCESS.Lnet/bravaren/android/BravarenAdInterstitial$BravarenAdInterstitialStatusCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}
	}
}
