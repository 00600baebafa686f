// Stand-in for DirectShowLib: DirectShow and cameras don't exist here. A camera is a subfolder of the folder
// named by the environment variable CAMERAS (else "Cameras" in the working folder), named after the folder;
// adding or removing a subfolder plugs or unplugs it. Only the members ImpulseVision calls.
using System;
using System.IO;
using System.Linq;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class DsDevice
    {
        public string Name { get; private set; }

        /// <summary>The camera's folder, whose pictures the capture plays.</summary>
        public string DevicePath { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            string root = Environment.GetEnvironmentVariable("CAMERAS") ?? Path.Combine(Directory.GetCurrentDirectory(), "Cameras");
            if (category != FilterCategory.VideoInputDevice || !Directory.Exists(root))
                return new DsDevice[0];
            return Directory.GetDirectories(root).OrderBy(d => d, StringComparer.Ordinal)
                .Select(d => new DsDevice { Name = Path.GetFileName(d), DevicePath = d }).ToArray();
        }
    }
}
