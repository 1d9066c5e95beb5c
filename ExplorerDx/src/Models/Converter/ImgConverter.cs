/*
 * Helpers that move image data between embedded resources, streams, byte arrays, base64 strings
 * and ImageSource, and that map file names to icon resource names. GetByteArrayFromFilePath opens
 * an embedded resource as a stream and copies it into a byte array; its async form runs the same
 * work on the thread pool. GetImagePath builds an icon resource name from a file extension and
 * falls back to the shared file icon for extensions not in Common.Extensions.
 */
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using Xamarin.Forms;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ExplorerDx.Models.Converter
{
    public static class ImgConverter
    {
        /// <summary>
        /// Cached on the first GetAssembly call, using the assembly service.
        /// </summary>
        public static Assembly _Assembly;
        public static Stream GetStreamFromImageSource(ImageSource source)
        {
            if (source == null) { return null; }
            // A source that is not a StreamImageSource makes this cast throw.
            var streamImage = (StreamImageSource)source;
            var cancellationToken = System.Threading.CancellationToken.None;
            // Blocks the calling thread until the stream task completes.
            return streamImage.Stream(cancellationToken).Result;
        }

        public static byte[] GetByteArrayFromStream(Stream sm)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                sm.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static byte[] GetByteArrayFromBase64String(string base64String)
        {
            return System.Convert.FromBase64String(base64String);
        }

        /// <summary>
        /// Runs the synchronous load through Task.Run; a null result from a failed load is passed
        /// through unchanged.
        /// </summary>
        public static async Task<byte[]> GetByteArrayFromFilePathAsync(string path)
        {
            byte[] ret = null;
            await Task.Run(() =>
            {
                ret = GetByteArrayFromFilePath(path);
            });
            return ret;
        }

        /// <summary>
        /// The path is passed to ImageSource.FromResource, so it is read as an embedded resource
        /// name. Any failure is logged and returns null.
        /// </summary>
        public static byte[] GetByteArrayFromFilePath(string path)
        {
            byte[] imgArray = null;
            try
            {
                ImageSource iSource = ImageSource.FromResource(path);
                Stream stream = GetStreamFromImageSource(iSource);
                imgArray = GetByteArrayFromStream(stream);
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
            }
            return imgArray;
        }

        public static ImageSource GetImageSourceFromByteArray(byte[] value)
        {
            try
            {
                // The factory opens a new MemoryStream over the same array each time the image
                // requests data.
                return ImageSource.FromStream(() => new MemoryStream(value));
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return null;
            }
        }

        public static Assembly GetAssembly()
        {
            if (_Assembly == null)
            {
                _Assembly = DependencyService.Get<IAssemblyService>().GetExecutingAssembly();
            }
            return _Assembly;
        }
        /// <summary>
        /// For example, Photo.JPG gives ExplorerDx.Resources.Images.FileIcon.jpg.ico if jpg is in
        /// Common.Extensions, and Common.FileIconPath otherwise. A name with no extension gives the
        /// normaltxt icon, and an error gives an empty string.
        /// </summary>
        public static string GetImagePath(string fileNameWithExtension)
        {
            string ext = null;
            string ret = "ExplorerDx.Resources.Images.FileIcon.";
            try
            {
                if (Path.HasExtension(fileNameWithExtension))
                {
                    ext = Path.GetExtension(fileNameWithExtension);
                    ret += ext.Replace(".", "").ToLower();
                    ret += ".ico";
                
                    try
                    {
                        if (!Common.Extensions.Contains(ext.ToLower().Replace(".", "")))
                        {
                            ret = Common.FileIconPath;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogUtility.OutPutError("ImgConverter.GetImagePath:" + Environment.NewLine + ex.Message + Environment.NewLine +ex.StackTrace);
                        ret = Common.FileIconPath;
                    }
                }
                else
                {
                    ret += "normaltxt.ico";
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return "";
            }
        }
    }
}
