/*
 * Declares the event interface for video ads. Each of its ten callbacks is tied by a Register
 * attribute to a Java method whose first argument is the BravarenAdVideo that raised it. That lets
 * the Java side call into a C# implementer. IBravarenAdRewardedListener extends this interface and
 * adds OnRewarded, so a rewarded listener implements all ten of these callbacks as well.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{

[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdVideoListener", "", "Net.Bravaren.Android.IBravarenAdVideoListenerInvoker")]
public partial interface IBravarenAdVideoListener : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
{

	/// <summary>
	/// Every callback receives the IBravarenAdVideo that raised it.
	/// </summary>
	[global::Android.Runtime.Register ("onAdClicked", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnAdClicked_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnAdClicked (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	/// <summary>
	/// OnClosed, OnCompleted, OnStarted, OnStopped and OnShown all share the one-argument void
	/// signature. Nothing in these declarations fixes the order in which they are called.
	/// </summary>
	[global::Android.Runtime.Register ("onClosed", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnClosed_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnClosed (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	[global::Android.Runtime.Register ("onCompleted", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnCompleted_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnCompleted (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	[global::Android.Runtime.Register ("onFailedToLoad", "(Lnet/bravaren/android/BravarenAdVideo;I)V", "GetOnFailedToLoad_Lnet_bravaren_android_BravarenAdVideo_IHandler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnFailedToLoad (global::Net.Bravaren.Android.IBravarenAdVideo p0, int p1);

	/// <summary>
	/// This callback takes only the ad. Unlike OnFailedToLoad, it carries no int alongside the
	/// failure.
	/// </summary>
	[global::Android.Runtime.Register ("onFailedToPlay", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnFailedToPlay_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnFailedToPlay (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	[global::Android.Runtime.Register ("onInformationClicked", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnInformationClicked_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnInformationClicked (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	/// <summary>
	/// The name pairs this callback with OnFailedToLoad. Both take the ad that was loading, but
	/// only the failure case adds an int.
	/// </summary>
	[global::Android.Runtime.Register ("onLoaded", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnLoaded_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnLoaded (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	[global::Android.Runtime.Register ("onShown", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnShown_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnShown (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	[global::Android.Runtime.Register ("onStarted", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnStarted_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnStarted (global::Net.Bravaren.Android.IBravarenAdVideo p0);

	/// <summary>
	/// The signature is the same as OnStarted's: one BravarenAdVideo argument and no return value.
	/// </summary>
	[global::Android.Runtime.Register ("onStopped", "(Lnet/bravaren/android/BravarenAdVideo;)V", "GetOnStopped_Lnet_bravaren_android_BravarenAdVideo_Handler:Net.Bravaren.Android.IBravarenAdVideoListenerInvoker, Bravaren.Droid")]
	void OnStopped (global::Net.Bravaren.Android.IBravarenAdVideo p0);
}
}
