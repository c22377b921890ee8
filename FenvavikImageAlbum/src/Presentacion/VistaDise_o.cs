using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.ImageAlbum.Rendering.Gdi;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Presentacion
{
	/// <summary>
	/// Vista de un diseño: dibuja una hoja en un área de un Graphics (pantalla, miniatura), capa a
	/// capa, preguntando a su clasificador cómo dibujar cada figura.
	/// </summary>
	public sealed class VistaDiseño
	{
		private IClasificadorFigura clasificador;
		private TemaAlbum temaSeleccionado;
		private PointF desplazamiento;

		public VistaDiseño()
		{
		}

		/// <summary>Sin clasificador cada figura se dibuja con su propio tema.</summary>
		public IClasificadorFigura Clasificador
		{
			get { return clasificador; }
			set { clasificador = value; }
		}

		/// <summary>Tema del álbum con que se dibuja; null es el tema propio de las figuras.</summary>
		public TemaAlbum TemaSeleccionado
		{
			get { return temaSeleccionado; }
			set { temaSeleccionado = value; }
		}

		/// <summary>Desplazamiento del papel en milímetros que la herramienta de arrastre pide al editor.</summary>
		public PointF Desplazamiento
		{
			get { return desplazamiento; }
		}

		/// <summary>Desplaza el papel; sin absoluto el desplazamiento se suma al que ya tiene.</summary>
		public void DesplazarPapel(float dx, float dy, bool absoluto)
		{
			desplazamiento = absoluto ? new PointF(dx, dy) : new PointF(desplazamiento.X + dx, desplazamiento.Y + dy);
		}

		/// <summary>
		/// Dibuja la hoja ajustada al área (en pixels del Graphics), con la opacidad de fondo de su
		/// composición.
		/// </summary>
		public void Dibujar(Graphics g, PaginaComposicionBase hoja, Rectangle area)
		{
			if (g == null) throw new ArgumentNullException("g");
			if (hoja == null) throw new ArgumentNullException("hoja");
			ComposicionAlbum composicion = hoja.Composicion;
			Dibujar(g, hoja.ObtenerDiseño(), area, (composicion == null) ? null : composicion.GestorImagenesAlbum,
				(composicion == null) ? 100f : composicion.OpacidadFondo, (composicion == null) ? new ContextoTraza() : composicion.Traza);
		}

		/// <summary>Dibuja un diseño (el de una plantilla) ajustado al área, con las imágenes dadas.</summary>
		public void Dibujar(Graphics g, Diseño diseño, Rectangle area, GestorImagenesAlbum imagenes)
		{
			if (g == null) throw new ArgumentNullException("g");
			if (diseño == null) throw new ArgumentNullException("diseño");
			Dibujar(g, diseño, area, imagenes, 100f, (imagenes == null) ? new ContextoTraza() : imagenes.Traza);
		}

		private void Dibujar(Graphics g, Diseño diseño, Rectangle area, GestorImagenesAlbum imagenes, float opacidadFondo, IContextoTraza traza)
		{
			GraphicsState estadoInicial = g.Save();
			try
			{
				g.TranslateTransform(area.X, area.Y);
				g.ScaleTransform(area.Width / Math.Max(1f, diseño.Tamaño.Width), area.Height / Math.Max(1f, diseño.Tamaño.Height));
				using (SuperficieGdiRaster superficie = new SuperficieGdiRaster(traza, g))
				{
					DibujarDiseño(new ContextoGrafico(this, g), diseño, new Renderizador(superficie), imagenes, opacidadFondo);
				}
			}
			finally
			{
				g.Restore(estadoInicial);
			}
		}

		private void DibujarDiseño(ContextoGrafico contexto, Diseño diseño, IRenderizadorDiseño renderizador, GestorImagenesAlbum imagenes, float opacidadFondo)
		{
			ISuperficieRenderizado superficie = renderizador.Superficie;
			Color fondo = diseño.Papel.ColorRelleno;
			if (fondo.A != 0)
			{
				int alfa = (int)Math.Round(fondo.A * Math.Max(0f, Math.Min(100f, opacidadFondo)) / 100f);
				using (Brush brush = new SolidBrush(Color.FromArgb(alfa, fondo)))
				{
					superficie.FillPolygon(brush, new PointF[] {
						new PointF(0, 0), new PointF(diseño.Tamaño.Width, 0),
						new PointF(diseño.Tamaño.Width, diseño.Tamaño.Height), new PointF(0, diseño.Tamaño.Height) });
				}
			}
			foreach (Capa capa in diseño.Capas)
			{
				foreach (Figura figura in capa.Figuras)
				{
					EstiloFigura estiloFigura = new EstiloFigura(figura, temaSeleccionado);
					if (clasificador != null)
					{
						clasificador.ObtenerEstiloFigura(contexto, capa, figura, estiloFigura);
					}
					if (estiloFigura.OmitirFigura)
					{
						continue;
					}
					IEstadoSuperficie estado = superficie.Save();
					try
					{
						figura.Renderizar(renderizador, imagenes, estiloFigura);
					}
					finally
					{
						superficie.Restore(estado);
					}
				}
			}
		}

		/// <summary>Renderizador de la vista: solo da la superficie.</summary>
		private sealed class Renderizador : IRenderizadorDiseño
		{
			private SuperficieGdiRaster superficie;

			public Renderizador(SuperficieGdiRaster superficie)
			{
				this.superficie = superficie;
			}

			public ISuperficieRenderizado Superficie
			{
				get { return superficie; }
			}

			public void ComenzarCapa(Capa capa) { }

			public void FinalizarCapa() { }

			public void ComenzarFigura(Capa capa, Figura figura) { }

			public void FinalizarFigura() { }
		}
	}
}
