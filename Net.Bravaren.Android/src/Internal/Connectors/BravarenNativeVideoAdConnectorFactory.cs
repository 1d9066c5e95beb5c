/*
 * Exposes a second Java factory class that, as bound here, offers only a no-argument constructor.
 * Creating it makes the matching Java object and ties it to this managed object, and the static
 * _members table, keyed by the Java class name, backs the handle and type properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android.Internal.Connectors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/class[@name='BravarenNativeVideoAdConnectorFactory']"
	[global::Android.Runtime.Register ("net/bravaren/android/internal/connectors/BravarenNativeVideoAdConnectorFactory", DoNotGenerateAcw=true)]
	public class BravarenNativeVideoAdConnectorFactory : global::Java.Lang.Object {
		/// <summary>
		/// All lookups for this type resolve through this table, so the name must match the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/internal/connectors/BravarenNativeVideoAdConnectorFactory", typeof (BravarenNativeVideoAdConnectorFactory));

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
		/// Wraps an existing Java object; transfer says who releases the given reference.
		/// </summary>
		protected BravarenNativeVideoAdConnectorFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/class[@name='BravarenNativeVideoAdConnectorFactory']/constructor[@name='BravarenNativeVideoAdConnectorFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BravarenNativeVideoAdConnectorFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// Binding the new local reference before FinishCreateInstance makes this object
				// its owner from then on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
