/*
 * Bridges Java click callbacks to the C# Click event. The Java side calls OnClick, which raises
 * the Handler delegate with the loader as sender and a new ClickEventArgs. Handlers are added and
 * removed by the loader's Click event, and __IsEmpty tells it when to detach this object.
 */
using System;
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		/// A concrete implementation will recieve events when an icon view is clicked.
		/// </summary>
		[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdIconLoader_OnClickListenerImplementor")]
		internal sealed class IOnClickListenerImplementor : global::Java.Lang.Object, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener {

			object sender;

			/// <summary>
			/// StartCreateInstance makes the Java peer, TransferLocalRef hands its reference to
			/// this wrapper, and FinishCreateInstance runs the Java constructor once the handle is
			/// set.
			/// </summary>
			public IOnClickListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdIconLoader_OnClickListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
				this.sender = sender;
			}


			/// <summary>
			/// Multicast delegate holding every handler subscribed through Click; null when none
			/// remain.
			/// </summary>
			public EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.ClickEventArgs> Handler;

			public void OnClick (global::Net.Bravaren.Android.BravarenAdIconView p0)
			{
				// The field is copied to a local first, so a handler removed between the check and
				// the call cannot turn it null.
				global::System.EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.ClickEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::Net.Bravaren.Android.BravarenAdIconLoader.ClickEventArgs (p0));
			}

			/// <summary>
			/// Used by the loader on removal: true means no handlers remain and the Java listener
			/// should be cleared.
			/// </summary>
			internal static bool __IsEmpty (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
