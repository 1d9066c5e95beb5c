/*
 * Declares the C# face of the Java OnFailedListener callback interface; the Register attribute
 * maps it to the Java type and names IOnFailedListenerInvoker as the wrapper for Java-side
 * implementations.
 */
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to an ad's failure event.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnFailedListener", "", "Net.Bravaren.Android.BravarenAdIconLoader/IOnFailedListenerInvoker")]
		public interface IOnFailedListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// The third Register string names the invoker's static handler getter that binds
			/// Java's onFailedToReceiveAd to a managed implementation.
			/// </summary>
			[global::Android.Runtime.Register ("onFailedToReceiveAd", "(Lnet/bravaren/android/BravarenIconError;)V", "GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenIconError_Handler:Net.Bravaren.Android.BravarenAdIconLoader/IOnFailedListenerInvoker, Bravaren.Droid")]
			void OnFailedToReceiveAd (global::Net.Bravaren.Android.BravarenIconError p0);

		}
	}
}
