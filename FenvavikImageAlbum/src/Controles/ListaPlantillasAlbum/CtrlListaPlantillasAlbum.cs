/*
 * Builds a large-icon list of the album's templates that fit the loaded sheet, each with a scaled
 * thumbnail and a frame-count label, and keeps the PlantillaAlbum in the item's Tag.
 * CargarPlantillas stores the sheet and the filter flag, then calls InvalidarTodo, which rebuilds
 * every item and thumbnail through CrearMiniatura. Size, spacing and colour changes only show
 * after the next rebuild. Selection, double-click and drag read the Tag back to raise the template
 * events or to start a copy drag.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Presentacion;

namespace Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum
{
	/// <summary>
	/// Lista en miniatura de las plantillas del álbum que sirven para una hoja (las del mismo tipo
	/// de hoja), con su número de marcos de foto; una plantilla se aplica con doble click o
	/// arrastrándola a la hoja.
	/// </summary>
	public class CtrlListaPlantillasAlbum : ListView
	{
		private VistaDiseño vista = new VistaDiseño();
		/// <summary>
		/// The sheet whose templates are listed; when it is null, a rebuild leaves the list empty.
		/// </summary>
		private PaginaComposicionBase hoja;
		private bool validarMultiformato;
		/// <summary>
		/// The box a design is scaled to fit; the spacing is added on top of it to give the image
		/// cell size.
		/// </summary>
		private Size tamañoMiniaturas = new Size(100, 50);
		private Size espaciado = Size.Empty;
		private Color colorSeleccionado = SystemColors.Highlight;
		private Color colorNoSeleccionado = SystemColors.Window;
		private bool permitirArrastrar;
		private string textoNumeroDeMarcos = string.Empty;

		public event ListaPlantillasSeleccionModificadaEventHandler SeleccionModificada;
		public event ListaPlantillasDobleClickPlantillaEventHandler DobleClickPlantilla;

		public CtrlListaPlantillasAlbum()
		{
			View = View.LargeIcon;
			// Keeps the selected thumbnail highlighted when the list loses focus.
			HideSelection = false;
			LargeImageList = new ImageList();
			LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
		}

		public Size TamañoMiniaturas { get { return tamañoMiniaturas; } set { tamañoMiniaturas = value; } }

		public Color ColorSeleccionado { get { return colorSeleccionado; } set { colorSeleccionado = value; } }

		public Color ColorNoSeleccionado { get { return colorNoSeleccionado; } set { colorNoSeleccionado = value; } }

		public bool PermitirArrastrar { get { return permitirArrastrar; } set { permitirArrastrar = value; } }

		/// <summary>Rótulo del número de marcos ("{0}" toma el número; si no, se añade detrás).</summary>
		public string TextoNumeroDeMarcos
		{
			get { return textoNumeroDeMarcos; }
			set { textoNumeroDeMarcos = (value == null) ? string.Empty : value; }
		}

		public void SetItemsSpacing(int horizontal, int vertical)
		{
			espaciado = new Size(horizontal, vertical);
		}

		/// <summary>Miniaturas de ese lado mayor.</summary>
		public void ActualizarTamañoMiniaturas(int lado)
		{
			// Sizes below 1 are ignored. Otherwise the box becomes square, so a design fits by its
			// longer side, and the list is rebuilt.
			if (lado < 1)
			{
				return;
			}
			tamañoMiniaturas = new Size(lado, lado);
			InvalidarTodo();
		}

		public void CargarPlantillas(PaginaComposicionBase hoja)
		{
			CargarPlantillas(hoja, false);
		}

		/// <summary>
		/// Las plantillas del álbum de la hoja del mismo tipo que la suya; con validarMultiformato,
		/// solo las de su mismo tamaño.
		/// </summary>
		public void CargarPlantillas(PaginaComposicionBase hoja, bool validarMultiformato)
		{
			this.hoja = hoja;
			this.validarMultiformato = validarMultiformato;
			InvalidarTodo();
		}

		public void Vaciar()
		{
			CargarPlantillas(null, false);
		}

		public void InvalidarTodo()
		{
			// The finally block ends the update even on the early return for a null sheet.
			BeginUpdate();
			try
			{
				// Items and images are cleared together because each item refers to its image by
				// index.
				Items.Clear();
				foreach (Image imagen in LargeImageList.Images)
				{
					imagen.Dispose();
				}
				LargeImageList.Images.Clear();
				// ImageList does not accept sizes above 256 pixels, hence the cap. A 100x50 box
				// with 10x10 spacing gives 110x60, while a side of 300 gives 256x256.
				LargeImageList.ImageSize = new Size(Math.Min(256, tamañoMiniaturas.Width + espaciado.Width), Math.Min(256, tamañoMiniaturas.Height + espaciado.Height));
				if (hoja == null)
				{
					return;
				}
				SizeF tamañoHoja = hoja.ObtenerDiseño().Tamaño;
				foreach (PlantillaAlbum plantilla in hoja.Composicion.Album.Plantillas)
				{
					// Only templates of the sheet's own special type are offered; with
					// validarMultiformato, their design size must also equal the sheet's exactly.
					if (plantilla.TipoEspecial != hoja.Plantilla.TipoEspecial)
					{
						continue;
					}
					if (validarMultiformato && plantilla.Diseño.Tamaño != tamañoHoja)
					{
						continue;
					}
					int marcos = plantilla.CuentaMarcosFoto;
					// A label containing {0} is formatted with the count, so "Marcos: {0}" and 3
					// give "Marcos: 3". Otherwise the count is appended, and Trim turns an empty
					// label into just "3".
					string texto = (textoNumeroDeMarcos.IndexOf("{0}", StringComparison.Ordinal) >= 0)
						? string.Format(CultureInfo.CurrentCulture, textoNumeroDeMarcos, marcos)
						: (textoNumeroDeMarcos + " " + marcos.ToString(CultureInfo.CurrentCulture)).Trim();
					// The image index is the count before the thumbnail is added, so it points at
					// the image added on the next line.
					ListViewItem item = new ListViewItem(texto, LargeImageList.Images.Count);
					item.Tag = plantilla;
					LargeImageList.Images.Add(CrearMiniatura(plantilla));
					Items.Add(item);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		private Image CrearMiniatura(PlantillaAlbum plantilla)
		{
			Size tamaño = LargeImageList.ImageSize;
			Bitmap miniatura = new Bitmap(tamaño.Width, tamaño.Height);
			using (Graphics g = Graphics.FromImage(miniatura))
			{
				g.Clear(colorNoSeleccionado);
				SizeF mm = plantilla.Diseño.Tamaño;
				// Fits the design's millimetres into the box, guarding against zero sizes, then
				// centres the result in the cell. A 300x200 mm design in a 100x50 box gives scale
				// 0.25, a 75x50 area and a rectangle at (12,0) in a 100x50 cell.
				float escala = Math.Min(tamañoMiniaturas.Width / Math.Max(1f, mm.Width), tamañoMiniaturas.Height / Math.Max(1f, mm.Height));
				Size area = new Size(Math.Max(1, (int)(mm.Width * escala)), Math.Max(1, (int)(mm.Height * escala)));
				Rectangle rect = new Rectangle((tamaño.Width - area.Width) / 2, (tamaño.Height - area.Height) / 2, area.Width, area.Height);
				g.FillRectangle(Brushes.White, rect);
				vista.Dibujar(g, plantilla.Diseño, rect, hoja.Composicion.GestorImagenesAlbum);
				// Empty photo frames show as grey boxes.
				float escalaMm = rect.Width / Math.Max(1f, mm.Width);
				foreach (Fenvavik.ImageAlbum.Figuras.Figura figura in plantilla.Diseño.Figuras)
				{
					MarcoFoto marco = figura as MarcoFoto;
					if (marco != null && !marco.TieneImagen)
					{
						RectangleF caja = marco.Caja;
						g.DrawRectangle(Pens.Gray, rect.X + caja.X * escalaMm, rect.Y + caja.Y * escalaMm, caja.Width * escalaMm, caja.Height * escalaMm);
					}
				}
			}
			return miniatura;
		}

		/// <summary>
		/// The template of the first selected item, or null when nothing is selected.
		/// </summary>
		private PlantillaAlbum PlantillaSeleccionada
		{
			get { return (SelectedItems.Count == 0) ? null : (PlantillaAlbum)SelectedItems[0].Tag; }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			foreach (ListViewItem item in Items)
			{
				item.BackColor = item.Selected ? colorSeleccionado : colorNoSeleccionado;
			}
			ListaPlantillasSeleccionModificadaEventHandler manejador = SeleccionModificada;
			if (manejador != null) manejador(this, new ListaPlantillasSeleccionModificadaEventArgs(PlantillaSeleccionada));
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			ListaPlantillasDobleClickPlantillaEventHandler manejador = DobleClickPlantilla;
			// Only raised when a template is selected.
			if (manejador != null && PlantillaSeleccionada != null) manejador(this, new ListaPlantillasDobleClickPlantillaEventArgs(PlantillaSeleccionada));
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			ListViewItem item = e.Item as ListViewItem;
			// The drag data format name is the text of the Plantilla drag type, and the payload is
			// the item's PlantillaAlbum.
			if (permitirArrastrar && item != null)
			{
				DataObject datos = new DataObject();
				datos.SetData(TipoDatoDragAndDrop.Plantilla.ToString(), item.Tag);
				DoDragDrop(datos, DragDropEffects.Copy);
			}
		}
	}

	public sealed class ListaPlantillasSeleccionModificadaEventArgs : EventArgs
	{
		private PlantillaAlbum plantillaSeleccionada;

		public ListaPlantillasSeleccionModificadaEventArgs(PlantillaAlbum plantillaSeleccionada)
		{
			this.plantillaSeleccionada = plantillaSeleccionada;
		}

		public bool ExistePlantillaSeleccionada { get { return plantillaSeleccionada != null; } }

		public PlantillaAlbum PlantillaSeleccionada { get { return plantillaSeleccionada; } }
	}

	public sealed class ListaPlantillasDobleClickPlantillaEventArgs : EventArgs
	{
		private PlantillaAlbum plantillaSeleccionada;

		public ListaPlantillasDobleClickPlantillaEventArgs(PlantillaAlbum plantillaSeleccionada)
		{
			this.plantillaSeleccionada = plantillaSeleccionada;
		}

		public bool ExistePlantillaSeleccionada { get { return plantillaSeleccionada != null; } }

		public PlantillaAlbum PlantillaSeleccionada { get { return plantillaSeleccionada; } }
	}
}
