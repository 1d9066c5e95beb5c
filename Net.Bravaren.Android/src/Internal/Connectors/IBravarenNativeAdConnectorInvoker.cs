/*
 * Wraps a Java object implementing BravarenNativeAdConnector so managed code can call it through
 * IBravarenNativeAdConnector, and holds the static callbacks Java uses to reach a managed
 * implementation of the same interface. Outbound, each member looks up a JNI method ID on the
 * object's class, held in class_ref, on first use and calls through Handle, converting strings in
 * both directions. Inbound, each GetXxxHandler builds its delegate once and hands it out; the
 * matching n_ method finds the managed object behind the Java this and forwards the call.
 * class_ref is set as a global reference in the constructor and released in Dispose.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Net.Bravaren.Android.Internal.Connectors
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getActionButtonText' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getAdImageUrl' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getLogoImageUrl' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getLongText' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getPromotionName' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getPromotionUrl' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getShortText' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='getAdvertisingExplicitlyText' and count(parameter)=1 and parameter[1][@type='int']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='performAdClick' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='performInformationClick' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='sendImpression' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android.internal.connectors']/interface[@name='BravarenNativeAdConnector']/method[@name='setSpotId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("net/bravaren/android/internal/connectors/BravarenNativeAdConnector", DoNotGenerateAcw=true)]
	internal class IBravarenNativeAdConnectorInvoker : global::Java.Lang.Object, global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector {

		/// <summary>
		/// Shared by every instance and keyed on the Java interface name, which is also the type
		/// Validate checks against.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/bravaren/android/internal/connectors/BravarenNativeAdConnector", typeof (IBravarenNativeAdConnectorInvoker));

		/// <summary>
		/// Handle to the interface type itself; in this class it is used only by Validate to test
		/// whether an object implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's concrete Java class rather than the interface, because class_ref is
		/// taken per instance from GetObjectClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class; every id_ field below is
		/// resolved against it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw handle into the interface by delegating to Java.Lang.Object.GetObject,
		/// passing the caller's ownership choice through unchanged.
		/// </summary>
		public static IBravarenNativeAdConnector GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, before the handle is bound, so an object that
		/// does not implement the Java interface is rejected with an InvalidCastException naming
		/// both its class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.bravaren.android.internal.connectors.BravarenNativeAdConnector"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before base disposal; zeroing it afterwards makes a
		/// repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Because Validate runs inside the base-constructor argument, an object of the wrong type
		/// never becomes this object's Handle.
		/// </summary>
		public IBravarenNativeAdConnectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current JNI frame,
			// so it is promoted to a global reference for later method-ID lookups and the local
			// one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static callback shared across all instances; created on the first request and returned
		/// unchanged on every later one.
		/// </summary>
		static Delegate cb_getActionButtonText;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the handler string in the Register attribute on
		/// IBravarenNativeAdConnector. Renaming this method breaks that lookup.
		/// </summary>
		static Delegate GetGetActionButtonTextHandler ()
		{
			if (cb_getActionButtonText == null)
				cb_getActionButtonText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActionButtonText);
			return cb_getActionButtonText;
		}

		/// <summary>
		/// Entered from Java when getActionButtonText is called on a Java object backed by a
		/// managed implementation. DoNotTransfer leaves native__this with the JNI caller, and the
		/// managed result is turned into a new Java string that is handed back as the return value.
		/// </summary>
		static IntPtr n_GetActionButtonText (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ActionButtonText);
		}

#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID that stays zero until first use; the getter fills it once and
		/// reuses it afterwards.
		/// </summary>
		IntPtr id_getActionButtonText;
		public unsafe string ActionButtonText {
			get {
				if (id_getActionButtonText == IntPtr.Zero)
					id_getActionButtonText = JNIEnv.GetMethodID (class_ref, "getActionButtonText", "()Ljava/lang/String;");
				// CallObjectMethod yields a local reference to a Java string; GetString reads it
				// into a managed string and, with TransferLocalRef, releases that reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getActionButtonText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAdImageUrl;
#pragma warning disable 0169
		/// <summary>
		/// Follows the same build-once pattern as the action-button handler, with its own shared
		/// delegate.
		/// </summary>
		static Delegate GetGetAdImageUrlHandler ()
		{
			if (cb_getAdImageUrl == null)
				cb_getAdImageUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAdImageUrl);
			return cb_getAdImageUrl;
		}

		/// <summary>
		/// Forwards a Java call of getAdImageUrl to the managed implementation and hands its string
		/// back as a new Java string.
		/// </summary>
		static IntPtr n_GetAdImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AdImageUrl);
		}

#pragma warning restore 0169

		IntPtr id_getAdImageUrl;
		public unsafe string AdImageUrl {
			get {
				if (id_getAdImageUrl == IntPtr.Zero)
					id_getAdImageUrl = JNIEnv.GetMethodID (class_ref, "getAdImageUrl", "()Ljava/lang/String;");
				// The method ID is looked up against class_ref, the object's own class, and the
				// string reference is released after conversion.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAdImageUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLogoImageUrl;
#pragma warning disable 0169
		static Delegate GetGetLogoImageUrlHandler ()
		{
			if (cb_getLogoImageUrl == null)
				cb_getLogoImageUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogoImageUrl);
			return cb_getLogoImageUrl;
		}

		/// <summary>
		/// Forwards a Java call of getLogoImageUrl to the managed implementation; the caller keeps
		/// ownership of native__this.
		/// </summary>
		static IntPtr n_GetLogoImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogoImageUrl);
		}

#pragma warning restore 0169

		IntPtr id_getLogoImageUrl;
		public unsafe string LogoImageUrl {
			get {
				if (id_getLogoImageUrl == IntPtr.Zero)
					id_getLogoImageUrl = JNIEnv.GetMethodID (class_ref, "getLogoImageUrl", "()Ljava/lang/String;");
				// Same outbound path as the other string getters: cached ID, object call,
				// conversion with the local reference released.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLogoImageUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLongText;
#pragma warning disable 0169
		static Delegate GetGetLongTextHandler ()
		{
			if (cb_getLongText == null)
				cb_getLongText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLongText);
			return cb_getLongText;
		}

		/// <summary>
		/// Forwards a Java call of getLongText to the managed implementation and returns its result
		/// as a Java string.
		/// </summary>
		static IntPtr n_GetLongText (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LongText);
		}

#pragma warning restore 0169

		IntPtr id_getLongText;
		public unsafe string LongText {
			get {
				if (id_getLongText == IntPtr.Zero)
					id_getLongText = JNIEnv.GetMethodID (class_ref, "getLongText", "()Ljava/lang/String;");
				// Converts the returned Java string and releases the local reference it arrived
				// in.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLongText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPromotionName;
#pragma warning disable 0169
		static Delegate GetGetPromotionNameHandler ()
		{
			if (cb_getPromotionName == null)
				cb_getPromotionName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPromotionName);
			return cb_getPromotionName;
		}

		/// <summary>
		/// Forwards a Java call of getPromotionName to the managed implementation.
		/// </summary>
		static IntPtr n_GetPromotionName (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PromotionName);
		}

#pragma warning restore 0169

		IntPtr id_getPromotionName;
		public unsafe string PromotionName {
			get {
				if (id_getPromotionName == IntPtr.Zero)
					id_getPromotionName = JNIEnv.GetMethodID (class_ref, "getPromotionName", "()Ljava/lang/String;");
				// Uses the cached method ID after the first call, so only the first read pays for
				// the lookup.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPromotionName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPromotionUrl;
#pragma warning disable 0169
		static Delegate GetGetPromotionUrlHandler ()
		{
			if (cb_getPromotionUrl == null)
				cb_getPromotionUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPromotionUrl);
			return cb_getPromotionUrl;
		}

		/// <summary>
		/// Forwards a Java call of getPromotionUrl to the managed implementation.
		/// </summary>
		static IntPtr n_GetPromotionUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PromotionUrl);
		}

#pragma warning restore 0169

		IntPtr id_getPromotionUrl;
		public unsafe string PromotionUrl {
			get {
				if (id_getPromotionUrl == IntPtr.Zero)
					id_getPromotionUrl = JNIEnv.GetMethodID (class_ref, "getPromotionUrl", "()Ljava/lang/String;");
				// Same outbound conversion as the other getters; the local string reference is
				// released by GetString.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPromotionUrl), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getShortText;
#pragma warning disable 0169
		/// <summary>
		/// Builds the shortText delegate once; later requests reuse it.
		/// </summary>
		static Delegate GetGetShortTextHandler ()
		{
			if (cb_getShortText == null)
				cb_getShortText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShortText);
			return cb_getShortText;
		}

		/// <summary>
		/// ShortText is not declared with new on the interface, but Java calls reach it through
		/// this handler in the same way as the others.
		/// </summary>
		static IntPtr n_GetShortText (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ShortText);
		}

#pragma warning restore 0169

		IntPtr id_getShortText;
		public unsafe string ShortText {
			get {
				if (id_getShortText == IntPtr.Zero)
					id_getShortText = JNIEnv.GetMethodID (class_ref, "getShortText", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getShortText), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Uses a marshal signature with an extra int slot, matching the one int parameter of the
		/// Java method.
		/// </summary>
		static Delegate cb_getAdvertisingExplicitlyText_I;
#pragma warning disable 0169
		static Delegate GetGetAdvertisingExplicitlyText_IHandler ()
		{
			if (cb_getAdvertisingExplicitlyText_I == null)
				cb_getAdvertisingExplicitlyText_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetAdvertisingExplicitlyText_I);
			return cb_getAdvertisingExplicitlyText_I;
		}

		/// <summary>
		/// The int arrives as a plain value and needs no conversion; only the string result is
		/// turned into a Java string.
		/// </summary>
		static IntPtr n_GetAdvertisingExplicitlyText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetAdvertisingExplicitlyText (p0));
		}

#pragma warning restore 0169

		IntPtr id_getAdvertisingExplicitlyText_I;
		public unsafe string GetAdvertisingExplicitlyText (int p0)
		{
			if (id_getAdvertisingExplicitlyText_I == IntPtr.Zero)
				id_getAdvertisingExplicitlyText_I = JNIEnv.GetMethodID (class_ref, "getAdvertisingExplicitlyText", "(I)Ljava/lang/String;");
			// The int goes into a one-slot stack array by value; for example, p0 = 3 reaches Java
			// as the int 3.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The method ID was resolved with the (I)Ljava/lang/String; signature, so the argument
			// array must hold exactly one int.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAdvertisingExplicitlyText_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_performAdClick_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetPerformAdClick_Landroid_app_Activity_Handler ()
		{
			if (cb_performAdClick_Landroid_app_Activity_ == null)
				cb_performAdClick_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PerformAdClick_Landroid_app_Activity_);
			return cb_performAdClick_Landroid_app_Activity_;
		}

		/// <summary>
		/// Both the target object and the activity are wrapped without taking ownership, because
		/// the JNI caller still holds those references.
		/// </summary>
		static void n_PerformAdClick_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PerformAdClick (p0);
		}

#pragma warning restore 0169

		IntPtr id_performAdClick_Landroid_app_Activity_;
		public unsafe void PerformAdClick (global::Android.App.Activity p0)
		{
			if (id_performAdClick_Landroid_app_Activity_ == IntPtr.Zero)
				id_performAdClick_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "performAdClick", "(Landroid/app/Activity;)V");
			JValue* __args = stackalloc JValue [1];
			// A null activity is passed to Java as a null reference, not as a wrapped object.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_performAdClick_Landroid_app_Activity_, __args);
		}

		static Delegate cb_performInformationClick_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetPerformInformationClick_Landroid_app_Activity_Handler ()
		{
			if (cb_performInformationClick_Landroid_app_Activity_ == null)
				cb_performInformationClick_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PerformInformationClick_Landroid_app_Activity_);
			return cb_performInformationClick_Landroid_app_Activity_;
		}

		/// <summary>
		/// Same inbound path as performAdClick: wrap this and the activity without ownership, then
		/// forward the call.
		/// </summary>
		static void n_PerformInformationClick_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PerformInformationClick (p0);
		}

#pragma warning restore 0169

		IntPtr id_performInformationClick_Landroid_app_Activity_;
		public unsafe void PerformInformationClick (global::Android.App.Activity p0)
		{
			if (id_performInformationClick_Landroid_app_Activity_ == IntPtr.Zero)
				id_performInformationClick_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "performInformationClick", "(Landroid/app/Activity;)V");
			JValue* __args = stackalloc JValue [1];
			// As in PerformAdClick, a null activity is sent to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_performInformationClick_Landroid_app_Activity_, __args);
		}

		static Delegate cb_sendImpression;
#pragma warning disable 0169
		static Delegate GetSendImpressionHandler ()
		{
			if (cb_sendImpression == null)
				cb_sendImpression = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SendImpression);
			return cb_sendImpression;
		}

		/// <summary>
		/// There is no return value, so after forwarding the call nothing is converted back to
		/// Java.
		/// </summary>
		static void n_SendImpression (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendImpression ();
		}

#pragma warning restore 0169

		IntPtr id_sendImpression;
		public void SendImpression ()
		{
			if (id_sendImpression == IntPtr.Zero)
				id_sendImpression = JNIEnv.GetMethodID (class_ref, "sendImpression", "()V");
			// No arguments, so the call needs no argument array.
			JNIEnv.CallVoidMethod  (Handle, id_sendImpression);
		}

		static Delegate cb_setSpotId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSpotId_Ljava_lang_String_Handler ()
		{
			if (cb_setSpotId_Ljava_lang_String_ == null)
				cb_setSpotId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSpotId_Ljava_lang_String_);
			return cb_setSpotId_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound path for setSpotId; the string parameter is read from a Java reference that the
		/// caller still owns.
		/// </summary>
		static void n_SetSpotId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.Internal.Connectors.IBravarenNativeAdConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java string with the caller; only its contents are read
			// into a managed string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSpotId (p0);
		}

#pragma warning restore 0169

		IntPtr id_setSpotId_Ljava_lang_String_;
		public unsafe void SetSpotId (string p0)
		{
			if (id_setSpotId_Ljava_lang_String_ == IntPtr.Zero)
				id_setSpotId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSpotId", "(Ljava/lang/String;)V");
			// NewString creates a local reference that has to stay valid for the whole Java call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setSpotId_Ljava_lang_String_, __args);
			// The reference is deleted only after the call has returned; without this it would
			// stay held until control goes back to Java, and repeated calls from managed code
			// would keep adding to the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
