// Stand-in for Android.Graphics on SkiaSharp: bitmaps are decoded, rotated, drawn and encoded
// for real.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal SKBitmap Sk { get; }

        internal Bitmap(SKBitmap bitmap)
        {
            Sk = bitmap;
        }

        protected Bitmap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int Width => Sk.Width;
        public int Height => Sk.Height;

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var data = Sk.Encode(format.Format, quality))
                data.SaveTo(stream);
            // Always true here, and a failed encode throws rather than giving false as Android
            // does.
            return true;
        }

        public static Bitmap CreateBitmap(int width, int height, Config config) =>
            new Bitmap(new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));

        /// <summary>The source region transformed by the matrix (a rotation turns the size).</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // The filter flag is ignored here; Android uses it to smooth the result when the
            // matrix does more than translate.
            var sk = m?.Sk ?? SKMatrix.Identity;
            var bounds = sk.MapRect(new SKRect(0, 0, width, height));
            var result = new SKBitmap((int)Math.Round(bounds.Width), (int)Math.Round(bounds.Height), SKColorType.Rgba8888, SKAlphaType.Premul);
            using (var canvas = new SKCanvas(result))
            {
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(ref sk);
                canvas.DrawBitmap(source.Sk, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height));
            }
            return new Bitmap(result);
        }

        /// <summary>ARGB pixels, as Android gives them.</summary>
        public void GetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
                for (int col = 0; col < width; col++)
                    pixels[offset + row * stride + col] = (int)(uint)Sk.GetPixel(x + col, y + row);
        }

        /// <summary>Sets ARGB pixels, as Android takes them.</summary>
        public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
                for (int col = 0; col < width; col++)
                    Sk.SetPixel(x + col, y + row, (SKColor)(uint)pixels[offset + row * stride + col]);
        }

        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            internal SKEncodedImageFormat Format { get; }

            private CompressFormat(SKEncodedImageFormat format)
            {
                Format = format;
            }

            public static CompressFormat Png { get; } = new CompressFormat(SKEncodedImageFormat.Png);
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; } = 1;
            public Bitmap.Config InPreferredConfig { get; set; }
            public int OutWidth { get; internal set; }
            public int OutHeight { get; internal set; }
        }

        /// <summary>Decodes, reducing by InSampleSize; with InJustDecodeBounds only the size is read.</summary>
        private static Bitmap Decode(byte[] data, Options opts)
        {
            using (var codec = SKCodec.Create(new MemoryStream(data)))
            {
                if (codec == null)
                    return null;
                if (opts != null)
                {
                    opts.OutWidth = codec.Info.Width;
                    opts.OutHeight = codec.Info.Height;
                    if (opts.InJustDecodeBounds)
                        return null;
                }
                var bitmap = SKBitmap.Decode(codec);
                // Any sample size divides the size here: 3 on a 300x200 image gives 100x66, while
                // Android rounds the sample size down to a power of two, so 3 acts as 2 and gives
                // 150x100.
                int sample = Math.Max(1, opts?.InSampleSize ?? 1);
                if (sample > 1)
                {
                    var info = new SKImageInfo(Math.Max(1, bitmap.Width / sample), Math.Max(1, bitmap.Height / sample));
                    var scaled = bitmap.Resize(info, SKFilterQuality.Medium);
                    bitmap.Dispose();
                    bitmap = scaled;
                }
                if (opts != null)
                {
                    opts.OutWidth = bitmap.Width;
                    opts.OutHeight = bitmap.Height;
                }
                return new Bitmap(bitmap);
            }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts) => Decode(data.AsSpan(offset, length).ToArray(), opts);

        public static Bitmap DecodeFile(string pathName, Options opts) => File.Exists(pathName) ? Decode(File.ReadAllBytes(pathName), opts) : null;

        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return Decode(memory.ToArray(), opts);
            }
        }

        public static Task<Bitmap> DecodeFileAsync(string pathName, Options opts) => Task.Run(() => DecodeFile(pathName, opts));

        public static Task<Bitmap> DecodeStreamAsync(Stream stream, Rect outPadding, Options opts) => Task.Run(() => DecodeStream(stream, outPadding, opts));
    }

    public class Matrix : Java.Lang.Object
    {
        internal SKMatrix Sk = SKMatrix.Identity;

        public void Reset() => Sk = SKMatrix.Identity;

        public bool PreRotate(float degrees)
        {
            Sk = SKMatrix.Concat(Sk, SKMatrix.CreateRotationDegrees(degrees));
            return true;
        }

        public bool PostRotate(float degrees)
        {
            Sk = SKMatrix.Concat(SKMatrix.CreateRotationDegrees(degrees), Sk);
            return true;
        }
    }

    public struct Color
    {
        public byte A;
        public byte R;
        public byte G;
        public byte B;

        public Color(int argb)
        {
            A = (byte)(argb >> 24);
            R = (byte)(argb >> 16);
            G = (byte)(argb >> 8);
            B = (byte)argb;
        }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        internal SKColor Sk => new SKColor(R, G, B, A);
    }

    public class Point : Java.Lang.Object
    {
        public int X;
        public int Y;
    }

    public class Rect : Java.Lang.Object
    {
    }

    public class Shader : Java.Lang.Object
    {
        internal SKShader Sk { get; set; }

        public sealed class TileMode : Java.Lang.Object
        {
            public static TileMode Clamp { get; } = new TileMode();
        }
    }

    public class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY)
        {
            // The tile modes are ignored and both axes clamp; Clamp is the only mode offered.
            Sk = SKShader.CreateBitmap(bitmap.Sk, SKShaderTileMode.Clamp, SKShaderTileMode.Clamp);
        }
    }

    public class Paint : Java.Lang.Object
    {
        internal SKPaint Sk { get; } = new SKPaint();

        public bool AntiAlias { set => Sk.IsAntialias = value; }
        public float StrokeWidth { set => Sk.StrokeWidth = value; }
        public Color Color { set => Sk.Color = value.Sk; }

        public Shader SetShader(Shader shader)
        {
            Sk.Shader = shader?.Sk;
            return shader;
        }

        public void SetStyle(Style style) => Sk.Style = style.Sk;

        public sealed class Style : Java.Lang.Object
        {
            internal SKPaintStyle Sk { get; }

            private Style(SKPaintStyle style)
            {
                Sk = style;
            }

            public static Style Stroke { get; } = new Style(SKPaintStyle.Stroke);
        }
    }

    public class Path : Java.Lang.Object
    {
        internal SKPath Sk { get; } = new SKPath();

        /// <summary>
        /// The direction argument is ignored and the circle is always added counterclockwise.
        /// </summary>
        public void AddCircle(float x, float y, float radius, Direction dir) => Sk.AddCircle(x, y, radius, SKPathDirection.CounterClockwise);

        public sealed class Direction : Java.Lang.Object
        {
            public static Direction Ccw { get; } = new Direction();
        }
    }

    public class Canvas : Java.Lang.Object
    {
        private readonly SKCanvas canvas;

        public Canvas(Bitmap bitmap)
        {
            canvas = new SKCanvas(bitmap.Sk);
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            canvas.DrawCircle(cx, cy, radius, paint.Sk);
            canvas.Flush();
        }

        public void DrawPath(Path path, Paint paint)
        {
            canvas.DrawPath(path.Sk, paint.Sk);
            canvas.Flush();
        }
    }
}
