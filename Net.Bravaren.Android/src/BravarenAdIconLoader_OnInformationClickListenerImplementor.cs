/*
 * Bridges Java information-click callbacks to the C# InformationClick event. Java calls
 * OnClickInformation, which raises Handler with the loader as sender and the view in a new
 * InformationClickEventArgs. The loader's event subscribes and unsubscribes handlers, and
 * __IsEmpty tells it when to clear the Java listener.
 */
using System;
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to event of an ad's information click.
		/// </summary>
		[global::Android.Runtime.Register ("mono/net/bravaren/android/BravarenAdIconLoader_OnInformationClickListenerImplementor")]
		internal sealed class IOnInformationClickListenerImplementor : global::Java.Lang.Object, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener {

			object sender;

			/// <summary>
			/// Allocates the Java peer, owns its reference through TransferLocalRef, and runs the
			/// Java constructor once the handle is attached.
			/// </summary>
			public IOnInformationClickListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/net/bravaren/android/BravarenAdIconLoader_OnInformationClickListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
				this.sender = sender;
			}


			/// <summary>
			/// Multicast delegate of all InformationClick handlers; null when there are none.
			/// </summary>
			public EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.InformationClickEventArgs> Handler;

			public void OnClickInformation (global::Net.Bravaren.Android.BravarenAdIconView p0)
			{
				// Reading Handler once into a local keeps a concurrent removal from nulling it
				// between the check and the call.
				global::System.EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.InformationClickEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new global::Net.Bravaren.Android.BravarenAdIconLoader.InformationClickEventArgs (p0));
			}

			/// <summary>
			/// True when no handlers remain, which triggers SetOnInformationClickListener(null) in
			/// the loader.
			/// </summary>
			internal static bool __IsEmpty (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
