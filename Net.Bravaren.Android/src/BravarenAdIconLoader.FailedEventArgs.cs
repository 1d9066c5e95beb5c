/*
 * Carries the BravarenIconError from a failure callback as EventArgs; it is fixed in the
 * constructor and read back through P0.
 */
using Android.Runtime;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		public class FailedEventArgs : global::System.EventArgs {
			public FailedEventArgs (global::Net.Bravaren.Android.BravarenIconError p0)
			{
				this.p0 = p0;
			}

			global::Net.Bravaren.Android.BravarenIconError p0;
			public global::Net.Bravaren.Android.BravarenIconError P0 {
				get { return p0; }
			}
		}
	}
}
