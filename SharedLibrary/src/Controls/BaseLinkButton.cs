using System;
using Xamarin.Forms;

namespace SharedLibrary.Controls
{
    /// <summary>
    /// The link button: a label that opens its Url or shows its Page when tapped.
    /// </summary>
    public class BaseLinkButton : Label
    {
        private bool _isUnderline = false;

        /// <summary>
        /// Gets or sets the url to open.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the page to show.
        /// </summary>
        public Page Page { get; set; }

        /// <summary>
        /// Gets or sets whether the link is busy.
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Gets or sets whether the text is underlined.
        /// </summary>
        public bool IsUnderline
        {
            get { return _isUnderline; }
            set
            {
                _isUnderline = value;
                this.TextDecorations = value ? TextDecorations.Underline : TextDecorations.None;
            }
        }

        public BaseLinkButton()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => OnClicked(sender, e);
            this.GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// Opens the Url, then shows the Page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnClicked(object sender, EventArgs e)
        {
            if (this.IsEnabled == false || this.IsDisabled)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.Url) == false)
            {
                Device.OpenUri(new Uri(this.Url));
            }

            if (this.Page != null)
            {
                this.Navigation.PushAsync(this.Page);
            }
        }
    }
}
