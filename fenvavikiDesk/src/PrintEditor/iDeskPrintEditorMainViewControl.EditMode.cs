/*
 * Declares a three-value edit-mode enum and adds an empty partial part to the print editor's user
 * control.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

using fenvavik.Windows.Forms;




using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;

using fenvavik.ProductModel;

using Leadtools;

namespace fenvavik.iDesk {
	/// <summary>
	/// As the first member, EDICION equals zero, so any unassigned field of this type defaults to
	/// it.
	/// </summary>
	public enum enumEditMode { EDICION, AJUSTE_MANUAL, RECORTE };

	public partial class iDeskPrintEditorMainViewControl
    : System.Windows.Forms.UserControl {
    }
}
