/*
 * Carries the BravarenAdIconView from an information-click callback as EventArgs; it is fixed in
 * the constructor and read back through P0.
 */
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		public class InformationClickEventArgs : global::System.EventArgs {
			public InformationClickEventArgs (global::Net.Bravaren.Android.BravarenAdIconView p0)
			{
				this.p0 = p0;
			}

			global::Net.Bravaren.Android.BravarenAdIconView p0;
			public global::Net.Bravaren.Android.BravarenAdIconView P0 {
				get { return p0; }
			}
		}
	}
}
