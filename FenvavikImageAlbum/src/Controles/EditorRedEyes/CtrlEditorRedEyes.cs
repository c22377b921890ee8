using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;

namespace Fenvavik.ImageAlbum.Controles.EditorRedEyes
{
	/// <summary>Región de ojos rojos marcada sobre la foto; su caja va en pixels de la foto.</summary>
	public sealed class RegionRedEyes : Figura
	{
		public RegionRedEyes(RectangleF caja)
		{
			Caja = caja;
		}

		public override string TipoFigura { get { return "RegionRedEyes"; } }

		protected override void RenderizarContenido(ISuperficieRenderizado superficie, GestorImagenesAlbum imagenes) { }

		protected override void EscribirEstado(XmlElement elemento) { }

		protected override void LeerEstado(XmlElement elemento) { }
	}

	/// <summary>
	/// Foto de un marco sobre la que se marcan (y se corrigen en las vistas previas) las regiones
	/// de ojos rojos.
	/// </summary>
	public abstract class CtrlImagenRedEyes : Control
	{
		private Bitmap imagen;

		protected CtrlImagenRedEyes()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		protected Bitmap Imagen { get { return imagen; } }

		/// <summary>Carga la foto del archivo con las regiones que ya tiene su ajuste.</summary>
		public void CargarImagenRedEyes(ComposicionAlbum composicion, ArchivoCatalogoImagenes archivo, AjusteImagen ajuste)
		{
			Vaciar();
			imagen = CatalogoImagenes.LeerImagen(archivo.ScreenDisponible ? archivo.UbicacionScreen : archivo.UbicacionOriginal);
			AjusteRedEyes redEyes = (ajuste == null) ? null : ajuste.Operaciones.AjusteRedEyes;
			Rectangle[] regiones = (redEyes == null) ? new Rectangle[0] : redEyes.Regiones;
			AlCargar(redEyes == null ? Size.Empty : redEyes.Marco, regiones);
			Invalidate();
		}

		protected abstract void AlCargar(Size marco, Rectangle[] regiones);

		public virtual void Vaciar()
		{
			if (imagen != null)
			{
				imagen.Dispose();
				imagen = null;
			}
			Invalidate();
		}

		/// <summary>Pasa regiones medidas sobre un tamaño de foto al tamaño de la foto cargada.</summary>
		protected RectangleF EscalarRegion(Size marco, Rectangle region)
		{
			if (marco.IsEmpty || imagen == null)
			{
				return region;
			}
			float ex = (float)imagen.Width / marco.Width, ey = (float)imagen.Height / marco.Height;
			return new RectangleF(region.X * ex, region.Y * ey, region.Width * ex, region.Height * ey);
		}

		/// <summary>
		/// Copia de la foto con las regiones corregidas: dentro de cada elipse el rojo que domina
		/// baja a la media del verde y el azul.
		/// </summary>
		protected Bitmap CrearImagenCorregida(Size marco, Rectangle[] regiones)
		{
			Bitmap corregida = new Bitmap(imagen);
			foreach (Rectangle region in regiones)
			{
				RectangleF caja = EscalarRegion(marco, region);
				using (GraphicsPath elipse = new GraphicsPath())
				{
					elipse.AddEllipse(caja);
					for (int x = Math.Max(0, (int)caja.Left); x < Math.Min(corregida.Width, (int)Math.Ceiling(caja.Right)); x++)
					{
						for (int y = Math.Max(0, (int)caja.Top); y < Math.Min(corregida.Height, (int)Math.Ceiling(caja.Bottom)); y++)
						{
							Color c = corregida.GetPixel(x, y);
							if (c.R > c.G && c.R > c.B && elipse.IsVisible(x + 0.5f, y + 0.5f))
							{
								corregida.SetPixel(x, y, Color.FromArgb(c.A, (c.G + c.B) / 2, c.G, c.B));
							}
						}
					}
				}
			}
			return corregida;
		}

		/// <summary>Área de la foto en el control, con su proporción, a la escala dada (0: ajustada).</summary>
		protected RectangleF ObtenerAreaImagen(float zoom, PointF centro)
		{
			if (imagen == null)
			{
				return RectangleF.Empty;
			}
			float ajuste = Math.Min((float)ClientSize.Width / imagen.Width, (float)ClientSize.Height / imagen.Height);
			float escala = (zoom <= 0f) ? ajuste : ajuste * zoom;
			SizeF tamaño = new SizeF(imagen.Width * escala, imagen.Height * escala);
			return new RectangleF(ClientSize.Width / 2f - centro.X * escala, ClientSize.Height / 2f - centro.Y * escala, tamaño.Width, tamaño.Height);
		}
	}

	/// <summary>
	/// Editor de las regiones de ojos rojos de una foto: en modo agregar, arrastrar marca una
	/// región; un click selecciona; se borran, se hace zoom y se gira la foto.
	/// </summary>
	public class CtrlEditorRedEyes : CtrlImagenRedEyes
	{
		private ColeccionFiguras figuras = new ColeccionFiguras();
		private ArrayList seleccion = new ArrayList();
		private float zoom = 1f;
		private bool modoAgregar;
		private PointF? inicioArrastre;
		private RectangleF arrastre;

		public event CtrlDiseñoModificadoEventHandler AlModificarDiseño;
		public event CtrlSeleccionModificadaEventHandler AlModificarSeleccion;

		public ColeccionFiguras Figuras { get { return figuras; } }

		public IList FigurasSeleccionadas { get { return ArrayList.ReadOnly(seleccion); } }

		public bool ExisteSeleccion { get { return seleccion.Count > 0; } }

		public bool ExistenRegiones { get { return figuras.Cuenta > 0; } }

		protected override void AlCargar(Size marco, Rectangle[] regiones)
		{
			foreach (Rectangle region in regiones)
			{
				figuras.Agregar(new RegionRedEyes(EscalarRegion(marco, region)));
			}
			zoom = 1f;
		}

		/// <summary>Carga la foto que se edita en la edición avanzada, con las regiones de su ajuste.</summary>
		public void CargarImagenEdicionAvanzada(ComposicionAlbum composicion, ArchivoCatalogoImagenes archivo, AjusteImagen ajuste)
		{
			CargarImagenRedEyes(composicion, archivo, ajuste);
		}

		public override void Vaciar()
		{
			figuras = new ColeccionFiguras();
			seleccion.Clear();
			modoAgregar = false;
			base.Vaciar();
		}

		/// <summary>El siguiente arrastre marca una región nueva.</summary>
		public void EstablecerModoAgregar()
		{
			modoAgregar = true;
			Cursor = Cursors.Cross;
		}

		public void ProcesarComando(object comando)
		{
			if (comando is ComandosAlbum && (ComandosAlbum)comando == ComandosAlbum.EDITAR_ELIMINAR && ExisteSeleccion)
			{
				foreach (Figura figura in seleccion)
				{
					figuras.Quitar(figura);
				}
				seleccion.Clear();
				Avisar(true, true);
			}
		}

		/// <summary>Las regiones en pixels de la foto, cuyo tamaño se devuelve en total.</summary>
		public Rectangle[] LeerRegiones(ref Size total)
		{
			total = (Imagen == null) ? Size.Empty : Imagen.Size;
			Rectangle[] regiones = new Rectangle[figuras.Cuenta];
			for (int i = 0; i < regiones.Length; i++)
			{
				regiones[i] = Rectangle.Round(figuras[i].CajaF);
			}
			return regiones;
		}

		public void ZoomMas() { zoom = Math.Min(8f, zoom * 1.25f); Invalidate(); }

		public void ZoomMenos() { zoom = Math.Max(1f, zoom / 1.25f); Invalidate(); }

		public void ZoomTodo() { zoom = 1f; Invalidate(); }

		public void RotarDerecha() { Rotar(RotateFlipType.Rotate90FlipNone); }

		public void RotarIzquierda() { Rotar(RotateFlipType.Rotate270FlipNone); }

		/// <summary>Gira la foto un cuarto de vuelta con sus regiones.</summary>
		private void Rotar(RotateFlipType giro)
		{
			if (Imagen == null)
			{
				return;
			}
			int ancho = Imagen.Width, alto = Imagen.Height;
			foreach (Figura figura in figuras)
			{
				RectangleF c = figura.CajaF;
				figura.Caja = (giro == RotateFlipType.Rotate90FlipNone)
					? new RectangleF(alto - c.Bottom, c.X, c.Height, c.Width)
					: new RectangleF(c.Y, ancho - c.Right, c.Height, c.Width);
			}
			Imagen.RotateFlip(giro);
			Avisar(true, false);
		}

		private PointF CentroImagen { get { return (Imagen == null) ? PointF.Empty : new PointF(Imagen.Width / 2f, Imagen.Height / 2f); } }

		private PointF APuntoImagen(Point punto)
		{
			RectangleF area = ObtenerAreaImagen(zoom, CentroImagen);
			float escala = area.Width / Imagen.Width;
			return new PointF((punto.X - area.X) / escala, (punto.Y - area.Y) / escala);
		}

		private void Avisar(bool diseño, bool seleccionModificada)
		{
			Invalidate();
			if (diseño && AlModificarDiseño != null) AlModificarDiseño(this, EventArgs.Empty);
			if (seleccionModificada && AlModificarSeleccion != null) AlModificarSeleccion(this, EventArgs.Empty);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Imagen == null || e.Button != MouseButtons.Left)
			{
				return;
			}
			PointF punto = APuntoImagen(e.Location);
			if (modoAgregar)
			{
				inicioArrastre = punto;
				arrastre = new RectangleF(punto, SizeF.Empty);
				return;
			}
			seleccion.Clear();
			for (int i = figuras.Cuenta - 1; i >= 0; i--)
			{
				if (figuras[i].CajaF.Contains(punto))
				{
					seleccion.Add(figuras[i]);
					break;
				}
			}
			Avisar(false, true);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (inicioArrastre.HasValue)
			{
				PointF a = inicioArrastre.Value, b = APuntoImagen(e.Location);
				arrastre = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!inicioArrastre.HasValue)
			{
				return;
			}
			inicioArrastre = null;
			modoAgregar = false;
			Cursor = Cursors.Default;
			if (arrastre.Width >= 1f && arrastre.Height >= 1f)
			{
				RegionRedEyes region = new RegionRedEyes(arrastre);
				figuras.Agregar(region);
				seleccion.Clear();
				seleccion.Add(region);
				Avisar(true, true);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (Imagen == null)
			{
				return;
			}
			RectangleF area = ObtenerAreaImagen(zoom, CentroImagen);
			e.Graphics.DrawImage(Imagen, area);
			float escala = area.Width / Imagen.Width;
			foreach (Figura figura in figuras)
			{
				RectangleF c = figura.CajaF;
				using (Pen pen = new Pen(seleccion.Contains(figura) ? Color.Yellow : Color.White, 2f))
				{
					e.Graphics.DrawEllipse(pen, area.X + c.X * escala, area.Y + c.Y * escala, c.Width * escala, c.Height * escala);
				}
			}
			if (inicioArrastre.HasValue)
			{
				e.Graphics.DrawEllipse(Pens.Yellow, area.X + arrastre.X * escala, area.Y + arrastre.Y * escala, arrastre.Width * escala, arrastre.Height * escala);
			}
		}
	}

	/// <summary>
	/// Vista previa de la foto con las regiones de ojos rojos corregidas, entera o centrada en una
	/// región.
	/// </summary>
	public class CtrlPreviewRedEyes : CtrlImagenRedEyes
	{
		private Bitmap corregida;
		private RectangleF regionCentrada = RectangleF.Empty;

		/// <summary>La foto corregida que se muestra; null sin foto.</summary>
		public Bitmap ImagenCorregida { get { return corregida; } }

		protected override void AlCargar(Size marco, Rectangle[] regiones)
		{
			ActualizarImagen(marco, regiones);
		}

		public override void Vaciar()
		{
			if (corregida != null)
			{
				corregida.Dispose();
				corregida = null;
			}
			regionCentrada = RectangleF.Empty;
			base.Vaciar();
		}

		/// <summary>Corrige las regiones (medidas sobre una foto del tamaño total) y las muestra.</summary>
		public void ActualizarImagen(Size total, Rectangle[] regiones)
		{
			if (Imagen == null)
			{
				return;
			}
			if (corregida != null)
			{
				corregida.Dispose();
			}
			corregida = CrearImagenCorregida(total, regiones);
			Invalidate();
		}

		/// <summary>Muestra ampliada la región (en pixels de la foto).</summary>
		public void CentrarRegion(RectangleF region)
		{
			regionCentrada = region;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (corregida == null)
			{
				return;
			}
			if (regionCentrada.IsEmpty)
			{
				e.Graphics.DrawImage(corregida, ObtenerAreaImagen(0f, new PointF(corregida.Width / 2f, corregida.Height / 2f)));
				return;
			}
			RectangleF origen = RectangleF.Inflate(regionCentrada, regionCentrada.Width / 2f, regionCentrada.Height / 2f);
			float escala = Math.Min(ClientSize.Width / origen.Width, ClientSize.Height / origen.Height);
			SizeF tamaño = new SizeF(origen.Width * escala, origen.Height * escala);
			e.Graphics.DrawImage(corregida, new RectangleF((ClientSize.Width - tamaño.Width) / 2f, (ClientSize.Height - tamaño.Height) / 2f, tamaño.Width, tamaño.Height), origen, GraphicsUnit.Pixel);
		}
	}
}
