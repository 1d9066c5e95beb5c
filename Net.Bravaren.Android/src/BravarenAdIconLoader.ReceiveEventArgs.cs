/*
 * Carries the BravarenAdIconView from a receive callback as EventArgs; it is fixed in the
 * constructor and read back through P0.
 */
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		public class ReceiveEventArgs : global::System.EventArgs {
			public ReceiveEventArgs (global::Net.Bravaren.Android.BravarenAdIconView p0)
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
