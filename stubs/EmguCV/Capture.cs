// Stand-in for Emgu CV's camera capture (see CvArray.cs): a camera is a folder of pictures (DirectShowLib
// stand-in); Capture plays its image files in name order, in a loop, about ten a second, on its own thread.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using DirectShowLib;

namespace Emgu.CV
{
    public class Capture : IDisposable
    {
        static readonly string[] Pictures = { ".jpg", ".jpeg", ".png", ".bmp" };
        readonly string[] files;
        readonly object sync = new object();
        Bitmap current;
        volatile bool running, disposed;

        public event EventHandler ImageGrabbed;

        /// <summary>Non-zero until Dispose.</summary>
        public IntPtr Ptr { get; private set; }

        public Capture(int camIndex)
        {
            string folder = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice)[camIndex].DevicePath;
            files = Directory.GetFiles(folder).Where(f => Pictures.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal).ToArray();
            Ptr = new IntPtr(camIndex + 1);
            new Thread(Play) { IsBackground = true }.Start();
        }

        void Play()
        {
            for (int next = 0; !disposed; Thread.Sleep(100))
            {
                if (!running || files.Length == 0)
                    continue;
                Bitmap frame;
                try
                {
                    frame = CvArray.Load(files[next++ % files.Length]);
                }
                catch (IOException)
                {
                    continue; // unplugged: no frame
                }
                lock (sync)
                    current = frame;
                EventHandler grabbed = ImageGrabbed;
                if (grabbed != null && running)
                    grabbed(this, EventArgs.Empty);
            }
        }

        public void Start() { running = true; }

        public void Pause() { running = false; }

        /// <summary>
        /// Stop does the same as Pause here and leaves the play thread running, whereas Emgu CV's
        /// Stop ends its grab thread.
        /// </summary>
        public void Stop() { running = false; }

        /// <summary>Gives the current frame.</summary>
        public bool Retrieve(Mat image, int channel = 0)
        {
            lock (sync)
            {
                if (current == null)
                    return false;
                image.Bmp = (Bitmap)current.Clone();
            }
            return true;
        }

        public void Dispose()
        {
            running = false;
            disposed = true;
            Ptr = IntPtr.Zero;
        }
    }
}
