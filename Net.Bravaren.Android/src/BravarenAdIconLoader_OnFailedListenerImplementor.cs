/*
 * Bridges Java failure callbacks to the C# Failed event. Java calls OnFailedToReceiveAd, which
 * raises Handler with the loader as sender and the error in a new FailedEventArgs. The loader's
 * Failed event adds and removes handlers and uses __IsEmpty to decide when to detach this object.
 */
using System;
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to an ad's failure event.
		/// </summary>
		[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdIconLoader_OnFailedListenerImplementor")]
		internal sealed class IOnFailedListenerImplementor : global::Java.Lang.Object, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener {

			object sender;

			/// <summary>
			/// Creates the Java peer and takes over its local reference, then runs the Java
			/// constructor after the handle is set and stores the sender.
			/// </summary>
			public IOnFailedListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdIconLoader_OnFailedListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
				this.sender = sender;
			}


			/// <summary>
			/// Multicast delegate of all Failed handlers; null once the last one is removed.
			/// </summary>
			public EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.FailedEventArgs> Handler;

			public void OnFailedToReceiveAd (global::Net.Bravaren.Android.BravarenIconError p0)
			{
				// Copying to a local keeps the null check and the call on the same delegate, even
				// if a handler is removed in between.
				global::System.EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.FailedEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::Net.Bravaren.Android.BravarenAdIconLoader.FailedEventArgs (p0));
			}

			/// <summary>
			/// True when no handlers remain, which leads the loader to pass null to
			/// SetOnFailedListener.
			/// </summary>
			internal static bool __IsEmpty (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
