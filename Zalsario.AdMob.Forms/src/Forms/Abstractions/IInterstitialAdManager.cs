using System;
using System.Threading.Tasks;

namespace Zalsario.AdMob.Forms.Abstractions
{
	/// <summary>
	/// Interstitial ad manager.
	/// </summary>
	public interface IInterstitialAdManager
	{
		/// <summary>
		/// Loads and shows an interstitial ad.
		/// </summary>
		/// <param name="OnPresented">Called when the ad has been shown.</param>
		Task Show(Action OnPresented = null);
	}
}
