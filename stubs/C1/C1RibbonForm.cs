// Stand-in for the ComponentOne C1Ribbon form (commercial control, not available): a plain
// Windows Forms Form carrying the one member the program sets.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Visual styles of the ribbon form (stand-in: only the styles the program names).
    /// </summary>
    public enum VisualStyle
    {
        Office2010Silver,
        Office2010Black
    }

    /// <summary>
    /// Stand-in for the ComponentOne ribbon form: a plain Form.
    /// </summary>
    public class C1RibbonForm : Form
    {
        /// <summary>
        /// The visual style the form was designed with (kept, not drawn).
        /// </summary>
        public VisualStyle VisualStyleHolder { get; set; }
    }
}
