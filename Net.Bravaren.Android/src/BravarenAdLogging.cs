/*
 * Binds a Java logging interface to C# so that logMessage calls cross the JNI boundary in both
 * directions. When C# calls LogMessage on a Java-backed object, the invoker looks up the Java
 * method ID once, converts the string to a JNI string and calls the Java method. When Java calls
 * logMessage on a C# implementation, it goes through the callback returned by the handler named in
 * the Register attribute. That callback wraps the raw handles as managed objects and calls the C#
 * LogMessage. Each invoker holds a global reference to its instance's Java class and releases it
 * when disposed.
 */
using System;
using Android.Runtime;

namespace Net.Bravaren.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdLogging']"
	[Register ("net/bravaren/android/BravarenAdLogging", "", "Net.Bravaren.Android.IBravarenAdLoggingInvoker")]
	public interface IBravarenAdLogging : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdLogging']/method[@name='logMessage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='net.bravaren.android.BravarenAdLogger.LogLevel']]"
		[Register ("logMessage", "(Ljava/lang/String;Lnet/bravaren/android/BravarenAdLogger$LogLevel;)V", "GetLogMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_Handler:Net.Bravaren.Android.IBravarenAdLoggingInvoker, Bravaren.Droid")]
		void LogMessage (string p0, BravarenAdLogger.LogLevel p1);

	}

	/// <summary>
	/// Wraps a Java BravarenAdLogging for C#, and holds the handler through which Java's logMessage
	/// reaches a logger written in C#.
	/// </summary>
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdLogging", DoNotGenerateAcw=true)]
	internal class IBravarenAdLoggingInvoker : global::Java.Lang.Object, IBravarenAdLogging {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdLogging", typeof (IBravarenAdLoggingInvoker));

		/// <summary>
		/// Global reference to the runtime class of this particular instance, which may be a
		/// subclass of the interface type. It is created in the constructor, released in Dispose,
		/// and used for the method ID lookup.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs before the base constructor, because it is evaluated as the base call's argument,
		/// so a wrong handle never becomes a wrapped peer.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{(JNIEnv.GetClassNameFromInstance (handle))}' to type 'net.bravaren.android.BravarenAdLogging'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is zeroed after deletion, so a second Dispose skips the delete instead
			// of freeing it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBravarenAdLoggingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference is valid only in the current JNI frame, so it is promoted to a
			// global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_;
#pragma warning disable 0169
		static Delegate GetLogMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_Handler ()
		{
			// The delegate is built lazily on first request and kept in a static field, so every
			// later request gets the same instance.
			if (cb_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_ is null)
				cb_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LogMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_);
			return cb_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_;
		}

		static void n_LogMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the handles belong to the Java caller's frame and must
			// not be released here.
			var __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.IBravarenAdLogging> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string. Its reference stays with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdLogger.LogLevel> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LogMessage (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_;
		public unsafe void LogMessage (string p0, global::Net.Bravaren.Android.BravarenAdLogger.LogLevel p1)
		{
			// IntPtr.Zero means not yet looked up. The ID is resolved against this instance's
			// class on first call and reused afterwards.
			if (id_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_ == IntPtr.Zero)
				id_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_ = JNIEnv.GetMethodID (class_ref, "logMessage", "(Ljava/lang/String;Lnet/bravaren/android/BravarenAdLogger$LogLevel;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			// The log level is passed as its Java object reference.
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_logMessage_Ljava_lang_String_Lnet_bravaren_android_BravarenAdLogger_LogLevel_, __args);
			// Frees the local reference created by NewString once the call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
