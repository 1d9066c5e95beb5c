/*
 * An Entry that rewrites its own text after every edit: it cuts the text to MaxLength, then, if
 * Format is set, keeps only digits, '-', '+' and '.', parses the rest as a decimal and reformats
 * it with Format. Writing the result back to Text fires TextChanged again, and the _textChanging
 * flag makes that second event return at once.
 */
using ExplorerDx.Library.Utility;
using System;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    [System.Diagnostics.DebuggerStepThrough]
    public class BaseTextBox : Entry
    {
        private bool _textChanging;

        public BaseTextBox()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    this.HeightRequest = 30;
                    break;
                case Device.Android:
                    break;
            }

            this.TextChanged += (sender, e) =>
            {
                if (_textChanging)
                {
                    _textChanging = false;
                    return;
                }

                if (e.NewTextValue == e.OldTextValue)
                {
                    return;
                }

                try
                {
                    //最大長チェック
                    string text = e.NewTextValue;
                    // Zero or less means no limit. The cut happens before formatting, so
                    // separators added by Format can make the shown text longer than MaxLength.
                    if (this.MaxLength > 0 && text.Length > this.MaxLength)
                    {
                        text = text.Substring(0, this.MaxLength);
                    }

                    if (string.IsNullOrEmpty(this.Format) == false)
                    {
                        text = System.Text.RegularExpressions.Regex.Replace(text, @"[^\d-+.]", "");

                        decimal data;
                        // With Format "#,0", "1,2345" is stripped to "12345" and shown as
                        // "12,345". Text that does not parse stays stripped but unformatted.
                        if (decimal.TryParse(text, out data))
                        {
                            //3桁カンマ表示
                            text = data.ToString(this.Format);
                        }
                    }

                    if (text != e.NewTextValue)
                    {
                        _textChanging = true;
                        this.Text = text;
                    }
                }
                catch (Exception ex)
                {
                    ExplorerDx.Library.Utility.LogUtility.OutPutError(ex);
                }
            };
        }

        public int MaxLength { get; set; }

        public string Format { get; set; }
    }
}
