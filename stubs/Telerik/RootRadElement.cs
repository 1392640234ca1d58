// Stand-in for Telerik UI for WinForms (Telerik.WinControls), a commercial library that no registry
// serves: only the members that FormMain uses, over the plain Windows Forms controls.
using System.Drawing;

namespace Telerik.WinControls
{
    /// <summary>
    /// The element tree's root of a control. The plain controls lay themselves out, so its values
    /// are only kept.
    /// </summary>
    public class RootRadElement
    {
        public Rectangle ControlBounds { get; set; }
        public bool StretchVertically { get; set; }
    }
}
