/*
 * Fills a ListView with thumbnails of a material catalogue's files and passes selection, double
 * click and drag on to subclasses. A subclass hands its root folder to Cargar, which shows every
 * folder. Mostrar rebuilds the items, groups and ImageList from scratch each time, so size,
 * spacing and title settings take effect only on the next call. Each item's Tag holds its
 * ItemCatalogoMaterial, which the selection, double-click and drag handlers read back.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.Util.Catalogacion;

namespace Fenvavik.ImageAlbum.Controles
{
	/// <summary>
	/// Lista de miniaturas de un catálogo de material (texturas, cliparts, máscaras): muestra los
	/// archivos de una carpeta, o los de todas agrupados por carpeta, y avisa de la selección y
	/// del doble click; los ítems se pueden arrastrar al editor.
	/// </summary>
	public abstract class CtrlListaMaterial : ListView
	{
		private ICarpetaCatalogoMaterial carpetaRaiz;
		private ICarpetaCatalogoMaterial carpetaSeleccionada;
		/// <summary>
		/// Indexed by each subfolder's Indice; a folder whose index has no entry here is titled
		/// with its own Nombre.
		/// </summary>
		private StringCollection titulosCarpetas = new StringCollection();
		private Size tamañoMiniaturas = new Size(64, 64);
		private Size espaciado = Size.Empty;
		private Color colorSeleccionado = SystemColors.Highlight;
		private Color colorFondoImagen = Color.White;
		private bool permitirArrastrar;
		/// <summary>
		/// Its enum name is the drag format that OnItemDrag uses, which the editor's
		/// ObtenerTipoDato looks for.
		/// </summary>
		private TipoDatoDragAndDrop tipoDato;

		protected CtrlListaMaterial(TipoDatoDragAndDrop tipoDato)
		{
			this.tipoDato = tipoDato;
			View = View.LargeIcon;
			HideSelection = false;
			LargeImageList = new ImageList();
			LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
			LargeImageList.ImageSize = tamañoMiniaturas;
		}

		/// <summary>Títulos de las carpetas en el orden de las carpetas del catálogo.</summary>
		public StringCollection TitulosCarpetas
		{
			get { return titulosCarpetas; }
		}

		public Size TamañoMiniaturas
		{
			get { return tamañoMiniaturas; }
			set { tamañoMiniaturas = value; }
		}

		public Color ColorSeleccionado
		{
			get { return colorSeleccionado; }
			set { colorSeleccionado = value; }
		}

		/// <summary>Color que rodea la imagen dentro de su miniatura.</summary>
		public Color ColorFondoImagen
		{
			get { return colorFondoImagen; }
			set { colorFondoImagen = value; }
		}

		public bool PermitirArrastrar
		{
			get { return permitirArrastrar; }
			set { permitirArrastrar = value; }
		}

		/// <summary>Margen horizontal y vertical que se deja alrededor de cada miniatura.</summary>
		public void SetItemsSpacing(int horizontal, int vertical)
		{
			espaciado = new Size(horizontal, vertical);
		}

		protected ICarpetaCatalogoMaterial CarpetaActual
		{
			get { return carpetaSeleccionada; }
		}

		protected void Cargar(ICarpetaCatalogoMaterial raiz)
		{
			carpetaRaiz = raiz;
			Mostrar(null);
		}

		/// <summary>Muestra los archivos de la carpeta; null muestra todas, cada una en su grupo.</summary>
		protected void Mostrar(ICarpetaCatalogoMaterial carpeta)
		{
			carpetaSeleccionada = carpeta;
			BeginUpdate();
			try
			{
				// Items, groups and images are cleared together because every item refers to its
				// thumbnail by position in the ImageList.
				Items.Clear();
				Groups.Clear();
				foreach (Image imagen in LargeImageList.Images)
				{
					imagen.Dispose();
				}
				LargeImageList.Images.Clear();
				// ImageList accepts at most 256 pixels a side, hence the cap. With 64x64
				// thumbnails and spacing 8,8 each tile is 72x72, and CrearMiniatura centres the
				// 64-pixel picture in it, so the spacing becomes a margin.
				LargeImageList.ImageSize = new Size(
					Math.Min(256, tamañoMiniaturas.Width + espaciado.Width), Math.Min(256, tamañoMiniaturas.Height + espaciado.Height));
				if (carpeta != null)
				{
					AgregarArchivos(carpeta, null);
				}
				else if (carpetaRaiz != null)
				{
					// With no folder chosen, the root's own files go first with no group, then
					// each subfolder's files in a group keyed by its Clave.
					AgregarArchivos(carpetaRaiz, null);
					foreach (ItemCatalogoMaterial item in carpetaRaiz.Carpetas)
					{
						string titulo = (item.Indice < titulosCarpetas.Count) ? titulosCarpetas[item.Indice] : item.Nombre;
						ListViewGroup grupo = new ListViewGroup(item.Clave, titulo);
						Groups.Add(grupo);
						AgregarArchivos((ICarpetaCatalogoMaterial)item, grupo);
					}
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		private void AgregarArchivos(ICarpetaCatalogoMaterial carpeta, ListViewGroup grupo)
		{
			foreach (ItemCatalogoMaterial item in carpeta.Archivos)
			{
				// The image index is the count before adding, which is the position the next
				// appended thumbnail takes, so this order of steps must stay.
				ListViewItem elemento = new ListViewItem(item.Nombre, LargeImageList.Images.Count, grupo);
				elemento.Tag = item;
				LargeImageList.Images.Add(CrearMiniatura(((ArchivoCatalogo)item.ItemCatalogo).Info.Ubicacion));
				Items.Add(elemento);
			}
		}

		private Image CrearMiniatura(string ubicacion)
		{
			Size tamaño = LargeImageList.ImageSize;
			Bitmap miniatura = new Bitmap(tamaño.Width, tamaño.Height);
			using (Graphics g = Graphics.FromImage(miniatura))
			{
				g.Clear(colorFondoImagen);
				try
				{
					using (Image imagen = CatalogoImagenes.LeerImagen(ubicacion))
					{
						// Fits the picture inside the thumbnail size while keeping its aspect
						// ratio. A 200x100 picture into 64x64 gives scale 0.32 and 64x32, drawn in
						// a 72x72 tile at offset (4, 20).
						float escala = Math.Min((float)tamañoMiniaturas.Width / imagen.Width, (float)tamañoMiniaturas.Height / imagen.Height);
						SizeF dibujo = new SizeF(imagen.Width * escala, imagen.Height * escala);
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.DrawImage(imagen, (tamaño.Width - dibujo.Width) / 2f, (tamaño.Height - dibujo.Height) / 2f, dibujo.Width, dibujo.Height);
					}
				}
				catch (Exception)
				{
					// An unreadable file keeps a blank thumbnail.
				}
			}
			return miniatura;
		}

		/// <summary>El ítem del archivo seleccionado; null sin selección.</summary>
		protected ItemCatalogoMaterial ItemSeleccionado
		{
			// Only the first selected item counts when several are selected.
			get { return (SelectedItems.Count == 0) ? null : (ItemCatalogoMaterial)SelectedItems[0].Tag; }
		}

		protected abstract void AvisarSeleccion(ItemCatalogoMaterial item);

		protected abstract void AvisarDobleClick(ItemCatalogoMaterial item);

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			foreach (ListViewItem elemento in Items)
			{
				// Every item is repainted, so an unselected one returns to the control's
				// BackColor; AvisarSeleccion then receives null when nothing is selected.
				elemento.BackColor = elemento.Selected ? colorSeleccionado : BackColor;
			}
			AvisarSeleccion(ItemSeleccionado);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			ItemCatalogoMaterial item = ItemSeleccionado;
			if (item != null)
			{
				AvisarDobleClick(item);
			}
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			ListViewItem elemento = e.Item as ListViewItem;
			// Nothing is dragged unless PermitirArrastrar is set. The payload is the item's
			// ItemCatalogoMaterial under the enum name of tipoDato, offered only as a copy.
			if (permitirArrastrar && elemento != null)
			{
				DataObject datos = new DataObject();
				datos.SetData(tipoDato.ToString(), elemento.Tag);
				DoDragDrop(datos, DragDropEffects.Copy);
			}
		}
	}
}
