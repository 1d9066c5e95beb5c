/*
 * Calls the Java static method setAdListener of FlurryAds through JNI, caching the method id after
 * the first lookup and passing the listener as its one argument.
 */
using System;

using Android.Runtime;

namespace Flurry.Ads
{
	public partial class FlurryAds
	{
		/// <summary>
		/// Registers the one listener that every event of FlurryAds shares; null clears it.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setAdListener", "(Lcom/flurry/android/FlurryAdListener;)V", "")]
		public static unsafe void SetAdListener (IFlurryAdListener p0)
		{
			if (id_setAdListener_Lcom_flurry_android_FlurryAdListener_ == IntPtr.Zero)
				id_setAdListener_Lcom_flurry_android_FlurryAdListener_ = JNIEnv.GetStaticMethodID (class_ref, "setAdListener", "(Lcom/flurry/android/FlurryAdListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setAdListener_Lcom_flurry_android_FlurryAdListener_, __args);
			} finally {
				// Keeps p0 alive until the Java call returns, because the JValue holds only its
				// handle.
				GC.KeepAlive (p0);
			}
		}
	}
}
