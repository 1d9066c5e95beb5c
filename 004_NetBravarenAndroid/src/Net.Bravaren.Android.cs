#pragma warning disable 1591

namespace Net.Bravaren.Android {

	/// <summary>
	/// The Java name and invoker type must match the Java side, or Java listeners cannot be wrapped
	/// as this interface.
	/// </summary>
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeListener", "", "Net.Bravaren.Android.IBravarenAdNativeListenerInvoker")]
	public interface IBravarenAdNativeListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The JNI signature takes one BravarenAdNative and returns void; the connector names a handler
		/// in the Bravaren.Droid assembly.
		/// </summary>
		[global::Android.Runtime.Register ("onClickAd", "(Lnet/bravaren/android/BravarenAdNative;)V", "GetOnClickAd_Lnet_bravaren_android_BravarenAdNative_Handler:Net.Bravaren.Android.IBravarenAdNativeListenerInvoker, Bravaren.Droid")]
		void OnClickAd (BravarenAdNative p0);

		[global::Android.Runtime.Register ("onClickInformation", "(Lnet/bravaren/android/BravarenAdNative;)V", "GetOnClickInformation_Lnet_bravaren_android_BravarenAdNative_Handler:Net.Bravaren.Android.IBravarenAdNativeListenerInvoker, Bravaren.Droid")]
		void OnClickInformation (BravarenAdNative p0);

		[global::Android.Runtime.Register ("onImpression", "(Lnet/bravaren/android/BravarenAdNative;)V", "GetOnImpression_Lnet_bravaren_android_BravarenAdNative_Handler:Net.Bravaren.Android.IBravarenAdNativeListenerInvoker, Bravaren.Droid")]
		void OnImpression (BravarenAdNative p0);

	}
}
#pragma warning restore 1591
