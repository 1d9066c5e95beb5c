// Stand-in for the Android framework classes that the bindings and the app name.
using System;
using Android.Runtime;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context)
        {
            Context = context;
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Android.Content.Context Context { get; }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Android.Content.Context context) : base(context)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Widget
{
    public class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Android.Content.Context context) : base(context)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        protected Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.OS
{
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
    }

    public sealed class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
    }
}
