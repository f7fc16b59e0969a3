// Stand-in for a third-party list control (renamed copy in the original product, not available):
// the list's enums, with the members the program names.
namespace SliQListView
{
    /// <summary>
    /// Embedded editor type of a column.
    /// </summary>
    public enum GLActivatedEmbeddedTypes
    {
        NormalCheckBox
    }

    /// <summary>
    /// Visual style of the list.
    /// </summary>
    public enum GLControlStyles
    {
        Managed2005
    }

    /// <summary>
    /// Which grid lines are drawn.
    /// </summary>
    public enum GLGridLines
    {
        GLGridLinesNone
    }

    /// <summary>
    /// Style of the grid lines.
    /// </summary>
    public enum GLGridLineStyles
    {
        GLGridLineStylesHorizontal
    }

    /// <summary>
    /// Kind of grid.
    /// </summary>
    public enum GLGridTypes
    {
        GLGridTypesListView
    }

    /// <summary>
    /// How the list sorts.
    /// </summary>
    public enum SortTypes
    {
        None
    }

    /// <summary>
    /// What changed in a ChangedEvent.
    /// </summary>
    public enum ChangedTypes
    {
        /// <summary>A cell changed (its check box was ticked or unticked).</summary>
        Subitem
    }
}
