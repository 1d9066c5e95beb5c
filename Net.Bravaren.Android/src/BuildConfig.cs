/*
 * Exposes a Java build-information class to .NET as constants plus a thin wrapper around the Java
 * class. Every value is a C# const, so reading one never crosses into Java, and callers get the
 * value built into their own assembly when they compile. All other members read one static member
 * table, _members, for the Java class handle and managed type. The no-argument constructor creates
 * a Java instance only when no handle is attached yet.
 */
using System;
using Android.Runtime;

namespace Net.Bravaren.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("net/bravaren/android/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const  string ApplicationId = "net.bravaren.android";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='BRIDGING_TYPE']"
		[Register ("BRIDGING_TYPE")]
		public const  string BridgingType = "normal";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const  string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const  bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const  string Flavor = "productionNormal";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='FLAVOR_sdk_test_mode']"
		[Register ("FLAVOR_sdk_test_mode")]
		public const  string FLAVORSdkTestMode = "normal";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='FLAVOR_sdk_type']"
		[Register ("FLAVOR_sdk_type")]
		public const  string FLAVORSdkType = "production";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const  string LibraryPackageName = "net.bravaren.android";

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const  int VersionCode = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const  string VersionName = "5.4.2";

		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved by name; the new
		/// modifier hides any inherited member of the same name.
		/// </summary>
		internal static new nint class_ref { get {
			return _members.JniPeerType.PeerReference.Handle;
		} }

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing back the shared table makes lookups made by the base object resolve against
			// this Java class.
			get { return _members; }
		}
		/// <summary>
		/// Both threshold properties report this wrapper's own Java class and managed type, taken
		/// from the same static table, so they always agree with JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes ownership
		/// of that handle or leaves it with the caller.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.bravaren.android']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a non-zero handle here means an
			// instance is already bound, and creating a second Java object would leave one without
			// a wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of a constructor with no parameters and a void return.
			const string __id = "()V";
			// Creates the Java object for this instance's runtime type. The local reference it
			// returns goes to SetHandle with TransferLocalRef, so the wrapper takes it over and it
			// must not be freed here.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs only after SetHandle, because it completes creation on an object that already
			// has its handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Single static table for the class, keyed by the Java class name and shared by every
		/// instance and by each property above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/bravaren/android/BuildConfig", typeof (BuildConfig));
	}
}
