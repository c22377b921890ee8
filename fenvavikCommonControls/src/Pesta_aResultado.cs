using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Pestaña with the shops found (grdTiendas) and, beside them, the data of the shop chosen
	/// (infoPanel1).
	/// </summary>
	public class PestañaResultado : PestañaBase
	{
		public UltraGrid grdTiendas;
		public InfoPanel infoPanel1;

		public PestañaResultado()
		{
			// sized first, so that the anchored grid and panel keep their places when it is resized
			Size = new Size(864, 338);
			grdTiendas = new UltraGrid();
			grdTiendas.SetBounds(8, 28, 560, 300);
			grdTiendas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			infoPanel1 = new InfoPanel();
			infoPanel1.SetBounds(576, 28, 280, 300);
			infoPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			infoPanel1.TitleString = "";
			infoPanel1.ContentString = "";
			Controls.AddRange(new Control[] { grdTiendas, infoPanel1 });
		}
	}
}
