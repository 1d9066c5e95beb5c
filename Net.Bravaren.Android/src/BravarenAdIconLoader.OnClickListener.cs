/*
 * Declares the C# face of the Java OnClickListener callback interface; the Register attribute maps
 * it to the Java type and names IOnClickListenerInvoker as the wrapper used for Java-side
 * implementations.
 */
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	public partial class BravarenAdIconLoader {

		/// <summary>
		///  Set this to listen to an ad's click event.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader$OnClickListener", "", "Net.Bravaren.Android.BravarenAdIconLoader/IOnClickListenerInvoker")]
		public interface IOnClickListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// The third Register string names the invoker's static handler getter, which binds
			/// Java's onClick to a managed implementation.
			/// </summary>
			[global::Android.Runtime.Register ("onClick", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetOnClick_Lnet_bravaren_android_BravarenAdIconView_Handler:Net.Bravaren.Android.BravarenAdIconLoader/IOnClickListenerInvoker, Bravaren.Droid")]
			void OnClick (global::Net.Bravaren.Android.BravarenAdIconView p0);

		}
	}
}
