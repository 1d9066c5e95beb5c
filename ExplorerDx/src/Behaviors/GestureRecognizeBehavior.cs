/*
 * Inverts the background color of the view it is attached to each time a tap recognizer fires. The
 * recognizer comes from a bindable property. OnAttachedTo stores the view, subscribes OnGestured
 * to Tapped and adds the recognizer to the view; OnDetachingFrom undoes both steps and clears the
 * stored view and the property. The recognizer must already be set when the behavior is attached,
 * because attaching with it null wires nothing up. Each of the three handlers catches exceptions
 * and logs them with the method name and stack trace.
 */
using System;
using System.Linq.Expressions;
using Xamarin.Forms;

namespace ExplorerDx.Behaviors
{
    using Library = ExplorerDx.Library.Utility;

    /// <summary>
    /// アタッチされたオブジェクトにジェスチャ認識関連の処理をする振る舞いクラス
    /// </summary>
    public class GestureRecognizeBehavior : Behavior<View>
    {
        /// <summary>
        /// One-way bindable property that holds the tap recognizer; it defaults to null.
        /// </summary>
        public static readonly BindableProperty GestureRecognizerProperty
            = BindableProperty.Create<GestureRecognizeBehavior, TapGestureRecognizer>(p => p.GestureRecognizer, default(TapGestureRecognizer), BindingMode.OneWay);
        public TapGestureRecognizer GestureRecognizer
        {
            get { return GestureRecognizerProperty == null ? null : (TapGestureRecognizer)GetValue(GestureRecognizerProperty); }
            set { SetValue(GestureRecognizerProperty, value); }
        }

        /// <summary>
        /// View captured at attach time; OnGestured recolors it and detaching sets it to null.
        /// </summary>
        private View bindable;

        /// <summary>
        /// アタッチされたときのイベント
        /// </summary>
        /// <param name="bindable">ビューのインスタンス</param>
        protected override void OnAttachedTo(View bindable)
        {
            try
            {
                base.OnAttachedTo(bindable);

                this.bindable = bindable;

                // With no recognizer there is nothing to subscribe or add, so the view stays
                // stored but untouched, and detaching then skips its cleanup block.
                if (this.bindable == null || this.GestureRecognizer == null)
                {
                    return;
                }

                this.GestureRecognizer.Tapped += OnGestured;
                this.bindable.GestureRecognizers.Add(this.GestureRecognizer);
            }
            catch (Exception e)
            {
                Library.LogUtility.OutPutError("GestureRecognizeBehavior.OnAttachedTo:" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// Gesturedイベント
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="args">パラメータ</param>
        private void OnGestured(object sender, EventArgs args)
        {
            try
            {
                // Replaces each RGB channel c with 1 - c and keeps alpha, so white (1,1,1) becomes
                // black (0,0,0) and a second tap turns it white again.
                this.bindable.BackgroundColor = Color.FromRgba(1
                    - this.bindable.BackgroundColor.R,
                    1 - this.bindable.BackgroundColor.G,
                    1 - this.bindable.BackgroundColor.B,
                    this.bindable.BackgroundColor.A);

            }
            catch (Exception e)
            {
                Library.LogUtility.OutPutError("GestureRecognizeBehavior.OnGestured:" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
        }

        /// <summary>
        /// デタッチされたときのイベント
        /// </summary>
        /// <param name="bindable">ビューのインスタンス</param>
        protected override void OnDetachingFrom(View bindable)
        {
            try
            {
                if (this.bindable != null && this.GestureRecognizer != null)
                {
                    // Removes the recognizer from the view and unsubscribes before clearing the
                    // references, so later taps no longer reach OnGestured.
                    this.bindable.GestureRecognizers.Remove(this.GestureRecognizer);

                    this.GestureRecognizer.Tapped -= OnGestured;
                    // Clearing the property means a later re-attach finds no recognizer unless one
                    // is bound or set again.
                    this.GestureRecognizer = null;
                    this.bindable = null;
                }

                base.OnDetachingFrom(bindable);
            }
            catch (Exception e)
            {
                Library.LogUtility.OutPutError("GestureRecognizeBehavior.OnDetachingFrom:" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
            }
        }
    }
}
