using Android.Runtime;

namespace Net.Bravaren.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']"
	[Register ("net/bravaren/android/BravarenAdListener", "", "Net.Bravaren.Android.IBravarenAdListenerInvoker")]
	public interface IBravarenAdListener : global::Java.Util.IEventListener {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onClick", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnClick_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnClick (global::Net.Bravaren.Android.BravarenAdView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onDismissScreen' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onDismissScreen", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnDismissScreen_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnDismissScreen (global::Net.Bravaren.Android.BravarenAdView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onFailedToReceiveAd' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onFailedToReceiveAd", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnFailedToReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnFailedToReceiveAd (global::Net.Bravaren.Android.BravarenAdView p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdListener']/method[@name='onReceiveAd' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onReceiveAd", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnReceiveAd_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdListenerInvoker, Bravaren.Droid")]
		void OnReceiveAd (global::Net.Bravaren.Android.BravarenAdView p0);

	}
}
