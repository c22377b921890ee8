/*
 * Adds to FormIDeskAlbum the OnFormLoad method, whose empty body does no work when called.
 */
using System;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using Infragistics.Win.UltraWinTabControl;

namespace iDeskAlbum.Presentacion.Formularios
{
	public partial class FormIDeskAlbum
	{            
		private void OnFormLoad(object sender, System.EventArgs e)
		{

		}
	}
}
