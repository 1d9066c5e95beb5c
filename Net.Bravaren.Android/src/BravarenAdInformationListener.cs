using Android.Runtime;

namespace Net.Bravaren.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInformationListener']"
	[Register ("net/bravaren/android/BravarenAdInformationListener", "", "Net.Bravaren.Android.IBravarenAdInformationListenerInvoker")]
	public interface IBravarenAdInformationListener : global::Net.Bravaren.Android.IBravarenAdListener, global::Java.Util.IEventListener {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/interface[@name='BravarenAdInformationListener']/method[@name='onInformationButtonClick' and count(parameter)=1 and parameter[1][@type='net.bravaren.android.BravarenAdView']]"
		[Register ("onInformationButtonClick", "(Lnet/bravaren/android/BravarenAdView;)V", "GetOnInformationButtonClick_Lnet_bravaren_android_BravarenAdView_Handler:Net.Bravaren.Android.IBravarenAdInformationListenerInvoker, Bravaren.Droid")]
		void OnInformationButtonClick (global::Net.Bravaren.Android.BravarenAdView p0);
	}
}
