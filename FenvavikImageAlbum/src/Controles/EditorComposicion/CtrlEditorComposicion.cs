/*
 * Draws one sheet of a composition through a design view, scaled by a zoom percentage and centred
 * on the control plus the view's offset, then overlays download notices, an optional centimetre
 * grid and dashed selection outlines. Mouse events become design events that carry both the client
 * pixel and its millimetre projection, and they go to whichever tool is active; tools are picked
 * by key from a table holding a selector and a drag tool. Every selection change passes through
 * EstablecerSeleccion, which ignores an identical selection and otherwise moves the floating
 * palettes, repaints and raises AlModificarSeleccion. Loading a different sheet calls
 * VaciarDeshacer before the sheet is replaced, then empties the selection. Palette buttons and
 * page navigation first try the associated controller's commands and fall back to the editor
 * itself.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Herramientas;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.ImageAlbum.Recursos;

namespace Fenvavik.ImageAlbum.Controles.EditorComposicion
{
	/// <summary>
	/// Editor de una hoja de la composición: la dibuja con la vista de diseño del motor, deja
	/// seleccionar y mover sus marcos con el ratón, procesa por su nombre los comandos de edición
	/// (copiar, pegar, deshacer, capas, ajustes de la foto y del diseño...) y avisa de los cambios.
	/// </summary>
	public partial class CtrlEditorComposicion : Control
	{
		/// <summary>Pixels por milímetro con zoom 100 %.</summary>
		private const float PixelsPorMm = 96f / 25.4f;
		/// <summary>
		/// Blank border in pixels on each side when fitting to the control; AjustarZoom subtracts
		/// it twice from each client dimension.
		/// </summary>
		private const int Margen = 16;

		/// <summary>
		/// Draws the sheet and holds the offset in millimetres that ObtenerAreaHoja adds to the
		/// centred position; the drag tool changes it, and OnMouseMove detects that change.
		/// </summary>
		private readonly VistaDiseño vista = new VistaDiseño();
		/// <summary>
		/// Selected figures in selection order; the first one drives the EsMarco properties, the
		/// selected image and the tool palette position. Only EstablecerSeleccion replaces its
		/// contents.
		/// </summary>
		private readonly ArrayList seleccion = new ArrayList();
		/// <summary>
		/// Tools keyed by HerramientasAlbum keys; ActivarHerramienta ignores any key missing from
		/// this table.
		/// </summary>
		private readonly Hashtable herramientas = new Hashtable();
		private readonly PaletaHerramientasEditor paletaHerramientas;
		private readonly PaletaNavegacionPaginas paletaNavegacionIzq, paletaNavegacionDer;
		private PaginaComposicionBase hoja;
		/// <summary>
		/// Paper selection is kept apart from the figure list and can be true while it is empty,
		/// which ExisteSeleccion still counts as a selection. It is only set to true with a sheet
		/// loaded.
		/// </summary>
		private bool papelSeleccionado;
		/// <summary>
		/// Decides which layers BuscarFigura searches and whether a click on empty space selects
		/// the paper.
		/// </summary>
		private string capaActiva = CapasConocidas.Fotos;
		private Herramienta herramienta;
		private ModalidadEditor modalidadEditor = ModalidadEditor.Album;
		private IControlador controlador;
		/// <summary>
		/// Percentage; EstablecerFactorZoom and AjustarZoom keep it at 1 or above.
		/// </summary>
		private float zoom = 100f;
		/// <summary>
		/// While true, loading a sheet and resizing the control refit the whole sheet; a manual
		/// zoom, ZoomAFotos and dragging the view clear it.
		/// </summary>
		private bool zoomTodo = true;
		private bool mostrarCuadricula;
		private bool mostrarNavegacionPaginas;
		/// <summary>
		/// An empty text turns the download notices off; the setter maps null to empty so the
		/// Length check in DibujarAvisosDescarga always has a string.
		/// </summary>
		private string textoDescargandoImagen = string.Empty;
		private string fuenteMarcosTexto = string.Empty;

		public event EventHandler AlModificarDiseño;
		public event EventHandler AlModificarSeleccion;

		public CtrlEditorComposicion()
		{
			// Double buffering with all painting in OnPaint avoids flicker from redrawing the
			// whole sheet, ResizeRedraw repaints on every resize, and Selectable lets OnMouseDown
			// take the focus.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = SystemColors.AppWorkspace;
			paletaHerramientas = new PaletaHerramientasEditor(this);
			paletaNavegacionIzq = new PaletaNavegacionPaginas(this);
			paletaNavegacionDer = new PaletaNavegacionPaginas(this);
			Controls.Add(paletaHerramientas);
			Controls.Add(paletaNavegacionIzq);
			Controls.Add(paletaNavegacionDer);
			// The selector starts as the active tool without its Activar being called.
			herramientas[HerramientasAlbum.SelectorEditable] = new HerramientaSelector();
			herramientas[HerramientasAlbum.Arrastre] = new HerramientaArrastre();
			herramienta = (Herramienta)herramientas[HerramientasAlbum.SelectorEditable];
		}

		#region Propiedades

		public ModalidadEditor ModalidadEditor
		{
			get { return modalidadEditor; }
			set { modalidadEditor = value; }
		}

		/// <summary>Vista de diseño con que se dibuja la hoja (y que la herramienta de arrastre desplaza).</summary>
		public VistaDiseño Vista
		{
			get { return vista; }
		}

		public PaletaHerramientasEditor PaletaHerramientas
		{
			get { return paletaHerramientas; }
		}

		public PaletaNavegacionPaginas PaletaNavegacionPaginasIzq
		{
			get { return paletaNavegacionIzq; }
		}

		public PaletaNavegacionPaginas PaletaNavegacionPaginasDer
		{
			get { return paletaNavegacionDer; }
		}

		/// <summary>Texto que se ve en los marcos cuya foto aún se descarga.</summary>
		public string TextoDescargandoImagen
		{
			get { return textoDescargandoImagen; }
			set { textoDescargandoImagen = (value == null) ? string.Empty : value; }
		}

		/// <summary>Familia de la fuente de los marcos de texto que se agregan.</summary>
		public string FuenteMarcosTexto
		{
			get { return fuenteMarcosTexto; }
			set { fuenteMarcosTexto = (value == null) ? string.Empty : value; }
		}

		public bool MostrarCuadricula
		{
			get { return mostrarCuadricula; }
			set
			{
				mostrarCuadricula = value;
				Invalidate();
			}
		}

		public bool MostrarNavegacionPaginas
		{
			get { return mostrarNavegacionPaginas; }
			set
			{
				mostrarNavegacionPaginas = value;
				ColocarPaletas();
			}
		}

		public bool ExistePaginaSeleccionada
		{
			get { return hoja != null; }
		}

		public bool ExisteSeleccion
		{
			get { return papelSeleccionado || seleccion.Count > 0; }
		}

		public int CuentaFigurasSeleccionadas
		{
			get { return seleccion.Count; }
		}

		public bool EsMarcoPapelSeleccionado
		{
			get { return papelSeleccionado; }
		}

		public bool SeleccionContieneMarcoPapel
		{
			get { return papelSeleccionado; }
		}

		public bool EsMarcoTextoSeleccionado
		{
			// Only the first selected figure is tested, so with several selected the rest are
			// ignored.
			get { return PrimeraSeleccionada is MarcoTexto; }
		}

		public bool EsMarcoConImagenSeleccionado
		{
			get { return PrimeraSeleccionada is MarcoConImagen; }
		}

		public bool EsMarcoFotoSeleccionado
		{
			get { return PrimeraSeleccionada is MarcoFoto; }
		}

		/// <summary>Hay un marco de foto seleccionado (su foto se cambia aunque el diseño de la hoja esté bloqueado).</summary>
		public bool EsMarcoFotoEditableSeleccionado
		{
			// Unlike PuedeEditarDiseño, this does not look at EsDiseñoBloqueado.
			get { return EsMarcoFotoSeleccionado && hoja != null; }
		}

		/// <summary>La foto que se pone en un marco va a todos los de la hoja.</summary>
		public bool EsModoAjusteSimultaneo
		{
			get { return hoja != null && hoja.Composicion.EsModoAjusteSimultaneo; }
		}

		public bool ExisteArrastreEnCurso
		{
			get { return herramienta.ExisteArrastreEnCurso; }
		}

		/// <summary>La hoja cargada deja cambiar sus marcos (su plantilla no bloquea el diseño).</summary>
		public bool PuedeEditarDiseño
		{
			get { return hoja != null && !hoja.EsDiseñoBloqueado; }
		}

		private Figura PrimeraSeleccionada
		{
			get { return (seleccion.Count == 0) ? null : (Figura)seleccion[0]; }
		}

		#endregion

		#region Hoja y selección

		/// <summary>Muestra la hoja; otra hoja deja la selección y el deshacer vacíos.</summary>
		public void CargarHoja(PaginaComposicionBase hoja)
		{
			// Reloading the same sheet keeps selection and undo; only the refit, palettes and
			// repaint run. VaciarDeshacer runs while the old sheet is still loaded.
			if (!object.ReferenceEquals(hoja, this.hoja))
			{
				VaciarDeshacer();
				this.hoja = hoja;
				VaciarSeleccion();
			}
			if (zoomTodo)
			{
				ZoomTodo();
			}
			ColocarPaletas();
			Invalidate();
		}

		public PaginaComposicionBase ObtenerPaginaSeleccionada()
		{
			return hoja;
		}

		/// <summary>Deja el editor sin hoja.</summary>
		public void Vaciar()
		{
			CargarHoja(null);
		}

		/// <summary>El editor avisa a su controlador de las órdenes de sus paletas.</summary>
		public void AsociarControlador(IControlador controlador)
		{
			this.controlador = controlador;
		}

		/// <summary>Selecciona solo ese marco (o nada con null).</summary>
		public void SeleccionarMarco(Figura marco)
		{
			EstablecerSeleccion((marco == null) ? new Figura[0] : new Figura[] { marco }, false);
		}

		public void VaciarSeleccion()
		{
			EstablecerSeleccion(new Figura[0], false);
		}

		public MarcoComposicion[] ObtenerMarcosSeleccionados()
		{
			ArrayList marcos = new ArrayList();
			foreach (Figura figura in seleccion)
			{
				if (figura.TieneComposicion)
				{
					// Figures without a composition are skipped, so the array can be shorter than
					// CuentaFigurasSeleccionadas.
					marcos.Add(figura.MarcoComposicion);
				}
			}
			return (MarcoComposicion[])marcos.ToArray(typeof(MarcoComposicion));
		}

		public MarcoFoto ObtenerMarcoFotoSeleccionado()
		{
			return PrimeraSeleccionada as MarcoFoto;
		}

		public MarcoTexto ObtenerMarcoTextoSeleccionado()
		{
			return PrimeraSeleccionada as MarcoTexto;
		}

		/// <summary>Foto del catálogo del marco seleccionado (o del papel seleccionado); null si no muestra ninguna.</summary>
		public ArchivoCatalogoImagenes ObtenerImagenSeleccionada()
		{
			MarcoConImagen marco = PrimeraSeleccionada as MarcoConImagen;
			// A selected frame's image wins over the paper image. A non-null key implies a loaded
			// sheet, because changing sheets empties both the figure list and the paper flag.
			string clave = (marco != null && marco.TieneImagen) ? marco.ClaveImagen
				: (papelSeleccionado && hoja.TieneImagenPapel) ? hoja.ClaveImagenPapel : null;
			if (clave == null || hoja.Composicion.CatalogoImagenes == null)
			{
				return null;
			}
			return hoja.Composicion.CatalogoImagenes.ObtenerArchivoPorClave(clave);
		}

		/// <summary>Capa cuyas figuras se seleccionan: fotos (y textos), papel o decoración.</summary>
		public void ActivarCapa(string clave)
		{
			capaActiva = clave;
			// Activating any layer clears the figure selection; only the paper layer selects the
			// paper, and only with a sheet loaded.
			EstablecerSeleccion(new Figura[0], clave == CapasConocidas.Papel && hoja != null);
		}

		public void ActivarHerramienta(string clave)
		{
			// The Hashtable returns null for an unknown key; reactivating the current tool does
			// nothing.
			Herramienta nueva = (Herramienta)herramientas[clave];
			if (nueva == null || nueva == herramienta)
			{
				return;
			}
			herramienta.Desactivar();
			herramienta = nueva;
			// The activation event uses the current cursor position and no buttons, so the new
			// tool and the cursor match where the mouse already is.
			EventoDiseño e = CrearEvento(PointToClient(Control.MousePosition), MouseButtons.None);
			herramienta.Activar(e);
			AplicarCursor(e);
		}

		public void InvalidarFigura(Figura figura)
		{
			// Repaints the whole control whatever the figure.
			Invalidate();
		}

		internal bool EstaSeleccionada(Figura figura)
		{
			return seleccion.Contains(figura);
		}

		/// <summary>La figura de encima bajo el punto (mm) entre las de la capa activa.</summary>
		internal Figura BuscarFigura(PointF punto)
		{
			if (hoja == null)
			{
				return null;
			}
			// Layers and figures are walked in order and each hit replaces the previous one, so
			// the last matching figure is returned.
			Figura encontrada = null;
			foreach (Capa capa in hoja.ObtenerDiseño().Capas)
			{
				if (!EsCapaSeleccionable(capa))
				{
					continue;
				}
				foreach (Figura figura in capa.Figuras)
				{
					using (GraphicsPath contorno = new GraphicsPath())
					{
						// The test uses the figure's vertex polygon rather than its Caja.
						contorno.AddPolygon(figura.ObtenerVertices());
						if (contorno.IsVisible(punto))
						{
							encontrada = figura;
						}
					}
				}
			}
			return encontrada;
		}

		/// <summary>Selección de un clic: la figura (sumada o quitada con agregar), el papel si es la capa activa, o nada.</summary>
		internal void SeleccionarConRaton(Figura figura, bool agregar)
		{
			if (figura == null)
			{
				// Empty space on the paper layer selects the paper; elsewhere a plain click clears
				// the selection, while an additive click keeps it.
				if (capaActiva == CapasConocidas.Papel && hoja != null)
				{
					EstablecerSeleccion(new Figura[0], true);
				}
				else if (!agregar)
				{
					VaciarSeleccion();
				}
				return;
			}
			if (!agregar)
			{
				// A plain click on a figure already selected leaves the whole selection, several
				// figures included, unchanged.
				if (!seleccion.Contains(figura))
				{
					SeleccionarMarco(figura);
				}
				return;
			}
			// An additive click toggles the figure on a copy: removed if present, otherwise
			// appended, so the first selected figure stays first.
			ArrayList nueva = new ArrayList(seleccion);
			if (nueva.Contains(figura))
			{
				nueva.Remove(figura);
			}
			else
			{
				nueva.Add(figura);
			}
			EstablecerSeleccion((Figura[])nueva.ToArray(typeof(Figura)), false);
		}

		private bool EsCapaSeleccionable(Capa capa)
		{
			// On the paper layer no figure can be hit, so clicks reach only the paper.
			if (capaActiva == CapasConocidas.Papel)
			{
				return false;
			}
			bool decoracion = CapasConocidas.EsCapaDecoracionOClipart(capa.Clave);
			if (capaActiva == CapasConocidas.Decoración)
			{
				return decoracion;
			}
			// Any other active layer (photos included) allows every layer except decoration or
			// clipart, paper and background.
			return !decoracion && capa.Clave != CapasConocidas.Papel && capa.Clave != CapasConocidas.Fondo;
		}

		private void EstablecerSeleccion(Figura[] figuras, bool papel)
		{
			// Compared item by item in order: [A, B] against [B, A] counts as a change and raises
			// the event.
			bool igual = papel == papelSeleccionado && figuras.Length == seleccion.Count;
			for (int i = 0; igual && i < figuras.Length; i++)
			{
				igual = figuras[i] == seleccion[i];
			}
			if (igual)
			{
				return;
			}
			seleccion.Clear();
			seleccion.AddRange(figuras);
			papelSeleccionado = papel;
			// List and flag are updated before the palettes move and the event fires, so handlers
			// see the new selection.
			ColocarPaletas();
			Invalidate();
			if (AlModificarSeleccion != null)
			{
				AlModificarSeleccion(this, EventArgs.Empty);
			}
		}

		/// <summary>Quita de la selección las figuras que ya no están en la hoja (tras deshacer o eliminar).</summary>
		private void DepurarSeleccion()
		{
			ArrayList quedan = new ArrayList();
			// Without a sheet nothing is kept and the paper flag drops; otherwise figures gone
			// from the design are removed in order, and the event fires only if something changed.
			if (hoja != null)
			{
				ColeccionFiguras figuras = hoja.ObtenerDiseño().Figuras;
				foreach (Figura figura in seleccion)
				{
					if (figuras.Contiene(figura))
					{
						quedan.Add(figura);
					}
				}
			}
			EstablecerSeleccion((Figura[])quedan.ToArray(typeof(Figura)), papelSeleccionado && hoja != null);
		}

		#endregion

		#region Zoom

		/// <summary>Ajusta la hoja entera al control y devuelve el zoom en porcentaje.</summary>
		public float ZoomTodo()
		{
			zoomTodo = true;
			if (hoja != null)
			{
				// A zero offset centres the sheet before fitting it.
				vista.DesplazarPapel(0f, 0f, true);
				AjustarZoom(hoja.ObtenerDiseño().Tamaño);
			}
			return zoom;
		}

		/// <summary>Zoom en porcentaje: 100 es el tamaño real de la hoja en pantalla.</summary>
		public void EstablecerFactorZoom(float factor)
		{
			zoomTodo = false;
			// Zero or negative factors become 1 %.
			zoom = Math.Max(1f, factor);
			ColocarPaletas();
			Invalidate();
		}

		/// <summary>Ajusta al control y centra lo que ocupan los marcos de la hoja.</summary>
		public void ZoomAFotos()
		{
			if (hoja == null)
			{
				return;
			}
			Diseño diseño = hoja.ObtenerDiseño();
			RectangleF caja = RectangleF.Empty;
			foreach (Figura figura in diseño.Figuras)
			{
				// Starting from RectangleF.Empty, the first box is taken as is and each later one
				// is merged in by union.
				caja = caja.IsEmpty ? figura.Caja : RectangleF.Union(caja, figura.Caja);
			}
			// No figures or a flat box falls back to fitting the whole sheet.
			if (caja.Width <= 0 || caja.Height <= 0)
			{
				ZoomTodo();
				return;
			}
			zoomTodo = false;
			// The offset moves the box centre to the sheet centre; for a 200 mm wide sheet and a
			// box at X 20, width 60, the centre is 50 and the offset X is 100 − 50 = 50 mm.
			vista.DesplazarPapel(diseño.Tamaño.Width / 2f - (caja.X + caja.Width / 2f), diseño.Tamaño.Height / 2f - (caja.Y + caja.Height / 2f), true);
			AjustarZoom(caja.Size);
		}

		private void AjustarZoom(SizeF tamañoMm)
		{
			float ancho = ClientSize.Width - 2 * Margen, alto = ClientSize.Height - 2 * Margen;
			if (ancho > 0 && alto > 0 && tamañoMm.Width > 0 && tamañoMm.Height > 0)
			{
				// Example: an 800×600 client leaves 768×568; an A4 sheet of 210×297 mm gives
				// 768/793.7 ≈ 0.968 and 568/1122.5 ≈ 0.506, so the smaller one sets zoom to 50.6.
				// With any size zero or negative the zoom is kept.
				zoom = Math.Max(1f, 100f * Math.Min(ancho / (tamañoMm.Width * PixelsPorMm), alto / (tamañoMm.Height * PixelsPorMm)));
			}
			ColocarPaletas();
			Invalidate();
		}

		private float Escala
		{
			// Pixels per millimetre on screen; at zoom 100 one millimetre is about 3.78 px.
			get { return zoom / 100f * PixelsPorMm; }
		}

		/// <summary>Área de la hoja en pixels del control.</summary>
		private RectangleF ObtenerAreaHoja()
		{
			SizeF tamaño = hoja.ObtenerDiseño().Tamaño;
			float escala = Escala;
			PointF desplazamiento = vista.Desplazamiento;
			// Sheet centred in the client, then shifted by the offset times the scale. Example:
			// client 800 wide, sheet 200 mm, offset 0, scale 2 gives X = 400 − 200 = 200 and width
			// 400.
			return new RectangleF(ClientSize.Width / 2f + (desplazamiento.X - tamaño.Width / 2f) * escala,
				ClientSize.Height / 2f + (desplazamiento.Y - tamaño.Height / 2f) * escala,
				tamaño.Width * escala, tamaño.Height * escala);
		}

		private PointF ProyectarPapel(Point punto)
		{
			if (hoja == null)
			{
				return PointF.Empty;
			}
			RectangleF area = ObtenerAreaHoja();
			// Inverse of APantalla; without a sheet it returns the origin.
			return new PointF((punto.X - area.X) / Escala, (punto.Y - area.Y) / Escala);
		}

		private PointF[] APantalla(PointF[] puntosMm)
		{
			RectangleF area = ObtenerAreaHoja();
			PointF[] puntos = new PointF[puntosMm.Length];
			for (int i = 0; i < puntos.Length; i++)
			{
				puntos[i] = new PointF(area.X + puntosMm[i].X * Escala, area.Y + puntosMm[i].Y * Escala);
			}
			return puntos;
		}

		#endregion

		#region Dibujo

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (hoja == null)
			{
				return;
			}
			Graphics g = e.Graphics;
			RectangleF area = ObtenerAreaHoja();
			// The sheet is drawn first, then the download notices and the grid, then the selection
			// outlines on top.
			vista.Dibujar(g, hoja, Rectangle.Round(area));
			DibujarAvisosDescarga(g);
			if (mostrarCuadricula)
			{
				DibujarCuadricula(g, area);
			}
			using (Pen pen = new Pen(SystemColors.Highlight, 2f))
			{
				pen.DashStyle = DashStyle.Dash;
				if (papelSeleccionado)
				{
					g.DrawRectangle(pen, area.X, area.Y, area.Width, area.Height);
				}
				foreach (Figura figura in seleccion)
				{
					PointF[] vertices = APantalla(figura.ObtenerVertices());
					g.DrawPolygon(pen, vertices);
					foreach (PointF vertice in vertices)
					{
						g.FillRectangle(SystemBrushes.Highlight, vertice.X - 3f, vertice.Y - 3f, 6f, 6f);
					}
				}
			}
		}

		private void DibujarAvisosDescarga(Graphics g)
		{
			CatalogoImagenes catalogo = hoja.Composicion.CatalogoImagenes;
			if (textoDescargandoImagen.Length == 0 || catalogo == null)
			{
				return;
			}
			foreach (Figura figura in hoja.ObtenerDiseño().Figuras)
			{
				MarcoConImagen marco = figura as MarcoConImagen;
				ArchivoCatalogoImagenes archivo = (marco == null || !marco.TieneImagen) ? null : catalogo.ObtenerArchivoPorClave(marco.ClaveImagen);
				// The notice goes only on frames whose catalogue file has neither its original nor
				// its screen version available.
				if (archivo == null || archivo.OriginalDisponible || archivo.ScreenDisponible)
				{
					continue;
				}
				PointF[] vertices = APantalla(marco.ObtenerVertices());
				// Vertices 0 and 2 are taken as opposite corners of the on-screen box that centres
				// the text.
				RectangleF caja = RectangleF.FromLTRB(Math.Min(vertices[0].X, vertices[2].X), Math.Min(vertices[0].Y, vertices[2].Y),
					Math.Max(vertices[0].X, vertices[2].X), Math.Max(vertices[0].Y, vertices[2].Y));
				using (StringFormat formato = new StringFormat())
				{
					formato.Alignment = StringAlignment.Center;
					formato.LineAlignment = StringAlignment.Center;
					g.DrawString(textoDescargandoImagen, Font, Brushes.Gray, caja, formato);
				}
			}
		}

		/// <summary>Líneas cada centímetro de la hoja.</summary>
		private void DibujarCuadricula(Graphics g, RectangleF area)
		{
			// The step is 10 mm in pixels; under 4 px the grid is skipped, e.g. at zoom 10 the
			// step is about 3.78 px.
			float paso = 10f * Escala;
			if (paso < 4f)
			{
				return;
			}
			using (Pen pen = new Pen(Color.FromArgb(96, Color.Gray)))
			{
				for (float x = area.Left + paso; x < area.Right; x += paso)
				{
					g.DrawLine(pen, x, area.Top, x, area.Bottom);
				}
				for (float y = area.Top + paso; y < area.Bottom; y += paso)
				{
					g.DrawLine(pen, area.Left, y, area.Right, y);
				}
			}
		}

		/// <summary>La paleta de herramientas bajo el marco con foto seleccionado; las de navegación a los lados.</summary>
		private void ColocarPaletas()
		{
			MarcoConImagen marco = PrimeraSeleccionada as MarcoConImagen;
			// The tool palette appears only for exactly one selected frame that has an image.
			bool herramientasVisibles = hoja != null && seleccion.Count == 1 && marco != null && marco.TieneImagen;
			if (herramientasVisibles)
			{
				PointF[] vertices = APantalla(marco.ObtenerVertices());
				float izquierda = float.MaxValue, abajo = float.MinValue;
				foreach (PointF vertice in vertices)
				{
					izquierda = Math.Min(izquierda, vertice.X);
					abajo = Math.Max(abajo, vertice.Y);
				}
				Size tamaño = paletaHerramientas.PreferredSize;
				// Placed at the frame's left edge, 4 px below its lowest vertex, clamped inside
				// the client; Max(0, …) is applied last, so a palette larger than the control
				// sticks to 0.
				paletaHerramientas.Location = new Point(
					Math.Max(0, Math.Min(ClientSize.Width - tamaño.Width, (int)izquierda)),
					Math.Max(0, Math.Min(ClientSize.Height - tamaño.Height, (int)abajo + 4)));
			}
			paletaHerramientas.Visible = herramientasVisibles;
			bool navegacion = mostrarNavegacionPaginas && hoja != null;
			// Navigation palettes are centred vertically, 2 px from the side edges, the right one
			// aligned to the left one's top; they are positioned even when hidden.
			paletaNavegacionIzq.Location = new Point(2, Math.Max(0, (ClientSize.Height - paletaNavegacionIzq.PreferredSize.Height) / 2));
			paletaNavegacionDer.Location = new Point(Math.Max(0, ClientSize.Width - paletaNavegacionDer.PreferredSize.Width - 2), paletaNavegacionIzq.Top);
			paletaNavegacionIzq.Visible = navegacion;
			paletaNavegacionDer.Visible = navegacion;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (zoomTodo)
			{
				ZoomTodo();
			}
			ColocarPaletas();
		}

		#endregion

		#region Ratón

		private EventoDiseño CrearEvento(Point punto, MouseButtons botones)
		{
			// Each event carries the client point and its projection in millimetres on the sheet.
			return new EventoDiseño(this, new PosicionCursor(punto, ProyectarPapel(punto)), botones);
		}

		private void AplicarCursor(EventoDiseño e)
		{
			switch (e.CursorTipo)
			{
				case TipoCursor.Mano:
				case TipoCursor.Arrastrar:
					Cursor = Cursors.Hand;
					break;
				case TipoCursor.Desplazar:
				case TipoCursor.Posicion:
					Cursor = Cursors.SizeAll;
					break;
				default:
					Cursor = Cursors.Default;
					break;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Focus is taken before the sheet check, so even an empty editor gets the keyboard
			// focus.
			Focus();
			if (hoja == null)
			{
				return;
			}
			EventoDiseño evento = CrearEvento(e.Location, e.Button);
			herramienta.MouseDown(evento);
			AplicarCursor(evento);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (hoja == null)
			{
				return;
			}
			// The offset is captured before the tool runs; if the tool moved the view, fit mode
			// ends and the palettes follow the sheet.
			PointF desplazamiento = vista.Desplazamiento;
			EventoDiseño evento = CrearEvento(e.Location, e.Button);
			herramienta.MouseMove(evento);
			AplicarCursor(evento);
			if (desplazamiento != vista.Desplazamiento)
			{
				zoomTodo = false;
				ColocarPaletas();
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (hoja == null)
			{
				return;
			}
			EventoDiseño evento = CrearEvento(e.Location, e.Button);
			herramienta.MouseUp(evento);
			AplicarCursor(evento);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			// Enter and leave reach the tool even without a sheet, where ProyectarPapel gives the
			// origin.
			herramienta.MouseEnter(CrearEvento(PointToClient(Control.MousePosition), MouseButtons.None));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			herramienta.MouseLeave(CrearEvento(PointToClient(Control.MousePosition), MouseButtons.None));
		}

		#endregion

		#region Paletas

		/// <summary>
		/// Orden de un botón de las paletas: con controlador la efectúa su comando (la vista que lo
		/// atiende refresca sus listas); sin él, el propio editor.
		/// </summary>
		internal void EjecutarDesdePaleta(string comandoVista, string comandoEditor)
		{
			// The controller's command runs only if it is registered there; otherwise the editor's
			// own command runs, and a null one does nothing.
			if (controlador != null && controlador.Comandos.ObtenerComando(comandoVista) != null)
			{
				controlador.Comandos.EfectuarComando(comandoVista);
			}
			else if (comandoEditor != null)
			{
				ProcesarComando(comandoEditor);
			}
		}

		/// <summary>Pasa a la hoja anterior (-1) o siguiente (1) de la composición.</summary>
		internal void IrAHoja(int sentido)
		{
			// The controller's ANTERIOR or SIGUIENTE commands take precedence; otherwise the
			// sheet's links are followed. A zero direction counts as next.
			string comando = (sentido < 0) ? "ANTERIOR" : "SIGUIENTE";
			if (controlador != null && controlador.Comandos.ObtenerComando(comando) != null)
			{
				controlador.Comandos.EfectuarComando(comando);
				return;
			}
			PaginaComposicionBase otra = (hoja == null) ? null : (sentido < 0) ? hoja.PaginaAnterior : hoja.PaginaSiguiente;
			if (otra != null)
			{
				// Loading another sheet empties the selection; at the first or last sheet nothing
				// happens.
				CargarHoja(otra);
			}
		}

		#endregion
	}
}
