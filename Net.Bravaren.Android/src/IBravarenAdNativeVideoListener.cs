/*
 * Declares the callback interface that a native video ad reports to. Each of its three members
 * maps through its Register attribute to a Java method that takes a BravarenAdNativeVideo and
 * returns nothing. This lets the Java side call into a C# implementation, which is attached
 * through IBravarenAdNativeVideo.Listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{

[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeVideoListener", "", "Net.Bravaren.Android.IBravarenAdNativeVideoListenerInvoker")]
public partial interface IBravarenAdNativeVideoListener : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
{

	/// <summary>
	/// Every callback receives the IBravarenAdNativeVideo it concerns, so one listener can serve
	/// several ads.
	/// </summary>
	[global::Android.Runtime.Register ("onClickAd", "(Lnet/bravaren/android/BravarenAdNativeVideo;)V", "GetOnClickAd_Lnet_bravaren_android_BravarenAdNativeVideo_Handler:Net.Bravaren.Android.IBravarenAdNativeVideoListenerInvoker, Bravaren.Droid")]
	void OnClickAd (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0);

	/// <summary>
	/// The signature (Lnet/bravaren/android/BravarenAdNativeVideo;)V means one ad argument and a
	/// void result. OnImpression shares the same shape.
	/// </summary>
	[global::Android.Runtime.Register ("onClickInformation", "(Lnet/bravaren/android/BravarenAdNativeVideo;)V", "GetOnClickInformation_Lnet_bravaren_android_BravarenAdNativeVideo_Handler:Net.Bravaren.Android.IBravarenAdNativeVideoListenerInvoker, Bravaren.Droid")]
	void OnClickInformation (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0);

	[global::Android.Runtime.Register ("onImpression", "(Lnet/bravaren/android/BravarenAdNativeVideo;)V", "GetOnImpression_Lnet_bravaren_android_BravarenAdNativeVideo_Handler:Net.Bravaren.Android.IBravarenAdNativeVideoListenerInvoker, Bravaren.Droid")]
	void OnImpression (global::Net.Bravaren.Android.IBravarenAdNativeVideo p0);
}
}
