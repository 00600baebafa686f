// Stand-in for Emgu CV's face recognizers (see CvArray.cs): Eigenfaces as OpenCV defines them.
using System;
using System.Linq;

namespace Emgu.CV.Face
{
    public class FaceRecognizer : IDisposable
    {
        public struct PredictionResult
        {
            public int Label;
            public double Distance;
        }

        public void Dispose() { }
    }

    public class EigenFaceRecognizer : FaceRecognizer
    {
        readonly int numComponents;
        readonly double threshold;
        double[] mean;
        double[][] components;
        double[][] projections;
        int[] labels;

        public EigenFaceRecognizer(int numComponents, double threshold)
        {
            this.numComponents = numComponents;
            this.threshold = threshold;
        }

        public void Train<TColor, TDepth>(Image<TColor, TDepth>[] images, int[] labels) where TColor : struct
        {
            int n = images.Length;
            double[][] a = images.Select(i => i.Gray().Select(v => (double)v).ToArray()).ToArray();
            int d = a[0].Length;
            mean = new double[d];
            foreach (double[] x in a)
                for (int k = 0; k < d; k++)
                    mean[k] += x[k];
            for (int k = 0; k < d; k++)
                mean[k] /= n;
            foreach (double[] x in a)
                for (int k = 0; k < d; k++)
                    x[k] -= mean[k];

            // The eigenvectors v of A*At (n x n) give the principal components u = At*v.
            var c = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = i; j < n; j++)
                    c[i, j] = c[j, i] = Dot(a[i], a[j]);
            double[] values;
            double[,] vectors;
            Jacobi(c, n, out values, out vectors);
            int[] order = Enumerable.Range(0, n).OrderByDescending(i => values[i]).ToArray();
            int count = numComponents <= 0 || numComponents > n ? n : numComponents;
            double top = Math.Max(values[order[0]], 0);
            components = order.Take(count).Select(o =>
            {
                var u = new double[d];
                // An eigenvalue of rounding noise stands for a vector of length 0, which stays 0.
                if (values[o] <= top * 1e-9)
                    return u;
                for (int i = 0; i < n; i++)
                    for (int k = 0; k < d; k++)
                        u[k] += vectors[i, o] * a[i][k];
                double norm = Math.Sqrt(Dot(u, u));
                for (int k = 0; k < d; k++)
                    u[k] /= norm;
                return u;
            }).ToArray();
            projections = a.Select(Project).ToArray();
            this.labels = labels.ToArray();
        }

        double[] Project(double[] centred)
        {
            return components.Select(u => Dot(u, centred)).ToArray();
        }

        static double Dot(double[] x, double[] y)
        {
            double s = 0;
            for (int k = 0; k < x.Length; k++)
                s += x[k] * y[k];
            return s;
        }

        /// <summary>The nearest training image's label when it is nearer than the threshold, else -1.</summary>
        public PredictionResult Predict(CvArray image)
        {
            double[] p = Project(image.Gray().Select((v, k) => v - mean[k]).ToArray());
            var res = new PredictionResult { Label = -1, Distance = double.MaxValue };
            for (int i = 0; i < projections.Length; i++)
            {
                double dist = Math.Sqrt(projections[i].Select((v, k) => (v - p[k]) * (v - p[k])).Sum());
                if (dist < res.Distance)
                    res = new PredictionResult { Label = labels[i], Distance = dist };
            }
            if (res.Distance >= threshold)
                res.Label = -1;
            return res;
        }

        /// <summary>Eigenvalues and eigenvectors (columns) of a symmetric matrix by cyclic Jacobi rotations.</summary>
        static void Jacobi(double[,] a, int n, out double[] values, out double[,] v)
        {
            v = new double[n, n];
            for (int i = 0; i < n; i++)
                v[i, i] = 1;
            for (int sweep = 0; sweep < 100; sweep++)
            {
                double off = 0, all = 0;
                for (int p = 0; p < n; p++)
                    for (int q = 0; q < n; q++)
                    {
                        all += a[p, q] * a[p, q];
                        if (p != q)
                            off += a[p, q] * a[p, q];
                    }
                if (off <= all * 1e-30)
                    break;
                for (int p = 0; p < n - 1; p++)
                    for (int q = p + 1; q < n; q++)
                    {
                        if (a[p, q] == 0)
                            continue;
                        double theta = (a[q, q] - a[p, p]) / (2 * a[p, q]);
                        double t = Math.Sign(theta == 0 ? 1 : theta) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
                        double cos = 1 / Math.Sqrt(t * t + 1), sin = t * cos;
                        for (int k = 0; k < n; k++)
                        {
                            double kp = a[k, p], kq = a[k, q];
                            a[k, p] = cos * kp - sin * kq;
                            a[k, q] = sin * kp + cos * kq;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double pk = a[p, k], qk = a[q, k];
                            a[p, k] = cos * pk - sin * qk;
                            a[q, k] = sin * pk + cos * qk;
                            double vp = v[k, p], vq = v[k, q];
                            v[k, p] = cos * vp - sin * vq;
                            v[k, q] = sin * vp + cos * vq;
                        }
                    }
            }
            values = new double[n];
            for (int i = 0; i < n; i++)
                values[i] = a[i, i];
        }
    }
}
