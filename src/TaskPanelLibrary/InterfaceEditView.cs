namespace TaskPanelLibrary
{
    /// <summary>
    /// A view that edits data and must be asked before it is closed.
    /// </summary>
    public interface InterfaceEditView
    {
        /// <summary>
        /// Whether the view has changes not yet acted on.
        /// </summary>
        bool Dirty { get; set; }

        /// <summary>
        /// Stores what the view shows before it is left.
        /// </summary>
        void TidyUp();

        /// <summary>
        /// Returns true when the view may close; Shutdown is true when the program is ending.
        /// </summary>
        bool OkToClose(bool Shutdown);
    }
}
