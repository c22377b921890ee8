using System;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using fenvavik.Infra.Aplicacion.Cabecera;
using CommonControls;
using Infragistics.Win.UltraWinTabControl;
using fenvavik.Aplicacion.View;
using iDeskAlbum.Dominio;
using IDeskInterfaces;
using fenvavik.Aplicacion.DataPersistence;

namespace iDeskAlbum.Presentacion.Formularios
{
	public partial class FormIDeskAlbum : fenvavik.Aplicacion.View.FormMarco
	{            
		/// <summary>
		/// Matches the EventHandler signature so it can handle Load; its body is empty, so loading
		/// runs nothing here.
		/// </summary>
		private void OnFormLoad(object sender, System.EventArgs e)
		{

		}
	}
}
