// Stand-in for Emgu CV's colour types and enums (see CvArray.cs).
namespace Emgu.CV.Structure
{
    public struct Bgr { }

    public struct Gray { }
}

namespace Emgu.CV.CvEnum
{
    public enum FlipType { Horizontal = 1 }

    public enum Inter { Cubic = 2 }

    public enum ColorConversion { Bgr2Gray = 6 }
}
