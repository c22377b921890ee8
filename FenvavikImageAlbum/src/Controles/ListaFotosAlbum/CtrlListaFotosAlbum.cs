/*
 * Fills a large-icon ListView from an image catalogue, one item per catalogue file. Each item is
 * tagged with an ItemListaFotos and points by index at a thumbnail that the control paints itself
 * into the ImageList. A cell is the thumbnail size plus the spacing, capped at 256 per side, and
 * each photo is scaled to fit the thumbnail size and centred in its cell. A photo that cannot be
 * shown is replaced by a centred warning text. Selection recolours items and raises
 * SeleccionModificada, while double click and item drag hand out the selected photos, as items or
 * as keys.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Presentacion;

namespace Fenvavik.ImageAlbum.Controles.ListaFotosAlbum
{
	/// <summary>Una foto de la lista: el archivo del catálogo que muestra.</summary>
	public sealed class ItemListaFotos
	{
		private ArchivoCatalogoImagenes archivo;

		public ItemListaFotos(ArchivoCatalogoImagenes archivo)
		{
			this.archivo = archivo;
		}

		public ArchivoCatalogoImagenes Archivo { get { return archivo; } }

		public string Clave { get { return archivo.Clave; } }
	}

	/// <summary>
	/// Lista en miniatura de las fotos de un catálogo de imágenes, con un texto informativo bajo
	/// cada una; las fotos se eligen, se ordenan, se quitan y se arrastran a los marcos.
	/// </summary>
	public class CtrlListaFotosAlbum : ListView
	{
		/// <summary>
		/// Area a photo is fitted into; the ImageList cell adds espaciado to it.
		/// </summary>
		private Size tamañoMiniaturas = new Size(96, 96);
		/// <summary>
		/// Extra room added to each thumbnail cell; stays empty unless SetItemsSpacing is called.
		/// </summary>
		private Size espaciado = Size.Empty;
		private Color colorSeleccionado = SystemColors.Highlight;
		private bool permitirArrastrar;
		/// <summary>
		/// Which caption goes under each photo; Ninguna gives an empty text.
		/// </summary>
		private TipoInfoFoto mostrarInfoFoto = TipoInfoFoto.Ninguna;
		private string textoDescargandoImagen = string.Empty;
		private string textoImagenEnUso = string.Empty;
		private string textoImagenNoDisponible = string.Empty;
		/// <summary>
		/// True while a BeginUpdate from NotificarHayQueRegenerarMiniaturas still waits for its
		/// EndUpdate; it keeps the two calls paired when notices repeat.
		/// </summary>
		private bool regenerandoMiniaturas;

		public event ListaFotosSeleccionEventHandler SeleccionModificada;
		public event ListaFotosDobleClickFotoEventHandler DobleClickFoto;

		public CtrlListaFotosAlbum()
		{
			View = View.LargeIcon;
			HideSelection = false;
			LargeImageList = new ImageList();
			// 32-bit depth keeps the alpha channel of the thumbnails.
			LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
		}

		/// <summary>
		/// Changing this alone leaves existing thumbnails as they are; a reload or InvalidarTodo
		/// applies it.
		/// </summary>
		public Size TamañoMiniaturas { get { return tamañoMiniaturas; } set { tamañoMiniaturas = value; } }

		public Color ColorSeleccionado { get { return colorSeleccionado; } set { colorSeleccionado = value; } }

		public bool PermitirArrastrar { get { return permitirArrastrar; } set { permitirArrastrar = value; } }

		public TipoInfoFoto MostrarInfoFoto
		{
			get { return mostrarInfoFoto; }
			// Setting it relabels every current item at once without redrawing thumbnails.
			set { mostrarInfoFoto = value; foreach (ListViewItem item in Items) item.Text = ObtenerInfo((ItemListaFotos)item.Tag); }
		}

		/// <summary>Texto sobre las fotos que aún se descargan (sin original ni copia de pantalla).</summary>
		public string TextoDescargandoImagen { get { return textoDescargandoImagen; } set { textoDescargandoImagen = value ?? string.Empty; } }

		public string TextoImagenEnUso { get { return textoImagenEnUso; } set { textoImagenEnUso = value ?? string.Empty; } }

		/// <summary>Texto sobre las fotos que no se pueden leer.</summary>
		public string TextoImagenNoDisponible { get { return textoImagenNoDisponible; } set { textoImagenNoDisponible = value ?? string.Empty; } }

		public bool ExisteFotoSeleccionada { get { return SelectedItems.Count > 0; } }

		public void SetItemsSpacing(int horizontal, int vertical)
		{
			espaciado = new Size(horizontal, vertical);
		}

		/// <summary>
		/// Zero or negative sides are ignored; the new size only shows after a reload or
		/// InvalidarTodo.
		/// </summary>
		public void ActualizarTamañoMiniaturas(int lado)
		{
			if (lado > 0)
			{
				tamañoMiniaturas = new Size(lado, lado);
			}
		}

		public void CargarCatalogo(CatalogoImagenes catalogo)
		{
			// Old items and thumbnails go first, so a null catalogue leaves the list empty.
			Vaciar();
			if (catalogo == null)
			{
				return;
			}
			// Example: 96x96 thumbnails with 10x20 spacing give 106x116 cells; any side over 256
			// is cut to 256, the largest an ImageList holds.
			LargeImageList.ImageSize = new Size(Math.Min(256, tamañoMiniaturas.Width + espaciado.Width), Math.Min(256, tamañoMiniaturas.Height + espaciado.Height));
			BeginUpdate();
			try
			{
				foreach (ArchivoCatalogoImagenes archivo in catalogo.Archivos)
				{
					ItemListaFotos foto = new ItemListaFotos(archivo);
					// The index is read before the thumbnail is added, so it is the slot that
					// thumbnail is about to take.
					ListViewItem item = new ListViewItem(ObtenerInfo(foto), LargeImageList.Images.Count);
					item.Tag = foto;
					LargeImageList.Images.Add(CrearMiniatura(archivo));
					Items.Add(item);
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Aviso de que las miniaturas se van a regenerar (el catálogo ha cambiado): la lista no se
		/// redibuja hasta NotificarTerminoMiniaturas.
		/// </summary>
		public void NotificarHayQueRegenerarMiniaturas(string xmlCatalogo)
		{
			// A second notice before the end is ignored, so a single NotificarTerminoMiniaturas
			// balances it.
			if (!regenerandoMiniaturas)
			{
				regenerandoMiniaturas = true;
				BeginUpdate();
			}
		}

		public void NotificarTerminoMiniaturas()
		{
			if (regenerandoMiniaturas)
			{
				regenerandoMiniaturas = false;
				EndUpdate();
			}
		}

		/// <summary>Vacía la lista; con terminarMiniaturas da también por terminada la regeneración de miniaturas.</summary>
		public void Vaciar(bool terminarMiniaturas)
		{
			Vaciar();
			if (terminarMiniaturas)
			{
				NotificarTerminoMiniaturas();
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
		}

		/// <summary>
		/// Nombre gives the file name with extension, Caption the name without it, and Tamano the
		/// pixel size in the invariant culture, such as 4000 x 3000; any other value gives an empty
		/// string.
		/// </summary>
		private string ObtenerInfo(ItemListaFotos foto)
		{
			switch (mostrarInfoFoto)
			{
				case TipoInfoFoto.Nombre:
					return Path.GetFileName(foto.Archivo.UbicacionOriginal);
				case TipoInfoFoto.Caption:
					return Path.GetFileNameWithoutExtension(foto.Archivo.UbicacionOriginal);
				case TipoInfoFoto.Tamano:
					Size px = foto.Archivo.TamañoPx;
					return string.Format(CultureInfo.InvariantCulture, "{0} x {1}", px.Width, px.Height);
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Paints one cell of LargeImageList.ImageSize: the background first, then either the
		/// fitted photo or a warning text.
		/// </summary>
		private Image CrearMiniatura(ArchivoCatalogoImagenes archivo)
		{
			Size tamaño = LargeImageList.ImageSize;
			Bitmap miniatura = new Bitmap(tamaño.Width, tamaño.Height);
			using (Graphics g = Graphics.FromImage(miniatura))
			{
				g.Clear(BackColor);
				string aviso = string.Empty;
				// A read error flagged in the catalogue comes before a missing file, and a file
				// with neither an original nor a screen copy gets the downloading text.
				if (archivo.ExisteErrorLectura)
				{
					aviso = textoImagenNoDisponible;
				}
				else if (!archivo.OriginalDisponible && !archivo.ScreenDisponible)
				{
					aviso = textoDescargandoImagen;
				}
				else
				{
					try
					{
						// leída por un FileStream, para que MONO_IOMAP traduzca las rutas con '\' del catálogo
						using (Stream fichero = File.OpenRead(archivo.ScreenDisponible ? archivo.UbicacionScreen : archivo.UbicacionOriginal))
						using (Image imagen = Image.FromStream(fichero))
						{
							// Fits by the smaller ratio against the thumbnail size, not the cell:
							// a 4000x3000 photo in 96x96 gives 0.024 and is drawn at 96x72,
							// centred, so the spacing becomes a margin around it.
							float escala = Math.Min((float)tamañoMiniaturas.Width / imagen.Width, (float)tamañoMiniaturas.Height / imagen.Height);
							SizeF dibujo = new SizeF(imagen.Width * escala, imagen.Height * escala);
							g.DrawImage(imagen, (tamaño.Width - dibujo.Width) / 2f, (tamaño.Height - dibujo.Height) / 2f, dibujo.Width, dibujo.Height);
						}
					}
					catch (Exception)
					{
						// Any failure opening or decoding the file falls back to the unavailable
						// text rather than a blank cell.
						aviso = textoImagenNoDisponible;
					}
				}
				// A warning text the caller left empty writes nothing, so the cell stays plain.
				if (aviso.Length > 0)
				{
					using (StringFormat formato = new StringFormat())
					{
						formato.Alignment = StringAlignment.Center;
						formato.LineAlignment = StringAlignment.Center;
						g.DrawString(aviso, Font, Brushes.Black, new RectangleF(0, 0, tamaño.Width, tamaño.Height), formato);
					}
				}
			}
			return miniatura;
		}

		/// <summary>
		/// Linear search by reference on Tag; returns null when the photo is not in the list.
		/// </summary>
		private ListViewItem BuscarItem(ItemListaFotos foto)
		{
			foreach (ListViewItem item in Items)
			{
				if (item.Tag == foto) return item;
			}
			return null;
		}

		public void InvalidarFoto(ItemListaFotos foto)
		{
			ListViewItem item = BuscarItem(foto);
			if (item == null)
			{
				return;
			}
			// The old image is read before being replaced and disposed only afterwards, so the
			// ImageList never holds a disposed bitmap.
			Image anterior = LargeImageList.Images[item.ImageIndex];
			LargeImageList.Images[item.ImageIndex] = CrearMiniatura(foto.Archivo);
			anterior.Dispose();
			item.Text = ObtenerInfo(foto);
		}

		public void InvalidarTodo()
		{
			// Same cell formula as CargarCatalogo.
			Size tamaño = new Size(Math.Min(256, tamañoMiniaturas.Width + espaciado.Width), Math.Min(256, tamañoMiniaturas.Height + espaciado.Height));
			// Only a changed size rebuilds the images; indexes are renumbered in item order
			// because the cleared list starts again at zero.
			if (LargeImageList.ImageSize != tamaño)
			{
				// otro tamaño vacía la lista de imágenes: cada foto vuelve a tener su miniatura
				LargeImageList.ImageSize = tamaño;
				LargeImageList.Images.Clear();
				foreach (ListViewItem item in Items)
				{
					item.ImageIndex = LargeImageList.Images.Count;
					LargeImageList.Images.Add(CrearMiniatura(((ItemListaFotos)item.Tag).Archivo));
				}
			}
			// Every photo is then redrawn and relabelled, which also picks up a new caption choice
			// or new warning texts.
			foreach (ListViewItem item in Items)
			{
				InvalidarFoto((ItemListaFotos)item.Tag);
			}
		}

		/// <summary>
		/// Returns the first item whose key matches, or null; string equality here is ordinal.
		/// </summary>
		public ItemListaFotos ObtenerFotoPorClave(string clave)
		{
			foreach (ListViewItem item in Items)
			{
				if (((ItemListaFotos)item.Tag).Clave == clave) return (ItemListaFotos)item.Tag;
			}
			return null;
		}

		public ItemListaFotos[] ObtenerFotosSeleccionadas()
		{
			ItemListaFotos[] fotos = new ItemListaFotos[SelectedItems.Count];
			for (int i = 0; i < fotos.Length; i++)
			{
				fotos[i] = (ItemListaFotos)SelectedItems[i].Tag;
			}
			return fotos;
		}

		public string[] ObtenerClavesFotosSeleccionadas()
		{
			ItemListaFotos[] fotos = ObtenerFotosSeleccionadas();
			string[] claves = new string[fotos.Length];
			for (int i = 0; i < fotos.Length; i++)
			{
				claves[i] = fotos[i].Clave;
			}
			return claves;
		}

		/// <summary>Los archivos de todas las fotos, en el orden de la lista.</summary>
		public ArchivoCatalogoImagenes[] ObtenerArchivos()
		{
			ArchivoCatalogoImagenes[] archivos = new ArchivoCatalogoImagenes[Items.Count];
			for (int i = 0; i < archivos.Length; i++)
			{
				archivos[i] = ((ItemListaFotos)Items[i].Tag).Archivo;
			}
			return archivos;
		}

		/// <summary>
		/// Out-of-range indexes do nothing; otherwise the selection becomes just this item.
		/// </summary>
		public void SeleccionarFoto(int indice, bool asegurarVisible)
		{
			if (indice < 0 || indice >= Items.Count)
			{
				return;
			}
			SelectedItems.Clear();
			Items[indice].Selected = true;
			if (asegurarVisible)
			{
				Items[indice].EnsureVisible();
			}
		}

		/// <summary>
		/// Removed items leave their thumbnails in the ImageList, so the indexes held by the
		/// remaining items stay valid.
		/// </summary>
		public void QuitarFotos(ItemListaFotos[] fotos)
		{
			foreach (ItemListaFotos foto in fotos)
			{
				ListViewItem item = BuscarItem(foto);
				if (item != null)
				{
					Items.Remove(item);
				}
			}
		}

		/// <summary>Ordena las fotos con el comparador dado.</summary>
		public void OrdenarFotos(IComparadorListaFotosAlbum comparador)
		{
			// Sorts a copy of the items and puts them back inside one update, so the view redraws
			// once; Array.Sort is unstable, so photos the comparer calls equal may swap.
			ListViewItem[] items = new ListViewItem[Items.Count];
			Items.CopyTo(items, 0);
			Array.Sort(items, delegate(ListViewItem a, ListViewItem b) { return comparador.Comparar((ItemListaFotos)a.Tag, (ItemListaFotos)b.Tag); });
			BeginUpdate();
			try
			{
				Items.Clear();
				Items.AddRange(items);
			}
			finally
			{
				EndUpdate();
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			// Selected items take colorSeleccionado and the rest the control's back colour;
			// listeners then get the selected photos in ListView order.
			foreach (ListViewItem item in Items)
			{
				item.BackColor = item.Selected ? colorSeleccionado : BackColor;
			}
			ListaFotosSeleccionEventHandler manejador = SeleccionModificada;
			if (manejador != null) manejador(this, new ListaFotosSeleccionEventArgs(ObtenerFotosSeleccionadas()));
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			ListaFotosDobleClickFotoEventHandler manejador = DobleClickFoto;
			// Only the first selected photo is reported, and nothing is raised when no photo is
			// selected.
			if (manejador != null && ExisteFotoSeleccionada) manejador(this, new ListaFotosDobleClickFotoEventArgs((ItemListaFotos)SelectedItems[0].Tag));
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			// The drag carries the selected photos' keys as a string array under the Fotos
			// data-type name, offered only as a copy.
			if (permitirArrastrar && ExisteFotoSeleccionada)
			{
				DataObject datos = new DataObject();
				datos.SetData(TipoDatoDragAndDrop.Fotos.ToString(), ObtenerClavesFotosSeleccionadas());
				DoDragDrop(datos, DragDropEffects.Copy);
			}
		}
	}

	public sealed class ListaFotosSeleccionEventArgs : EventArgs
	{
		private ItemListaFotos[] fotosSeleccionadas;

		public ListaFotosSeleccionEventArgs(ItemListaFotos[] fotosSeleccionadas)
		{
			this.fotosSeleccionadas = fotosSeleccionadas;
		}

		public ItemListaFotos[] FotosSeleccionadas { get { return fotosSeleccionadas; } }
	}

	public sealed class ListaFotosDobleClickFotoEventArgs : EventArgs
	{
		private ItemListaFotos foto;

		public ListaFotosDobleClickFotoEventArgs(ItemListaFotos foto)
		{
			this.foto = foto;
		}

		public ItemListaFotos Foto { get { return foto; } }
	}
}
