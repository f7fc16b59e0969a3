// Stand-in for the ComponentOne C1Command docking tab page (commercial control, not available):
// a plain Windows Forms Panel.
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// Stand-in for the ComponentOne docking tab page: a plain Panel.
    /// </summary>
    public class C1DockingTabPage : Panel
    {
    }
}
