/*
 * Fills a large-icon, single-select ListView with one item per sheet of a composition. Each item
 * is tagged with its sheet and points by index at a thumbnail that a VistaDiseño draws into the
 * ImageList. A thumbnail is a white rectangle with the sheet's proportions, fitted to the
 * thumbnail size and centred in a cell that adds the spacing and is capped at 256 per side. The
 * active sheet also gets a border in the marker colour. The Invalidar methods redraw thumbnails in
 * place when sheets, images, the size or the active sheet change. Selection recolours the items
 * and then raises SeleccionModificada through the overridable AvisarSeleccion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Presentacion;

namespace Fenvavik.ImageAlbum.Controles.ListaHojasAlbum
{
	/// <summary>
	/// Lista de las hojas de una composición en miniatura, dibujadas por una vista de diseño. La
	/// hoja activa (la que se edita) lleva una marca del color marcador.
	/// </summary>
	public class CtrlListaHojasAlbum : ListView
	{
		/// <summary>
		/// Set by CargarComposicion and cleared by Vaciar; InvalidarTodo does nothing while it is
		/// null.
		/// </summary>
		private ComposicionAlbum composicion;
		private VistaDiseño vista = new VistaDiseño();
		private Size tamañoMiniaturas = new Size(100, 50);
		private Size espaciado = Size.Empty;
		private Color colorSeleccionado = SystemColors.Highlight;
		private Color colorNoSeleccionado = SystemColors.Window;
		private Color colorMarcador = Color.Black;
		private bool permitirOrdenacion;
		/// <summary>
		/// Sheet drawn with the marker border; CrearMiniatura compares it by reference.
		/// </summary>
		private PaginaComposicionBase hojaActiva;

		public event ListaHojasSeleccionModificadaEventHandler SeleccionModificada;

		public CtrlListaHojasAlbum()
		{
			View = View.LargeIcon;
			HideSelection = false;
			// With single selection, ObtenerHojaSeleccionada only needs the first selected item.
			MultiSelect = false;
			LargeImageList = new ImageList();
			LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
		}

		/// <summary>Vista con que se dibujan las miniaturas.</summary>
		protected VistaDiseño Vista
		{
			get { return vista; }
		}

		public Size TamañoMiniaturas
		{
			get { return tamañoMiniaturas; }
			set { tamañoMiniaturas = value; }
		}

		public Color ColorSeleccionado { get { return colorSeleccionado; } set { colorSeleccionado = value; } }

		public Color ColorNoSeleccionado { get { return colorNoSeleccionado; } set { colorNoSeleccionado = value; } }

		/// <summary>Color de la marca de la hoja activa.</summary>
		public Color ColorMarcador { get { return colorMarcador; } set { colorMarcador = value; } }

		/// <summary>Si el usuario puede cambiar el orden de las hojas.</summary>
		public bool PermitirOrdenacion { get { return permitirOrdenacion; } set { permitirOrdenacion = value; } }

		public bool EsVacio { get { return Items.Count == 0; } }

		public bool ExisteHojaSeleccionada { get { return SelectedItems.Count > 0; } }

		public PaginaComposicionBase ObtenerHojaSeleccionada()
		{
			return ExisteHojaSeleccionada ? (PaginaComposicionBase)SelectedItems[0].Tag : null;
		}

		public void SetItemsSpacing(int horizontal, int vertical)
		{
			espaciado = new Size(horizontal, vertical);
		}

		/// <summary>Miniaturas de esa altura, con el ancho de la proporción de la primera hoja.</summary>
		public void ActualizarTamañoMiniaturas(int altura)
		{
			if (altura < 1)
			{
				return;
			}
			// Without a composition or sheets, a 2:1 shape is assumed. Example: height 50 with a
			// 300x200 first sheet gives 75x50; the divisor is at least 1 and the width at least 1.
			SizeF hoja = (composicion != null && composicion.Hojas.Cuenta > 0) ? composicion.Hojas[0].ObtenerDiseño().Tamaño : new SizeF(2f, 1f);
			tamañoMiniaturas = new Size(Math.Max(1, (int)(altura * hoja.Width / Math.Max(1f, hoja.Height))), altura);
			InvalidarTodo();
		}

		public void CargarComposicion(ComposicionAlbum composicion, OpcionesListaHojasAlbum opciones)
		{
			// Any option other than SoloHojasConContenido loads every sheet.
			CargarComposicion(composicion, opciones == OpcionesListaHojasAlbum.SoloHojasConContenido);
		}

		/// <summary>La composición cargada; null si no hay ninguna.</summary>
		protected ComposicionAlbum Composicion
		{
			get { return composicion; }
		}

		protected void CargarComposicion(ComposicionAlbum composicion, bool soloHojasConContenido)
		{
			// Vaciar also clears the composition and the active sheet, so the field is set after
			// it.
			Vaciar();
			this.composicion = composicion;
			if (composicion == null)
			{
				return;
			}
			BeginUpdate();
			try
			{
				// Cell size is set before any image is added: thumbnail plus spacing, capped at
				// 256 per side.
				LargeImageList.ImageSize = new Size(Math.Min(256, tamañoMiniaturas.Width + espaciado.Width), Math.Min(256, tamañoMiniaturas.Height + espaciado.Height));
				foreach (PaginaComposicionBase hoja in composicion.Hojas)
				{
					// Skipped sheets get no item, so later lookups for them find nothing and are
					// ignored.
					if (soloHojasConContenido && !hoja.TieneContenido)
					{
						continue;
					}
					ListViewItem item = new ListViewItem(hoja.Titulo, LargeImageList.Images.Count);
					item.Tag = hoja;
					LargeImageList.Images.Add(CrearMiniatura(hoja));
					Items.Add(item);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		public void Vaciar()
		{
			Items.Clear();
			foreach (Image imagen in LargeImageList.Images)
			{
				imagen.Dispose();
			}
			LargeImageList.Images.Clear();
			composicion = null;
			hojaActiva = null;
		}

		private ListViewItem BuscarItem(PaginaComposicionBase hoja)
		{
			foreach (ListViewItem item in Items)
			{
				if (item.Tag == hoja)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>Selecciona la hoja; con asegurarVisible la lista se desplaza hasta ella.</summary>
		public void SeleccionarHoja(PaginaComposicionBase hoja, bool asegurarVisible)
		{
			ListViewItem item = BuscarItem(hoja);
			// The selection is cleared even when the sheet is not in the list, leaving nothing
			// selected.
			SelectedItems.Clear();
			if (item == null)
			{
				return;
			}
			item.Selected = true;
			if (asegurarVisible)
			{
				item.EnsureVisible();
			}
		}

		/// <summary>Marca la hoja que se edita.</summary>
		public void EstablecerHojaActiva(PaginaComposicionBase hoja)
		{
			// Both sheets are redrawn after the field changes, so the old one loses its border and
			// the new one gains it.
			PaginaComposicionBase anterior = hojaActiva;
			hojaActiva = hoja;
			if (anterior != null) InvalidarHoja(anterior);
			if (hoja != null) InvalidarHoja(hoja);
		}

		/// <summary>Vuelve a dibujar la miniatura de la hoja.</summary>
		public void InvalidarHoja(PaginaComposicionBase hoja)
		{
			ListViewItem item = BuscarItem(hoja);
			if (item == null)
			{
				return;
			}
			// Replaces the thumbnail at the same index, disposes the old one only afterwards, and
			// refreshes the title as well.
			Image anterior = LargeImageList.Images[item.ImageIndex];
			LargeImageList.Images[item.ImageIndex] = CrearMiniatura(hoja);
			anterior.Dispose();
			item.Text = hoja.Titulo;
			Invalidate();
		}

		/// <summary>Vuelve a dibujar las hojas que muestran esa imagen.</summary>
		public void InvalidarHojasPorImagen(string claveImagen)
		{
			foreach (ListViewItem item in Items)
			{
				PaginaComposicionBase hoja = (PaginaComposicionBase)item.Tag;
				// One matching figure is enough; the break skips the rest of that sheet's figures.
				foreach (Figura figura in hoja.ObtenerDiseño().Figuras)
				{
					if (figura.UtilizaImagen(claveImagen))
					{
						InvalidarHoja(hoja);
						break;
					}
				}
			}
		}

		public void InvalidarTodo()
		{
			if (composicion == null)
			{
				return;
			}
			// Same cell formula as CargarComposicion, applied before each sheet is redrawn.
			LargeImageList.ImageSize = new Size(Math.Min(256, tamañoMiniaturas.Width + espaciado.Width), Math.Min(256, tamañoMiniaturas.Height + espaciado.Height));
			foreach (ListViewItem item in Items)
			{
				InvalidarHoja((PaginaComposicionBase)item.Tag);
			}
		}

		/// <summary>Intercambia los puestos de dos hojas en la composición y en la lista.</summary>
		public void IntercambiarHojas(PaginaComposicionBase hoja1, PaginaComposicionBase hoja2)
		{
			ListViewItem item1 = BuscarItem(hoja1);
			ListViewItem item2 = BuscarItem(hoja2);
			if (item1 == null || item2 == null)
			{
				return;
			}
			// The items swap tags instead of moving, so each slot keeps its place and thumbnail
			// index while showing the other sheet; the composition then swaps the same pair, and
			// both thumbnails are redrawn.
			item1.Tag = hoja2;
			item2.Tag = hoja1;
			hoja1.Composicion.Hojas.Intercambiar(hoja1, hoja2);
			InvalidarHoja(hoja1);
			InvalidarHoja(hoja2);
		}

		private Image CrearMiniatura(PaginaComposicionBase hoja)
		{
			Size tamaño = LargeImageList.ImageSize;
			Bitmap miniatura = new Bitmap(tamaño.Width, tamaño.Height);
			using (Graphics g = Graphics.FromImage(miniatura))
			{
				g.Clear(colorNoSeleccionado);
				SizeF hojaMm = hoja.ObtenerDiseño().Tamaño;
				// Example: a 300x200 sheet in a 100x50 thumbnail gives min(0.333, 0.25) = 0.25, an
				// area of 75x50; sheet sides under 1 count as 1 so there is no division by zero.
				float escala = Math.Min(tamañoMiniaturas.Width / Math.Max(1f, hojaMm.Width), tamañoMiniaturas.Height / Math.Max(1f, hojaMm.Height));
				Size area = new Size(Math.Max(1, (int)(hojaMm.Width * escala)), Math.Max(1, (int)(hojaMm.Height * escala)));
				// Centres the sheet in the cell; integer division can shift it by one pixel.
				Rectangle rect = new Rectangle((tamaño.Width - area.Width) / 2, (tamaño.Height - area.Height) / 2, area.Width, area.Height);
				g.FillRectangle(Brushes.White, rect);
				vista.Dibujar(g, hoja, rect);
				if (hoja == hojaActiva)
				{
					using (Pen marcador = new Pen(colorMarcador, 3f))
					{
						g.DrawRectangle(marcador, 1, 1, tamaño.Width - 3, tamaño.Height - 3);
					}
				}
			}
			return miniatura;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			foreach (ListViewItem item in Items)
			{
				// Unselected items take colorNoSeleccionado, the same colour that fills the
				// thumbnail backgrounds.
				item.BackColor = item.Selected ? colorSeleccionado : colorNoSeleccionado;
			}
			AvisarSeleccion(ObtenerHojaSeleccionada());
		}

		/// <summary>
		/// Overridable hook for reporting the selection; this version always passes false for
		/// SeHaReorganizado.
		/// </summary>
		protected virtual void AvisarSeleccion(PaginaComposicionBase hoja)
		{
			ListaHojasSeleccionModificadaEventHandler manejador = SeleccionModificada;
			if (manejador != null)
			{
				manejador(this, new ListaHojasSeleccionModificadaEventArgs(hoja, false));
			}
		}
	}

	public sealed class ListaHojasSeleccionModificadaEventArgs : EventArgs
	{
		private PaginaComposicionBase hojaSeleccionada;
		private bool seHaReorganizado;

		public ListaHojasSeleccionModificadaEventArgs(PaginaComposicionBase hojaSeleccionada, bool seHaReorganizado)
		{
			this.hojaSeleccionada = hojaSeleccionada;
			this.seHaReorganizado = seHaReorganizado;
		}

		public bool ExisteHojaSeleccionada { get { return hojaSeleccionada != null; } }

		public PaginaComposicionBase HojaSeleccionada { get { return hojaSeleccionada; } }

		/// <summary>Las hojas han cambiado de orden antes de esta selección.</summary>
		public bool SeHaReorganizado { get { return seHaReorganizado; } }
	}
}
