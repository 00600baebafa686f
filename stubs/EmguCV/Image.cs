// Stand-in for Emgu CV's Image (see CvArray.cs).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : CvArray where TColor : struct
    {
        public Image(string fileName) : this(Load(fileName)) { }

        public Image(int width, int height) : this(new Bitmap(width, height, PixelFormat.Format24bppRgb)) { }

        internal Image(Bitmap bmp)
        {
            Bmp = bmp;
            if (typeof(TColor) == typeof(Gray))
                SetGray(Gray(), bmp.Width, bmp.Height);
        }

        public int Width { get { return Bmp.Width; } }

        public int Height { get { return Bmp.Height; } }

        /// <summary>Shares the pixels: drawing on it changes the image.</summary>
        public Bitmap Bitmap { get { return Bmp; } }

        /// <summary>The region that Convert, Resize and Save work on; empty for the whole image.</summary>
        public Rectangle ROI { get; set; }

        Bitmap Region()
        {
            Rectangle r = ROI.IsEmpty ? new Rectangle(0, 0, Width, Height) : Rectangle.Intersect(ROI, new Rectangle(0, 0, Width, Height));
            return Bmp.Clone(r, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// flipType is ignored and the image is always mirrored left to right, unlike Emgu CV,
        /// which also flips vertically or both ways when asked.
        /// </summary>
        public Image<TColor, TDepth> Flip(FlipType flipType)
        {
            Bitmap b = Region();
            b.RotateFlip(RotateFlipType.RotateNoneFlipX);
            return new Image<TColor, TDepth>(b);
        }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>() where TOtherColor : struct
        {
            return new Image<TOtherColor, TOtherDepth>(Region());
        }

        /// <summary>
        /// interpolationType is ignored and drawing is always bicubic, unlike Emgu CV, which uses
        /// the interpolation given.
        /// </summary>
        public Image<TColor, TDepth> Resize(int width, int height, Inter interpolationType)
        {
            var b = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Bitmap src = Region())
            using (Graphics g = Graphics.FromImage(b))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(src, new Rectangle(0, 0, width, height));
            }
            return new Image<TColor, TDepth>(b);
        }

        public void Save(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            ImageFormat format = ext == ".png" ? ImageFormat.Png : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg;
            using (Bitmap b = Region())
            using (var ms = new MemoryStream())
            {
                b.Save(ms, format);
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }

        public static Image<TColor, TDepth> operator -(Image<TColor, TDepth> a, Image<TColor, TDepth> b)
        {
            return new Image<TColor, TDepth>(Combine(a, b, (x, y) => Math.Max(0, x - y)));
        }
    }
}
