/*
 * An Image subclass with an empty constructor; it adds nothing to Image.
 */
using ExplorerDx.Models;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class BaseImage : Image
    {
        public BaseImage()
        {
        }
    }
}
