/*
 * Declares the C# face of the Java OnInformationClickListener callback interface; the Register
 * attribute maps it to the Java type and names IOnInformationClickListenerInvoker as the wrapper
 * for Java-side implementations.
 */
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to event of an ad's information click.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnInformationClickListener", "", "Net.Bravaren.Android.BravarenAdIconLoader/IOnInformationClickListenerInvoker")]
		public interface IOnInformationClickListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// The third Register string names the invoker's static handler getter that binds
			/// Java's onClickInformation to managed code.
			/// </summary>
			[global::Android.Runtime.Register ("onClickInformation", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetOnClickInformation_Lnet_bravaren_android_BravarenAdIconView_Handler:Net.Bravaren.Android.BravarenAdIconLoader/IOnInformationClickListenerInvoker, Bravaren.Droid")]
			void OnClickInformation (global::Net.Bravaren.Android.BravarenAdIconView p0);

		}
	}
}
