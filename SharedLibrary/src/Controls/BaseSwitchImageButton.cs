using System;
using Xamarin.Forms;

namespace SharedLibrary.Controls
{
    /// <summary>
    /// The image button that switches between an on and an off image each time it is clicked.
    /// </summary>
    public class BaseSwitchImageButton : ImageButton
    {
        /// <summary>
        /// Gets or sets the image shown while checked.
        /// </summary>
        public ImageSource OnImageSource { get; set; }

        /// <summary>
        /// Gets or sets the image shown while not checked.
        /// </summary>
        public ImageSource OffImageSource { get; set; }

        /// <summary>
        /// Gets whether the button is on.
        /// </summary>
        public bool IsChecked { get; private set; }

        public BaseSwitchImageButton()
        {
            // Subscribed first, so the Clicked handlers of the page read the switched state.
            this.Clicked += (sender, e) => Initialize(!IsChecked);
        }

        /// <summary>
        /// Sets the state and its image.
        /// </summary>
        /// <param name="isChecked">The state.</param>
        public void Initialize(bool isChecked)
        {
            IsChecked = isChecked;
            this.Source = isChecked ? OnImageSource : OffImageSource;
        }
    }
}
