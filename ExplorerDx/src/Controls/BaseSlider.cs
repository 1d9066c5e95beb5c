/*
 * A slider in the app's main color that snaps its value to whole numbers and exposes the truncated
 * integer as IntValue. The ValueChanged handler truncates each new value and writes it back. It
 * uses _valueChanging to ignore the change event that its own write-back raises.
 */
using ExplorerDx.Models;
using ExplorerDx.Library.Utility;
using System.Diagnostics;
using Xamarin.Forms;


namespace ExplorerDx.Controls
{
    [DebuggerStepThrough]
    public class BaseSlider : Slider
    {
        /// <summary>
        /// True while the handler's own write-back is pending, so the next event, which that
        /// write-back raised, is skipped once.
        /// </summary>
        bool _valueChanging = false;
        int _value = 0;

        public BaseSlider()
        {
            Initialize();
        }

        public BaseSlider(double min, double max ,double val):base(min, max, val)
        {
            Initialize();
        }

        private void Initialize()
        {
            ThumbColor           = Common.MainColor;
            MaximumTrackColor    = Color.Gray;
            MinimumTrackColor    = Common.MainColor;
            BackgroundColor      = Color.Transparent;
            Margin               = new Thickness(10, 5, 10, 5);
            this.ValueChanged += (sender, e) =>
            {
                try
                {
                    if (_valueChanging)
                    {
                        _valueChanging = false;
                        return;
                    }
                    // The cast truncates toward zero. Dragging to 3.7 stores 3 and sets Value to
                    // 3, and the event that follows is skipped by the flag.
                    _value = (int)e.NewValue;
                    if ((int)e.NewValue != (int)e.OldValue && (int)Value != _value)
                    {
                        _valueChanging = true;
                        this.Value = _value;
                    }
                }
                catch (System.Exception ex)
                {
                    LogUtility.OutPutError(ex);
                }
            };
        }

        public int IntValue { get { return _value; } }
    }
}
