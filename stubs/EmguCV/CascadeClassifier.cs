// Stand-in for Emgu CV's CascadeClassifier (see CvArray.cs): OpenCV's HAAR cascade of stumps, new XML format.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Emgu.CV
{
    public class CascadeClassifier : IDisposable
    {
        class Stump { public int Feature; public double Threshold, Left, Right; }

        class Stage { public double Threshold; public Stump[] Stumps; }

        readonly int winW, winH;
        readonly double[][][] features; // each rect: x, y, w, h, weight
        readonly Stage[] stages;

        public CascadeClassifier(string fileName)
        {
            var doc = new XmlDocument();
            doc.Load(fileName);
            XmlNode c = doc.SelectSingleNode("/opencv_storage/cascade");
            winW = int.Parse(c["width"].InnerText);
            winH = int.Parse(c["height"].InnerText);
            features = c["features"].ChildNodes.OfType<XmlElement>()
                .Select(f => f["rects"].ChildNodes.OfType<XmlElement>().Select(r => Numbers(r.InnerText)).ToArray()).ToArray();
            stages = c["stages"].ChildNodes.OfType<XmlElement>().Select(s => new Stage
            {
                Threshold = Numbers(s["stageThreshold"].InnerText)[0],
                Stumps = s["weakClassifiers"].ChildNodes.OfType<XmlElement>().Select(w =>
                {
                    double[] node = Numbers(w["internalNodes"].InnerText), leaf = Numbers(w["leafValues"].InnerText);
                    return new Stump { Feature = (int)node[2], Threshold = node[3], Left = leaf[0], Right = leaf[1] };
                }).ToArray()
            }).ToArray();
        }

        static double[] Numbers(string text)
        {
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
        }

        public Rectangle[] DetectMultiScale(CvArray image, double scaleFactor, int minNeighbors, Size minSize)
        {
            int w = image.Bmp.Width, h = image.Bmp.Height;
            byte[] gray = image.Gray();
            var hits = new List<Rectangle>();
            for (double f = 1; w / f >= winW && h / f >= winH; f *= scaleFactor)
            {
                int sw = (int)Math.Round(w / f), sh = (int)Math.Round(h / f), s = sw + 1;
                double fx = (double)w / sw, fy = (double)h / sh;
                var sum = new double[s * (sh + 1)];
                var sq = new double[s * (sh + 1)];
                for (int y = 0; y < sh; y++)
                    for (int x = 0; x < sw; x++)
                    {
                        double v = Math.Round(Sample(gray, w, h, (x + 0.5) * fx - 0.5, (y + 0.5) * fy - 0.5));
                        int i = (y + 1) * s + x + 1;
                        sum[i] = v + sum[i - 1] + sum[i - s] - sum[i - s - 1];
                        sq[i] = v * v + sq[i - 1] + sq[i - s] - sq[i - s - 1];
                    }
                int step = f < 2 ? 2 : 1;
                for (int y = 0; y + winH <= sh; y += step)
                    for (int x = 0; x + winW <= sw; x += step)
                        if (IsFace(sum, sq, s, x, y))
                            hits.Add(new Rectangle((int)Math.Round(x * f), (int)Math.Round(y * f), (int)Math.Round(winW * f), (int)Math.Round(winH * f)));
            }
            return Group(hits, minNeighbors);
        }

        static double Sample(byte[] g, int w, int h, double sx, double sy)
        {
            sx = Math.Min(Math.Max(sx, 0), w - 1);
            sy = Math.Min(Math.Max(sy, 0), h - 1);
            int x0 = (int)sx, y0 = (int)sy, x1 = Math.Min(x0 + 1, w - 1), y1 = Math.Min(y0 + 1, h - 1);
            double ax = sx - x0, ay = sy - y0;
            return (1 - ay) * ((1 - ax) * g[y0 * w + x0] + ax * g[y0 * w + x1]) + ay * ((1 - ax) * g[y1 * w + x0] + ax * g[y1 * w + x1]);
        }

        static double RectSum(double[] ii, int s, int x, int y, int w, int h)
        {
            return ii[(y + h) * s + x + w] - ii[y * s + x + w] - ii[(y + h) * s + x] + ii[y * s + x];
        }

        bool IsFace(double[] sum, double[] sq, int s, int x, int y)
        {
            int iw = winW - 2, ih = winH - 2;
            double total = RectSum(sum, s, x + 1, y + 1, iw, ih), squares = RectSum(sq, s, x + 1, y + 1, iw, ih);
            double nf = iw * ih * squares - total * total;
            nf = nf > 0 ? Math.Sqrt(nf) : 1;
            foreach (Stage stage in stages)
            {
                double t = 0;
                foreach (Stump st in stage.Stumps)
                {
                    double v = 0;
                    foreach (double[] r in features[st.Feature])
                        v += r[4] * RectSum(sum, s, x + (int)r[0], y + (int)r[1], (int)r[2], (int)r[3]);
                    t += v / nf < st.Threshold ? st.Left : st.Right;
                }
                if (t < stage.Threshold)
                    return false;
            }
            return true;
        }

        /// <summary>Joins neighbouring hits; a group of more than minNeighbors hits gives its average rectangle.</summary>
        static Rectangle[] Group(List<Rectangle> hits, int minNeighbors)
        {
            int n = hits.Count;
            var parent = Enumerable.Range(0, n).ToArray();
            Func<int, int> root = null;
            root = i => parent[i] == i ? i : (parent[i] = root(parent[i]));
            for (int i = 0; i < n; i++)
                for (int j = i + 1; j < n; j++)
                {
                    Rectangle a = hits[i], b = hits[j];
                    double d = 0.2 * (Math.Min(a.Width, b.Width) + Math.Min(a.Height, b.Height)) / 2;
                    if (Math.Abs(a.X - b.X) <= d && Math.Abs(a.Y - b.Y) <= d && Math.Abs(a.Right - b.Right) <= d && Math.Abs(a.Bottom - b.Bottom) <= d)
                        parent[root(i)] = root(j);
                }
            return Enumerable.Range(0, n).GroupBy(root).Where(g => g.Count() > minNeighbors).Select(g => new Rectangle(
                (int)Math.Round(g.Average(i => hits[i].X)), (int)Math.Round(g.Average(i => hits[i].Y)),
                (int)Math.Round(g.Average(i => hits[i].Width)), (int)Math.Round(g.Average(i => hits[i].Height)))).ToArray();
        }

        public void Dispose() { }
    }
}
