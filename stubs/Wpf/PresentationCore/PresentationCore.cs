// Run-time stand-in for WPF's PresentationCore, which Mono does not have. It holds only what
// class loading and the Windows Forms code touch; WPF itself does not run here.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class UIElement
    {
    }
}

namespace System.Windows.Media.Media3D
{
    public struct Point3D
    {
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
