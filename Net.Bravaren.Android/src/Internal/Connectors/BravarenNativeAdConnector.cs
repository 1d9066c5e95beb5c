using System;
using Android.Runtime;

namespace Net.Bravaren.Android.Internal.Connectors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']"
	[global::Android.Runtime.Register ("net/bravaren/android/internal/connectors/BravarenNativeAdConnector", "", "Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker")]
	public partial interface IBravarenNativeAdConnector : global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorBase {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getActionButtonText' and count(parameter)=0]"
		[Register ("getActionButtonText", "()Ljava/lang/String;", "GetGetActionButtonTextHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		new string ActionButtonText {
			// The handler string names a static method on IBravarenNativeAdConnectorInvoker. A Java
			// implementation calling getActionButtonText reaches managed code only while that
			// method keeps this exact name.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getAdImageUrl' and count(parameter)=0]"
		[Register ("getAdImageUrl", "()Ljava/lang/String;", "GetGetAdImageUrlHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		new string AdImageUrl {
			// Declared with new, so the same-named member inherited from
			// IBravarenNativeAdConnectorBase is hidden here. A call through this interface binds to
			// getAdImageUrl through the attribute above.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getLogoImageUrl' and count(parameter)=0]"
		[Register ("getLogoImageUrl", "()Ljava/lang/String;", "GetGetLogoImageUrlHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		new string LogoImageUrl {
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getLongText' and count(parameter)=0]"
		[Register ("getLongText", "()Ljava/lang/String;", "GetGetLongTextHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		new string LongText {
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getPromotionName' and count(parameter)=0]"
		[Register ("getPromotionName", "()Ljava/lang/String;", "GetGetPromotionNameHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		new string PromotionName {
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getPromotionUrl' and count(parameter)=0]"
		[Register ("getPromotionUrl", "()Ljava/lang/String;", "GetGetPromotionUrlHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		new string PromotionUrl {
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getShortText' and count(parameter)=0]"
		[Register ("getShortText", "()Ljava/lang/String;", "GetGetShortTextHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		string ShortText {
			// Like the other getters, this yields null when the Java side returns null.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getAdvertisingExplicitlyText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAdvertisingExplicitlyText", "(I)Ljava/lang/String;", "GetGetAdvertisingExplicitlyText_IHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		string GetAdvertisingExplicitlyText (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='performAdClick' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("performAdClick", "(Landroid/app/Activity;)V", "GetPerformAdClick_Landroid_app_Activity_Handler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		void PerformAdClick (global::Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='performInformationClick' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("performInformationClick", "(Landroid/app/Activity;)V", "GetPerformInformationClick_Landroid_app_Activity_Handler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		void PerformInformationClick (global::Android.App.Activity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='sendImpression' and count(parameter)=0]"
		[Register ("sendImpression", "()V", "GetSendImpressionHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		new void SendImpression ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='setSpotId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSpotId", "(Ljava/lang/String;)V", "GetSetSpotId_Ljava_lang_String_Handler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
		void SetSpotId (string p0);

	}
}
