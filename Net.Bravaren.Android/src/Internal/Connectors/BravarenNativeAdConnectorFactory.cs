/*
 * Exposes a Java factory class to managed code: it can be constructed with no arguments, and its
 * static createNativeAdConnector turns a BravarenAdNative into an object typed as
 * IBravarenNativeAdConnector. Every JNI lookup here goes through the one static _members table,
 * keyed by the Java class name, which the properties, the constructor and the static call all
 * share. The Java result is wrapped by GetObject, so the caller gets a managed object rather than
 * a raw handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android.Internal.Connectors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/class[@name='BravarenNativeAdConnectorFactory']"
	[global::Android.Runtime.Register ("net/bravaren/android/internal/connectors/BravarenNativeAdConnectorFactory", DoNotGenerateAcw=true)]
	public class BravarenNativeAdConnectorFactory : global::Java.Lang.Object {
		/// <summary>
		/// Every member below reaches Java through this one table, so the class name must match the
		/// Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/internal/connectors/BravarenNativeAdConnectorFactory", typeof (BravarenNativeAdConnectorFactory));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared _members table, so calls on this object resolve against the same Java
		/// class as the static members.
		/// </summary>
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
		/// Used to wrap an existing Java object; transfer decides whether this object takes over
		/// and later releases the given reference.
		/// </summary>
		protected BravarenNativeAdConnectorFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/class[@name='BravarenNativeAdConnectorFactory']/constructor[@name='BravarenNativeAdConnectorFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BravarenNativeAdConnectorFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this object, so returning
			// here skips creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// SetHandle sits between the two calls, so this object owns the new local
				// reference before FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/class[@name='BravarenNativeAdConnectorFactory']/method[@name='createNativeAdConnector' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdNative']]"
		[Register ("createNativeAdConnector", "(Lnet/bravaren/android/BravarenAdNative;)Lnet/bravaren/android/internal/connectors/BravarenNativeAdConnector;", "")]
		public static unsafe global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector CreateNativeAdConnector (global::Net.Bravaren.Android.BravarenAdNative p0)
		{
			try {
				// A single-slot argument array on the stack is enough for the one parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null BravarenAdNative is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The descriptor string must match the Java method's name and signature exactly
				// for the static method to be found.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createNativeAdConnector.(Lnet/bravaren/android/BravarenAdNative;)Lnet/bravaren/android/internal/connectors/BravarenNativeAdConnector;", __args);
				// TransferLocalRef lets the wrapper release the local reference Java returned, so
				// nothing is left behind in the current JNI frame.
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the Java call has returned, so its handle stays valid
				// while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

	}
}
