using System;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
    #region delegate

    /// <summary>
    /// Gets the UltraTreeNode itself, with no sender argument.
    /// </summary>
    public delegate void OnTreeMouseUp(Infragistics.Win.UltraWinTree.UltraTreeNode node, MouseEventArgs e);

    /// <summary>
    /// The value is passed as decimal; the same applies to StartEditHandler and EndEditHandler.
    /// </summary>
    public delegate void ValueChangedHandler(object sender, decimal value);

    public delegate void StartEditHandler(object sender, decimal value);

    public delegate void EndEditHandler(object sender, decimal value);

    /// <summary>
    /// No sender is passed; receivers get only the orientation, desplValue and the line size.
    /// </summary>
    public delegate void OnSlideEvent(OrientationType orient, int desplValue, int lineWidth, int lineHeight);

    //
    // Progress bar delegates definition.
    //
    #region Definitions

    /// <summary>
    /// Delegate which relates to the process that the progress bar
    /// is showing.
    /// </summary>
    public delegate void WaitProcess();

    /// <summary>
    /// Delegate which relates to the Progress process.
    /// </summary>
    public delegate void ProgressProcess();

    /// <summary>
    /// Delegate for the progress template process.
    /// </summary>
    public delegate void ProgressTemplateProcess();

    #endregion

    //
    //iDeskToolbar events
    //
    #region iDeskToolbar events

    public delegate void iDeskToolbarOpenAlbumEventHandler(object sender, iDeskToolbarEventArgs args);

    public delegate void iDeskToolbarOrderCartEventHandler(object sender, iDeskToolbarEventArgs args);

    public delegate void iDeskToolbarPriceListEventHandler(object sender, iDeskToolbarEventArgs args);

    public delegate void iDeskToolbarViewOrdersClickEventHandler(object sender, iDeskToolbarEventArgs args);

    public delegate void iDeskToolbarLanguageChangedEventHandler(object sender, iDeskToolbarLanguageChangedEventArgs args);

    #endregion

    #endregion
}
