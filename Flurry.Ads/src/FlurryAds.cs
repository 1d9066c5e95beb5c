/*
 * Exposes the static methods of the Java class com/flurry/android/FlurryAds to C# through JNI, and
 * turns its listener callbacks into C# events. Each static wrapper looks up its JNI method ID the
 * first time it runs and caches it in a static field. It then converts string or dictionary
 * arguments into local Java references, packs every argument into a stack-allocated JValue array
 * and calls the static Java method on class_ref. The local references are released in a finally
 * block. All events share one listener implementor held in weak_implementor_SetAdListener: adding
 * a handler creates and registers it through SetAdListener when none is alive, and removing the
 * last handler passes null to SetAdListener.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Flurry.Ads
{
	[Obsolete("This class is obsoleted in this android platform")]
	[Register("com/flurry/android/FlurryAds", DoNotGenerateAcw=true)]
	public partial class FlurryAds : Java.Lang.Object
	{
		/// <summary>
		/// Class handle that JNIEnv.FindClass receives by ref through class_ref, so the Java class
		/// is resolved once and reused for every method ID lookup and static call below.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Cached JNI method IDs, one per Java method. Each stays IntPtr.Zero until its wrapper
		/// first runs and then holds the ID from GetStaticMethodID. The names spell out the JNI
		/// signature, so overloads of the same Java name would get separate fields.
		/// </summary>
		static IntPtr id_clearLocation;
		static IntPtr id_clearTargetingKeywords;
		static IntPtr id_clearUserCookies;
		static IntPtr id_displayAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_;
		static IntPtr id_enableTestAds_Z;
		static IntPtr id_fetchAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_;
		static IntPtr id_getAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_J;
		static IntPtr id_initializeAds_Landroid_content_Context_;
		static IntPtr id_isAdAvailable_Landroid_content_Context_Ljava_lang_String_Lcom_flurry_android_FlurryAdSize_J;
		static IntPtr id_isAdReady_Ljava_lang_String_;
		static IntPtr id_removeAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_;
		static IntPtr id_setAdListener_Lcom_flurry_android_FlurryAdListener_;
		static IntPtr id_setCustomAdNetworkHandler_Lcom_flurry_android_ICustomAdNetworkHandler_;
		static IntPtr id_setLocation_FF;
		static IntPtr id_setTargetingKeywords_Ljava_util_Map_;
		static IntPtr id_setUserCookies_Ljava_util_Map_;

		/// <summary>
		/// The single listener implementor shared by every event below, reached by ref through
		/// EventHelper. Because it is a WeakReference, this field alone does not keep the
		/// implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetAdListener;

		/// <summary>
		/// The resolved Java class is used both to look up static method IDs and as the target
		/// class of every static call.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/flurry/android/FlurryAds", ref java_class_handle); }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (FlurryAds); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference; transfer states whether this
		/// wrapper takes ownership of the handle. Being protected, it cannot be called from outside
		/// to create instances.
		/// </summary>
		protected FlurryAds (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Obsolete ("deprecated")]
		[Register ("clearLocation", "()V", "")]
		public static void ClearLocation ()
		{
			// The ID is resolved only on the first call, using the signature ()V (no arguments,
			// void return); later calls reuse the cached value.
			if (id_clearLocation == IntPtr.Zero)
				id_clearLocation = JNIEnv.GetStaticMethodID (class_ref, "clearLocation", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_clearLocation);
		}

		[Obsolete ("deprecated")]
		[Register ("clearTargetingKeywords", "()V", "")]
		public static void ClearTargetingKeywords ()
		{
			if (id_clearTargetingKeywords == IntPtr.Zero)
				id_clearTargetingKeywords = JNIEnv.GetStaticMethodID (class_ref, "clearTargetingKeywords", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_clearTargetingKeywords);
		}

		[Obsolete ("deprecated")]
		[Register ("clearUserCookies", "()V", "")]
		public static void ClearUserCookies ()
		{
			if (id_clearUserCookies == IntPtr.Zero)
				id_clearUserCookies = JNIEnv.GetStaticMethodID (class_ref, "clearUserCookies", "()V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_clearUserCookies);
		}

		[Obsolete ("deprecated")]
		[Register ("displayAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;)V", "")]
		public static unsafe void DisplayAd (Android.Content.Context p0, string p1, Android.Views.ViewGroup p2)
		{
			if (id_displayAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_displayAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "displayAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;)V");
			// Creates a local Java string reference for p1. It is deleted in the finally block
			// even when the Java call throws, so repeated calls do not pile up local references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The array holds exactly three slots, filled in signature order Context, String,
				// ViewGroup; a different order would hand Java arguments of the wrong type.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod (class_ref, id_displayAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_, __args);
			} finally {
				// Only native_p1 was created here, so it is the only reference this method
				// deletes; the handles of p0 and p2 belong to their wrappers.
				JNIEnv.DeleteLocalRef (native_p1);
				// The JValues carry raw handles, so these calls keep the p0 and p2 wrappers
				// reachable until the Java call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		[Obsolete ("deprecated")]
		[Register ("enableTestAds", "(Z)V", "")]
		public static unsafe void EnableTestAds (bool p0)
		{
			// Signature (Z)V: a single Java boolean, which the JValue built from the bool argument
			// supplies.
			if (id_enableTestAds_Z == IntPtr.Zero)
				id_enableTestAds_Z = JNIEnv.GetStaticMethodID (class_ref, "enableTestAds", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_enableTestAds_Z, __args);
		}

		[Obsolete ("deprecated")]
		[Register ("fetchAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;Lcom/flurry/android/FlurryAdSize;)V", "")]
		public static unsafe void FetchAd (Android.Content.Context p0, string p1, Android.Views.ViewGroup p2, FlurryAdSize p3)
		{
			if (id_fetchAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_ == IntPtr.Zero)
				id_fetchAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_ = JNIEnv.GetStaticMethodID (class_ref, "fetchAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;Lcom/flurry/android/FlurryAdSize;)V");
			// Same steps as DisplayAd with a FlurryAdSize as a fourth argument, so the array grows
			// to four slots.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallStaticVoidMethod (class_ref, id_fetchAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
				// p3 is a wrapped Java object as well, so it also needs KeepAlive while its handle
				// is in use.
				GC.KeepAlive (p3);
			}
		}

		[Obsolete ("deprecated")]
		[Register ("getAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;Lcom/flurry/android/FlurryAdSize;J)Z", "")]
		public static unsafe bool GetAd (Android.Content.Context p0, string p1, Android.Views.ViewGroup p2, FlurryAdSize p3, long p4)
		{
			// The Z at the end of the signature means the Java method returns a boolean, which is
			// passed straight back to the caller.
			if (id_getAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_J == IntPtr.Zero)
				id_getAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_J = JNIEnv.GetStaticMethodID (class_ref, "getAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;Lcom/flurry/android/FlurryAdSize;J)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The J in the signature is a Java long; p4 is copied into its JValue by value, so
				// unlike the reference arguments it needs no KeepAlive.
				__args [4] = new JValue (p4);
				// Returning from inside try still runs the finally block, so the string reference
				// is deleted after the result has been read.
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_getAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_Lcom_flurry_android_FlurryAdSize_J, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		[Obsolete ("deprecated")]
		[Register ("isAdAvailable", "(Landroid/content/Context;Ljava/lang/String;Lcom/flurry/android/FlurryAdSize;J)Z", "")]
		public static unsafe bool IsAdAvailable (Android.Content.Context p0, string p1, FlurryAdSize p2, long p3)
		{
			// Unlike GetAd there is no ViewGroup, so the size moves to index 2 and the long to
			// index 3.
			if (id_isAdAvailable_Landroid_content_Context_Ljava_lang_String_Lcom_flurry_android_FlurryAdSize_J == IntPtr.Zero)
				id_isAdAvailable_Landroid_content_Context_Ljava_lang_String_Lcom_flurry_android_FlurryAdSize_J = JNIEnv.GetStaticMethodID (class_ref, "isAdAvailable", "(Landroid/content/Context;Ljava/lang/String;Lcom/flurry/android/FlurryAdSize;J)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isAdAvailable_Landroid_content_Context_Ljava_lang_String_Lcom_flurry_android_FlurryAdSize_J, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		[Obsolete ("deprecated")]
		[Register ("isAdReady", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsAdReady (string p0)
		{
			if (id_isAdReady_Ljava_lang_String_ == IntPtr.Zero)
				id_isAdReady_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isAdReady", "(Ljava/lang/String;)Z");
			// The only argument is a string, so no wrapper objects need KeepAlive; only the local
			// string reference is released.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isAdReady_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Obsolete ("deprecated")]
		[Register ("removeAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;)V", "")]
		public static unsafe void RemoveAd (Android.Content.Context p0, string p1, Android.Views.ViewGroup p2)
		{
			if (id_removeAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_ == IntPtr.Zero)
				id_removeAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_ = JNIEnv.GetStaticMethodID (class_ref, "removeAd", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod (class_ref, id_removeAd_Landroid_content_Context_Ljava_lang_String_Landroid_view_ViewGroup_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		[Obsolete ("deprecated")]
		[Register ("setLocation", "(FF)V", "")]
		public static unsafe void SetLocation (float p0, float p1)
		{
			// Signature (FF)V: two floats, passed in order p0 then p1.
			if (id_setLocation_FF == IntPtr.Zero)
				id_setLocation_FF = JNIEnv.GetStaticMethodID (class_ref, "setLocation", "(FF)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_setLocation_FF, __args);
		}

		[Obsolete ("deprecated")]
		[Register ("setTargetingKeywords", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetTargetingKeywords (IDictionary<string, string> p0)
		{
			if (id_setTargetingKeywords_Ljava_util_Map_ == IntPtr.Zero)
				id_setTargetingKeywords_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "setTargetingKeywords", "(Ljava/util/Map;)V");
			// ToLocalJniHandle turns the dictionary into a local java.util.Map reference, which is
			// released in finally like the strings above.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setTargetingKeywords_Ljava_util_Map_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the dictionary reachable until the Java call and the reference deletion
				// have completed.
				GC.KeepAlive (p0);
			}
		}

		[Obsolete ("deprecated")]
		[Register ("setUserCookies", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetUserCookies (IDictionary<string, string> p0)
		{
			if (id_setUserCookies_Ljava_util_Map_ == IntPtr.Zero)
				id_setUserCookies_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "setUserCookies", "(Ljava/util/Map;)V");
			// Same conversion and cleanup as SetTargetingKeywords; only the target Java method
			// differs.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_setUserCookies_Ljava_util_Map_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Adding a handler goes through EventHelper. If no live implementor is in the weak field,
		/// it builds one with __CreateIFlurryAdListenerImplementor and registers it with
		/// SetAdListener. It then appends the handler to the implementor's OnAdClickedHandler.
		/// </summary>
		public event EventHandler<AdClickedEventArgs> AdClicked {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.OnAdClickedHandler += value);
			}
			// Removing a handler detaches it, and once __IsEmpty reports that the implementor has
			// no handlers left for any event, SetAdListener(null) unregisters the listener. For
			// example, with AdClicked and AdClosed both attached, removing AdClicked keeps the
			// listener; removing AdClosed afterwards clears it.
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnAdClickedHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove pattern as AdClicked on the shared implementor; only the handler
		/// field, OnAdClosedHandler, differs.
		/// </summary>
		public event EventHandler<AdClosedEventArgs> AdClosed {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.OnAdClosedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnAdClosedHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern, attaching to OnAdOpenedHandler.
		/// </summary>
		public event EventHandler<AdOpenedEventArgs> AdOpened {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.OnAdOpenedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnAdOpenedHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern, attaching to OnApplicationExitHandler.
		/// </summary>
		public event EventHandler<ApplicationExitEventArgs> ApplicationExit {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.OnApplicationExitHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnApplicationExitHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern, attaching to OnRenderFailedHandler.
		/// </summary>
		public event EventHandler<RenderFailedEventArgs> RenderFailed {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.OnRenderFailedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnRenderFailedHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern, attaching to OnRenderedHandler.
		/// </summary>
		public event EventHandler<RenderedEventArgs> Rendered {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.OnRenderedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnRenderedHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern, attaching to OnVideoCompletedHandler.
		/// </summary>
		public event EventHandler<VideoCompletedEventArgs> VideoCompleted {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.OnVideoCompletedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnVideoCompletedHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern; here the implementor field is ShouldDisplayAdHandler,
		/// named without the On prefix.
		/// </summary>
		public event EventHandler<ShouldDisplayAdEventArgs> ShouldDisplayAd {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.ShouldDisplayAdHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.ShouldDisplayAdHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern, attaching to SpaceDidFailToReceiveAdHandler.
		/// </summary>
		public event EventHandler<SpaceDidFailToReceiveAdEventArgs> SpaceDidFailToReceiveAd {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.SpaceDidFailToReceiveAdHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.SpaceDidFailToReceiveAdHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern, attaching to SpaceDidReceiveAdHandler. Any of these
		/// events, added first, is enough to register the listener for all of them.
		/// </summary>
		public event EventHandler<SpaceDidReceiveAdEventArgs> SpaceDidReceiveAd {
			add {
				Java.Interop.EventHelper.AddEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						__CreateIFlurryAdListenerImplementor,
						SetAdListener,
						__h => __h.SpaceDidReceiveAdHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<IFlurryAdListener, IFlurryAdListenerImplementor> (
						ref weak_implementor_SetAdListener,
						IFlurryAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.SpaceDidReceiveAdHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper.AddEventHandler, called only when no live implementor is
		/// held; it passes this instance to the new implementor.
		/// </summary>
		IFlurryAdListenerImplementor __CreateIFlurryAdListenerImplementor ()
		{
			return new IFlurryAdListenerImplementor (this);
		}
	}
}
