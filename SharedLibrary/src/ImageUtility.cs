/*
 * Builds a Xamarin.Forms ImageSource from a file path; each branch of the platform switch makes
 * the same ImageSource.FromFile call, so the result does not depend on the platform.
 */
using Xamarin.Forms;

namespace SharedLibrary.Utility
{
    /// <summary>
    /// Image utility.
    /// </summary>
    public class ImageUtility
    {
        /// <summary>
        /// Creates an image source from the file.
        /// </summary>
        /// <returns>The image source.</returns>
        /// <param name="path">Path.</param>
        public static ImageSource FromFile(string path)
        {

            // Every case assigns it, and the default catches any platform not listed, so this null
            // start is always replaced.
            ImageSource source = null;

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    {
                        source = ImageSource.FromFile(path);
                        break;
                    }

                case Device.Android:
                    {
                        source = ImageSource.FromFile(path);
                        break;
                    }

                default:
                    {
                        source = ImageSource.FromFile(path);
                        break;
                    }
            }

            return source;
        }
    }
}
