using System.Windows.Forms;
using System.Drawing.Printing;

using fenvavik.Windows.Forms;
using fenvavik.iDesk.lib;

using iDeskController;
using fenvavik.iDesk.MainView;

using FenvavikUtils;

using WiewInterfaces;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;

using fenvavik.iDesk.habilitaciones;
using ProfessionalAlbumModel;
using fenvavik.ProductModel;
using fenvavik.iDesk.viewExtension;

using Leadtools;

namespace fenvavik.iDesk {
	/// <summary>
	/// Members take the values 0, 1 and 2 in declared order, so reordering changes any integer
	/// derived from them.
	/// </summary>
	public enum enumEditMode { EDICION, AJUSTE_MANUAL, RECORTE };

	public partial class iDeskPrintEditorMainViewControl
    : System.Windows.Forms.UserControl {
		/// <summary>
		/// All four handlers share one signature and receive the current number of copies.
		/// </summary>
		public delegate void MasClick(int numCopias);
		public delegate void MenosClick(int numCopias);
		public delegate void GuardarClick(int numCopias);
		public delegate void VolverClick(int numCopias);
    }
}
