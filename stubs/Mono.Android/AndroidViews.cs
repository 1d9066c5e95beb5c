// Stand-in for Android.Views and Android.Widget: views hold their state so that a caller can
// read and set it (a typed text, a ticked box); toasts go to SystemUi.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public enum TextAlignment
    {
        TextStart = 5,
    }

    [Flags]
    public enum GravityFlags
    {
        Bottom = 0x50,
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    public interface IViewParent : IJavaObject
    {
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }
        public IViewParent Parent { get; internal set; }
        public View RootView => Parent is View parent ? parent.RootView : this;
        public TextAlignment TextAlignment { get; set; }
        public int MinimumHeight { get; private set; }
        public int MinimumWidth { get; private set; }

        public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
        public void SetMinimumWidth(int minWidth) => MinimumWidth = minWidth;

        public void SetScrollContainer(bool isScrollContainer)
        {
        }
    }

    public class ViewGroup : View, IViewParent
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public List<View> Children { get; } = new List<View>();

        /// <summary>
        /// Android throws when the child already has a parent; here the child is added again and
        /// its parent reassigned.
        /// </summary>
        public void AddView(View child)
        {
            Children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View view)
        {
            if (Children.Remove(view))
                view.Parent = null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public LayoutParams(int width, int height)
            {
            }
        }
    }

    public class WindowManagerLayoutParams : Java.Lang.Object
    {
        /// <summary>-1: the user's preference.</summary>
        public float ScreenBrightness = -1;

        /// <summary>
        /// Copies only ScreenBrightness and returns 0; Android copies every field and returns a
        /// mask of the fields that changed.
        /// </summary>
        public int CopyFrom(WindowManagerLayoutParams o)
        {
            ScreenBrightness = o.ScreenBrightness;
            return 0;
        }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// Always Rotation0 here, while Android reports the display's current rotation.
        /// </summary>
        public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;

        /// <summary>
        /// Fills in a fixed 1080 by 1920 rather than the display's real size.
        /// </summary>
        public void GetSize(Android.Graphics.Point outSize)
        {
            outSize.X = 1080;
            outSize.Y = 1920;
        }
    }
}

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Orientation Orientation { get; set; }
    }

    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Text { get; set; } = string.Empty;
        public Android.Text.InputTypes InputType { get; set; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class CheckBox : TextView
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public bool Checked { get; set; }
    }

    public class VideoView : Android.Views.View
    {
        public VideoView(Context context) : base(context)
        {
        }

        public event EventHandler Prepared;
        public event EventHandler Completion;
        public event EventHandler<Android.Media.MediaPlayer.ErrorEventArgs> Error;

        public Android.Net.Uri VideoUri { get; private set; }

        public void SetVideoURI(Android.Net.Uri uri) => VideoUri = uri;

        /// <summary>Plain: the stand-in plays nothing and completes at once.</summary>
        public void Start()
        {
            Prepared?.Invoke(this, EventArgs.Empty);
            Completion?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string text;

        private Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Android.App.SystemUi.Toast(text);
    }
}
