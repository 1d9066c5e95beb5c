/*
 * Exposes the Java BravarenAdIconLoader to C# as a peer object. Each public method or property
 * packs its arguments into a JNI argument buffer and calls the Java method through the shared
 * _members table, while the matching static n_ method and its cached delegate let Java call back
 * into a managed override of the same member. The four Java listener setters also appear as the C#
 * events Click, Failed, InformationClick and Receive. Each event lazily creates one implementor,
 * registers it through its setter, holds it in a weak reference field, and clears the Java
 * listener once its last handler is removed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android {
	[global::Android.Runtime.Register ("net/bravaren/android/BravarenAdIconLoader", DoNotGenerateAcw=true)]
	public partial class BravarenAdIconLoader : global::Java.Lang.Object {
		/// <summary>
		/// Member table keyed by the Java class name; every call in this class resolves its method
		/// ID through it by name and signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/bravaren/android/BravarenAdIconLoader", typeof (BravarenAdIconLoader));

		/// <summary>
		/// Handle of the Java class, read from the member table rather than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This property and ThresholdType tell the runtime which Java class and managed type
			// this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One weak slot per listener kind, each holding the implementor created by its event, so
		/// the event can reuse it while it is alive without this loader keeping it alive.
		/// </summary>
		WeakReference weak_implementor_SetOnClickListener;
		WeakReference weak_implementor_SetOnFailedListener;
		WeakReference weak_implementor_SetOnInformationClickListener;
		WeakReference weak_implementor_SetOnReceiveListener;

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or only borrows it.
		/// </summary>
		protected BravarenAdIconLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java loader from a Context, the int p1 and the string p2, matching the
		/// Java constructor signature in the Register attribute.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;ILjava/lang/String;)V", "")]
				unsafe public BravarenAdIconLoader (global::Android.Content.Context p0, int p1, string p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object exists before this constructor body runs,
			// as in construction started from Java; returning here keeps a second Java instance
			// from being made.
			if (Handle != IntPtr.Zero)
				return;

			// The string must become a Java string first; this local reference is freed in the
			// finally block.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Context is sent as a zero handle rather than dereferenced.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// GetType() is passed so that a managed subclass gets its own Java peer class
				// instead of the plain bound class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;ILjava/lang/String;)V", GetType (), __args);
				// The handle is attached before the Java constructor runs, so callbacks made
				// during construction can find this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the instance allocated by StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;ILjava/lang/String;)V", this, __args);
			} finally {
				// Freed in finally so the string reference is released even when construction
				// throws.
				JNIEnv.DeleteLocalRef (native_p2);
				// Keeps the Context wrapper reachable until the JNI call is done, so its handle
				// stays valid throughout.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getIconCount path; it stays null until first
		/// requested.
		/// </summary>
		static Delegate cb_getIconCount;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on IconCount; it builds the delegate once and returns
		/// the cached one afterwards.
		/// </summary>
		static Delegate GetGetIconCountHandler ()
		{
			if (cb_getIconCount == null)
				cb_getIconCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIconCount);
			return cb_getIconCount;
		}

		/// <summary>
		/// Called when Java invokes getIconCount on an object with a managed peer; it finds the
		/// peer from the borrowed handle and returns its IconCount, so a managed override takes
		/// effect on the Java side.
		/// </summary>
		static int n_GetIconCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IconCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a subclass can override it; the override is then also reached from Java
		/// through n_GetIconCount.
		/// </summary>
		public virtual unsafe int IconCount {
			[global::Android.Runtime.Register ("getIconCount", "()I", "GetGetIconCountHandler")]
			get {
				const string __id = "getIconCount.()I";
				// The int comes back as a primitive, so no reference needs freeing.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getRequestUrl, created once by the getter below.
		/// </summary>
		static Delegate cb_getRequestUrl;
#pragma warning disable 0169
		static Delegate GetGetRequestUrlHandler ()
		{
			if (cb_getRequestUrl == null)
				cb_getRequestUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestUrl);
			return cb_getRequestUrl;
		}

		static IntPtr n_GetRequestUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is handed back to Java as a new Java string.
			return JNIEnv.NewString (__this.RequestUrl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the URL string from the Java loader.
		/// </summary>
		public virtual unsafe string RequestUrl {
			[global::Android.Runtime.Register ("getRequestUrl", "()Ljava/lang/String;", "GetGetRequestUrlHandler")]
			get {
				const string __id = "getRequestUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString free the returned local reference after copying
				// it into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to addIconView, created on first request.
		/// </summary>
		static Delegate cb_addIconView_Lnet_bravaren_android_BravarenAdIconView_;
#pragma warning disable 0169
		static Delegate GetAddIconView_Lnet_bravaren_android_BravarenAdIconView_Handler ()
		{
			if (cb_addIconView_Lnet_bravaren_android_BravarenAdIconView_ == null)
				cb_addIconView_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddIconView_Lnet_bravaren_android_BravarenAdIconView_);
			return cb_addIconView_Lnet_bravaren_android_BravarenAdIconView_;
		}

		/// <summary>
		/// Java entry point that maps the loader and the view from borrowed handles before calling
		/// AddIconView.
		/// </summary>
		static void n_AddIconView_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenAdIconView p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddIconView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the icon view to the Java addIconView; a null view goes across as a zero handle.
		/// </summary>
		[global::Android.Runtime.Register ("addIconView", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetAddIconView_Lnet_bravaren_android_BravarenAdIconView_Handler")]
		public virtual unsafe void AddIconView (global::Net.Bravaren.Android.BravarenAdIconView p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addIconView.(Lnet/bravaren/android/BravarenAdIconView;)V", this, __args);
			} finally {
				// Keeps the view wrapper reachable until Java has received its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to loadAd, built once by GetLoadAdHandler.
		/// </summary>
		static Delegate cb_loadAd;
#pragma warning disable 0169
		static Delegate GetLoadAdHandler ()
		{
			if (cb_loadAd == null)
				cb_loadAd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadAd);
			return cb_loadAd;
		}

		/// <summary>
		/// Routes a Java loadAd call to the managed LoadAd, so an override in a subclass runs.
		/// </summary>
		static void n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadAd ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java loadAd with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("loadAd", "()V", "GetLoadAdHandler")]
		public virtual unsafe void LoadAd ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadAd.()V", this, null);
		}

#pragma warning disable 0649
		/// <summary>
		/// Surfaces the Java OnClickListener as a C# event whose handlers receive the clicked view
		/// in ClickEventArgs.
		/// </summary>
		public event EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.ClickEventArgs> Click {
			add {
				// EventHelper reuses the implementor held in the weak slot if it is still alive;
				// otherwise it creates one with __CreateIOnClickListenerImplementor and registers
				// it with SetOnClickListener. Either way the new handler is then chained onto the
				// implementor's Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListenerImplementor>(
						ref weak_implementor_SetOnClickListener,
						__CreateIOnClickListenerImplementor,
						SetOnClickListener,
						__v => __v.Handler += value);
			}
			remove {
				// Removes the handler from the implementor; when __IsEmpty then reports no
				// handlers left, the Java listener is cleared by passing null to
				// SetOnClickListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListenerImplementor>(
						ref weak_implementor_SetOnClickListener,
						global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListenerImplementor.__IsEmpty,
						(__v) => SetOnClickListener ((global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener) null),
						__v => __v.Handler -= value);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// The loader passes itself as sender, so Click handlers see this loader as the event
		/// source.
		/// </summary>
		IOnClickListenerImplementor __CreateIOnClickListenerImplementor ()
		{
			return new IOnClickListenerImplementor (this);
		}

		/// <summary>
		/// Cached delegate for Java calls to onClick(View), created on first request.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Java entry point that wraps the borrowed view handle as a View and calls OnClick.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java onClick(View); a null view is sent as a zero handle, and the
		/// wrapper is kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to onClickInformation(View), built once.
		/// </summary>
		static Delegate cb_onClickInformation_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClickInformation_Landroid_view_View_Handler ()
		{
			if (cb_onClickInformation_Landroid_view_View_ == null)
				cb_onClickInformation_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClickInformation_Landroid_view_View_);
			return cb_onClickInformation_Landroid_view_View_;
		}

		/// <summary>
		/// Maps the loader and view from borrowed handles, then calls OnClickInformation.
		/// </summary>
		static void n_OnClickInformation_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClickInformation (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java onClickInformation(View), with the same null handling and lifetime
		/// guard as OnClick.
		/// </summary>
		[global::Android.Runtime.Register ("onClickInformation", "(Landroid/view/View;)V", "GetOnClickInformation_Landroid_view_View_Handler")]
		public virtual unsafe void OnClickInformation (global::Android.Views.View p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClickInformation.(Landroid/view/View;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to onFailedToReceive, created on first request.
		/// </summary>
		static Delegate cb_onFailedToReceive_Lnet_bravaren_android_BravarenIconError_;
#pragma warning disable 0169
		static Delegate GetOnFailedToReceive_Lnet_bravaren_android_BravarenIconError_Handler ()
		{
			if (cb_onFailedToReceive_Lnet_bravaren_android_BravarenIconError_ == null)
				cb_onFailedToReceive_Lnet_bravaren_android_BravarenIconError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailedToReceive_Lnet_bravaren_android_BravarenIconError_);
			return cb_onFailedToReceive_Lnet_bravaren_android_BravarenIconError_;
		}

		/// <summary>
		/// Wraps the borrowed error handle as a BravarenIconError and calls OnFailedToReceive.
		/// </summary>
		static void n_OnFailedToReceive_Lnet_bravaren_android_BravarenIconError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenIconError p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenIconError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFailedToReceive (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the error object to the Java onFailedToReceive; null becomes a zero handle.
		/// </summary>
		[global::Android.Runtime.Register ("onFailedToReceive", "(Lnet/bravaren/android/BravarenIconError;)V", "GetOnFailedToReceive_Lnet_bravaren_android_BravarenIconError_Handler")]
		public virtual unsafe void OnFailedToReceive (global::Net.Bravaren.Android.BravarenIconError p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onFailedToReceive.(Lnet/bravaren/android/BravarenIconError;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to onReceive(View), built once.
		/// </summary>
		static Delegate cb_onReceive_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnReceive_Landroid_view_View_Handler ()
		{
			if (cb_onReceive_Landroid_view_View_ == null)
				cb_onReceive_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReceive_Landroid_view_View_);
			return cb_onReceive_Landroid_view_View_;
		}

		/// <summary>
		/// Java entry point that wraps the view and calls OnReceive.
		/// </summary>
		static void n_OnReceive_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the view to the Java onReceive; the wrapper is kept alive until the call
		/// returns.
		/// </summary>
		[global::Android.Runtime.Register ("onReceive", "(Landroid/view/View;)V", "GetOnReceive_Landroid_view_View_Handler")]
		public virtual unsafe void OnReceive (global::Android.Views.View p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReceive.(Landroid/view/View;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to onWindowFocusChanged, built once.
		/// </summary>
		static Delegate cb_onWindowFocusChanged_Z;
#pragma warning disable 0169
		static Delegate GetOnWindowFocusChanged_ZHandler ()
		{
			if (cb_onWindowFocusChanged_Z == null)
				cb_onWindowFocusChanged_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnWindowFocusChanged_Z);
			return cb_onWindowFocusChanged_Z;
		}

		/// <summary>
		/// The flag arrives as a plain bool, so only the loader needs mapping before
		/// OnWindowFocusChanged is called.
		/// </summary>
		static void n_OnWindowFocusChanged_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWindowFocusChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the focus flag to the Java onWindowFocusChanged.
		/// </summary>
		[global::Android.Runtime.Register ("onWindowFocusChanged", "(Z)V", "GetOnWindowFocusChanged_ZHandler")]
		public virtual unsafe void OnWindowFocusChanged (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A value type holds no reference, so unlike the object-argument methods this one
			// needs no try/finally or KeepAlive.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onWindowFocusChanged.(Z)V", this, __args);
		}

#pragma warning disable 0649
		/// <summary>
		/// Surfaces the Java OnFailedListener as a C# event whose handlers receive the error in
		/// FailedEventArgs.
		/// </summary>
		public event EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.FailedEventArgs> Failed {
			add {
				// EventHelper reuses the live implementor in the weak slot, or creates one and
				// registers it through SetOnFailedListener, then adds the handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListenerImplementor>(
						ref weak_implementor_SetOnFailedListener,
						__CreateIOnFailedListenerImplementor,
						SetOnFailedListener,
						__v => __v.Handler += value);
			}
			remove {
				// After the handler is removed, an implementor with no handlers left is detached
				// by passing null to SetOnFailedListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListenerImplementor>(
						ref weak_implementor_SetOnFailedListener,
						global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListenerImplementor.__IsEmpty,
						(__v) => SetOnFailedListener ((global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener) null),
						__v => __v.Handler -= value);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Supplies the implementor with this loader as sender.
		/// </summary>
		IOnFailedListenerImplementor __CreateIOnFailedListenerImplementor ()
		{
			return new IOnFailedListenerImplementor (this);
		}

#pragma warning disable 0649
		/// <summary>
		/// Surfaces the Java OnInformationClickListener as a C# event carrying the view in
		/// InformationClickEventArgs.
		/// </summary>
		public event EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.InformationClickEventArgs> InformationClick {
			add {
				// The first subscription creates and registers the implementor; later ones reuse
				// it while the weak slot still points to a live object.
				global::Java.Interop.EventHelper.AddEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListenerImplementor>(
						ref weak_implementor_SetOnInformationClickListener,
						__CreateIOnInformationClickListenerImplementor,
						SetOnInformationClickListener,
						__v => __v.Handler += value);
			}
			remove {
				// Removing the last handler clears the Java listener by passing null to
				// SetOnInformationClickListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListenerImplementor>(
						ref weak_implementor_SetOnInformationClickListener,
						global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListenerImplementor.__IsEmpty,
						(__v) => SetOnInformationClickListener ((global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener) null),
						__v => __v.Handler -= value);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Supplies the implementor with this loader as sender.
		/// </summary>
		IOnInformationClickListenerImplementor __CreateIOnInformationClickListenerImplementor ()
		{
			return new IOnInformationClickListenerImplementor (this);
		}

#pragma warning disable 0649
		/// <summary>
		/// Surfaces the Java OnReceiveListener as a C# event carrying the received view in
		/// ReceiveEventArgs.
		/// </summary>
		public event EventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.ReceiveEventArgs> Receive {
			add {
				// The first subscription creates and registers the implementor through
				// SetOnReceiveListener; later ones add to the same implementor while it is alive.
				global::Java.Interop.EventHelper.AddEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListenerImplementor>(
						ref weak_implementor_SetOnReceiveListener,
						__CreateIOnReceiveListenerImplementor,
						SetOnReceiveListener,
						__v => __v.Handler += value);
			}
			remove {
				// Once no handlers remain, passing null to SetOnReceiveListener detaches the Java
				// listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener, global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListenerImplementor>(
						ref weak_implementor_SetOnReceiveListener,
						global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListenerImplementor.__IsEmpty,
						(__v) => SetOnReceiveListener ((global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener) null),
						__v => __v.Handler -= value);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Supplies the implementor with this loader as sender.
		/// </summary>
		IOnReceiveListenerImplementor __CreateIOnReceiveListenerImplementor ()
		{
			return new IOnReceiveListenerImplementor (this);
		}

		/// <summary>
		/// Cached delegate for Java calls to pause, built once.
		/// </summary>
		static Delegate cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Routes a Java pause call to the managed Pause, so an override runs.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java pause with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler")]
		public virtual unsafe void Pause ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pause.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to removeIconView, created on first request.
		/// </summary>
		static Delegate cb_removeIconView_Lnet_bravaren_android_BravarenAdIconView_;
#pragma warning disable 0169
		static Delegate GetRemoveIconView_Lnet_bravaren_android_BravarenAdIconView_Handler ()
		{
			if (cb_removeIconView_Lnet_bravaren_android_BravarenAdIconView_ == null)
				cb_removeIconView_Lnet_bravaren_android_BravarenAdIconView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveIconView_Lnet_bravaren_android_BravarenAdIconView_);
			return cb_removeIconView_Lnet_bravaren_android_BravarenAdIconView_;
		}

		/// <summary>
		/// Maps the loader and view from borrowed handles, then calls RemoveIconView.
		/// </summary>
		static void n_RemoveIconView_Lnet_bravaren_android_BravarenAdIconView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenAdIconView p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveIconView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the view to the Java removeIconView; null becomes a zero handle, and the wrapper
		/// is kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("removeIconView", "(Lnet/bravaren/android/BravarenAdIconView;)V", "GetRemoveIconView_Lnet_bravaren_android_BravarenAdIconView_Handler")]
		public virtual unsafe void RemoveIconView (global::Net.Bravaren.Android.BravarenAdIconView p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeIconView.(Lnet/bravaren/android/BravarenAdIconView;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to resume, built once.
		/// </summary>
		static Delegate cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Resume);
			return cb_resume;
		}

		/// <summary>
		/// Routes a Java resume call to the managed Resume.
		/// </summary>
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java resume with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("resume", "()V", "GetResumeHandler")]
		public virtual unsafe void Resume ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resume.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to setOnClickListener, created on first request.
		/// </summary>
		static Delegate cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_;
#pragma warning disable 0169
		static Delegate GetSetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_Handler ()
		{
			if (cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_ == null)
				cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_);
			return cb_setOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_;
		}

		/// <summary>
		/// The Java listener is wrapped as IOnClickListener, through IOnClickListenerInvoker when
		/// it is not a managed object, before SetOnClickListener is called.
		/// </summary>
		static void n_SetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the listener to Java directly; the Click event also uses this method, and a
		/// direct call here does not update weak_implementor_SetOnClickListener.
		/// </summary>
		[global::Android.Runtime.Register ("setOnClickListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnClickListener;)V", "GetSetOnClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnClickListener_Handler")]
		public virtual unsafe void SetOnClickListener (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a zero handle, which is how event removal clears the
				// Java listener.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnClickListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnClickListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setOnFailedListener, built once.
		/// </summary>
		static Delegate cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_;
#pragma warning disable 0169
		static Delegate GetSetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_Handler ()
		{
			if (cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_ == null)
				cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_);
			return cb_setOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_;
		}

		/// <summary>
		/// Wraps the borrowed listener handle as IOnFailedListener before calling
		/// SetOnFailedListener.
		/// </summary>
		static void n_SetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnFailedListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the failure listener to Java; null is sent as a zero handle. The Failed event's
		/// weak slot is left unchanged by a direct call.
		/// </summary>
		[global::Android.Runtime.Register ("setOnFailedListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnFailedListener;)V", "GetSetOnFailedListener_Lnet_bravaren_android_BravarenAdIconLoader_OnFailedListener_Handler")]
		public virtual unsafe void SetOnFailedListener (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnFailedListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnFailedListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnFailedListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setOnInformationClickListener, built once.
		/// </summary>
		static Delegate cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_;
#pragma warning disable 0169
		static Delegate GetSetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_Handler ()
		{
			if (cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_ == null)
				cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_);
			return cb_setOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_;
		}

		/// <summary>
		/// Wraps the borrowed listener as IOnInformationClickListener, then calls
		/// SetOnInformationClickListener.
		/// </summary>
		static void n_SetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnInformationClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the information-click listener to Java; null becomes a zero handle, and the
		/// listener wrapper is kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("setOnInformationClickListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnInformationClickListener;)V", "GetSetOnInformationClickListener_Lnet_bravaren_android_BravarenAdIconLoader_OnInformationClickListener_Handler")]
		public virtual unsafe void SetOnInformationClickListener (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnInformationClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnInformationClickListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnInformationClickListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setOnReceiveListener, built once.
		/// </summary>
		static Delegate cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_;
#pragma warning disable 0169
		static Delegate GetSetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_Handler ()
		{
			if (cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_ == null)
				cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_);
			return cb_setOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_;
		}

		/// <summary>
		/// Wraps the borrowed listener as IOnReceiveListener, then calls SetOnReceiveListener.
		/// </summary>
		static void n_SetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Bravaren.Android.BravarenAdIconLoader __this = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener p0 = global::Java.Lang.Object.GetObject<global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnReceiveListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the receive listener to Java; the Receive event registers its implementor and
		/// later clears it with null through this method.
		/// </summary>
		[global::Android.Runtime.Register ("setOnReceiveListener", "(Lnet/bravaren/android/BravarenAdIconLoader$OnReceiveListener;)V", "GetSetOnReceiveListener_Lnet_bravaren_android_BravarenAdIconLoader_OnReceiveListener_Handler")]
		public virtual unsafe void SetOnReceiveListener (global::Net.Bravaren.Android.BravarenAdIconLoader.IOnReceiveListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnReceiveListener.(Lnet/bravaren/android/BravarenAdIconLoader$OnReceiveListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
	}
}
