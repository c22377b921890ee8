namespace fenvavik.CommonControls.ImageBrowser.FileBrowser
{
    #region Using Directives


    #endregion

    #region Delegates

    /// <summary>
    /// A event handler delegate for the <see cref="FileBrowser.SelectedFolderChanged"/> event.
    /// </summary>
    /// <param name="sender">The <see cref="FileBrowser"/> whose selected folder changed.</param>
    /// <param name="e">The <see cref="SelectedFolderChangedEventArgs"/> instance containing the event data.</param>
    public delegate void SelectedFolderChangedEventHandler(object sender, SelectedFolderChangedEventArgs e);

    /// <summary>
    /// Drops the event handler.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="DropEventArgs"/> instance containing the event data.</param>
    internal delegate void DropEventHandler(object sender, DropEventArgs e);

    /// <summary>
    /// Drags the enter event handler.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="DragEnterEventArgs"/> instance containing the event data.</param>
    public delegate void DragEnterEventHandler(object sender, DragEnterEventArgs e);

    /// <summary>
    /// A event handler delegate for the context menu mouse hover event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="ContextMenuMouseHoverEventArgs"/> instance containing the event data.</param>
    public delegate void ContextMenuMouseHoverEventHandler(object sender, ContextMenuMouseHoverEventArgs e);

    #endregion
}
