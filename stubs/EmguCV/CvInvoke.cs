// Stand-in for Emgu CV's CvInvoke (see CvArray.cs).
using System;
using System.Linq;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        /// <summary>Kept for the caller; everything here runs on the processor.</summary>
        public static bool UseOpenCL { get; set; }

        public static void CvtColor(CvArray src, CvArray dst, ColorConversion code, int dstCn = 0)
        {
            dst.SetGray(src.Gray(), src.Bmp.Width, src.Bmp.Height);
        }

        /// <summary>Spreads the gray levels by their cumulative histogram.</summary>
        public static void EqualizeHist(CvArray src, CvArray dst)
        {
            byte[] g = src.Gray();
            var cdf = new int[256];
            foreach (byte v in g)
                cdf[v]++;
            for (int i = 1; i < 256; i++)
                cdf[i] += cdf[i - 1];
            int min = cdf.First(c => c > 0);
            var lut = new byte[256];
            for (int i = 0; i < 256; i++)
                lut[i] = g.Length == min ? (byte)i : (byte)Math.Round(Math.Max(0, cdf[i] - min) * 255.0 / (g.Length - min));
            dst.SetGray(g.Select(v => lut[v]).ToArray(), src.Bmp.Width, src.Bmp.Height);
        }

        public static void AbsDiff(CvArray src1, CvArray src2, CvArray dst)
        {
            dst.Bmp = CvArray.Combine(src1, src2, (x, y) => Math.Abs(x - y));
        }

        public static int CountNonZero(CvArray arr)
        {
            return arr.Gray().Count(v => v != 0);
        }
    }
}
