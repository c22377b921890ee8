/*
 * Adds the mask, tab, expander, splitter and thumbnail-size behaviour to the album editing view.
 * ScanNewMasks compares the mask root folder on disk with volume 0 of the mask file catalog and
 * registers files that are missing from it. The material palette tabs keep only the active tab
 * wide and labelled. The two expandable group boxes divide pnlMascaras between them. The size
 * trackbars and the bottom panel size set thumbnail sizes in the photo, layout and sheet lists.
 */
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using iDeskAlbum.Idiomas;
using iDeskAlbum.Operacion;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using fenvavik.CommonControls;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Fenvavik.ImageAlbum.Controles.ListaMascaras;
using Fenvavik.ImageAlbum.Comandos;
using Fenvavik.Util;

namespace iDeskAlbum.Presentacion.Vistas
{
    public partial class VistaEditarAlbum : VistaEditarBase
    {
	    /// <summary>
	    /// Reads the catalog root location, then walks each immediate subfolder of it on disk,
	    /// adding any file not found in volume 0 under the catalog folder with the same name.
	    /// </summary>
	    private void ScanNewMasks()
	    {
			// Kept so the list can return to the folder the user had open once the scan ends.
			CarpetaCatalogoMascaras lastFolder = listaMascaras.CarpetaSeleccionada;

			// Showing null empties the list while the catalog is being changed.
			listaMascaras.MostrarCarpeta(null);

			var model = ObtenerModelo();

			// An empty path means no root location was found. The catch swallows any exception
			// raised while reading the chain, and the scan is then skipped.
			string path = "";
			try
			{
				if (model != null && model.CatalogoMascaras != null && model.CatalogoMascaras.CarpetaRaiz != null)
				{
					path = model.CatalogoMascaras.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
				}
			}
			catch
			{
			}

			if (path != "")
			{
				string[] subFolders = Directory.GetDirectories(path);

				foreach (string f in subFolders)
				{
					string[] files = Directory.GetFiles(f);

					// A subfolder is searched only when its file count differs from the count
					// reported for volume 0. If both are, say, 12, every file in that subfolder is
					// skipped.
					if (files.Length != model.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
					{
						string folderName = Path.GetFileName(f);

						foreach(string file in files)
						{
							// Lookups use the relative key "folder\file". For example, a file
							// "m1.png" in subfolder "Marcos" is searched as "Marcos\m1.png".
							string fullPath = folderName + "\\" + Path.GetFileName(file);
							var fileCatalog = model.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(fullPath);

							if (fileCatalog == null)
							{
								// A file whose subfolder has no catalog folder of the same name is
								// left unregistered.
								var catalogFolder = model.CatalogoMascaras.CarpetaRaiz.BuscarCarpeta(folderName);

								if (catalogFolder != null)
								{
									// The new entry is created in volume 0 and then also handed to
									// the mask catalog itself.
									var newFileCatalog = model.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(catalogFolder.CarpetaCatalogo, fullPath);

									model.CatalogoMascaras.AgregarArchivo(newFileCatalog);
								}
							}
						}
					}
				}

				if (lastFolder != null)
				{
					listaMascaras.MostrarCarpeta(lastFolder);
				}
			}
	    }

		#region Identificadores de pestañas del control de material

		/// <summary>
		/// Devuelve el texto a mostrar en cada pestaña del control de material.
		/// </summary>
		/// <param name="tab">Pestaña.</param>
		/// <returns>Cadena con el texto a mostrar en la pestaña o 
		/// nulo si no ha de mostrar ningún texto.</returns>
		private string GetTabText(UltraTab tab)
		{
			// Keys must match exactly, including "Diseños". Any other key is shown as its own
			// text.
			switch (tab.Key)
			{
				case "Imagenes":
					return LiteralesAplicacion.Material_Imagenes;

				case "Cliparts":
					return LiteralesAplicacion.Material_Cliparts;

				case "Diseños":
					return LiteralesAplicacion.Material_Layouts;

				case "Fondos":
					return LiteralesAplicacion.Material_Texturas;
			}

			return tab.Key;
		}

		/// <summary>
		/// Manejador del evento SelectedTabChanged del control de material.
		/// </summary>
		/// <param name="sender">Componente que generó el evento.</param>
		/// <param name="e">Argumentos de evento.</param>
		private void tcPaletaMaterial_SelectedTabChanged(object sender,
			SelectedTabChangedEventArgs e)
		{
			// Only the active tab is 115 px wide and shows its text. Every other tab becomes 48 px
			// wide with empty text.
			foreach (UltraTab t in tcPaletaMaterial.Tabs)
			{
				if (t.Active)
				{
					t.FixedWidth = 115;
					t.Text = GetTabText(t);
				}
				else
				{
					t.FixedWidth = 48;
					t.Text = "";
				}
			}
		}

		#endregion

		#region Controles ampliables

		/// <summary>
		/// Sizes the two expanders so that both open means each gets half of pnlMascaras' height,
		/// and one open means that one gets the full height less 25.
		/// </summary>
		private void ExpandMasks(UltraExpandableGroupBox expander)
		{
			try
			{
				// The expanding flag makes a call that starts while another is running return at
				// once.
				if (expanding) return;

				expanding = true;
				expanderMascaras.SuspendLayout();
				expanderCliparts.SuspendLayout();

				// If the masks box just opened, it shares the panel with an open cliparts box or
				// takes the full height alone. If it just closed, an open cliparts box takes the
				// full height.
				if (expander == expanderMascaras)
				{
					if (expander.Expanded)
					{
						if (expanderCliparts.Expanded)
						{
							expanderCliparts.Size =
								new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 2);

							expanderMascaras.Size =
								new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 2);
						}
						else
						{
							// Height / 1 - 25 is the panel height minus 25. A 400 px panel gives a
							// 375 px box.
							expanderMascaras.Size = 
								new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 1 - 25);
						}
					}
					else if (expanderCliparts.Expanded)
					{
						expanderCliparts.Size =
							new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 1 - 25);
					}
				}

				// This mirrors the masks branch with the roles of the two boxes swapped.
				if (expander == expanderCliparts)
				{
					if (expander.Expanded)
					{
						if (expanderMascaras.Expanded)
						{
							expanderCliparts.Size =
								new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 2);

							expanderMascaras.Size =
								new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 2);
						}
						else
						{
							expanderCliparts.Size =
								new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 1 - 25);
						}
					}
					else if (expanderMascaras.Expanded)
					{
						expanderMascaras.Size =
							new Size(pnlMascaras.Size.Width, pnlMascaras.Height / 1 - 25);
					}
				}
			}
			catch
			{
			}
			finally
			{
				// Runs after the swallowed catch as well, so layout resumes and the flag is
				// cleared.
				expanderMascaras.ResumeLayout();
				expanderCliparts.ResumeLayout();
				expanding = false;
			}
		}

	    /// <summary>
	    /// Both expanders use the same routine. The sender identifies which box changed state.
	    /// </summary>
	    private void expanderMascaras_ExpandedStateChanged(object sender, EventArgs e)
		{
			ExpandMasks(sender as UltraExpandableGroupBox);
		}

		private void expanderCliparts_ExpandedStateChanged(object sender, EventArgs e)
		{
			ExpandMasks(sender as UltraExpandableGroupBox);
		}
		#endregion

		#region Tamaño de los paneles

		/// <summary>
		/// Manejador del evento ClickCollapse del separador del panel inferior.
		/// </summary>
		/// <param name="sender">Objeto que envía el evento.</param>
		/// <param name="e">Argumentos del evento.</param>
		private void splitBottomPanel_ClickCollapse(object sender, EventArgs e)
		{
			// ZoomTodo is called only when the bottom panel ends up collapsed. Reopening it leaves
			// the zoom as it is.
			if (splitBottomPanel.IsCollapsed)
			{
				if (editorComposicion != null)
				{
					try
					{
						editorComposicion.ZoomTodo();
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Manejador del evento ClickCollapse del separador del panel derecho.
		/// </summary>
		/// <param name="sender">Objeto que envía el evento.</param>
		/// <param name="e">Argumentos del evento.</param>
		private void splitRightPanel_ClickCollapse(object sender, EventArgs e)
		{
			// Unlike the bottom splitter, this handler zooms on both collapse and expand. Any
			// exception from the editor is ignored.
			if (editorComposicion != null)
			{
				try
				{
					editorComposicion.ZoomTodo();
				}
				catch
				{
				}
			}
		}
		#endregion

		#region Presentación
		private void trackSize_ValueChanged(object sender, decimal value)
		{
			// Takes the size from trackImageSize.Value, not from the value argument.
			listaFotos.ActualizarTamañoMiniaturas(trackImageSize.Value);
		}

		private void pbZoomMas_Click(object sender, EventArgs e)
		{
			// Each button moves the trackbar by one LargeChange, clamped to its range. For
			// example, Value 90, LargeChange 20 and Maximum 100 give 110, which clamps to 100.
			int val = trackImageSize.Value + trackImageSize.LargeChange;

			if (val <= trackImageSize.Minimum)
			{
				trackImageSize.Value = trackImageSize.Minimum;
				return;
			}

			if (val >= trackImageSize.Maximum)
			{
				trackImageSize.Value = trackImageSize.Maximum;
				return;
			}

			trackImageSize.Value = val;
		}

		private void pbZoomMenos_Click(object sender, EventArgs e)
		{
			// Same clamp in the other direction. With Value 15, LargeChange 20 and Minimum 10, the
			// result is -5, which becomes 10.
			int val = trackImageSize.Value - trackImageSize.LargeChange;

			if (val <= trackImageSize.Minimum)
			{
				trackImageSize.Value = trackImageSize.Minimum;
				return;
			}

			if (val >= trackImageSize.Maximum)
			{
				trackImageSize.Value = trackImageSize.Maximum;
				return;
			}

			trackImageSize.Value = val;
		}

		private void pbZoomLayoutMenos_Click(object sender, EventArgs e)
		{
			// Same stepping and clamping as the image trackbar, applied to the layout size
			// trackbar.
			int val = trackLayoutSize.Value - trackLayoutSize.LargeChange;

			if (val <= trackLayoutSize.Minimum)
			{
				trackLayoutSize.Value = trackLayoutSize.Minimum;
				return;
			}

			if (val >= trackLayoutSize.Maximum)
			{
				trackLayoutSize.Value = trackLayoutSize.Maximum;
				return;
			}

			trackLayoutSize.Value = val;
		}

		private void pbZoomLayoutMas_Click(object sender, EventArgs e)
		{
			// Increases the layout trackbar by one LargeChange, bounded by Minimum and Maximum.
			int val = trackLayoutSize.Value + trackLayoutSize.LargeChange;

			if (val <= trackLayoutSize.Minimum)
			{
				trackLayoutSize.Value = trackLayoutSize.Minimum;
				return;
			}

			if (val >= trackLayoutSize.Maximum)
			{
				trackLayoutSize.Value = trackLayoutSize.Maximum;
				return;
			}

			trackLayoutSize.Value = val;
		}

		private void trackSizeLayout_ValueChanged(object sender, decimal value)
		{
			// The layout list thumbnails follow the trackbar's current value.
			listaDiseños.ActualizarTamañoMiniaturas(trackLayoutSize.Value);
		}


		/// <summary>
		/// Manejador del evento SizeChanged del panel inferior.
		/// </summary>
		/// <param name="sender">Objeto que envía el evento.</param>
		/// <param name="e">Datos del evento.</param>
		private void pnlBottom_SizeChanged(object sender, EventArgs e)
		{
			// Nothing is resized while the bottom panel is hidden.
			if (this.pnlBottom.Visible)
			{
                // The thumbnail size is the sheet list height minus 45 px. A 200 px list gives
                // 155.
                int height = this.listaHojas.Height - 10 - 35;

                this.listaHojas.ActualizarTamañoMiniaturas(height);

				// Refrescar control de hojas.
				Comandos.DiferirComando(IdComando.INVALIDAR_LISTA_HOJAS);
			}
		}
		#endregion
	}
}
