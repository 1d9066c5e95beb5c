// Stand-in for Xamarin.Forms' Android activity and renderers: the activity shows the app's pages
// (they get IsPlatformEnabled, appear and disappear with the activity), elements whose type has a
// renderer registered with [ExportRenderer] get that renderer, and DisplayAlert, action sheets and
// prompts wait in PlatformDialogs until a caller answers them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Xamarin.Forms.Internals;
using AContext = Android.Content.Context;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        private Application application;
        private bool started;

        public static int ToolbarResource { get; set; }

        /// <summary>The renderers made for the app's elements.</summary>
        public static IReadOnlyList<IVisualElementRenderer> Renderers => Tracker.Renderers;

        /// <summary>
        /// Nothing is drawn: the stub only makes the application current and walks its elements.
        /// Xamarin.Forms' activity sets the main page's renderer as its content view.
        /// </summary>
        public void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            Tracker.Track(application, this);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (application != null && !started)
            {
                started = true;
                application.SendStart();
            }
        }

        /// <summary>
        /// Only the base class runs here, and nothing in this stub ever calls SendResume on the
        /// application. Xamarin.Forms' activity resumes the application when it comes back after
        /// sleeping.
        /// </summary>
        protected override void OnRestart() => base.OnRestart();

        protected override void OnResume()
        {
            base.OnResume();
            var page = application?.MainPage;
            page?.SendAppearing();
            if (page is MasterDetailPage masterDetail)
            {
                masterDetail.Master?.SendAppearing();
                masterDetail.Detail?.SendAppearing();
            }
        }

        protected override void OnPostResume() => base.OnPostResume();

        protected override void OnPause()
        {
            var page = application?.MainPage;
            if (page is MasterDetailPage masterDetail)
            {
                masterDetail.Detail?.SendDisappearing();
                masterDetail.Master?.SendDisappearing();
            }
            page?.SendDisappearing();
            base.OnPause();
        }

        protected override void OnStop()
        {
            application?.SendSleep();
            base.OnStop();
        }

        /// <summary>The renderers go with the activity.</summary>
        protected override void OnDestroy()
        {
            Tracker.Release();
            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, global::Android.App.Result resultCode, global::Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>The page handles back first; when it does not, the activity finishes.</summary>
        public override void OnBackPressed()
        {
            if (application?.MainPage != null && application.MainPage.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }

    /// <summary>Walks the app's element tree: pages and views are platform enabled and get their
    /// registered renderers; navigation pages make their pages appear and disappear as the
    /// navigation renderer does.</summary>
    internal static class Tracker
    {
        private static readonly List<IVisualElementRenderer> Made = new List<IVisualElementRenderer>();
        private static readonly HashSet<Element> Seen = new HashSet<Element>();
        private static AContext context;

        public static IReadOnlyList<IVisualElementRenderer> Renderers
        {
            get { lock (Made) return Made.ToArray(); }
        }

        public static void Release()
        {
            lock (Made)
            {
                foreach (var renderer in Made)
                    ((IDisposable)renderer).Dispose();
                Made.Clear();
            }
        }

        public static void Track(Application application, AContext activity)
        {
            context = activity;
            application.DescendantAdded += (s, e) => Visit(e.Element);
            Visit(application);
        }

        private static void Follow(NavigationPage navigation)
        {
            var controller = (INavigationPageController)navigation;
            controller.PushRequested += (s, e) =>
            {
                navigation.Navigation.NavigationStack.LastOrDefault(p => p != e.Page)?.SendDisappearing();
                // Every push completes at once with true and has no animation. The pushed page
                // appears on a later main-thread turn, after the page below it has disappeared.
                e.Task = System.Threading.Tasks.Task.FromResult(true);
                global::Android.App.ActivityThread.Post(() => e.Page.SendAppearing());
            };
            EventHandler<NavigationRequestedEventArgs> popped = (s, e) =>
            {
                navigation.CurrentPage?.SendDisappearing();
                e.Task = System.Threading.Tasks.Task.FromResult(true);
                global::Android.App.ActivityThread.Post(() => navigation.CurrentPage?.SendAppearing());
            };
            controller.PopRequested += popped;
            controller.PopToRootRequested += popped;
        }

        private static void Visit(Element element)
        {
            lock (Seen)
                if (!Seen.Add(element))
                    return;
            if (element is NavigationPage navigation)
                Follow(navigation);
            if (element is VisualElement visual)
            {
                ((IVisualElementController)visual).IsPlatformEnabled = true;
                var type = Registrar.Registered.GetHandlerType(element.GetType());
                if (type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type))
                {
                    var renderer = (IVisualElementRenderer)Activator.CreateInstance(type, context);
                    lock (Made) Made.Add(renderer);
                    renderer.SetElement(visual);
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Visit(child);
        }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }
        AView View { get; }
        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(AContext context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(AContext context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            AddView(control);
        }
    }

    public class ViewRenderer : ViewRenderer<View, AView>
    {
        public ViewRenderer(AContext context) : base(context)
        {
        }
    }
}

namespace Xamarin.Forms
{
    /// <summary>The alerts, action sheets and prompts the app's pages show, pending until a caller
    /// answers them (SetResult on the arguments).</summary>
    public static class PlatformDialogs
    {
        private static readonly List<object> Open = new List<object>();
        private static bool subscribed;

        /// <summary>Raised with the AlertArguments, ActionSheetArguments or PromptArguments shown.</summary>
        public static event Action<Page, object> Shown;

        public static IReadOnlyList<object> Pending
        {
            get { lock (Open) return Open.Where(IsPending).ToArray(); }
        }

        private static bool IsPending(object args) => args switch
        {
            AlertArguments a => !a.Result.Task.IsCompleted,
            ActionSheetArguments s => !s.Result.Task.IsCompleted,
            PromptArguments p => !p.Result.Task.IsCompleted,
            _ => false,
        };

        internal static void Subscribe()
        {
            if (subscribed)
                return;
            subscribed = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(PlatformDialogs), Page.AlertSignalName, Show);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(PlatformDialogs), Page.ActionSheetSignalName, Show);
            MessagingCenter.Subscribe<Page, PromptArguments>(typeof(PlatformDialogs), Page.PromptSignalName, Show);
        }

        private static void Show(Page page, object args)
        {
            lock (Open) Open.Add(args);
            Shown?.Invoke(page, args);
        }
    }
}
