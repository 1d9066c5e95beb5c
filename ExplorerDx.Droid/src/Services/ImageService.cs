/*
 * Handles image I/O for the Android side of a Xamarin.Forms app, and is registered with the Forms
 * DependencyService as the IImageService implementation. Decoding follows a two-pass pattern.
 * First, a bounds-only decode fills OutWidth and OutHeight on a BitmapFactory.Options object.
 * CalculateInSampleSize then picks a power-of-two reduction from those values, and a second decode
 * with the same options produces the smaller bitmap; the path-based variants also apply the EXIF
 * rotation from GetMatrix. Saving writes bytes under the public DCIM folder and broadcasts a
 * media-scan intent. Most methods log exceptions and return null, an empty string or an error
 * message instead of throwing.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Net;
using Android.Provider;
using Path = Android.Graphics.Path;
using ImageSource = Xamarin.Forms.ImageSource;
using StreamImageSource = Xamarin.Forms.StreamImageSource;
using FileImageSource = Xamarin.Forms.FileImageSource;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.ImageService))]
namespace ExplorerDx.Droid.Services
{
    /// <summary>
    /// Holds no fields; the interface members and static helpers share only the Android context and
    /// activity read from Models.Forms.
    /// </summary>
    public class ImageService : ExplorerDx.Services.IImageService
    {
        /// <summary>
        /// 画像データ保存
        /// </summary>
        public void SaveToDisk(string filename, byte[] imageData, ref string err, ref string returnPath)
        {
            try
            {
                string newImagePath = GetSavePath(filename);
                // returnPath is assigned before the empty check, so when the path lookup fails the
                // caller receives an empty path together with the message in err.
                returnPath = newImagePath;
                if (string.IsNullOrEmpty(newImagePath))
                {
                    // Throwing here routes the failure into the catch, so it is reported through
                    // err in the same way as any I/O error.
                    throw new Exception("DCIMフォルダの取得に失敗ました。");
                }

                string folderPath = System.IO.Path.GetDirectoryName(newImagePath);
                // The DCIM folder may be missing on some devices; Directory.CreateDirectory also
                // creates any missing parent folders.
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                // The bytes are written unchanged and any existing file of that name is
                // overwritten; the name ends in .png whatever format imageData actually holds.
                File.WriteAllBytes(newImagePath, imageData);

                // Broadcasting ACTION_MEDIA_SCANNER_SCAN_FILE with a file Uri asks the media
                // scanner to index the new file, so gallery apps can list it without waiting for a
                // later scan.
                Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                mediaScanIntent.SetData(global::Android.Net.Uri.FromFile(new Java.IO.File(newImagePath)));
                Models.Forms.Context.SendBroadcast(mediaScanIntent);
            }
            catch(Exception er)
            {
                // Errors are not rethrown, so callers must check err, which is left untouched on
                // success.
                err = er.Message;
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er);
            }
        }
        private static string GetSavePath(string filename)
        {
            try
            {
                var path = GetDcimPath();
                // The name is the caller's prefix, then a 17-digit local timestamp running from
                // year to milliseconds, then .png. Saves with the same prefix therefore get
                // distinct names unless two happen in the same millisecond.
                var filenameBase = filename + DateTimeOffset.Now.LocalDateTime.ToString("yyyyMMddHHmmssfff") + ".png";
                return System.IO.Path.Combine(path, filenameBase);
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er);
                // An empty string signals failure; SaveToDisk turns it into an error message.
                return string.Empty;
            }
        }
        /// <summary>
        /// DCIMフォルダパス取得
        /// </summary>
        /// <returns></returns>
        public string GetDcimFolderPath()
        {
            return GetDcimPath();
        }
        private static string GetDcimPath()
        {
            // Absolute path of the public DCIM directory on shared external storage, rather than
            // an app-private folder.
            return global::Android.OS.Environment.GetExternalStoragePublicDirectory(global::Android.OS.Environment.DirectoryDcim).AbsolutePath;
        }
        /// <summary>
        /// 写真ライブラリ起動
        /// </summary>
        public void ShowImageGallery()
        {
            // Requires Models.Forms.MainActivity to be set. The picker result is delivered to that
            // activity's activity-result callback with request code 0, and GetSelectedFilePath can
            // turn the returned Intent into a path.
            var activity = Models.Forms.MainActivity;
            // 画像選択の起動
            var intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            activity.StartActivityForResult(Intent.CreateChooser(intent, "Select photo"), 0);
        }
        /// <summary>
        /// ファイルパス取得
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetSelectedFilePath(Activity activity, Intent data)
        {
            // Returns an empty string when there is no result Intent or it carries no Uri.
            if (data == null || data.Data==null) { return string.Empty; }
            String filePath = string.Empty;
            ICursor cursor =null;
            try
            {
                // Only the MediaStore data column, which holds a file-system path, is requested,
                // and only the first row is read; with a null cursor or no rows filePath stays
                // empty.
                string[] columns = { MediaStore.Images.ImageColumns.Data };
                cursor = activity.ContentResolver.Query(data.Data, columns, null, null, null);
                if (cursor != null && cursor.MoveToFirst()) filePath = cursor.GetString(0);
                return filePath;
            }
            catch(Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er);
                return string.Empty;
            }
            finally
            {
                // Closing in finally releases the cursor on the success, empty and exception paths
                // alike.
                if (cursor != null) { cursor.Close(); }
            }
        }
        /// <summary>
        /// クラウド上にあるファイルをダウンロード
        /// </summary>
        /// <param name="context"></param>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static Java.IO.File DownloadFileOnCloud(Context context, Android.Net.Uri uri)
        {
            // Every call writes to the same image_cache file in the external cache directory, so a
            // File returned earlier is overwritten by the next download.
            Java.IO.File tempFile = new Java.IO.File(context.ExternalCacheDir, "image_cache");
            // The copy runs on a separate task, but task.Result below blocks the caller until it
            // finishes, so the method is effectively synchronous.
            var task = new System.Threading.Tasks.Task<Java.IO.File>(() =>
            {
                try
                {
                    using (var inputStream = context.ContentResolver.OpenInputStream(uri))
                    {
                        var outputStream = new Java.IO.FileOutputStream(tempFile);
                        // Copies in 32 KB chunks until Read returns zero or less at the end of the
                        // stream.
                        var buf = new byte[0x8000];
                        var read = 0;
                        while (true)
                        {
                            read = inputStream.Read(buf, 0, buf.Length);
                            if (read <= 0) { break; }
                            outputStream.Write(buf, 0, read);
                        }
                        outputStream.Flush();
                        outputStream.Close();
                        inputStream.Close();
                    }
                    return tempFile;
                }
                catch(Exception er)
                {
                    ExplorerDx.Library.Utility.LogUtility.OutPutError(er);
                    // On failure the task yields null, and that null is what DownloadFileOnCloud
                    // returns.
                    return null;
                }
            });
            task.Start();
            return task.Result;
        }
        /// <summary>
        /// Bitmap回転取得
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap GetRotateBitmap(string filePath, int width, int height)
        {
            Bitmap photoBitmap = null;
            Bitmap bitmap = null;
            try
            {
                // With InJustDecodeBounds set, DecodeFile returns no bitmap and only fills
                // options.OutWidth and OutHeight, which the sample-size step needs.
                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                photoBitmap = GetBitmap(filePath, options);
                // GetMatrix yields null when the EXIF orientation cannot be read.
                var matrix = GetMatrix(filePath);

                // A non-positive width or height means no target size. Using the original
                // dimensions makes CalculateInSampleSize return 1, which decodes at full
                // resolution.
                if (width <= 0 || height <= 0)
                {
                    width = options.OutWidth;
                    height = options.OutHeight;
                }


                // The same options object is reused, so the second decode uses the bounds just
                // measured. InJustDecodeBounds must be switched off, or no pixels are decoded.
                options.InSampleSize = CalculateInSampleSize(options, width, height);
                options.InPreferredConfig = Bitmap.Config.Argb8888;
                options.InJustDecodeBounds = false;
                bitmap = GetBitmap(filePath, options);

                // CreateBitmap with the EXIF matrix produces an upright copy, and filter true
                // smooths the pixels when the matrix rotates them.
                Bitmap retval = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
                return retval;
            }
            catch(Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
                // Any failure returns null, including a null decode result, which makes
                // bitmap.Width throw above.
                return null;
            }
        }
        public static Matrix GetMatrix(string filePath)
        {
            try
            {
                // GetAttribute returns null when the orientation tag is missing, which makes
                // int.Parse throw. Images without the tag therefore end in the catch and get a
                // null matrix.
                int orientation = int.Parse(new global::Android.Media.ExifInterface(filePath).GetAttribute(global::Android.Media.ExifInterface.TagOrientation));

                var matrix = new Matrix();
                matrix.Reset();
                // On a freshly reset identity matrix, PreRotate and PostRotate give the same
                // result, so the mixed calls only set the angle. Any orientation value without its
                // own case falls to default and keeps the identity.
                switch (orientation)
                {
                    case (int)global::Android.Media.Orientation.Rotate180:
                        matrix.PreRotate(180);
                        break;
                    case (int)global::Android.Media.Orientation.Rotate90:
                        matrix.PostRotate(90);
                        break;
                    case (int)global::Android.Media.Orientation.Rotate270:
                        matrix.PreRotate(270);
                        break;
                    case (int)global::Android.Media.Orientation.Normal:
                        //変換を実施しない
                        break;
                    case (int)global::Android.Media.Orientation.FlipHorizontal:
                    case (int)global::Android.Media.Orientation.FlipVertical:
                        //変換を実施しない
                        break;
                    default:
                        break;
                }
                return matrix;
            }
            catch(Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
                return null;
            }
        }
        //c# streamに変換
        public static Stream GetStream(Bitmap bitmap)
        {
            Stream stream = null;
            try
            {
                stream = new MemoryStream();
                // PNG is lossless, so the quality value 100 does not change the output.
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                // Rewinding is required; otherwise a reader would start at the end of the written
                // data and see nothing.
                stream.Position = 0;
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
            }
            // If bitmap is null, Compress throws after the MemoryStream already exists, so an
            // empty stream is returned rather than null.
            return stream;
        }
        public Stream GetShrinkedStream(string filePath, int width, int height)
        {
            try
            {
                //仕様）ファイルパス指定で縮小
                var bitmap = GetShrinkedBitmap(filePath, width, height);
                // When decoding fails, GetShrinkedBitmap returns null and GetStream then hands
                // back an empty stream, so callers get an empty stream rather than null.
                Stream stream = GetStream(bitmap);
                return stream;
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// ビットマップデータ取得
        /// ファイルパス指定で縮小  width, height は取り込んだ画像転送先のサイズ指定
        /// </summary>
        /// <param name="source"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<Bitmap> GetShrinkedBitmapAsync(ImageSource source, int width, int height)
        {
            Bitmap bitmap = null;
            try
            {
                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                // Bounds-only pass; its null bitmap is ignored. Unlike the path-based overload,
                // this ImageSource path applies no EXIF rotation.
                await GetBitmapAsync(source, options);

                if (width <= 0 || height <= 0)
                {
                    width = options.OutWidth;
                    height = options.OutHeight;
                }

                options.InSampleSize = CalculateInSampleSize(options, width, height);
                options.InPreferredConfig = Bitmap.Config.Argb8888;
                options.InJustDecodeBounds = false;

                // The second pass decodes with the computed sample size; any decode failure is
                // caught inside GetBitmapAsync and leaves bitmap null.
                bitmap = await GetBitmapAsync(source, options);
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
            }
            return bitmap;
        }
        /// <summary>
        /// ビットマップデータ取得
        /// ファイルパス指定で縮小  width, height は取り込んだ画像転送先のサイズ指定
        /// </summary>
        /// <param name="source"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap GetShrinkedBitmap(ImageSource source, int width, int height)
        {
            Bitmap bitmap = null;
            try
            {
                // A null source returns null at once; the async variant has no such check and
                // relies on GetBitmapAsync catching the failure.
                if (source == null) { return null; }
                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                // For a StreamImageSource, each of the two GetBitmap calls obtains its own stream
                // from the converter.
                GetBitmap(source, options);

                if (width <= 0 || height <= 0)
                {
                    width = options.OutWidth;
                    height = options.OutHeight;
                }

                options.InSampleSize = CalculateInSampleSize(options, width, height);
                options.InPreferredConfig = Bitmap.Config.Argb8888;
                options.InJustDecodeBounds = false;

                bitmap = GetBitmap(source, options);
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
            }
            return bitmap;
        }
        /// <summary>
        /// ビットマップデータ取得
        /// ファイルパス指定で縮小  width, height は取り込んだ画像転送先のサイズ指定
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap GetShrinkedBitmap(string filePath, int width, int height)
        {
            Bitmap photoBitmap = null;
            Bitmap bitmap = null;
            Matrix matrix = null;
            try
            {
                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                GetBitmap(filePath, options);
                // Same steps as GetRotateBitmap: a bounds pass, the EXIF matrix, a sampled decode,
                // then a rotated copy.
                matrix = GetMatrix(filePath);

                if (width <= 0 || height <= 0)
                {
                    width = options.OutWidth;
                    height = options.OutHeight;
                }

                options.InSampleSize = CalculateInSampleSize(options, width, height);
                options.InPreferredConfig = Bitmap.Config.Argb8888;
                options.InJustDecodeBounds = false;
                bitmap = GetBitmap(filePath, options);
                Bitmap retval = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
                return retval;
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// ビットマップ取得
        /// options.InJustDecodeBounds = true; を指定するとファイル内容を取得しない
        /// </summary>
        /// <param name="source"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<Bitmap> GetBitmapAsync(ImageSource source, BitmapFactory.Options options)
        {
            Bitmap bitmap = null;
            try
            {
                // Only these two exact types are decoded; subclasses and other ImageSource kinds,
                // such as UriImageSource, fall through and return null.
                if (source.GetType() == typeof(StreamImageSource))
                {
                    // The new Rect only receives padding values from the decoder and is not used
                    // afterwards.
                    bitmap = await BitmapFactory.DecodeStreamAsync(ExplorerDx.Models.Converter.ImgConverter.GetStreamFromImageSource(source), new Rect(), options);
                }
                else if (source.GetType() == typeof(FileImageSource))
                {
                    bitmap = await BitmapFactory.DecodeFileAsync(((FileImageSource)source).File, options);
                }
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
            }
            return bitmap;
        }
        /// <summary>
        /// ビットマップ取得
        /// options.InJustDecodeBounds = true; を指定するとファイル内容を取得しない
        /// </summary>
        /// <param name="source"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static Bitmap GetBitmap(ImageSource source, BitmapFactory.Options options)
        {
            Bitmap bitmap = null;
            try
            {
                if (source == null) { return null; }
                if (source.GetType() == typeof(StreamImageSource))
                {
                    bitmap = Android.Graphics.BitmapFactory.DecodeStream(ExplorerDx.Models.Converter.ImgConverter.GetStreamFromImageSource(source), new Rect(), options);
                }
                else if (source.GetType() == typeof(FileImageSource))
                {
                    bitmap = Android.Graphics.BitmapFactory.DecodeFile(((FileImageSource)source).File, options);
                }
            }
            catch (Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
            }
            return bitmap;
        }
        /// <summary>
        /// ビットマップ取得
        /// options.InJustDecodeBounds = true; を指定するとファイル内容を取得しない
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static Bitmap GetBitmap(string filePath, BitmapFactory.Options options)
        {
            Bitmap bitmap = null;
            try
            {
                // A null or empty path returns null without calling the decoder or logging.
                if (!string.IsNullOrEmpty(filePath))
                {
                    bitmap = BitmapFactory.DecodeFile(filePath, options);
                }
            }
            catch(Exception er)
            {
                ExplorerDx.Library.Utility.LogUtility.OutPutError(er.Message + Environment.NewLine + er.StackTrace);
            }
            return bitmap;
        }
        /// <summary>
        /// 画像の縮小率を計算
        /// </summary>
        /// <param name="options"></param>
        /// <param name="reqWidth"></param>
        /// <param name="reqHeight"></param>
        /// <returns></returns>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            float height = options.OutHeight;
            float width = options.OutWidth;
            // Held as a double so the divisions in the loop are not truncated; it is cast back to
            // int on return.
            double inSampleSize = 1d;

            // No reduction when the image already fits within the target in both dimensions.
            if (height > reqHeight || width > reqWidth)
            {
                // 縮小率を決める
                int halfHeight = (int)(height / 2);
                int halfWidth = (int)(width / 2);

                // The factor doubles only while both halved dimensions, divided by it, stay above
                // the target. A factor above 1 is therefore chosen only when the decoded image
                // still exceeds the target in both dimensions. Example: a 4000×3000 image for a
                // 1000×750 target gives halves of 2000×1500. At factor 1 both exceed the target,
                // so the factor becomes 2; then 1500/2 = 750 is not above 750 and the loop stops.
                // The result is 2, for a 2000×1500 decode.
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }
            return (int)inSampleSize;
        }
        public static Bitmap GetCircularBitmap(Bitmap bitmap)
        {
            if (bitmap == null) { return null; }
            // The radius is half the shorter side, less 2 pixels of room for the 2-pixel white
            // outline. For example, 100×80 gives 40 − 2 = 38.
            float radius = (bitmap.Width > bitmap.Height) ? bitmap.Height / 2f : bitmap.Width / 2f;
            if (radius <= 0)
            {
                radius = 0;
            }
            else
            {
                radius -= 2;
            }
            // A new transparent ARGB_8888 bitmap of the same size; corners outside the circle stay
            // transparent, and the source bitmap is not modified.
            Bitmap output = Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, Bitmap.Config.Argb8888);

            // The shader paints the source pixels at their own coordinates, so filling a circle
            // with it cuts that circle out of the image.
            BitmapShader shader = new BitmapShader(bitmap, Shader.TileMode.Clamp, Shader.TileMode.Clamp);
            Paint paint = new Paint();
            paint.AntiAlias = true;
            paint.SetShader(shader);

            Path path = new Path();
            path.AddCircle(bitmap.Width / 2, bitmap.Height / 2, radius, Path.Direction.Ccw);

            Paint line = new Paint();
            line.AntiAlias = true;
            line.StrokeWidth = 2;
            line.SetStyle(Paint.Style.Stroke);
            line.Color = Color.White;

            Canvas canvas = new Canvas(output);
            // The outline is drawn first at the full radius, then the image disc at radius − 1 is
            // drawn on top. For the 100×80 example, the stroke circles the centre (50, 40) at 38
            // and the picture fills radius 37.
            canvas.DrawPath(path, line);
            canvas.DrawCircle(bitmap.Width / 2, bitmap.Height / 2, radius-1, paint);
            return output;
        }

        public static Bitmap GetBitmap(byte[] image, BitmapFactory.Options opts = null)
        {
            // Null or empty input returns null without calling the decoder.
            if (image == null || image.Length == 0) { return null; }
            // Without options the decoder uses its defaults; passing options lets callers apply
            // the same bounds-only or sampling settings used above.
            if (opts == null)
            {
                return BitmapFactory.DecodeByteArray(image, 0, image.Length);
            }
            else
            {
                return BitmapFactory.DecodeByteArray(image, 0, image.Length, opts);
            }
        }
        public static byte[] GetRgbBytes(Bitmap image)
        {
            var rgbBytes = new System.Collections.Generic.List<byte>();

            // One ARGB int per pixel, read row by row with a stride equal to the width.
            int[] pixels = new int[image.Width * image.Height];
            image.GetPixels(pixels, 0, image.Width, 0, 0, image.Width, image.Height);

            // Alpha is dropped: each pixel becomes three bytes, R, G and B, so a 2×2 bitmap yields
            // 12 bytes in row-major order.
            foreach (var pixel in pixels)
            {
                var color = new Android.Graphics.Color(pixel);
                rgbBytes.AddRange(new byte[] { color.R, color.G, color.B });
            }

            return rgbBytes.ToArray();
        }
        /// <summary>
        /// 保存した画像をアルバムに表示
        /// </summary>
        public static void SetAlbum(string filePath)
        {
            // 画像ファイルをメディアデータベースに登録して
            // ギャラリーなどのアプリケーションに認識されるようにする
            var intent = new Intent(Intent.ActionMediaScannerScanFile);
            // Same media-scan broadcast as in SaveToDisk, for a file written elsewhere; it needs
            // Models.Forms.Context to be set.
            var androidUri = Android.Net.Uri.FromFile(new Java.IO.File(filePath));
            intent.SetData(androidUri);
            Models.Forms.Context.SendBroadcast(intent);
        }
    }
}
