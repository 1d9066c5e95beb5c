/*
 * Exposes a Java connector for native ads in an internal namespace. String getters expose the ad's
 * texts, plus its image, logo and promotion URLs. The methods forward click handling, impression
 * sending and the spot id to Java. Each member is routed by its Register attribute to the Java
 * method and JNI signature it names. Unlike IBravarenAdNativeVideo, this interface has no listener
 * property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android.Internal.Connectors
{

[global::Android.Runtime.Register ("net/bravaren/android/internal/connectors/BravarenNativeAdConnector", "", "Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker")]
public partial interface IBravarenNativeAdConnector : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
{
	/// <summary>
	/// This property and the other string properties here have getters only. Their values come back
	/// from Java as Java Strings marshalled to C# strings.
	/// </summary>
	string ActionButtonText {
		[global::Android.Runtime.Register ("getActionButtonText", "()Ljava/lang/String;", "GetGetActionButtonTextHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")] get;
	}

	string AdImageUrl {
		[global::Android.Runtime.Register ("getAdImageUrl", "()Ljava/lang/String;", "GetGetAdImageUrlHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// This is the only text accessor that takes an argument, which is why it is a method rather
	/// than a property. The signature (I)Ljava/lang/String; means a Java int goes in and a String
	/// comes out. The int's meaning is not given here.
	/// </summary>
	[global::Android.Runtime.Register ("getAdvertisingExplicitlyText", "(I)Ljava/lang/String;", "GetGetAdvertisingExplicitlyText_IHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
	string GetAdvertisingExplicitlyText (int p0);

	string LogoImageUrl {
		[global::Android.Runtime.Register ("getLogoImageUrl", "()Ljava/lang/String;", "GetGetLogoImageUrlHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")] get;
	}

	string LongText {
		[global::Android.Runtime.Register ("getLongText", "()Ljava/lang/String;", "GetGetLongTextHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")] get;
	}

	string PromotionName {
		[global::Android.Runtime.Register ("getPromotionName", "()Ljava/lang/String;", "GetGetPromotionNameHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")] get;
	}

	string PromotionUrl {
		[global::Android.Runtime.Register ("getPromotionUrl", "()Ljava/lang/String;", "GetGetPromotionUrlHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")] get;
	}

	string ShortText {
		[global::Android.Runtime.Register ("getShortText", "()Ljava/lang/String;", "GetGetShortTextHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// Both click methods take an android.app.Activity, (Landroid/app/Activity;)V, so a caller
	/// needs an Activity on hand to forward a click.
	/// </summary>
	[global::Android.Runtime.Register ("performAdClick", "(Landroid/app/Activity;)V", "GetPerformAdClick_Landroid_app_Activity_Handler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
	void PerformAdClick (global::Android.App.Activity p0);

	/// <summary>
	/// The signature matches PerformAdClick. Only the Java method name differs:
	/// performInformationClick.
	/// </summary>
	[global::Android.Runtime.Register ("performInformationClick", "(Landroid/app/Activity;)V", "GetPerformInformationClick_Landroid_app_Activity_Handler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
	void PerformInformationClick (global::Android.App.Activity p0);

	/// <summary>
	/// The ()V signature means no arguments and no result. The call reports no success or failure
	/// back to the caller.
	/// </summary>
	[global::Android.Runtime.Register ("sendImpression", "()V", "GetSendImpressionHandler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
	void SendImpression ();

	/// <summary>
	/// The method takes a Java String, (Ljava/lang/String;)V. There is no matching getter, so a
	/// spot id set here cannot be read back through this interface.
	/// </summary>
	[global::Android.Runtime.Register ("setSpotId", "(Ljava/lang/String;)V", "GetSetSpotId_Ljava_lang_String_Handler:Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnectorInvoker, Bravaren.Droid")]
	void SetSpotId (string p0);
}
}
