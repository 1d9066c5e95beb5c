using Xamarin.Forms;

namespace Zalsario.AdMob.Forms
{
	/// <summary>
	/// Ad banner view. The platform renderer (AdBannerRenderer) shows AdMob's banner with the
	/// backup networks' settings below.
	/// </summary>
	public class AdBanner : View
	{
		/// <summary>AdMob ad unit id.</summary>
		public string AdID { get; set; }
		/// <summary>Bravaren is the backup network for Japanese.</summary>
		public bool IsJaJp { get; set; }
		public int BravarenSpotId { get; set; }
		public string BravarenApiKey { get; set; }
		public string FlurryAdUnitName { get; set; }
		public string AdMaxAdCode { get; set; }
	}
}
