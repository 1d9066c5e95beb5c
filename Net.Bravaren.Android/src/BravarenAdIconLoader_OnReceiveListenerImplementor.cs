/*
 * Bridges Java receive callbacks to the C# Receive event. Java calls OnReceiveAd, which raises
 * Handler with the loader as sender and the view in a new ReceiveEventArgs. The loader's Receive
 * event adds and removes handlers and checks __IsEmpty to know when to detach this object.
 */
using System;
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		/// Set this to listen to icon view loading event.
		/// </summary>
		[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdIconLoader_OnReceiveListenerImplementor")]
		internal sealed class IOnReceiveListenerImplementor : global::Java.Lang.Object, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener {

			object sender;

			/// <summary>
			/// Allocates the Java peer, takes its local reference, runs the Java constructor after
			/// the handle is set, then records the sender.
			/// </summary>
			public IOnReceiveListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdIconLoader_OnReceiveListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
				this.sender = sender;
			}


			/// <summary>
			/// Multicast delegate of all Receive handlers; null after the last removal.
			/// </summary>
			public EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.ReceiveEventArgs> Handler;

			public void OnReceiveAd (global::Net.Bravaren.Android.BravarenAdIconView p0)
			{
				// The local copy means the check and the call use one delegate, even if a handler
				// is removed concurrently.
				global::System.EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.ReceiveEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::Net.Bravaren.Android.BravarenAdIconLoader.ReceiveEventArgs (p0));
			}

			/// <summary>
			/// True when no handlers remain, which leads the loader to pass null to
			/// SetOnReceiveListener.
			/// </summary>
			internal static bool __IsEmpty (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
