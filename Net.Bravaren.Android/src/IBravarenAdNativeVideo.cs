/*
 * Exposes a Java native video ad object to C#. Each getter and method carries a Register attribute
 * that pairs a Java method name with its JNI signature, and a call on the C# side is forwarded to
 * that Java method. The text, rating and logo members describe the ad's content. Listener links
 * the ad to an IBravarenAdNativeVideoListener, whose click and impression callbacks each receive
 * an ad of this type. RegisterInteractionViews and UnregisterInteractionViews hand Android views
 * to the Java side and release them again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{

[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeVideo", "", "Net.Bravaren.Android.IBravarenAdNativeVideoInvoker")]
public partial interface IBravarenAdNativeVideo : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
{
	/// <summary>
	/// The getter maps to getAdvertiserName with signature ()Ljava/lang/String;. That means it
	/// takes no arguments and returns a Java String, which arrives here as a C# string.
	/// </summary>
	string AdvertiserName {
		[global::Android.Runtime.Register ("getAdvertiserName", "()Ljava/lang/String;", "GetGetAdvertiserNameHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// The ()V signature means Deactivate takes no arguments and returns nothing, so the caller
	/// gets no result to check.
	/// </summary>
	[global::Android.Runtime.Register ("deactivate", "()V", "GetDeactivateHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")]
	void Deactivate ();

	/// <summary>
	/// The parameter is BravarenAdNative.ICallback, the native-ad callback type, as the JNI signature
	/// requires.
	/// </summary>
	[global::Android.Runtime.Register ("downloadLogoImageBitmap", "(Lnet/bravaren/android/BravarenAdNative$Callback;)V", "GetDownloadLogoImageBitmap_Lnet_bravaren_android_BravarenAdNative_Callback_Handler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")]
	void DownloadLogoImageBitmap (global::Net.Bravaren.Android.BravarenAdNative.ICallback p0);

	/// <summary>
	/// Like AdvertiserName, DescriptionText, LogoImageUrl and TitleText, this property has only a
	/// getter. These values can be read through the interface but not changed.
	/// </summary>
	string CallToActionText {
		[global::Android.Runtime.Register ("getCallToActionText", "()Ljava/lang/String;", "GetGetCallToActionTextHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	string DescriptionText {
		[global::Android.Runtime.Register ("getDescriptionText", "()Ljava/lang/String;", "GetGetDescriptionTextHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// The return type is BravarenAdNative, a class rather than an interface, matching the Java
	/// signature's return type.
	/// </summary>
	global::Net.Bravaren.Android.BravarenAdNative FallbackAd {
		[global::Android.Runtime.Register ("getFallbackAd", "()Lnet/bravaren/android/BravarenAdNative;", "GetGetFallbackAdHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// The Z in ()Z marks a Java boolean result, which surfaces here as bool. MutePlayingFullscreen
	/// below uses the same type with a (Z)V setter.
	/// </summary>
	bool HasVideo {
		[global::Android.Runtime.Register ("hasVideo", "()Z", "GetHasVideoHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// Only this property and MutePlayingFullscreen declare both a getter and a setter. Get maps to
	/// getListener and set maps to setListener, and both use the Java listener interface type.
	/// </summary>
	global::Net.Bravaren.Android.IBravarenAdNativeVideoListener Listener {
		[global::Android.Runtime.Register ("getListener", "()Lnet/bravaren/android/BravarenAdNativeVideoListener;", "GetGetListenerHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
		[global::Android.Runtime.Register ("setListener", "(Lnet/bravaren/android/BravarenAdNativeVideoListener;)V", "GetSetListener_Lnet_bravaren_android_BravarenAdNativeVideoListener_Handler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] set;
	}

	/// <summary>
	/// The JNI signature types this as android.graphics.Bitmap, so the value arrives as an Android
	/// Bitmap object. LogoImageUrl, by contrast, exposes the logo as a string.
	/// </summary>
	global::Android.Graphics.Bitmap LogoImageBitmap {
		[global::Android.Runtime.Register ("getLogoImageBitmap", "()Landroid/graphics/Bitmap;", "GetGetLogoImageBitmapHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	string LogoImageUrl {
		[global::Android.Runtime.Register ("getLogoImageUrl", "()Ljava/lang/String;", "GetGetLogoImageUrlHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	bool MutePlayingFullscreen {
		[global::Android.Runtime.Register ("isMutePlayingFullscreen", "()Z", "GetIsMutePlayingFullscreenHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
		[global::Android.Runtime.Register ("setMutePlayingFullscreen", "(Z)V", "GetSetMutePlayingFullscreen_ZHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] set;
	}

	string TitleText {
		[global::Android.Runtime.Register ("getTitleText", "()Ljava/lang/String;", "GetGetTitleTextHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// The F in ()F maps to float. UserRatingCount below uses I, which maps to int.
	/// </summary>
	float UserRating {
		[global::Android.Runtime.Register ("getUserRating", "()F", "GetGetUserRatingHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	int UserRatingCount {
		[global::Android.Runtime.Register ("getUserRatingCount", "()I", "GetGetUserRatingCountHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// The getter returns a plain Java int, ()I, with no enum type attached. Callers must compare
	/// it against the raw integer values the Java side uses.
	/// </summary>
	int VideoOrientation {
		[global::Android.Runtime.Register ("getVideoOrientation", "()I", "GetGetVideoOrientationHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// The Java method expects a java.util.ArrayList, but the C# parameter is IList&lt;View&gt;.
	/// The list passed in is marshalled across to a Java list for the call.
	/// </summary>
	[global::Android.Runtime.Register ("registerInteractionViews", "(Ljava/util/ArrayList;)V", "GetRegisterInteractionViews_Ljava_util_ArrayList_Handler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")]
	void RegisterInteractionViews (global::System.Collections.Generic.IList<global::Android.Views.View> p0);

	/// <summary>
	/// This method uses a ()V signature. Unlike RegisterInteractionViews, it takes no list of
	/// views.
	/// </summary>
	[global::Android.Runtime.Register ("unregisterInteractionViews", "()V", "GetUnregisterInteractionViewsHandler:Net.Bravaren.Android.IBravarenAdNativeVideoInvoker, Bravaren.Droid")]
	void UnregisterInteractionViews ();
}
}
