// Stand-in for the Bravaren ad SDK's own Java classes that the binding (004) and the ad plugin
// (006) name but that no file of the binding holds. Called members only; there is no ad
// inventory here, so a load only reaches the stand-in Java VM's record.
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Bravaren.Android
{
    /// <summary>Banner ad view.</summary>
    [Register("net/bravaren/android/BravarenAdView", DoNotGenerateAcw = true)]
    public class BravarenAdView : global::Android.Views.View
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("net/bravaren/android/BravarenAdView", typeof(BravarenAdView));

        protected BravarenAdView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;ILjava/lang/String;)V", "")]
        public unsafe BravarenAdView(global::Android.Content.Context context, int spotId, string apiKey) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;ILjava/lang/String;)V";
            IntPtr native_apiKey = JNIEnv.NewString(apiKey);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(spotId);
                __args[2] = new JniArgumentValue(native_apiKey);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_apiKey);
                GC.KeepAlive(context);
            }
        }

        public override JniPeerMembers JniPeerMembers => _members;

        [Register("loadAd", "()V", "")]
        public unsafe void LoadAd()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("loadAd.()V", this, null);
        }
    }

    /// <summary>Icon ad view.</summary>
    [Register("net/bravaren/android/BravarenAdIconView", DoNotGenerateAcw = true)]
    public class BravarenAdIconView : global::Android.Views.View
    {
        protected BravarenAdIconView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    /// <summary>Why an icon ad failed.</summary>
    [Register("net/bravaren/android/BravarenIconError", DoNotGenerateAcw = true)]
    public class BravarenIconError : Java.Lang.Object
    {
        protected BravarenIconError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("net/bravaren/android/BravarenAdUserFeature", DoNotGenerateAcw = true)]
    public class BravarenAdUserFeature : Java.Lang.Object
    {
        protected BravarenAdUserFeature(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("net/bravaren/android/BravarenAdRewardItem", DoNotGenerateAcw = true)]
    public class BravarenAdRewardItem : Java.Lang.Object
    {
        protected BravarenAdRewardItem(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("net/bravaren/android/BravarenAdNativeViewHolder", DoNotGenerateAcw = true)]
    public class BravarenAdNativeViewHolder : Java.Lang.Object
    {
        protected BravarenAdNativeViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class ClickAdEventArgs : EventArgs
    {
    }

    public class ClickInformationEventArgs : EventArgs
    {
    }

    public class ImpressionEventArgs : EventArgs
    {
    }

    /// <summary>Listener that BravarenAdNative's ClickAd, ClickInformation and Impression events share.</summary>
    [Register("mono/net/bravaren/android/BravarenAdNativeListenerImplementor")]
    internal sealed class IBravarenAdNativeListenerImplementor : Java.Lang.Object, IBravarenAdNativeListener
    {
        object sender;

        public IBravarenAdNativeListenerImplementor(object sender)
            : base(JNIEnv.StartCreateInstance("mono/net/bravaren/android/BravarenAdNativeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            this.sender = sender;
        }

        public EventHandler<ClickAdEventArgs> OnClickAdHandler;
        public EventHandler<ClickInformationEventArgs> OnClickInformationHandler;
        public EventHandler<ImpressionEventArgs> OnImpressionHandler;

        public void OnClickAd(BravarenAdNative p0) => OnClickAdHandler?.Invoke(sender, new ClickAdEventArgs());

        public void OnClickInformation(BravarenAdNative p0) => OnClickInformationHandler?.Invoke(sender, new ClickInformationEventArgs());

        public void OnImpression(BravarenAdNative p0) => OnImpressionHandler?.Invoke(sender, new ImpressionEventArgs());

        internal static bool __IsEmpty(IBravarenAdNativeListenerImplementor value)
        {
            return value.OnClickAdHandler == null && value.OnClickInformationHandler == null && value.OnImpressionHandler == null;
        }
    }
}
