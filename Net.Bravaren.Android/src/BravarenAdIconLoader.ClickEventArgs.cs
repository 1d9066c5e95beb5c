/*
 * Carries the BravarenAdIconView from a click callback as EventArgs, so a C# handler of the Click
 * event can read it back through P0.
 */
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		public class ClickEventArgs : global::System.EventArgs {
			public ClickEventArgs (global::Net.Bravaren.Android.BravarenAdIconView p0)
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
