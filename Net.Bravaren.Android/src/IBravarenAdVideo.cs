/*
 * Exposes a Java video ad whose members are forwarded to the Java methods named in their Register
 * attributes. The members cover configuration setters, a LoadAd call with IsLoaded to query the
 * load state, ShowAd, which needs an Activity, and ReleaseAd. Events are reported on
 * IBravarenAdVideoListener, and each of its callbacks receives an object of this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{

[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdVideo", "", "Net.Bravaren.Android.IBravarenAdVideoInvoker")]
public partial interface IBravarenAdVideo : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
{
	bool IsLoaded {
		[global::Android.Runtime.Register ("isLoaded", "()Z", "GetIsLoadedHandler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")] get;
	}

	/// <summary>
	/// The method returns void, ()V, so the load result is not returned here. IsLoaded and the
	/// listener's OnLoaded and OnFailedToLoad callbacks are the shown ways to observe it.
	/// </summary>
	[global::Android.Runtime.Register ("loadAd", "()V", "GetLoadAdHandler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")]
	void LoadAd ();

	[global::Android.Runtime.Register ("releaseAd", "()V", "GetReleaseAdHandler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")]
	void ReleaseAd ();

	/// <summary>
	/// The (Z)V signature means a single Java boolean, passed as a C# bool, with no result
	/// returned.
	/// </summary>
	[global::Android.Runtime.Register ("setLocationEnabled", "(Z)V", "GetSetLocationEnabled_ZHandler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")]
	void SetLocationEnabled (bool p0);

	[global::Android.Runtime.Register ("setMediationName", "(Ljava/lang/String;)V", "GetSetMediationName_Ljava_lang_String_Handler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")]
	void SetMediationName (string p0);

	/// <summary>
	/// The signature names the class BravarenAdUserFeature rather than an interface. The argument
	/// is that class's managed wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("setUserFeature", "(Lnet/bravaren/android/BravarenAdUserFeature;)V", "GetSetUserFeature_Lnet_bravaren_android_BravarenAdUserFeature_Handler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")]
	void SetUserFeature (global::Net.Bravaren.Android.BravarenAdUserFeature p0);

	[global::Android.Runtime.Register ("setUserId", "(Ljava/lang/String;)V", "GetSetUserId_Ljava_lang_String_Handler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")]
	void SetUserId (string p0);

	/// <summary>
	/// The parameter is an android.app.Activity, as the signature (Landroid/app/Activity;)V
	/// requires.
	/// </summary>
	[global::Android.Runtime.Register ("showAd", "(Landroid/app/Activity;)V", "GetShowAd_Landroid_app_Activity_Handler:Net.Bravaren.Android.IBravarenAdVideoInvoker, Bravaren.Droid")]
	void ShowAd (global::Android.App.Activity p0);
}
}
