using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		/// Set this to listen to icon view loading event.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnReceiveListener", "", "Net.Bravaren.Android.BravarenAdIconLoader/IOnReceiveListenerInvoker")]
		public interface IOnReceiveListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// Call when the ad icon is received.
			/// </summary>
			[global::Android.Runtime.Register ("onReceiveAd", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetOnReceiveAd_Lnet_bravaren_android_BravarenAdIconView_Handler:Net.Bravaren.Android.BravarenAdIconLoader/IOnReceiveListenerInvoker, Bravaren.Droid")]
			void OnReceiveAd (global::Net.Bravaren.Android.BravarenAdIconView p0);

		}
	}
}
