/*
 * Exposes a Java logging class and its nested log-level enum to C# through JNI, so managed code
 * can read and change the class-wide log level, fetch the shared instance, and get or set that
 * instance's logger field. Each member builds a key from the Java member name plus its JNI
 * signature and hands it to a static member table, which performs the actual field read, field
 * write or method call. Java objects that come back are wrapped with GetObject, which takes over
 * the returned local reference. References created for arguments are released in finally blocks
 * after the call. The nested LogLevel class wraps the Java enum the same way: it reads each
 * constant from a static field and also offers valueOf, values and each constant's integer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger']"
	[global::Android.Runtime.Register("net/bravaren/android/BravarenAdLogger", DoNotGenerateAcw=true)]
	public class BravarenAdLogger : global::Java.Lang.Object
	{


		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger']/field[@name='logger']"
		[Register("logger")]
		public global::Net.Bravaren.Android.IBravarenAdLogging Logger {
			// Reads the instance field straight from the Java object on every access, so a value
			// set from Java is seen at once; nothing is cached on the managed side.
			get {
				const string __id = "logger.Lnet/bravaren/android/BravarenAdLogging;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from the field read to the wrapper,
				// so the getter leaves no reference of its own to release.
				return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.IBravarenAdLogging>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "logger.Lnet/bravaren/android/BravarenAdLogging;";
		
				// A fresh local reference is made for the value because SetValue takes a
				// JniObjectReference, not a managed object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference(native_value));
				} finally {
					// Runs even if SetValue throws, so each set leaves no local reference behind
					// in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}



		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger']/method[@name='getLogLevel' and count(parameter)=0]"
		[Register ("getLogLevel", "()Lnet/bravaren/android/BravarenAdLogger$LogLevel;", "")]
		public static unsafe global::Net.Bravaren.Android.BravarenAdLogger.LogLevel GetLogLevel ()
		{
			// Here the descriptor ()L...$LogLevel; means no parameters and a LogLevel return; the
			// $ marks the nested Java class.
			const string __id = "getLogLevel.()Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
			// A null argument pointer is passed because the Java method takes no parameters, and
			// null instance because the call is static.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdLogger.LogLevel']]"
		[Register ("setLogLevel", "(Lnet/bravaren/android/BravarenAdLogger$LogLevel;)V", "")]
		public static unsafe void SetLogLevel (global::Net.Bravaren.Android.BravarenAdLogger.LogLevel p0)
		{
			const string __id = "setLogLevel.(Lnet/bravaren/android/BravarenAdLogger$LogLevel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null level goes to Java as a null reference (IntPtr.Zero); otherwise the
				// wrapper's existing handle is passed without making a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// cannot be freed by a collection while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger']/method[@name='sharedInstance' and count(parameter)=0]"
		[Register ("sharedInstance", "()Lnet/bravaren/android/BravarenAdLogger;", "")]
		public static unsafe global::Net.Bravaren.Android.BravarenAdLogger SharedInstance ()
		{
			// Returns the Java side's shared instance; the wrapper takes over the local reference
			// the call returned.
			const string __id = "sharedInstance.()Lnet/bravaren/android/BravarenAdLogger;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Member table for the Java class; every key string in the outer class is resolved against
		/// it, so a wrong class name here breaks every member.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdLogger", typeof (BravarenAdLogger));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the member table rather than looked up
		/// again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's member table instead of its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stops at, so it can tell a plain wrapper from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object, for example from GetObject; with no public
		/// constructor, callers outside a subclass get instances from SharedInstance.
		/// </summary>
		protected BravarenAdLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']"
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdLogger$LogLevel", DoNotGenerateAcw=true)]
		public sealed class LogLevel : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/field[@name='DEBUG']"
			[Register("DEBUG")]
			public static global::Net.Bravaren.Android.BravarenAdLogger.LogLevel Debug {
				// Each constant getter reads the Java static field again on every access and wraps
				// the result, taking over the returned reference.
				get {
					const string __id = "DEBUG.Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger.LogLevel>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/field[@name='ERROR']"
			[Register("ERROR")]
			public static global::Net.Bravaren.Android.BravarenAdLogger.LogLevel Error {
				// Same pattern as Debug, differing only in the field name inside the key.
				get {
					const string __id = "ERROR.Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger.LogLevel>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/field[@name='INFO']"
			[Register("INFO")]
			public static global::Net.Bravaren.Android.BravarenAdLogger.LogLevel Info {
				get {
					const string __id = "INFO.Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger.LogLevel>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/field[@name='OFF']"
			[Register("OFF")]
			public static global::Net.Bravaren.Android.BravarenAdLogger.LogLevel Off {
				// Same pattern as Debug, reading the OFF field.
				get {
					const string __id = "OFF.Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger.LogLevel>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/field[@name='WARN']"
			[Register("WARN")]
			public static global::Net.Bravaren.Android.BravarenAdLogger.LogLevel Warn {
				// Same pattern, reading the WARN field; these five getters are the only constants
				// this wrapper exposes.
				get {
					const string __id = "WARN.Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
			
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger.LogLevel>(__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The nested enum has its own member table, which shadows the outer one. This is why
			/// the LogLevel fields and methods resolve against the LogLevel class and not
			/// BravarenAdLogger.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdLogger$LogLevel", typeof (LogLevel));

			/// <summary>
			/// new hides the outer class_ref so code inside LogLevel gets the enum's class handle,
			/// not the outer class's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Makes the base Enum use the LogLevel member table, so instance calls such as getInt
			/// resolve on the enum class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, and the class is sealed, so new LogLevel values cannot be made from C#;
			/// every instance wraps an existing Java constant.
			/// </summary>
			internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Int {
				// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/method[@name='getInt' and count(parameter)=0]"
				[Register ("getInt", "()I", "")]
				get {
					const string __id = "getInt.()I";
					// Invoked virtually on the Java object, so a constant that overrides getInt in
					// its own body runs that override.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdLogger$LogLevel;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdLogger.LogLevel ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
				// Converts the managed string into a new Java string local reference for the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java's Enum.valueOf matches names exactly and case-sensitively: "WARN"
					// returns the Warn constant, while "warn" makes Java throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<Net.Bravaren.Android.BravarenAdLogger.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the string reference after the call, whether it returned or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdLogger.LogLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lnet/bravaren/android/BravarenAdLogger$LogLevel;", "")]
			public static unsafe global::Net.Bravaren.Android.BravarenAdLogger.LogLevel[] Values ()
			{
				// Descriptor ()[L...; means no parameters and an array of LogLevel as the result.
				const string __id = "values.()[Lnet/bravaren/android/BravarenAdLogger$LogLevel;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a managed LogLevel array and releases the
				// array reference, so the result does not track later changes on the Java side.
				return (global::Net.Bravaren.Android.BravarenAdLogger.LogLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Bravaren.Android.BravarenAdLogger.LogLevel));
			}

		}
	}
}
