/*
 * Draws one composition sheet scaled to fit the control, then overlays optional dashed margins, a
 * centred binding strip for normal sheets, the paper outline and low-resolution warnings.
 * ObtenerAreaPapel computes the paper rectangle that OnPaint and the warning pass share, and the
 * pixels-per-millimetre scale comes from its width. The control is also the view's figure
 * classifier, replacing the photo of any frame whose image is not available with a text. Every
 * property setter repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Presentacion;

namespace Fenvavik.ImageAlbum.Controles.VisorHojaAlbum
{
	/// <summary>
	/// Muestra una hoja de la composición ajustada al control, con la encuadernación, los
	/// márgenes y un aviso sobre los marcos cuya foto se imprime con poca resolución.
	/// </summary>
	public class CtrlVisorHojaAlbum : Control, IClasificadorFigura
	{
		/// <summary>Margen de seguridad que se marca dentro del papel, en milímetros.</summary>
		private const float MargenMm = 5f;

		private VistaDiseño vista = new VistaDiseño();
		private PaginaComposicionBase hoja;
		private bool clippingAPapel;
		private bool mostrarEncuadernacion;
		private bool mostrarMargenes;
		private Color colorFondo = SystemColors.Control;
		private Color colorContornoPapel = Color.Gray;
		private Color colorContornoPagina = Color.Silver;
		private Color colorContornoEncuadernacion = Color.DimGray;
		private Color colorInteriorEncuadernacion = Color.Gainsboro;
		private Image iconoAlertaResolucion;
		private string textoAlertaResolucion = string.Empty;
		private string textoDescargandoImagen = string.Empty;

		public CtrlVisorHojaAlbum()
		{
			// Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
			// refits the sheet on resize. Registering this control as the view's classifier is how
			// ObtenerEstiloFigura takes part in drawing.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			vista.Clasificador = this;
		}

		public PaginaComposicionBase HojaComposicion { get { return hoja; } }

		public bool ClippingAPapel { get { return clippingAPapel; } set { clippingAPapel = value; Invalidate(); } }

		public bool MostrarEncuadernacion { get { return mostrarEncuadernacion; } set { mostrarEncuadernacion = value; Invalidate(); } }

		public bool MostrarMargenes { get { return mostrarMargenes; } set { mostrarMargenes = value; Invalidate(); } }

		public Color ColorFondo { get { return colorFondo; } set { colorFondo = value; Invalidate(); } }

		public Color ColorContornoPapel { get { return colorContornoPapel; } set { colorContornoPapel = value; Invalidate(); } }

		public Color ColorContornoPagina { get { return colorContornoPagina; } set { colorContornoPagina = value; Invalidate(); } }

		public Color ColorContornoEncuadernacion { get { return colorContornoEncuadernacion; } set { colorContornoEncuadernacion = value; Invalidate(); } }

		public Color ColorInteriorEncuadernacion { get { return colorInteriorEncuadernacion; } set { colorInteriorEncuadernacion = value; Invalidate(); } }

		public Image IconoAlertaResolucion { get { return iconoAlertaResolucion; } set { iconoAlertaResolucion = value; Invalidate(); } }

		public string TextoAlertaResolucion { get { return textoAlertaResolucion; } set { textoAlertaResolucion = (value == null) ? string.Empty : value; Invalidate(); } }

		/// <summary>Texto que se escribe en los marcos cuya foto aún no está disponible.</summary>
		public string TextoDescargandoImagen { get { return textoDescargandoImagen; } set { textoDescargandoImagen = (value == null) ? string.Empty : value; Invalidate(); } }

		public void CargarHoja(PaginaComposicionBase hoja)
		{
			this.hoja = hoja;
			Invalidate();
		}

		public void Vaciar()
		{
			CargarHoja(null);
		}

		/// <summary>Área del papel en el control: la hoja con sus proporciones, centrada.</summary>
		public Rectangle ObtenerAreaPapel()
		{
			if (hoja == null)
			{
				return Rectangle.Empty;
			}
			SizeF tamaño = hoja.ObtenerDiseño().Tamaño;
			// Keeps an 8-pixel border, fits the sheet's millimetres into the rest and centres the
			// result. A 416x316 client gives a 400x300 box at (8,8); a 600x300 mm sheet then gets
			// scale 0.667, a 400x200 area and a rectangle at (8,58).
			Rectangle cliente = Rectangle.Inflate(ClientRectangle, -8, -8);
			float escala = Math.Min(cliente.Width / Math.Max(1f, tamaño.Width), cliente.Height / Math.Max(1f, tamaño.Height));
			Size area = new Size(Math.Max(1, (int)(tamaño.Width * escala)), Math.Max(1, (int)(tamaño.Height * escala)));
			return new Rectangle(cliente.X + (cliente.Width - area.Width) / 2, cliente.Y + (cliente.Height - area.Height) / 2, area.Width, area.Height);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(colorFondo);
			if (hoja == null)
			{
				return;
			}
			Rectangle area = ObtenerAreaPapel();
			// Pixels per millimetre, used for the margin and to place warnings on frame boxes.
			float escala = area.Width / Math.Max(1f, hoja.ObtenerDiseño().Tamaño.Width);
			using (Brush papel = new SolidBrush(Color.White))
			{
				g.FillRectangle(papel, area);
			}
			// The clipping is saved and restored around the sheet, so the margins, binding,
			// outline and warnings are drawn unclipped.
			GraphicsState estado = g.Save();
			if (clippingAPapel)
			{
				g.SetClip(area);
			}
			vista.Dibujar(g, hoja, area);
			g.Restore(estado);
			if (mostrarMargenes)
			{
				using (Pen pen = new Pen(colorContornoPagina))
				{
					pen.DashStyle = DashStyle.Dash;
					// The 5 mm safety margin in pixels; at 0.667 pixels per millimetre it is 3.
					int margen = (int)(MargenMm * escala);
					g.DrawRectangle(pen, Rectangle.Inflate(area, -margen, -margen));
				}
			}
			// Only normal sheets get the binding strip. It is about a fiftieth of the width (at
			// least 2 px) and is shifted left by about half that, so a 400 px sheet gets an 8 px
			// strip starting 196 px in.
			if (mostrarEncuadernacion && hoja.EsHojaNormal)
			{
				// The spread is bound down its middle.
				Rectangle lomo = new Rectangle(area.X + area.Width / 2 - Math.Max(1, area.Width / 100), area.Y, Math.Max(2, area.Width / 50), area.Height);
				using (Brush interior = new SolidBrush(colorInteriorEncuadernacion))
				using (Pen contorno = new Pen(colorContornoEncuadernacion))
				{
					g.FillRectangle(interior, lomo);
					g.DrawRectangle(contorno, lomo);
				}
			}
			// The outline is drawn after the binding so it stays on top.
			using (Pen pen = new Pen(colorContornoPapel))
			{
				g.DrawRectangle(pen, area);
			}
			DibujarAlertasResolucion(g, area, escala);
		}

		private void DibujarAlertasResolucion(Graphics g, Rectangle area, float escala)
		{
			GestorImagenesAlbum imagenes = hoja.Composicion.GestorImagenesAlbum;
			// A frame is skipped if it has no image key, its image is not available, the image
			// cannot be loaded, or its computed resolution reaches
			// ComposicionAlbum.ResolucionMinima.
			foreach (MarcoFoto marco in hoja.MarcosFoto)
			{
				if (!marco.TieneImagen || !imagenes.ExisteImagen(marco.ClaveImagen))
				{
					continue;
				}
				Image imagen = imagenes.CargarImagen(marco.ClaveImagen);
				if (imagen == null || marco.CalcularResolucion(imagen.Size) >= ComposicionAlbum.ResolucionMinima)
				{
					continue;
				}
				// The warning starts 2 pixels inside the frame's top-left corner, converted to
				// pixels; the text follows the icon, shifted by the icon's width plus 2.
				Point esquina = new Point(area.X + (int)(marco.Caja.X * escala) + 2, area.Y + (int)(marco.Caja.Y * escala) + 2);
				if (iconoAlertaResolucion != null)
				{
					g.DrawImage(iconoAlertaResolucion, esquina);
					esquina.X += iconoAlertaResolucion.Width + 2;
				}
				if (textoAlertaResolucion.Length > 0)
				{
					g.DrawString(textoAlertaResolucion, Font, Brushes.Red, esquina);
				}
			}
		}

		void IClasificadorFigura.ObtenerEstiloFigura(ContextoGrafico contexto, Capa capa, Figura figura, EstiloFigura estiloFigura)
		{
			MarcoFoto marco = figura as MarcoFoto;
			// A frame whose image key points at an image that is not available shows the
			// downloading text instead of its photo; other figures keep the style they were given.
			if (marco != null && marco.TieneImagen && !hoja.Composicion.GestorImagenesAlbum.ExisteImagen(marco.ClaveImagen))
			{
				estiloFigura.TextoFigura = textoDescargandoImagen;
				estiloFigura.DibujarImagen = false;
			}
		}
	}
}
