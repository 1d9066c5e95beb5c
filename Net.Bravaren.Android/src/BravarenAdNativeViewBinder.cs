/*
 * Exposes the Java class net.bravaren.android.BravarenAdNativeViewBinder and its nested Builder to
 * managed code. Each property and method passes the call to a Java method: it looks up a
 * "name.signature" key in a per-class JniPeerMembers table, invokes the method on this instance's
 * JNI handle, and turns the result back into an int, a string or a managed wrapper. Calls also run
 * the other way. Each Register attribute names a handler that builds a delegate to an n_ method,
 * so Java code can reach overrides in managed subclasses. A caller creates a Builder, chains the
 * int setters and PrId, which also takes an AdvertisingExplicitly value, and then calls Build. The
 * binder that comes back reports the same kinds of values through its getters and turns a View
 * into a BravarenAdNativeViewHolder through CreateViewHolder. All state lives in the Java objects,
 * and the managed side holds only their handles.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Net.Bravaren.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']"
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeViewBinder", DoNotGenerateAcw=true)]
	public class BravarenAdNativeViewBinder : global::Java.Lang.Object {
		/// <summary>
		/// Static lookup table for the Java class named by the string, paired with this managed
		/// type. Every getter and CreateViewHolder below resolves its Java method ID here by the
		/// "name.signature" key. It is created once for the class and shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdNativeViewBinder", typeof (BravarenAdNativeViewBinder));

		/// <summary>
		/// Raw handle of the Java class reference, read from the same table. It is owned by the
		/// table, not by the caller, so code that reads it must not release it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table makes base Java.Lang.Object code use the members of
		/// BravarenAdNativeViewBinder rather than those of java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks where the bound Java class ends and managed
		/// subclasses begin. Both values come from _members, so they always describe the same class
		/// that the invoke calls use.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members. A managed subclass of the binder has a
		/// different runtime type, and that difference is what the runtime tests against.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer decides whether this wrapper takes
		/// over the JNI reference (TransferLocalRef, as used with method results below) or leaves
		/// it with the caller (DoNotTransfer). There is no public constructor: instances come from
		/// Builder.Build, CreateViewHolder callers, or the runtime through GetObject.
		/// </summary>
		protected BravarenAdNativeViewBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for Java's getActionId. It stays null until the runtime first
		/// asks for the handler, then is reused for every later request.
		/// </summary>
		static Delegate cb_getActionId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ActionId. The runtime calls it by that name when a
		/// managed subclass overrides the property, so that Java's getActionId can reach the
		/// override. JNINativeWrapper wraps n_GetActionId so a managed exception is dealt with at
		/// the JNI boundary instead of unwinding into Java frames.
		/// </summary>
		static Delegate GetGetActionIdHandler ()
		{
			if (cb_getActionId == null)
				cb_getActionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetActionId);
			return cb_getActionId;
		}

		/// <summary>
		/// Runs when Java calls getActionId on an object whose managed peer is of this type. jnienv
		/// and native__this come from the JNI call. The handle is mapped to its managed wrapper,
		/// and the virtual ActionId is read, so an override in a subclass decides the result.
		/// </summary>
		static int n_GetActionId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the this-reference belongs to the JNI caller for the length
			// of the call, and the wrapper must neither take it over nor release it.
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ActionId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int that Java's getActionId reports for this instance, with no check,
		/// default or conversion on the managed side.
		/// </summary>
		public virtual unsafe int ActionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getActionId' and count(parameter)=0]"
			[Register ("getActionId", "()I", "GetGetActionIdHandler")]
			get {
				// Key formed from the Java method name and its JNI signature; "()I" means no
				// parameters and an int result. It must match the Register attribute, or _members
				// resolves a different method or none at all.
				const string __id = "getActionId.()I";
				try {
					// When this object is exactly this type, InvokeVirtualInt32Method dispatches
					// virtually in Java. For a managed subclass it calls the Java implementation
					// non-virtually, so an override that calls base.ActionId does not loop back
					// into itself. The argument pointer is null because the method takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getAdImageId, filled on first request by
		/// GetGetAdImageIdHandler.
		/// </summary>
		static Delegate cb_getAdImageId;
#pragma warning disable 0169
		/// <summary>
		/// Returned by name to the runtime, which registers it for getAdImageId only when a managed
		/// subclass overrides AdImageId.
		/// </summary>
		static Delegate GetGetAdImageIdHandler ()
		{
			if (cb_getAdImageId == null)
				cb_getAdImageId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAdImageId);
			return cb_getAdImageId;
		}

		/// <summary>
		/// Maps the Java receiver to its managed wrapper and reads the virtual AdImageId, so a
		/// managed override answers Java's call.
		/// </summary>
		static int n_GetAdImageId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AdImageId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's getAdImageId result for this instance unchanged.
		/// </summary>
		public virtual unsafe int AdImageId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getAdImageId' and count(parameter)=0]"
			[Register ("getAdImageId", "()I", "GetGetAdImageIdHandler")]
			get {
				const string __id = "getAdImageId.()I";
				try {
					// Same virtual versus non-virtual dispatch as ActionId, under the key
					// "getAdImageId.()I".
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getContentId. It is created once, when the runtime
		/// first needs it.
		/// </summary>
		static Delegate cb_getContentId;
#pragma warning disable 0169
		/// <summary>
		/// Handler looked up through the Register attribute on ContentId. The _JniMarshal_PP_I cast
		/// fixes the native shape: an environment pointer, a this pointer and an int result.
		/// </summary>
		static Delegate GetGetContentIdHandler ()
		{
			if (cb_getContentId == null)
				cb_getContentId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetContentId);
			return cb_getContentId;
		}

		/// <summary>
		/// Java-to-managed entry for getContentId. It resolves the wrapper without taking ownership
		/// and returns the virtual ContentId.
		/// </summary>
		static int n_GetContentId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ContentId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from Java's getContentId.
		/// </summary>
		public virtual unsafe int ContentId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getContentId' and count(parameter)=0]"
			[Register ("getContentId", "()I", "GetGetContentIdHandler")]
			get {
				const string __id = "getContentId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getLogoImageId.
		/// </summary>
		static Delegate cb_getLogoImageId;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate to n_GetLogoImageId on first call and returns that same
		/// instance afterwards.
		/// </summary>
		static Delegate GetGetLogoImageIdHandler ()
		{
			if (cb_getLogoImageId == null)
				cb_getLogoImageId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLogoImageId);
			return cb_getLogoImageId;
		}

		/// <summary>
		/// Entry point Java uses to reach a managed LogoImageId override. The int flows back to
		/// Java unchanged.
		/// </summary>
		static int n_GetLogoImageId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.LogoImageId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from Java's getLogoImageId for this instance.
		/// </summary>
		public virtual unsafe int LogoImageId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getLogoImageId' and count(parameter)=0]"
			[Register ("getLogoImageId", "()I", "GetGetLogoImageIdHandler")]
			get {
				const string __id = "getLogoImageId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getPrId.
		/// </summary>
		static Delegate cb_getPrId;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on PrId. It is needed only when a managed
		/// subclass overrides that property.
		/// </summary>
		static Delegate GetGetPrIdHandler ()
		{
			if (cb_getPrId == null)
				cb_getPrId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrId);
			return cb_getPrId;
		}

		/// <summary>
		/// Resolves the Java receiver and returns the virtual PrId, so Java sees the override's
		/// value.
		/// </summary>
		static int n_GetPrId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PrId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns only the int half of what Builder.PrId accepts. The AdvertisingExplicitly
		/// argument given there has no getter in this class.
		/// </summary>
		public virtual unsafe int PrId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getPrId' and count(parameter)=0]"
			[Register ("getPrId", "()I", "GetGetPrIdHandler")]
			get {
				const string __id = "getPrId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getPrText, the only getter here that returns an
		/// object rather than an int.
		/// </summary>
		static Delegate cb_getPrText;
#pragma warning disable 0169
		static Delegate GetGetPrTextHandler ()
		{
			// _JniMarshal_PP_L marks a callback taking environment and this pointers and returning
			// an object reference, unlike the int-returning getters above.
			if (cb_getPrText == null)
				cb_getPrText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrText);
			return cb_getPrText;
		}

		/// <summary>
		/// Lets Java read a managed PrText override. The managed string is turned into a new Java
		/// String local reference, which is handed back to Java as the native method's result.
		/// </summary>
		static IntPtr n_GetPrText (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PrText);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the text from Java's getPrText converted to a managed string.
		/// </summary>
		public virtual unsafe string PrText {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getPrText' and count(parameter)=0]"
			[Register ("getPrText", "()Ljava/lang/String;", "GetGetPrTextHandler")]
			get {
				// "()Ljava/lang/String;" is the JNI signature for no parameters and a
				// java.lang.String result.
				const string __id = "getPrText.()Ljava/lang/String;";
				try {
					// Object-returning variant of the virtual invoke; the result is a JNI
					// reference to a Java String.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string. With
					// TransferLocalRef it also releases the local reference, so repeated reads do
					// not pile up entries in the JNI local reference table.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getPromotionNameId.
		/// </summary>
		static Delegate cb_getPromotionNameId;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapped delegate on first use. The runtime finds this method by the name
		/// given in the Register attribute on PromotionNameId.
		/// </summary>
		static Delegate GetGetPromotionNameIdHandler ()
		{
			if (cb_getPromotionNameId == null)
				cb_getPromotionNameId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPromotionNameId);
			return cb_getPromotionNameId;
		}

		/// <summary>
		/// Java-to-managed path for getPromotionNameId, reading the virtual property so an override
		/// wins.
		/// </summary>
		static int n_GetPromotionNameId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PromotionNameId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from Java's getPromotionNameId.
		/// </summary>
		public virtual unsafe int PromotionNameId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getPromotionNameId' and count(parameter)=0]"
			[Register ("getPromotionNameId", "()I", "GetGetPromotionNameIdHandler")]
			get {
				const string __id = "getPromotionNameId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getPromotionUrId.
		/// </summary>
		static Delegate cb_getPromotionUrId;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers for getPromotionUrId when PromotionUrId is
		/// overridden in managed code.
		/// </summary>
		static Delegate GetGetPromotionUrIdHandler ()
		{
			if (cb_getPromotionUrId == null)
				cb_getPromotionUrId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPromotionUrId);
			return cb_getPromotionUrId;
		}

		/// <summary>
		/// Resolves the receiver without taking ownership and returns PromotionUrId to Java.
		/// </summary>
		static int n_GetPromotionUrId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PromotionUrId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from Java's getPromotionUrId for this instance.
		/// </summary>
		public virtual unsafe int PromotionUrId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getPromotionUrId' and count(parameter)=0]"
			[Register ("getPromotionUrId", "()I", "GetGetPromotionUrIdHandler")]
			get {
				const string __id = "getPromotionUrId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's getTitleId.
		/// </summary>
		static Delegate cb_getTitleId;
#pragma warning disable 0169
		/// <summary>
		/// Handler for TitleId overrides, created once and reused.
		/// </summary>
		static Delegate GetGetTitleIdHandler ()
		{
			if (cb_getTitleId == null)
				cb_getTitleId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTitleId);
			return cb_getTitleId;
		}

		/// <summary>
		/// Entry point that lets Java read a managed TitleId override.
		/// </summary>
		static int n_GetTitleId (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.TitleId;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from Java's getTitleId.
		/// </summary>
		public virtual unsafe int TitleId {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='getTitleId' and count(parameter)=0]"
			[Register ("getTitleId", "()I", "GetGetTitleIdHandler")]
			get {
				const string __id = "getTitleId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for Java's createViewHolder(View).
		/// </summary>
		static Delegate cb_createViewHolder_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L adds one object-reference argument, the View, to the environment and
		/// this pointers, and returns an object reference.
		/// </summary>
		static Delegate GetCreateViewHolder_Landroid_view_View_Handler ()
		{
			if (cb_createViewHolder_Landroid_view_View_ == null)
				cb_createViewHolder_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateViewHolder_Landroid_view_View_);
			return cb_createViewHolder_Landroid_view_View_;
		}

		/// <summary>
		/// Lets Java call a managed CreateViewHolder override. Both the receiver and the View
		/// argument are mapped to wrappers without taking ownership. ToLocalJniHandle then gives
		/// Java a new local reference to whatever holder the override returns.
		/// </summary>
		static IntPtr n_CreateViewHolder_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdNativeViewBinder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This overload of GetObject takes no jnienv. The View reference is still owned by the
			// JNI caller, hence DoNotTransfer.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenAdNativeViewHolder __ret = __this.CreateViewHolder (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder']/method[@name='createViewHolder' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("createViewHolder", "(Landroid/view/View;)Lnet/bravaren/android/BravarenAdNativeViewHolder;", "GetCreateViewHolder_Landroid_view_View_Handler")]
		public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewHolder CreateViewHolder (global::Android.Views.View p0)
		{
			// The signature names one android.view.View parameter and a BravarenAdNativeViewHolder
			// result. The '/' separators are the JNI form of the Java package path.
			const string __id = "createViewHolder.(Landroid/view/View;)Lnet/bravaren/android/BravarenAdNativeViewHolder;";
			try {
				// One JNI argument slot on the stack, freed when the method returns. This is why
				// the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null View is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same dispatch rule as the getters: non-virtual for a managed subclass, so a base
				// call from an override reaches Java's createViewHolder.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned holder and takes over its local reference. If that Java
				// object already has a managed peer, GetObject returns that peer instead of making
				// a second wrapper.
				return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only p0's raw handle went into the argument array. Keeping the wrapper reachable
				// until here stops it from being collected, and its Java reference released, while
				// Java is still using the View.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Managed view of the nested Java class BravarenAdNativeViewBinder$Builder. Its setters
		/// store ids on the Java builder and return a builder for chaining, and Build returns the
		/// finished binder. No builder state is kept on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdNativeViewBinder$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate lookup table for the nested class, whose JNI name uses '$'. It does not
			/// share entries with the binder's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdNativeViewBinder$Builder", typeof (Builder));

			/// <summary>
			/// Handle of the Builder's Java class, owned by this class's table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the Builder's own table, so base-class code resolves Builder methods and
				// not the outer binder's.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Class boundary for the Builder, taken from the same table as ThresholdType
				// below.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Managed type registered for the Builder, compared against subclasses at dispatch
				// time.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder. The runtime uses it through GetObject, for example
			/// for the builders the setters return.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached callback delegate for Java's actionId(int).
			/// </summary>
			static Delegate cb_actionId_I;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPI_L describes a callback with environment and this pointers, one int
			/// argument and an object result, which fits every single-int setter below.
			/// </summary>
			static Delegate GetActionId_IHandler ()
			{
				if (cb_actionId_I == null)
					cb_actionId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ActionId_I);
				return cb_actionId_I;
			}

			/// <summary>
			/// Java-to-managed path for actionId. It forwards p0 to the virtual ActionId and
			/// returns a new local reference to the builder it produces. If the override returns
			/// this, Java gets a reference to the same Java builder.
			/// </summary>
			static IntPtr n_ActionId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.ActionId (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's adImageId(int).
			/// </summary>
			static Delegate cb_adImageId_I;
#pragma warning disable 0169
			static Delegate GetAdImageId_IHandler ()
			{
				if (cb_adImageId_I == null)
					cb_adImageId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_AdImageId_I);
				return cb_adImageId_I;
			}

			/// <summary>
			/// Passes Java's int to a managed AdImageId override and hands back the resulting
			/// builder as a local reference.
			/// </summary>
			static IntPtr n_AdImageId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.AdImageId (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's build().
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Lets a managed Build override answer Java. The returned binder becomes a new local
			/// reference for Java, or a zero handle if the override returns null.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder __ret = __this.Build ();
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's contentId(int).
			/// </summary>
			static Delegate cb_contentId_I;
#pragma warning disable 0169
			static Delegate GetContentId_IHandler ()
			{
				if (cb_contentId_I == null)
					cb_contentId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ContentId_I);
				return cb_contentId_I;
			}

			/// <summary>
			/// Forwards Java's int to ContentId on the managed peer and returns the builder it
			/// gives back.
			/// </summary>
			static IntPtr n_ContentId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.ContentId (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's logoImageId(int).
			/// </summary>
			static Delegate cb_logoImageId_I;
#pragma warning disable 0169
			static Delegate GetLogoImageId_IHandler ()
			{
				if (cb_logoImageId_I == null)
					cb_logoImageId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LogoImageId_I);
				return cb_logoImageId_I;
			}

			/// <summary>
			/// Java-to-managed path for logoImageId, same shape as the other single-int setters.
			/// </summary>
			static IntPtr n_LogoImageId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.LogoImageId (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's prId(int, AdvertisingExplicitly).
			/// </summary>
			static Delegate cb_prId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPIL_L adds an int and an object reference after the environment and
			/// this pointers, matching prId's two parameters.
			/// </summary>
			static Delegate GetPrId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_Handler ()
			{
				if (cb_prId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_ == null)
					cb_prId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_PrId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_);
				return cb_prId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_;
			}

			/// <summary>
			/// Receives both of Java's arguments, calls the managed PrId override and returns its
			/// builder to Java.
			/// </summary>
			static IntPtr n_PrId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A zero native_p1 maps to a null AdvertisingExplicitly. Ownership stays with the
				// JNI caller.
				global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly p1 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.PrId (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's promotionNameId(int).
			/// </summary>
			static Delegate cb_promotionNameId_I;
#pragma warning disable 0169
			static Delegate GetPromotionNameId_IHandler ()
			{
				if (cb_promotionNameId_I == null)
					cb_promotionNameId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_PromotionNameId_I);
				return cb_promotionNameId_I;
			}

			/// <summary>
			/// Forwards Java's int to a managed PromotionNameId override.
			/// </summary>
			static IntPtr n_PromotionNameId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.PromotionNameId (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's promotionUrlId(int).
			/// </summary>
			static Delegate cb_promotionUrlId_I;
#pragma warning disable 0169
			static Delegate GetPromotionUrlId_IHandler ()
			{
				if (cb_promotionUrlId_I == null)
					cb_promotionUrlId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_PromotionUrlId_I);
				return cb_promotionUrlId_I;
			}

			/// <summary>
			/// Java-to-managed path for promotionUrlId, returning the override's builder as a new
			/// local reference.
			/// </summary>
			static IntPtr n_PromotionUrlId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.PromotionUrlId (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached callback delegate for Java's titleId(int).
			/// </summary>
			static Delegate cb_titleId_I;
#pragma warning disable 0169
			static Delegate GetTitleId_IHandler ()
			{
				if (cb_titleId_I == null)
					cb_titleId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TitleId_I);
				return cb_titleId_I;
			}

			/// <summary>
			/// Forwards Java's int to the managed TitleId override and returns its builder.
			/// </summary>
			static IntPtr n_TitleId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder __ret = __this.TitleId (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/constructor[@name='BravarenAdNativeViewBinder.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means this peer is already bound to a Java builder, for
				// instance when the Java side created the object first. Returning here avoids
				// creating a second Java instance.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// "()V" selects Java's no-argument constructor.
				const string __id = "()V";
				// Passing the runtime type lets a managed subclass have an instance of its own
				// Java class created, rather than a plain Builder.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new Java object to this peer before the Java constructor finishes. Any
				// callback into managed code during construction then finds this instance.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction; after this the Java builder is ready for the setters and
				// Build.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='actionId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("actionId", "(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetActionId_IHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder ActionId (int p0)
			{
				// "(I)" is one int parameter, and the result is the nested Builder class written
				// with '$'.
				const string __id = "actionId.(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Boxes the id into the single JNI argument slot; for example ActionId(7)
					// sends 7 to Java's actionId.
					__args [0] = new JniArgumentValue (p0);
					// Non-virtual for managed subclasses, so an override calling base.ActionId(p0)
					// reaches Java rather than itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Takes over the returned local reference. When Java returns the same builder,
					// GetObject finds its existing managed peer, so chained calls usually stay on
					// this instance.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='adImageId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("adImageId", "(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetAdImageId_IHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder AdImageId (int p0)
			{
				// Key for Java's adImageId(int). The int is passed through with no range check
				// here.
				const string __id = "adImageId.(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the builder Java returns, which is what lets calls be chained.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lnet/bravaren/android/BravarenAdNativeViewBinder;", "GetBuildHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder Build ()
			{
				// Key for build(), which takes no arguments and returns the outer binder type.
				const string __id = "build.()Lnet/bravaren/android/BravarenAdNativeViewBinder;";
				try {
					// null arguments because build takes none. The dispatch rule is the same as
					// for the setters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The binder takes ownership of the local reference. Its getters then read
					// values from that Java object, not from this builder.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='contentId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("contentId", "(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetContentId_IHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder ContentId (int p0)
			{
				// Key for Java's contentId(int).
				const string __id = "contentId.(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Returns the chained builder, wrapped or matched to its existing peer.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='logoImageId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("logoImageId", "(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetLogoImageId_IHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder LogoImageId (int p0)
			{
				// Key for Java's logoImageId(int).
				const string __id = "logoImageId.(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the builder returned by logoImageId for the next call in the chain.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='prId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='net.bravaren.android.BravarenAdNative.AdvertisingExplicitly']]"
			[Register ("prId", "(ILnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetPrId_ILnet_bravaren_android_BravarenAdNative_AdvertisingExplicitly_Handler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder PrId (int p0, global::Net.Bravaren.Android.BravarenAdNative.AdvertisingExplicitly p1)
			{
				// The signature lists two parameters, an int and a
				// BravarenAdNative$AdvertisingExplicitly reference, and returns the Builder.
				const string __id = "prId.(ILnet/bravaren/android/BravarenAdNative$AdvertisingExplicitly;)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					// Two argument slots, filled in the order of the Java parameters. For example
					// PrId(5, x) puts 5 in slot 0 and x's handle in slot 1.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					// A null AdvertisingExplicitly is sent as IntPtr.Zero, so Java receives null
					// for the second argument.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps p1's wrapper alive until the Java call has returned, since only its
					// raw handle was placed in the argument array.
					GC.KeepAlive (p1);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='promotionNameId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("promotionNameId", "(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetPromotionNameId_IHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder PromotionNameId (int p0)
			{
				// Key for Java's promotionNameId(int).
				const string __id = "promotionNameId.(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the builder Java returns from promotionNameId.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='promotionUrlId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("promotionUrlId", "(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetPromotionUrlId_IHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder PromotionUrlId (int p0)
			{
				// Key for Java's promotionUrlId(int). This is the spelling the Java method uses,
				// and it must match exactly for the lookup to succeed.
				const string __id = "promotionUrlId.(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Returns the chained builder from promotionUrlId.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.bravaren.android']/class[@name='BravarenAdNativeViewBinder.Builder']/method[@name='titleId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("titleId", "(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", "GetTitleId_IHandler")]
			public virtual unsafe global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder TitleId (int p0)
			{
				// Key for Java's titleId(int), the last of the int setters.
				const string __id = "titleId.(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned builder. Any setters, in any order, may come before Build
					// on the same chain.
					return global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdNativeViewBinder.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
