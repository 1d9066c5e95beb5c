/*
 * A binding converter that turns an embedded resource name or a host protocol into an ImageSource.
 * The folder icon and the generic file icon reuse shared sources from Common instead of loading
 * new ones, and other names load from embedded resources. FTP hosts get a server image and every
 * other protocol gets a PC image. Null input, empty strings, other value types and errors all give
 * null; ConvertBack is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using ExplorerDx.Library.Utility;
using ExplorerDx.ViewModels;

namespace ExplorerDx.Models.Converter
{
    public class ImageSourceFromResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ImageSource ret = null;
            try
            {
                if (value != null)
                {
                    // Only values whose runtime type is exactly string or HostInfo.Protocols are
                    // handled; anything else leaves ret null.
                    if (value.GetType() == typeof(string))
                    {
                        string resourceName = (string)value;
                        if (!string.IsNullOrEmpty(resourceName))
                        {
                            if (resourceName == "ExplorerDx.Resources.Images.FolderIcon.png")
                            {
                                ret = Common.FolderIconSource;
                            }
                            else if (resourceName == Common.FileIconPath)
                            {
                                ret = Common.FileIconSource;
                            }
                            else
                            {
                                ret = ImageSource.FromResource(resourceName);
                            }
                        }
                    }
                    else if (value.GetType() == typeof(HostInfo.Protocols))
                    {
                        if ((HostInfo.Protocols)value == HostInfo.Protocols.FTP)
                        {
                            ret = ImageSource.FromResource("ExplorerDx.Resources.Images.server50.png");
                        }
                        else
                        {
                            ret = ImageSource.FromResource("ExplorerDx.Resources.Images.pc50.png");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the binding receives null.
                LogUtility.OutPutError(ex);
            }

            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
