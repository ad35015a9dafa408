// Run-time stand-in for WPF's PresentationFramework, which Mono does not have. It holds only what
// class loading touches; WPF itself does not run here.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
    }
}
