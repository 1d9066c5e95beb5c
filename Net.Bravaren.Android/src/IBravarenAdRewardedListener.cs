using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{

[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdRewardedListener", "", "Net.Bravaren.Android.IBravarenAdRewardedListenerInvoker")]
public partial interface IBravarenAdRewardedListener : IBravarenAdVideoListener, global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
{
	/// <summary>
	/// This interface extends IBravarenAdVideoListener, so an implementer must also provide every video
	/// callback as well as OnRewarded.
	/// </summary>
	[global::Android.Runtime.Register ("onRewarded", "(Lnet/bravaren/android/BravarenAdVideo;Lnet/bravaren/android/BravarenAdRewardItem;)V", "GetOnRewarded_Lnet_bravaren_android_BravarenAdVideo_Lnet_bravaren_android_BravarenAdRewardItem_Handler:Net.Bravaren.Android.IBravarenAdRewardedListenerInvoker, Bravaren.Droid")]
	void OnRewarded (global::Net.Bravaren.Android.IBravarenAdVideo p0, global::Net.Bravaren.Android.BravarenAdRewardItem p1);
}
}
