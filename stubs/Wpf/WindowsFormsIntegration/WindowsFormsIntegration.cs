// Run-time stand-in for WindowsFormsIntegration, which Mono does not have: an empty control that
// keeps the WPF element it is given. WPF itself does not run here.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        public UIElement Child { get; set; }
    }
}
