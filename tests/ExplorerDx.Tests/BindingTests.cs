/*
 * Checks that the managed ad bindings pass each call to the Java member named by its Register
 * attribute. Each test makes a call, then reads the latest matching entry of the process-wide
 * JavaVM.Calls log and compares its JNI signature, arguments or target. For calls that go from
 * Java into managed code, ConnectorHandler finds the delegate that a member's connector names, and
 * the test invokes it with raw handles in the runtime's place. Because the log is shared and never
 * cleared here, each check reads only the latest call of its member.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Runtime;
using Flurry.Ads;
using Net.Bravaren.Android;
using Xunit;

namespace ExplorerDx.Tests
{
    /// <summary>
    /// Each group of public calls of the ad bindings reaches the Java member that its Register
    /// attribute names, with its JNI signature and the arguments as Java receives them.
    /// </summary>
    public class BindingTests
    {
        /// <summary>
        /// Reads the most recent call of that class and member, so calls left by earlier tests do
        /// not matter; Last throws when the member was never called.
        /// </summary>
        private static JniCall Last(string cls, string member) =>
            JavaVM.Calls.Last(c => c.Class == cls && c.Member == member);

        /// <summary>
        /// Creates the Java instance through its no-argument constructor, "()V", and wraps the
        /// local reference in a managed peer of T, which takes ownership of that reference.
        /// </summary>
        private static T NewPeer<T>(string javaClass) where T : class, IJavaObject =>
            Java.Lang.Object.GetObject<T>(JNIEnv.StartCreateInstance(javaClass, "()V"), JniHandleOwnership.TransferLocalRef);

        /// <summary>As Android does: the connector of the member's Register attribute names the handler
        /// ("method:type, assembly"), whose delegate Java calls with the object and the arguments.</summary>
        private static Delegate ConnectorHandler(Type type, string member)
        {
            // The connector is split at its colon: the part before it names the static method that
            // gives the handler, and the part after it names the declaring type with its assembly.
            var connector = type.GetMethod(member).GetCustomAttribute<RegisterAttribute>().Connector.Split(':');
            // Passing true to Type.GetType makes a type that cannot be found throw, rather than
            // return null; the getter is looked up as static and non-public.
            var handler = Type.GetType(connector[1], true).GetMethod(connector[0], BindingFlags.Static | BindingFlags.NonPublic);
            // The getter takes no arguments and gives back the delegate through which Java's call
            // reaches the managed method.
            return (Delegate)handler.Invoke(null, null);
        }

        [Fact]
        public void FlurryStaticCallsAndListenerReachJava()
        {
            var context = new Context();
            var group = new Android.Widget.LinearLayout(context);

            FlurryAds.DisplayAd(context, "space1", group);
            var display = Last("com/flurry/android/FlurryAds", "displayAd");
            Assert.Equal("(Landroid/content/Context;Ljava/lang/String;Landroid/view/ViewGroup;)V", display.Signature);
            // Arguments holds the managed objects themselves, so the context and the group are
            // compared with the very ones that were passed in.
            Assert.Equal(new object[] { context, "space1", group }, display.Arguments);

            FlurryAds.SetLocation(1.5f, -2.25f);
            // The two floats must arrive unchanged and in order, as the boxed values 1.5f and
            // -2.25f.
            Assert.Equal(new object[] { 1.5f, -2.25f }, Last("com/flurry/android/FlurryAds", "setLocation").Arguments);

            // The events share one listener: set on the first handler, cleared after the last.
            var ads = NewPeer<FlurryAds>("com/flurry/android/FlurryAds");
            EventHandler<Flurry.Ads.AdClickedEventArgs> clicked = (s, e) => { };
            EventHandler<Flurry.Ads.AdClosedEventArgs> closed = (s, e) => { };
            // The first handler registers a listener, and that listener must implement the Java
            // listener interface.
            ads.AdClicked += clicked;
            var set = Last("com/flurry/android/FlurryAds", "setAdListener");
            Assert.Equal("(Lcom/flurry/android/FlurryAdListener;)V", set.Signature);
            Assert.IsAssignableFrom<IFlurryAdListener>(set.Arguments[0]);
            ads.AdClosed += closed;
            ads.AdClicked -= clicked;
            // Adding a second event and removing the first keeps the listener in place: no new
            // setAdListener call is made, so the latest entry is still the same one.
            Assert.Same(set, Last("com/flurry/android/FlurryAds", "setAdListener"));
            ads.AdClosed -= closed;
            // Removing the last handler sends null to setAdListener.
            Assert.Null(Last("com/flurry/android/FlurryAds", "setAdListener").Arguments[0]);
        }

        [Fact]
        public void BravarenInterstitialCallsReachJava()
        {
            var context = new Context();

            BravarenAdInterstitial.LoadAd(context, "apikey", 12);
            var load = Last("net/bravaren/android/BravarenAdInterstitial", "loadAd");
            // The int argument travels as the JNI type I, as the signature shows.
            Assert.Equal("(Landroid/content/Context;Ljava/lang/String;I)V", load.Signature);
            Assert.Equal(new object[] { context, "apikey", 12 }, load.Arguments);
            Assert.False(BravarenAdInterstitial.DismissAd());
        }

        [Fact]
        public void BravarenIconLoaderAndLayoutCallsReachJava()
        {
            var context = new Context();

            var loader = new BravarenAdIconLoader(context, 34, "iconkey");
            // A constructor call is recorded under the member name "<init>", together with its
            // arguments.
            var init = Last("net/bravaren/android/BravarenAdIconLoader", "<init>");
            Assert.Equal(new object[] { context, 34, "iconkey" }, init.Arguments);
            loader.OnWindowFocusChanged(true);
            Assert.Equal(new object[] { true }, Last("net/bravaren/android/BravarenAdIconLoader", "onWindowFocusChanged").Arguments);
            loader.Click += (s, e) => { };
            // Subscribing to Click makes the binding pass a non-null listener to
            // setOnClickListener.
            Assert.NotNull(Last("net/bravaren/android/BravarenAdIconLoader", "setOnClickListener").Arguments[0]);

            var layout = new BravarenAdIconLayout(context, 56, "layoutkey", 4);
            Assert.Equal(new object[] { context, 56, "layoutkey", 4 }, Last("net/bravaren/android/BravarenAdIconLayout", "<init>").Arguments);
            layout.SetIconOrientation(1);
            var orientation = Last("net/bravaren/android/BravarenAdIconLayout", "setIconOrientation");
            Assert.Equal("(I)V", orientation.Signature);
            // Target is the managed object the instance method was called on, so the call reached
            // this layout and no other peer.
            Assert.Same(layout, orientation.Target);
        }

        [Fact]
        public void BravarenNativeAdAndViewBinderCallsReachJava()
        {
            var context = new Context();

            var native = NewPeer<BravarenAdNative>("net/bravaren/android/BravarenAdNative");
            native.SetSpotId(78);
            Assert.Equal(new object[] { 78 }, Last("net/bravaren/android/BravarenAdNative", "setSpotId").Arguments);
            var view = new Android.Views.View(context);
            var text = new Android.Widget.TextView(context);
            native.Activate(view, text);
            Assert.Equal(new object[] { view, text }, Last("net/bravaren/android/BravarenAdNative", "activate").Arguments);

            var builder = new BravarenAdNativeViewBinder.Builder();
            builder.TitleId(0x7f010001);
            var title = Last("net/bravaren/android/BravarenAdNativeViewBinder$Builder", "titleId");
            // The builder method returns the builder type, as its signature shows, and the id is
            // passed on as given.
            Assert.Equal("(I)Lnet/bravaren/android/BravarenAdNativeViewBinder$Builder;", title.Signature);
            Assert.Equal(new object[] { 0x7f010001 }, title.Arguments);
        }

        [Fact]
        public void BravarenNativeListenerOnClickAdFromJavaRaisesClickAd()
        {
            var native = NewPeer<BravarenAdNative>("net/bravaren/android/BravarenAdNative");
            object clicked = null;
            native.ClickAd += (s, e) => clicked = s;
            // Subscribing to ClickAd makes the binding set a listener; the test takes that
            // listener from the recorded call so it can play Java's part.
            var listener = (IJavaObject)Last("net/bravaren/android/BravarenAdNative", "setBravarenAdNativeListener").Arguments[0];

            // The handler takes the JNI environment pointer, the listener's handle and the
            // argument's handle; the event's sender must be this native ad peer itself.
            ConnectorHandler(typeof(IBravarenAdNativeListener), "OnClickAd").DynamicInvoke(IntPtr.Zero, listener.Handle, native.Handle);
            Assert.Same(native, clicked);
        }

        [Fact]
        public void BravarenLoggerCallsReachJava()
        {
            BravarenAdLogger.LogLevel.ValueOf("DEBUG");
            Assert.Equal(new object[] { "DEBUG" }, Last("net/bravaren/android/BravarenAdLogger$LogLevel", "valueOf").Arguments);

            BravarenAdLogger.SetLogLevel(null);
            var set = Last("net/bravaren/android/BravarenAdLogger", "setLogLevel");
            Assert.Equal("(Lnet/bravaren/android/BravarenAdLogger$LogLevel;)V", set.Signature);
            // A null level is recorded as a single null argument.
            Assert.Equal(new object[] { null }, set.Arguments);

            // Java's logMessage reaches the logger set as the Logger, through its connector's handler.
            var adLogger = NewPeer<BravarenAdLogger>("net/bravaren/android/BravarenAdLogger");
            adLogger.Logger = new Logging();
            var level = NewPeer<BravarenAdLogger.LogLevel>("net/bravaren/android/BravarenAdLogger$LogLevel");
            // The message is made as a Java string and passed by its handle, next to the level's
            // handle, so the handler must turn both back into managed objects.
            ConnectorHandler(typeof(IBravarenAdLogging), "LogMessage").DynamicInvoke(IntPtr.Zero, adLogger.Logger.Handle, JNIEnv.NewString("ad loaded"), level.Handle);
            var logger = (Logging)adLogger.Logger;
            Assert.Equal("ad loaded", logger.Message);
            // Assert.Same requires the level's handle to map back to the existing peer, not to a
            // new wrapper.
            Assert.Same(level, logger.Level);
        }

        /// <summary>
        /// A managed logger that keeps the last message and level it was given, so the test can see
        /// what the handler delivered.
        /// </summary>
        private class Logging : Java.Lang.Object, IBravarenAdLogging
        {
            public string Message;
            public BravarenAdLogger.LogLevel Level;

            public void LogMessage(string p0, BravarenAdLogger.LogLevel p1)
            {
                Message = p0;
                Level = p1;
            }
        }
    }
}
