/*
 * Returns an ImageSource loaded from a file path through Xamarin.Forms.
 */
using Xamarin.Forms;

namespace ExplorerDx.Models
{
    /// <summary>
    /// 画像ユーティリティクラス
    /// </summary>
    public class ImageUtility
    {
        /// <summary>
        /// ファイルから画像を読みこむ
        /// </summary>
        /// <param name="path">ファイルパス</param>
        public static ImageSource FromFile(string path)
        {
            ImageSource result = null;
            // Every branch, iOS, Android and the default, makes the same ImageSource.FromFile
            // call, so the result does not depend on Device.RuntimePlatform.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    result = ImageSource.FromFile(path);
                    break;
                case Device.Android:
                    result = ImageSource.FromFile(path);
                    break;
                default:
                    result = ImageSource.FromFile(path);
                    break;
            }
            return result;
        }

    }
}
