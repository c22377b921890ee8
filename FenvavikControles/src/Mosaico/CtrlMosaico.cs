/*
 * Shows items as a paged grid of fixed-size cells. ItemsPorPagina and RectCelda work out the same
 * column count from the width, so paging, painting and click hit-testing agree on which item sits
 * in each cell. The collection calls Actualizar after every change. OnPaint lets AlPintarItem draw
 * each item's content, and OnMouseDown updates the Seleccionado flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvavik.Controles.Mosaico
{
	/// <summary>
	/// Mosaico de elementos por páginas: las celdas (AnchoCelda x AltoCelda, separadas por
	/// SeparacionCelda) llenan el control y cada una muestra un elemento centrado; el contenido lo
	/// pinta quien escucha AlPintarItem. Un clic selecciona el elemento según ModalidadSeleccion.
	/// </summary>
	public class CtrlMosaico : Control
	{
		private readonly ColeccionItemsMosaico items;
		/// <summary>
		/// Index in items of the first item on the current page. It moves a page at a time and is
		/// clamped by Actualizar.
		/// </summary>
		private int primerItem;
		/// <summary>
		/// These hold the page flags last reported. Actualizar compares against them so that
		/// AlHabilitarScroll fires only on a change, and since both start false, a single page
		/// never raises it.
		/// </summary>
		private bool hayAnterior, haySiguiente;

		public event PintarItemEventHandler AlPintarItem;
		public event SeleccionModificadaEventHandler SeleccionModificada;
		public event HabilitarScrollEventHandler AlHabilitarScroll;

		public CtrlMosaico()
		{
			items = new ColeccionItemsMosaico(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
		}

		public int AltoCelda = 100, AnchoCelda = 100, AltoItem = 96, AnchoItem = 96;
		public int SeparacionCeldaH, SeparacionCeldaV, MargenCeldaH, MargenCeldaV;
		public int GrosorBorde, GrosorBordeCelda = 1;
		public Color ColorBorde, ColorBordeCelda, ColorBordeCeldaSeleccionada = Color.Blue, ColorBordeItem;
		public Color ColorFondoCelda = Color.White, ColorFondoCeldaSeleccionada = Color.White, ColorFondoItem = Color.White;
		public Size DimensionBotonPanelCopias, DimensionPanelCopias;
		public EstiloBordeMarco EstiloBordeItem;
		public ModoSeleccion ModalidadSeleccion = ModoSeleccion.UnItem;
		public VisibilidadPanel VisibilidadPanelCopias;
		public bool PermitirDeSeleccionar = true;

		public ColeccionItemsMosaico Items
		{
			get { return items; }
		}

		public ItemMosaico AgregarItem(object clave, object objeto)
		{
			ItemMosaico item = new ItemMosaico(clave, objeto);
			items.Agregar(item);
			return item;
		}

		public bool ExisteItemSeleccionado
		{
			get { return ObtenerItemSeleccionado() != null; }
		}

		public ItemMosaico ObtenerItemSeleccionado()
		{
			for (int i = 0; i < items.Cuenta; i++)
				if (items[i].Seleccionado) return items[i];
			return null;
		}

		public object ObtenerObjetoItemSeleccionado()
		{
			ItemMosaico item = ObtenerItemSeleccionado();
			return item == null ? null : item.Objeto;
		}

		public void VaciarSeleccion()
		{
			for (int i = 0; i < items.Cuenta; i++)
			{
				if (!items[i].Seleccionado) continue;
				items[i].Seleccionado = false;
				AvisarSeleccion(items[i]);
			}
			Invalidate();
		}

		/// <summary>Elementos que caben en una página (al menos uno).</summary>
		public int ItemsPorPagina
		{
			get
			{
				// One separation is added because the last column needs no gap after it: width
				// 430, cell 100 and gap 10 give 440 / 110 = 4 columns. Max keeps at least one
				// column and one row.
				int columnas = Math.Max(1, (Width + SeparacionCeldaH) / Math.Max(1, AnchoCelda + SeparacionCeldaH));
				int filas = Math.Max(1, (Height + SeparacionCeldaV) / Math.Max(1, AltoCelda + SeparacionCeldaV));
				return columnas * filas;
			}
		}

		public void PaginaSiguiente()
		{
			if (primerItem + ItemsPorPagina >= items.Cuenta) return;
			primerItem += ItemsPorPagina;
			Actualizar();
		}

		public void PaginaAnterior()
		{
			if (primerItem == 0) return;
			primerItem = Math.Max(0, primerItem - ItemsPorPagina);
			Actualizar();
		}

		/// <summary>Ajusta la página a los elementos, avisa si cambian las páginas y repinta.</summary>
		internal void Actualizar()
		{
			int porPagina = ItemsPorPagina;
			// A first index past the end moves to the start of the last page. With 10 items, 8 per
			// page and first 16, that gives 9 / 8 * 8 = 8. With no items it becomes 0.
			if (primerItem >= items.Cuenta) primerItem = Math.Max(0, (items.Cuenta - 1) / porPagina * porPagina);
			bool anterior = primerItem > 0;
			bool siguiente = primerItem + porPagina < items.Cuenta;
			if (anterior != hayAnterior || siguiente != haySiguiente)
			{
				hayAnterior = anterior;
				haySiguiente = siguiente;
				if (AlHabilitarScroll != null) AlHabilitarScroll(this, new HabilitarScrollEventArgs(anterior, siguiente));
			}
			Invalidate();
		}

		private Rectangle RectCelda(int posicion)
		{
			int columnas = Math.Max(1, (Width + SeparacionCeldaH) / Math.Max(1, AnchoCelda + SeparacionCeldaH));
			// Position is relative to the page. With 4 columns, 100-pixel cells and a gap of 10,
			// position 5 is column 1, row 1, at (110, 110).
			return new Rectangle((posicion % columnas) * (AnchoCelda + SeparacionCeldaH), (posicion / columnas) * (AltoCelda + SeparacionCeldaV), AnchoCelda, AltoCelda);
		}

		private Rectangle RectItem(Rectangle celda)
		{
			// Centres the item in its cell: a 100-pixel cell with a 96-pixel item gives an offset
			// of 2. A larger item gets a negative offset.
			return new Rectangle(celda.X + (celda.Width - AnchoItem) / 2, celda.Y + (celda.Height - AltoItem) / 2, AnchoItem, AltoItem);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int ultimo = Math.Min(items.Cuenta, primerItem + ItemsPorPagina);
			// One text brush serves every item in this pass and is disposed afterwards, so
			// handlers must not keep it.
			using (Brush brushTexto = new SolidBrush(ForeColor))
			{
				for (int i = primerItem; i < ultimo; i++)
				{
					ItemMosaico item = items[i];
					Rectangle celda = RectCelda(i - primerItem);
					using (Brush fondo = new SolidBrush(item.Seleccionado ? ColorFondoCeldaSeleccionada : ColorFondoCelda))
						e.Graphics.FillRectangle(fondo, celda);
					Rectangle rectItem = RectItem(celda);
					using (Brush fondoItem = new SolidBrush(ColorFondoItem))
						e.Graphics.FillRectangle(fondoItem, rectItem);
					if (AlPintarItem != null)
						AlPintarItem(this, new PintarItemEventArgs(e.Graphics, item, rectItem, Font, brushTexto));
					// The border is drawn last so it sits over the handler's drawing. Width and
					// height minus one keep the outline inside the cell.
					if (GrosorBordeCelda > 0)
					{
						using (Pen borde = new Pen(item.Seleccionado ? ColorBordeCeldaSeleccionada : ColorBordeCelda, GrosorBordeCelda))
							e.Graphics.DrawRectangle(borde, celda.X, celda.Y, celda.Width - 1, celda.Height - 1);
					}
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (ModalidadSeleccion == ModoSeleccion.Ninguno) return;
			int ultimo = Math.Min(items.Cuenta, primerItem + ItemsPorPagina);
			for (int i = primerItem; i < ultimo; i++)
			{
				// Only cells on the current page are hit-tested, so a click in a gap between cells
				// changes nothing.
				if (!RectCelda(i - primerItem).Contains(e.Location)) continue;
				ItemMosaico item = items[i];
				if (item.Seleccionado)
				{
					if (!PermitirDeSeleccionar) return;
					item.Seleccionado = false;
				}
				else
				{
					if (ModalidadSeleccion == ModoSeleccion.UnItem)
					{
						// Clears every item, including those on other pages, without raising
						// events for them; only the clicked item is reported.
						for (int j = 0; j < items.Cuenta; j++) items[j].Seleccionado = false;
					}
					item.Seleccionado = true;
				}
				Invalidate();
				AvisarSeleccion(item);
				return;
			}
		}

		private void AvisarSeleccion(ItemMosaico item)
		{
			if (SeleccionModificada != null) SeleccionModificada(this, new SeleccionModificadaEventArgs(item));
		}
	}
}
