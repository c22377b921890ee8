/*
 * Draws album sheets with GDI+ into an in-memory bitmap and saves each sheet as an image file, or
 * draws straight onto a Graphics supplied by the caller. ComenzarHoja creates or reuses the
 * bitmap, opens a graphics container, sets quality modes and paints the background white. The
 * drawing methods then forward to the output Graphics. FinalizarHoja closes the container, writes
 * the file plainly or through ImagenProtegida, and returns its folder, name, length and CRC.
 * Without a supplied Graphics, ComenzarHoja must run before any drawing, because the output
 * Graphics does not exist until then.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Fenvavik.Geometria;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util.Algoritmos;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Encriptacion;
using Fenvavik.Util.Traza;
namespace Fenvavik.ImageAlbum.Rendering.Gdi
{
	public sealed class SuperficieGdiRaster:SuperficieGdi, ISuperficieRenderizado
	{
		/// <summary>
		/// Created on first protected save and reused for every later sheet.
		/// </summary>
		private ImagenProtegida encriptador;
		/// <summary>
		/// Kept between sheets and rebuilt only when the pixel size or resolution changes.
		/// </summary>
		private Bitmap bitmapSalida;
		private Graphics graphicsSalida;
		/// <summary>
		/// Open from ComenzarHoja to FinalizarHoja, so state set during a sheet is undone when the
		/// sheet ends.
		/// </summary>
		private GraphicsContainer graphicsContainer;
		/// <summary>
		/// True when the caller owns the Graphics. Both Dispose and DescartarBitmapSalida then only
		/// drop the reference.
		/// </summary>
		private bool graphicsAjeno;
		/// <summary>
		/// The output Graphics stays null until ComenzarHoja creates the bitmap.
		/// </summary>
		public SuperficieGdiRaster(IContextoTraza traza):base(traza)
		{
		}
		/// <summary>
		/// Surface over a Graphics the caller owns (a view drawing on screen or on a thumbnail):
		/// no sheet is begun or saved, and Dispose leaves the Graphics alone.
		/// </summary>
		public SuperficieGdiRaster(IContextoTraza traza, Graphics graphics):base(traza)
		{
			this.graphicsSalida=graphics;
			this.graphicsAjeno=true;
		}
		/// <summary>
		/// The Graphics is released before the bitmap it draws into. A borrowed Graphics is never
		/// disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.graphicsContainer!=null)
			{
				this.graphicsContainer=null;
			}
			if (this.graphicsSalida!=null)
			{
				if (!this.graphicsAjeno)this.graphicsSalida.Dispose();
				this.graphicsSalida=null;
			}
			if (this.bitmapSalida!=null)
			{
				this.bitmapSalida.Dispose();
				this.bitmapSalida=null;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The translation is combined with whatever transform the Graphics already holds, so
		/// repeated calls add up.
		/// </summary>
		public void PrepararSuperficie(GraphicsUnit unit, float offsetX, float offsetY, float scale)
		{
			this.graphicsSalida.PageUnit=unit;
			this.graphicsSalida.PageScale=scale;
			this.graphicsSalida.TranslateTransform(offsetX, offsetY);
		}
		/// <summary>
		/// Returns the surface itself, so code holding the base type reaches the drawing members
		/// directly.
		/// </summary>
		public override ISuperficieRenderizado SuperficieRenderizado
		{
			get
			{
				return this;
			}
		}
		public Graphics GraphicsDeReferencia
		{
			get
			{
				return this.graphicsSalida;
			}
		}
		#region Miembros de ISuperficieRendizado
		public GraphicsUnit PageUnit
		{
			get
			{
				return this.graphicsSalida.PageUnit;
			}
		}
		public float PageScale
		{
			get
			{
				return this.graphicsSalida.PageScale;
			}
		}
		public float DpiX
		{
			get
			{
				return this.graphicsSalida.DpiX;
			}
		}
		public void SetClip(RectangleF region, CombineMode combineMode)
		{
			this.graphicsSalida.SetClip(region, combineMode);
		}
		/// <summary>
		/// The cast accepts only RegionGdi, so other region types throw InvalidCastException. When
		/// the contour has an offset, the transform is translated before clipping and stays
		/// translated afterwards, which shifts later drawing too. Wrap the call in Save and Restore
		/// to keep the previous transform.
		/// </summary>
		public void SetClip(IRegionRenderizado region, CombineMode combineMode)
		{
			RegionGdi ZonaGdi=(RegionGdi)region;
			if (ZonaGdi.Contorno.TieneOffset)
			{
				SizeF s=ZonaGdi.Contorno.Offset;
				this.graphicsSalida.TranslateTransform(s.Width, s.Height);
			}
			this.graphicsSalida.SetClip(ZonaGdi.Region, combineMode);
		}
		public void TranslateTransform(float dx, float dy)
		{
			this.graphicsSalida.TranslateTransform(dx, dy);
		}
		public void RotateTransform(float angulo)
		{
			this.graphicsSalida.RotateTransform(angulo);
		}
		public void FillEllipse(Brush brush, RectangleF caja)
		{
			this.graphicsSalida.FillEllipse(brush, caja);
		}
		/// <summary>
		/// The ellipse is built around the origin and rotated there, and only then is the Graphics
		/// moved to the centre, so the rotation pivots on the ellipse's own centre. A 40 x 20 size
		/// gives the rectangle (-20, -10, 40, 20). Restore runs in the finally block, so the
		/// translation is undone even when drawing throws.
		/// </summary>
		public void FillEllipse(Brush brush, PointF centro, SizeF tamaño, float angulo)
		{
			GraphicsState estadoAnterior=this.graphicsSalida.Save();
			try
			{
				using (GraphicsPath camino=new GraphicsPath())
				{
					camino.AddEllipse(-tamaño.Width/2.0F, -tamaño.Height/2.0F, tamaño.Width, tamaño.Height);
					using (Matrix mtxRotacion=new Matrix())
					{
						mtxRotacion.Rotate(angulo);
						camino.Transform(mtxRotacion);
						this.graphicsSalida.TranslateTransform(centro.X, centro.Y);
						this.graphicsSalida.FillPath(brush, camino);
					}
				}
			}
			finally 
			{
				this.graphicsSalida.Restore(estadoAnterior);
			}
		}
		public void FillPolygon(Brush brush, PointF[] vertices)
		{
			this.graphicsSalida.FillPolygon(brush, vertices);
		}
		public void FillPath(Brush brush, IContornoRenderizado path)
		{
			this.graphicsSalida.FillPath(brush, ((ContornoGdi)path).Path);
		}
		public void DibujarSombra(ConfiguracionSombra cfgSombra)
		{
			if (cfgSombra.EsElipse)
			{
				this.DibujarSombraFiguraE(cfgSombra);
			}
			else
			{
				this.DibujarSombraFiguraR(cfgSombra);
			}
		}
		/// <summary>
		/// Polygon shadow. The clip is the shifted copy minus the area of the figure, so only
		/// the part of the shifted polygon that sticks out from under the figure is filled. The
		/// clip and transform stay changed after return.
		/// </summary>
		private void DibujarSombraFiguraR(ConfiguracionSombra cfgSombra)
		{
			PointF[] verticesSombra=cfgSombra.VerticesFigura;
			// The first array is the figure itself, and the second is its copy shifted by
			// Desplazamiento.
			PointF[] verticesPlano=Vertices.CopiarYDesplazar(cfgSombra.VerticesFigura, cfgSombra.Desplazamiento);
			using (GraphicsPath figuraPlano=new GraphicsPath())
			using (GraphicsPath figuraSombra=new GraphicsPath())
			{
				figuraSombra.AddPolygon(verticesSombra);
				figuraPlano.AddPolygon(verticesPlano);
				using (Region regionSombra=new Region(figuraSombra))
				using (Region regionPlano=new Region(figuraPlano))
				{
					// Union adds the shifted copy to the current clip, and Exclude then removes
					// the figure. The reverse order would add the overlap back, and the fill would
					// cover the figure.
					this.graphicsSalida.SetClip(regionPlano, CombineMode.Union);
					this.graphicsSalida.SetClip(regionSombra, CombineMode.Exclude);
					using (Brush brushSombra=GestorAtributosDiseño.CrearBrushSombra(cfgSombra.ColorSombra, verticesPlano))
					{
						this.graphicsSalida.FillPolygon(brushSombra, verticesPlano);
					}
				}
			}
		}
		/// <summary>
		/// There are two cases. An orthogonal figure without an image uses CajaOrtogonal and its
		/// shifted copy in the current coordinates. Otherwise the ellipse comes from the image
		/// border area or from a size centred on the origin, both copies are rotated by Angulo, and
		/// the Graphics is moved to CentroFigura. The clip and transform stay changed after return.
		/// </summary>
		private void DibujarSombraFiguraE(ConfiguracionSombra cfgSombra)
		{
			SizeF desplazamiento=cfgSombra.Desplazamiento;
			using (GraphicsPath figuraSombra=new GraphicsPath())
			using (GraphicsPath figuraPlano=new GraphicsPath())
			{
				if (!cfgSombra.TieneImagen && cfgSombra.EsOrtogonal)
				{
					RectangleF caja=cfgSombra.CajaOrtogonal;
					figuraSombra.AddEllipse(caja);
					caja.X+=desplazamiento.Width;
					caja.Y+=desplazamiento.Height;
					figuraPlano.AddEllipse(caja);
				}
				else
				{
					// TamañoFigura 60 x 30 gives the ellipse (-30, -15, 60, 30) around the origin.
					float x=0, y=0, ancho=0, alto=0;
					if (cfgSombra.TieneImagen)
					{
						RectangleF cajaE=cfgSombra.Imagen.AreaBordesMm;
						x=cajaE.X;
						y=cajaE.Y;
						ancho=cajaE.Width;
						alto=cajaE.Height;
					}
					else
					{
						SizeF tamañoE=cfgSombra.TamañoFigura;
						x=-tamañoE.Width/2.0F;
						y=-tamañoE.Height/2.0F;
						ancho=tamañoE.Width;
						alto=tamañoE.Height;
					}

					figuraSombra.AddEllipse(x, y, ancho, alto);
					figuraPlano.AddEllipse(x, y, ancho, alto);

					using (Matrix mtxRotacion=new Matrix())
					{
						mtxRotacion.Rotate(cfgSombra.Angulo);
						figuraSombra.Transform(mtxRotacion);
						figuraPlano.Transform(mtxRotacion);
						// Reset drops the rotation, so the shifted copy is rotated only once and
						// the offset moves along the surface axes. With an angle of 90 and an
						// offset of (3, 3), the shadow still moves 3 right and 3 down.
						mtxRotacion.Reset();
						mtxRotacion.Translate(desplazamiento.Width, desplazamiento.Height);
						figuraPlano.Transform(mtxRotacion);
					}

					PointF centroE=cfgSombra.CentroFigura;
					// Posicionarnos en el centro de la figura elíptica.
					this.graphicsSalida.TranslateTransform(centroE.X, centroE.Y);
				}
				using (Region regionSombra=new Region(figuraSombra))
				using (Region regionPlano=new Region(figuraPlano))
				{
					this.graphicsSalida.SetClip(regionPlano, CombineMode.Union);
					this.graphicsSalida.SetClip(regionSombra, CombineMode.Exclude);
					using (Brush brushSombra=GestorAtributosDiseño.CrearBrushSombra(cfgSombra.ColorSombra, figuraPlano))
					{
						this.graphicsSalida.FillPath(brushSombra, figuraPlano);
					}
				}
			}
		}
		public void DrawEllipse(Pen pen, RectangleF caja)
		{
			this.graphicsSalida.DrawEllipse(pen, caja);
		}
		/// <summary>
		/// Same construction as the rotated FillEllipse, but it strokes the outline instead of
		/// filling it.
		/// </summary>
		public void DrawEllipse(Pen pen, PointF centro, SizeF tamaño, float angulo)
		{
			GraphicsState estadoAnterior=this.graphicsSalida.Save();
			try
			{
				using (GraphicsPath camino=new GraphicsPath())
				{
					camino.AddEllipse(-tamaño.Width/2.0F, -tamaño.Height/2.0F, tamaño.Width, tamaño.Height);
					using (Matrix mtxRotacion=new Matrix())
					{
						mtxRotacion.Rotate(angulo);
						camino.Transform(mtxRotacion);
						this.graphicsSalida.TranslateTransform(centro.X, centro.Y);
						this.graphicsSalida.DrawPath(pen, camino);
					}
				}
			}
			finally 
			{
				this.graphicsSalida.Restore(estadoAnterior);
			}
		}
		public void DrawPolygon(Pen pen, PointF[] vertices)
		{
			this.graphicsSalida.DrawPolygon(pen, vertices);
		}
		/// <summary>
		/// Delegates to the base class helper with the output Graphics.
		/// </summary>
		public void DibujarImagen(ConfiguracionImagen configuracion)
		{
			this.DibujarImagen(this.graphicsSalida, configuracion);
		}

		public void DrawString(string texto, Font font, Brush brush, RectangleF cajaTexto, StringFormat sformat)
		{
			this.graphicsSalida.DrawString(texto, font, brush, cajaTexto, sformat);
		}

		public SizeF MeasureString(string texto, Font font, SizeF tamañoTexto, StringFormat sformat)
		{
			return this.graphicsSalida.MeasureString(texto, font, tamañoTexto, sformat);
		}

		public void DibujarBloqueTexto(BloqueTexto texto, Font font, Brush brush, bool sombreado, RectangleF cajaTexto)
		{
			this.DibujarBloqueTexto(this.graphicsSalida, texto, font, brush, sombreado, cajaTexto);
		}

		/// <summary>
		/// The GraphicsState is wrapped together with this surface, so Restore can reject a state
		/// taken from another surface.
		/// </summary>
		public IEstadoSuperficie Save()
		{
			return new EstadoSuperficieGdi(this, this.graphicsSalida.Save());
		}
		/// <summary>
		/// A state from another surface throws ArgumentException. The cast then requires an
		/// EstadoSuperficieGdi.
		/// </summary>
		public void Restore(IEstadoSuperficie estado)
		{
			if (!object.ReferenceEquals(estado.Superficie, this))
			{
				throw new ArgumentException("estado");
			}
			this.graphicsSalida.Restore(((EstadoSuperficieGdi)estado).State);
		}
		#endregion
		#region Miembros de SuperficieGdi

		/// <summary>
		/// The bitmap comes first, because creating it can replace the output Graphics. The
		/// container is opened next, so the quality settings and the white clear belong to this
		/// sheet's state.
		/// </summary>
		public override void ComenzarHoja(ParametrosTrabajoRenderizado parametros, ConfiguracionHoja configuracion)
		{
			this.CrearBitmapSalida(configuracion.TamañoImpresionPx, configuracion.DpiSalida);
			this.ComenzarContainer(this.graphicsSalida);
			this.PrepararGraphics(this.graphicsSalida);
		}

		/// <summary>
		/// The container is closed before saving. The bitmap stays in place for reuse by the next
		/// sheet.
		/// </summary>
		public override HojaRenderizada FinalizarHoja(ParametrosTrabajoRenderizado parametros,  ConfiguracionHoja configuracion)
		{
			this.FinalizarContainer(this.graphicsSalida);
			return this.AlmacenarImagenSalida(this.bitmapSalida, configuracion, parametros);
		}
		#endregion
		#region Métodos auxiliares privados

		/// <summary>
		/// The trace estimates 4 bytes per pixel. For 3000 x 2000 px that is 24,000,000 bytes,
		/// shown as 22.9 Mb. A creation failure is traced with its message and then thrown again as
		/// a plain Exception without the original one.
		/// </summary>
		private void CrearBitmapSalida(Size pixelsBitmap, int dpi)
		{
			if (this.bitmapSalida!=null)
			{
				// The bitmap is reused only when both the pixel size and the horizontal resolution
				// match. For the comparison, dpi is converted to float.
				if (this.bitmapSalida.Size==pixelsBitmap && this.bitmapSalida.HorizontalResolution==dpi)
				{
					return;
				}
				this.DescartarBitmapSalida();
			}
			this.Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Create output bitmap [{0}x{1}]px [{2}]dpi [{3:F1}]Mb", pixelsBitmap.Width, pixelsBitmap.Height, dpi, pixelsBitmap.Width*pixelsBitmap.Height*4.0/(1024*1024));
			try
			{
				this.bitmapSalida=UtilesImagenes.CrearBitmap(pixelsBitmap, dpi);
				this.graphicsSalida=Graphics.FromImage(this.bitmapSalida);
				this.graphicsSalida.PageUnit=GraphicsUnit.Pixel;
			}
			catch (Exception eCrear)
			{
				this.Traza.RegistrarErrorF(AmbitoTraza.Trabajo, "Error creating output bitmap. {0}", eCrear.Message);
				throw new Exception("Error creating output bitmap");
			}
		}
		/// <summary>
		/// Follows the same ownership rule as Dispose: a borrowed Graphics is only unreferenced.
		/// </summary>
		private void DescartarBitmapSalida()
		{
			if (this.graphicsSalida!=null)
			{
				if (!this.graphicsAjeno)this.graphicsSalida.Dispose();
				this.graphicsSalida=null;
			}
			if (this.bitmapSalida!=null)
			{
				this.bitmapSalida.Dispose();
				this.bitmapSalida=null;
			}
		}
		/// <summary>
		/// Almacena la imagen para la hoja en un fichero.
		/// </summary>
		/// <param name="imagenSalida">La imagen que contiene la representación de la hoja.</param>
		/// <param name="configuracion">Configuración de la ubicación de durante el proceso.</param>
		/// <param name="parametros">Referencia a un objeto con los parámetros utilizados durante el proceso.</param>
		/// <returns>Referencia a un objeto que contiene información sobre la imagen de la hoja almacenada en el fichero.</returns>
		private HojaRenderizada AlmacenarImagenSalida(Bitmap imagenSalida, ConfiguracionHoja configuracion, ParametrosTrabajoRenderizado parametros)
		{
			string hojaAlmacenar=System.IO.Path.Combine(configuracion.CarpetaSalida, configuracion.NombreArchivoSalida);
			// Jpeg is passed as the default format.
			ImageFormat formatoSalida=UtilesImagenes.LeerImageFormat(parametros.FormatoSalida, ImageFormat.Jpeg);
			this.Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Save output image [{0}] [{1}x{2}]px [{3}]dpi [{4}]", configuracion.NumeroDeArchivo, imagenSalida.Width, imagenSalida.Height, imagenSalida.HorizontalResolution, configuracion.NombreArchivoSalida);
			try
			{
				if (parametros.Encriptar)
				{
					this.AlmacenarImagenProtegida(imagenSalida, hojaAlmacenar, formatoSalida, parametros.NivelCompresion, parametros.Contraseña);
				}
				else
				{
					this.AlmacenarImagenLibre(imagenSalida, hojaAlmacenar, formatoSalida, parametros.NivelCompresion);
				}
				// FileInfo and the CRC are read after writing, so they describe the bytes actually
				// on disk, which are the protected bytes when encryption is on.
				System.IO.FileInfo fiHoja=new System.IO.FileInfo(hojaAlmacenar);
				// Calcular CRC.
				uint crcHoja=CRC32.Crc32FromFile(hojaAlmacenar);
				HojaRenderizada infoHoja=new HojaRenderizada(fiHoja.DirectoryName, fiHoja.Name, fiHoja.Length, crcHoja, parametros.Encriptar);
				return infoHoja;
			}
			catch (Exception eAlmacenar)
			{
				this.Traza.RegistrarErrorF(AmbitoTraza.Error, "Error saving output image [{0}]. {1}", hojaAlmacenar, eAlmacenar.Message);
				// The bare throw keeps the original exception and its stack after the path has
				// been traced.
				throw;
			}
		}
		private void AlmacenarImagenLibre(Bitmap imagenSalida,  string ubicacionArchivo, ImageFormat formato, int valorCalidad)
		{
			UtilesImagenes.AlmacenarImagen(imagenSalida, ubicacionArchivo, formato, valorCalidad);
		}
		/// <summary>
		/// Uses the ImagenProtegida instance shared across sheets.
		/// </summary>
		public void AlmacenarImagenProtegida(Bitmap imagenSalida, string ubicacionArchivo, ImageFormat formato, int valorCalidad, string contraseña)
		{
			ImagenProtegida encriptador=this.ObtenerOCrearEncriptador();
			encriptador.AlmacenarImagen(imagenSalida, ubicacionArchivo, formato, valorCalidad, contraseña);
		}
		private ImagenProtegida ObtenerOCrearEncriptador()
		{
			if (this.encriptador==null)
			{
				this.encriptador=new ImagenProtegida();
			}
			return this.encriptador;
		}

		private void ComenzarContainer(Graphics graphics)
		{
			this.graphicsContainer=graphics.BeginContainer();
		}
		/// <summary>
		/// The null check, together with the reset afterwards, means EndContainer runs at most once
		/// per ComenzarContainer.
		/// </summary>
		private void FinalizarContainer(Graphics graphics)
		{
			if (this.graphicsContainer!=null)
			{
				graphics.EndContainer(this.graphicsContainer);
				this.graphicsContainer=null;
			}
		}
		/// <summary>
		/// Clear paints the whole bitmap white, which erases the previous sheet when the bitmap is
		/// reused.
		/// </summary>
		private void PrepararGraphics(Graphics graphics)
		{
			graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			graphics.PixelOffsetMode=PixelOffsetMode.Half;
			graphics.InterpolationMode=InterpolationMode.HighQualityBicubic;
			graphics.SmoothingMode=SmoothingMode.HighQuality;
			graphics.CompositingQuality=CompositingQuality.HighQuality;
			graphics.Clear(Color.White);
		}
		#endregion
	}
}
