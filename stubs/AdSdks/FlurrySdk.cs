// Stand-in for the Flurry ad SDK's own classes that the binding (001) and the ad plugin (006)
// name but that no file of the binding holds. Called members only; there is no ad inventory
// here, so every fetch ends in Error.
using System;
using Android.Runtime;

namespace Flurry.Ads
{
	[Register ("com/flurry/android/FlurryAdSize", DoNotGenerateAcw=true)]
	public class FlurryAdSize : Java.Lang.Object
	{
		protected FlurryAdSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/flurry/android/FlurryAdListener", DoNotGenerateAcw=true)]
	public interface IFlurryAdListener : IJavaObject
	{
	}

	public class AdClickedEventArgs : EventArgs { }
	public class AdClosedEventArgs : EventArgs { }
	public class AdOpenedEventArgs : EventArgs { }
	public class ApplicationExitEventArgs : EventArgs { }
	public class RenderFailedEventArgs : EventArgs { }
	public class RenderedEventArgs : EventArgs { }
	public class VideoCompletedEventArgs : EventArgs { }
	public class ShouldDisplayAdEventArgs : EventArgs { }
	public class SpaceDidFailToReceiveAdEventArgs : EventArgs { }
	public class SpaceDidReceiveAdEventArgs : EventArgs { }

	/// <summary>
	/// The listener that FlurryAds' events share.
	/// </summary>
	[Register ("mono/com/flurry/android/FlurryAdListenerImplementor")]
	internal sealed class IFlurryAdListenerImplementor : Java.Lang.Object, IFlurryAdListener
	{
		object sender;

		public IFlurryAdListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/com/flurry/android/FlurryAdListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			this.sender = sender;
		}

		public EventHandler<AdClickedEventArgs> OnAdClickedHandler;
		public EventHandler<AdClosedEventArgs> OnAdClosedHandler;
		public EventHandler<AdOpenedEventArgs> OnAdOpenedHandler;
		public EventHandler<ApplicationExitEventArgs> OnApplicationExitHandler;
		public EventHandler<RenderFailedEventArgs> OnRenderFailedHandler;
		public EventHandler<RenderedEventArgs> OnRenderedHandler;
		public EventHandler<VideoCompletedEventArgs> OnVideoCompletedHandler;
		public EventHandler<ShouldDisplayAdEventArgs> ShouldDisplayAdHandler;
		public EventHandler<SpaceDidFailToReceiveAdEventArgs> SpaceDidFailToReceiveAdHandler;
		public EventHandler<SpaceDidReceiveAdEventArgs> SpaceDidReceiveAdHandler;

		internal static bool __IsEmpty (IFlurryAdListenerImplementor value)
		{
			return value.OnAdClickedHandler == null && value.OnAdClosedHandler == null && value.OnAdOpenedHandler == null &&
				value.OnApplicationExitHandler == null && value.OnRenderFailedHandler == null && value.OnRenderedHandler == null &&
				value.OnVideoCompletedHandler == null && value.ShouldDisplayAdHandler == null &&
				value.SpaceDidFailToReceiveAdHandler == null && value.SpaceDidReceiveAdHandler == null;
		}
	}

	public class FlurryAdErrorEventArgs : EventArgs
	{
		/// <summary>The fetch step failed.</summary>
		public const int ErrorTypeFetch = 0;
		/// <summary>No ad was filled.</summary>
		public const int ErrorCodeNoFill = 0;

		public FlurryAdErrorEventArgs (int errorType, int errorCode)
		{
			ErrorType = errorType;
			ErrorCode = errorCode;
		}

		public int ErrorType { get; }
		public int ErrorCode { get; }
	}

	/// <summary>
	/// Banner ad placed in a view group.
	/// </summary>
	public class FlurryAdBanner
	{
		public FlurryAdBanner (Android.Content.Context context, Android.Views.ViewGroup group, string adSpaceName)
		{
		}

		public event EventHandler Fetched;
		public event EventHandler Rendered;
		public event EventHandler ShowFullscreen;
		public event EventHandler CloseFullscreen;
		public event EventHandler Clicked;
		public event EventHandler AppExit;
		public event EventHandler VideoCompleted;
		public event EventHandler<FlurryAdErrorEventArgs> Error;

		public void FetchAd ()
		{
			// Raises Error with a fetch no-fill type and code at once, on the caller's thread, so
			// Fetched and Rendered never fire here; the Flurry SDK's banner requests an ad and
			// reports the outcome later.
			Error?.Invoke (this, new FlurryAdErrorEventArgs (FlurryAdErrorEventArgs.ErrorTypeFetch, FlurryAdErrorEventArgs.ErrorCodeNoFill));
		}

		public void DisplayAd ()
		{
		}
	}

	/// <summary>
	/// Full-screen ad.
	/// </summary>
	public class FlurryAdInterstitial
	{
		public FlurryAdInterstitial (Android.Content.Context context, string adSpaceName)
		{
		}

		public event EventHandler Fetched;
		public event EventHandler Rendered;
		public event EventHandler Display;
		public event EventHandler Close;
		public event EventHandler Clicked;
		public event EventHandler AppExit;
		public event EventHandler VideoCompleted;
		public event EventHandler<FlurryAdErrorEventArgs> Error;

		/// <summary>How many fetches were asked for, for a caller to see.</summary>
		public static int Fetches { get; private set; }

		public void FetchAd ()
		{
			// Fetches exists only in this stub; Flurry's interstitial has no such counter.
			Fetches++;
			Error?.Invoke (this, new FlurryAdErrorEventArgs (FlurryAdErrorEventArgs.ErrorTypeFetch, FlurryAdErrorEventArgs.ErrorCodeNoFill));
		}

		/// <summary>
		/// Empty here, whereas Flurry's interstitial shows a fetched ad full screen.
		/// </summary>
		public void DisplayAd ()
		{
		}

		public void Destroy ()
		{
		}
	}
}
