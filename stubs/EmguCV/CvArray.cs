// Stand-in for Emgu CV (not served by NuGet; OpenCV's native runtime is not had on every machine here).
// Only the members ImpulseVision calls, computing their results in C# with System.Drawing.
// Every picture is a 24-bit Bitmap (a gray one holds its value in all three channels); files are read
// and written through managed streams, so that MONO_IOMAP maps the program's backslash paths.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public abstract class CvArray : IDisposable
    {
        internal Bitmap Bmp;

        internal static Bitmap Load(string file)
        {
            using (var ms = new MemoryStream(File.ReadAllBytes(file)))
            using (var b = new Bitmap(ms))
                return b.Clone(new Rectangle(0, 0, b.Width, b.Height), PixelFormat.Format24bppRgb);
        }

        /// <summary>Blue, green, red for each pixel, row by row.</summary>
        internal static byte[] Bytes(Bitmap b)
        {
            int w = b.Width, h = b.Height;
            var res = new byte[w * h * 3];
            BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < h; y++)
                Marshal.Copy(d.Scan0 + y * d.Stride, res, y * w * 3, w * 3);
            b.UnlockBits(d);
            return res;
        }

        internal static void Write(Bitmap b, byte[] bgr)
        {
            int w = b.Width, h = b.Height;
            BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < h; y++)
                Marshal.Copy(bgr, y * w * 3, d.Scan0 + y * d.Stride, w * 3);
            b.UnlockBits(d);
        }

        internal static byte[] ToGray(byte[] bgr)
        {
            var g = new byte[bgr.Length / 3];
            for (int i = 0; i < g.Length; i++)
                g[i] = (byte)Math.Round(0.114 * bgr[3 * i] + 0.587 * bgr[3 * i + 1] + 0.299 * bgr[3 * i + 2]);
            return g;
        }

        /// <summary>One gray value a pixel, row by row.</summary>
        internal byte[] Gray()
        {
            return ToGray(Bytes(Bmp));
        }

        /// <summary>Writes a gray picture into this one, in place where the size is the same.</summary>
        internal void SetGray(byte[] gray, int width, int height)
        {
            if (Bmp == null || Bmp.Width != width || Bmp.Height != height)
                Bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            var bgr = new byte[gray.Length * 3];
            for (int i = 0; i < gray.Length; i++)
                bgr[3 * i] = bgr[3 * i + 1] = bgr[3 * i + 2] = gray[i];
            Write(Bmp, bgr);
        }

        internal static Bitmap Combine(CvArray a, CvArray b, Func<int, int, int> op)
        {
            byte[] x = Bytes(a.Bmp), y = Bytes(b.Bmp);
            for (int i = 0; i < x.Length; i++)
                x[i] = (byte)op(x[i], y[i]);
            var res = new Bitmap(a.Bmp.Width, a.Bmp.Height, PixelFormat.Format24bppRgb);
            Write(res, x);
            return res;
        }

        public void Dispose()
        {
            if (Bmp != null)
                Bmp.Dispose();
        }
    }

    public class Mat : CvArray
    {
        public Image<TColor, TDepth> ToImage<TColor, TDepth>(bool tryShareData = false) where TColor : struct
        {
            return new Image<Bgr, byte>(Bmp).Convert<TColor, TDepth>();
        }
    }
}
