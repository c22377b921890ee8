namespace Fenvavik.ImageAlbum.Figuras
{
	using System;
	using System.Drawing;
	using Fenvavik.ImageAlbum.Almacenamiento;
	using Fenvavik.ImageAlbum.Atributos;
	using Fenvavik.Util.Imagenes;
	using Fenvavik.Util.Traza;

	/// <summary>
	/// Conjunto de atributos de estilo para la figura.
	/// </summary>
	public sealed class TemaFigura
	{
		/// <summary>
		/// Imagen de fondo.
		/// </summary>
		public ImagenDiseño ImagenFondo;

		/// <summary>
		/// Texto de la figura.
		/// </summary>
		public string Texto;

		/// <summary>
		/// Máscara de la imagen.
		/// </summary>
		public MascaraFigura Mascara;

		/// <summary>
		/// Establece el estilo de la forma exterior de la figura.
		/// </summary>
		public Estilo EstiloForma;

		/// <summary>
		/// Establece el estilo del texto de la figura.
		/// </summary>
		public Estilo EstiloTexto;

		/// <summary>
		/// Establece si se dibujan los bordes.
		/// </summary>
		public bool DibujarBordes;

		/// <summary>
		/// Establece el grosor de los bordes.
		/// </summary>
		public float GrosorBordes;

		/// <summary>
		/// Establece el color los bordes.
		/// </summary>
		public Color ColorBordes = Color.Transparent;

		/// <summary>
		/// Establece si se dibujan las sombras.
		/// </summary>
		public bool DibujarSombra;

		/// <summary>
		/// Establece el desplazamiento de la sombra de la figura.
		/// </summary>
		public SizeF DesplazamientoSombra;

		/// <summary>
		/// Establece el color de la sombra de la figura.
		/// </summary>
		public Color ColorSombra = Color.Transparent;

		/// <summary>
		/// Indica si el texto se escribe con la orientación de
		/// líneas verticales.
		/// </summary>
		public bool TextoVertical;

		/// <summary>
		/// Indica si el texto vertical se escribe con
		/// alineación a la derecha.
		/// </summary>
		public bool TextoDerecha;

		/// <summary>
		/// Tipo de forma de la figura.
		/// </summary>
		public TipoForma TipoForma;


		/// <summary>
		/// Inicializa una nueva instancia de la clase TemaFigura.
		/// </summary>
		public TemaFigura()
		{
			ImagenFondo = new ImagenDiseño();
			Mascara = new MascaraFigura();
			Texto = String.Empty;
		}

		private TemaFigura(Figura figura)
		{
			// Copies the figure's current theme, giving the new theme its own duplicates of the
			// image, mask and styles so they do not share those objects with the figure.
			TemaFigura tema = figura.ObtenerTema();
			this.Texto = tema.Texto;
			this.ImagenFondo = tema.ImagenFondo.Duplicar();
			this.Mascara = tema.Mascara.Duplicar();
			this.EstiloForma = tema.EstiloForma.Duplicar();
			this.EstiloTexto = tema.EstiloTexto.Duplicar();
			this.DibujarBordes = tema.DibujarBordes;
			this.GrosorBordes = tema.GrosorBordes;
			this.ColorBordes = tema.ColorBordes;
			this.DibujarSombra = tema.DibujarSombra;
			this.DesplazamientoSombra = tema.DesplazamientoSombra;
			this.ColorSombra = tema.ColorSombra;
			this.TextoVertical = tema.TextoVertical;
			this.TextoDerecha = tema.TextoDerecha;
			this.TipoForma = tema.TipoForma;
		}

		/// <summary>
		/// Obtiene el tema de una figura.
		/// </summary>
		/// <param name="figura">Figura</param>
		/// <returns>TemaFigura</returns>
		public static TemaFigura DesdeFigura(Figura figura)
		{
			return new TemaFigura(figura);
		}


		/// <summary>
		/// Obtiene una copia del tema.
		/// </summary>
		/// <returns>Copia del tema.</returns>
		public TemaFigura Duplicar()
		{
			// Deep-copies the nested objects. Texto is a string and the remaining fields are value
			// types, so plain assignment is enough for them.
			TemaFigura copia = new TemaFigura();
			copia.Texto = this.Texto;
			copia.ImagenFondo = this.ImagenFondo.Duplicar();
			copia.Mascara = this.Mascara.Duplicar();
			copia.EstiloForma = this.EstiloForma.Duplicar();
			copia.EstiloTexto = this.EstiloTexto.Duplicar();
			copia.DibujarBordes = this.DibujarBordes;
			copia.GrosorBordes = this.GrosorBordes;
			copia.ColorBordes = this.ColorBordes;
			copia.DibujarSombra = this.DibujarSombra;
			copia.DesplazamientoSombra = this.DesplazamientoSombra;
			copia.ColorSombra = this.ColorSombra;
			copia.TextoVertical = this.TextoVertical;
			copia.TextoDerecha = this.TextoDerecha;
			copia.TipoForma = this.TipoForma;
			return copia;
		}

		/// <summary>
		/// Obtiene una copia del estado del tema de la figura.
		/// </summary>
		/// <returns>Copia del estado del tema.</returns>
		public EstadoTemaFigura ObtenerEstado()
		{
			EstadoTemaFigura estado = new EstadoTemaFigura();
			estado.Texto = this.Texto;
			estado.ImagenFondo = this.ImagenFondo.ObtenerEstado();
			estado.Mascara = this.Mascara.ObtenerEstado();
			estado.EstiloForma = this.EstiloForma.ObtenerEstado();
			estado.EstiloTexto = this.EstiloTexto.ObtenerEstado();
			estado.Bordes.visible = this.DibujarBordes;
			estado.Bordes.grosor = this.GrosorBordes;
			Color color = this.ColorBordes;
			// Any colour with alpha 0 is stored as 0, whatever its RGB channels, so transparent
			// colours all save the same way. RecuperarEstado maps them back to Color.Transparent.
			if (color.A < 1)
			{
				estado.Bordes.color = 0;
			}
			else
			{
				estado.Bordes.color = color.ToArgb();
			}
			estado.Sombra.visible = this.DibujarSombra;
			estado.Sombra.despH = this.DesplazamientoSombra.Width;
			estado.Sombra.despV = this.DesplazamientoSombra.Height;
			color = this.ColorSombra;
			if (color.A < 1)
			{
				estado.Sombra.color = 0;
			}
			else
			{
				estado.Sombra.color = color.ToArgb();
			}
			estado.Escritura.vertical = this.TextoVertical;
			estado.Escritura.derecha = this.TextoDerecha;
			return estado;
		}

		/// <summary>
		/// Obtiene una copia del estado del tema de la figura.
		/// </summary>
		/// <param name="estado">Copia del estado del tema.</param>
		public void ObtenerEstado(EstadoFigura estado)
		{
			// Same content as the overload above, written into the flat fields of the figure's
			// state. The transparent-colour rule is the same, so both formats must be kept in
			// step.
			estado.texto = this.Texto;
			estado.ImagenFondo = this.ImagenFondo.ObtenerEstado();
			estado.Mascara = this.Mascara.ObtenerEstado();
			estado.EstiloForma = this.EstiloForma.ObtenerEstado();
			estado.EstiloTexto = this.EstiloTexto.ObtenerEstado();
			estado.dibujarBordes = this.DibujarBordes;
			estado.grosorBordes = this.GrosorBordes;
			Color color = this.ColorBordes;
			if (color.A < 1)
			{
				estado.colorBordes = 0;
			}
			else
			{
				estado.colorBordes = color.ToArgb();
			}
			estado.dibujarSombra = this.DibujarSombra;
			estado.despSombraH = this.DesplazamientoSombra.Width;
			estado.despSombraV = this.DesplazamientoSombra.Height;
			color = this.ColorSombra;
			if (color.A < 1)
			{
				estado.colorSombra = 0;
			}
			else
			{
				estado.colorSombra = color.ToArgb();
			}
			estado.textoVertical = this.TextoVertical;
			estado.textoDerecha = this.TextoDerecha;
		}

		/// <summary>
		/// Recupera el estado del tema de la figura.
		/// </summary>
		/// <param name="estado">Copia del estado del tema.</param>
		public void RecuperarEstado(EstadoTemaFigura estado)
		{
			// Nested objects are restored in place, not replaced, so references to them held
			// elsewhere stay valid.
			this.Texto = estado.Texto;
			this.ImagenFondo.RecuperarEstado(estado.ImagenFondo);
			this.Mascara.RecuperarEstado(estado.Mascara);
			this.EstiloForma.RecuperarEstado(estado.EstiloForma);
			this.EstiloTexto.RecuperarEstado(estado.EstiloTexto);
			this.DibujarBordes = estado.Bordes.visible;
			this.GrosorBordes = estado.Bordes.grosor;
			// Stored colours with alpha 0 come back as Color.Transparent rather than as an ARGB
			// value with alpha 0. That matters because Color equality, used in EsTemaEquivalente
			// and TieneBordes, compares more than the ARGB value.
			Color color = Color.FromArgb(estado.Bordes.color);
			if (color.A < 1)
			{
				color = Color.Transparent;
			}
			this.ColorBordes = color;
			this.DibujarSombra = estado.Sombra.visible;
			// DesplazamientoSombra is a SizeF field, so its members can be assigned directly on
			// this instance.
			this.DesplazamientoSombra.Width = estado.Sombra.despH;
			this.DesplazamientoSombra.Height = estado.Sombra.despV;
			color = Color.FromArgb(estado.Sombra.color);
			if (color.A < 1)
			{
				color = Color.Transparent;
			}
			this.ColorSombra = color;
			this.TextoVertical = estado.Escritura.vertical;
			this.TextoDerecha = estado.Escritura.derecha;
		}

		/// <summary>
		/// Recupera el estado del tema de la figura.
		/// </summary>
		/// <param name="estado">Copia del estado del tema.</param>
		public void RecuperarEstado(EstadoFigura estado)
		{
			this.Texto = estado.texto;
			this.ImagenFondo.RecuperarEstado(estado.ImagenFondo);
			this.Mascara.RecuperarEstado(estado.Mascara);
			this.EstiloForma.RecuperarEstado(estado.EstiloForma);
			this.EstiloTexto.RecuperarEstado(estado.EstiloTexto);
			this.DibujarBordes = estado.dibujarBordes;
			this.GrosorBordes = estado.grosorBordes;
			Color color = Color.FromArgb(estado.colorBordes);
			if (color.A < 1)
			{
				color = Color.Transparent;
			}
			this.ColorBordes = color;
			this.DibujarSombra = estado.dibujarSombra;
			this.DesplazamientoSombra.Width = estado.despSombraH;
			this.DesplazamientoSombra.Height = estado.despSombraV;
			color = Color.FromArgb(estado.colorSombra);
			if (color.A < 1)
			{
				color = Color.Transparent;
			}
			this.ColorSombra = color;
			this.TextoVertical = estado.textoVertical;
			this.TextoDerecha = estado.textoDerecha;
		}


		/// <summary>
		/// Quita del tema las referencias a una imagen del
		/// álbum que ha sido eliminada.
		/// </summary>
		/// <param name="claveImagen">Clave de la imagen.</param>
		public void QuitarImagen(string claveImagen)
		{
			// A null key is an error, while an empty key is ignored, so it never clears fields
			// that are already empty.
			if (claveImagen == null)
			{
				throw new ArgumentNullException("claveImagen");
			}
			if (claveImagen.Length < 1)
			{
				return;
			}
			// Only the background image and the two textures are cleared here. The mask is not
			// touched, although UtilizaImagen also looks inside it.
			if ((this.ImagenFondo != null) && (this.ImagenFondo.Clave == claveImagen))
			{
				this.ImagenFondo.Vaciar();
			}
			if (this.EstiloForma != null)
			{
				if (this.EstiloForma.Interior.TexturaInterior == claveImagen)
				{
					this.EstiloForma.Interior.TexturaInterior = String.Empty;
				}
				if (this.EstiloForma.Interior.TexturaContorno == claveImagen)
				{
					this.EstiloForma.Interior.TexturaContorno = String.Empty;
				}
			}
		}

		/// <summary>
		/// Indica si el tema utiliza una imagen del álbum.
		/// </summary>
		/// <param name="claveImagen">Clave de la imagen.</param>
		public bool UtilizaImagen(string claveImagen)
		{
			if (claveImagen == null)
			{
				throw new ArgumentNullException("claveImagen");
			}
			if (claveImagen.Length < 1)
			{
				return false;
			}
			if ((this.ImagenFondo != null) && (this.ImagenFondo.Clave == claveImagen))
			{
				return true;
			}
			// Unlike QuitarImagen, this also checks the mask.
			if (this.EstiloForma != null)
			{
				if (this.EstiloForma.Interior.TexturaInterior == claveImagen)
				{
					return true;
				}
				if (this.EstiloForma.Interior.TexturaContorno == claveImagen)
				{
					return true;
				}
			}
			if (this.Mascara != null)
			{
				if (this.Mascara.UtilizaImagen(claveImagen))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Verifica la existencia de las imágenes utilizadas por el tema de la figura
		/// y modifica el contenido del tema en caso de que alguna imagen falte.
		/// </summary>
		/// <param name="contexto">Contexto del preflight.</param>
		public void ValidarImagenes(ContextoPreFlight contexto)
		{
			string claveImagen;

			// Each missing image is cleared, logged and counted once in TotalDescartadas, and the
			// context is marked as having an error. The theme then remains usable for printing.
			if (!this.ImagenFondo.EsNula)
			{
				if (!contexto.ProveedorImagenes.ExisteImagen(this.ImagenFondo.Clave))
				{
					contexto.Traza.RegistrarSucesoF(AmbitoTraza.Falta_recurso, "Missing image [{0}]", this.ImagenFondo.Clave);
					this.ImagenFondo.Vaciar();
					contexto.TotalDescartadas += 1;
					contexto.ExisteError = true;
				}
			}

			// Only the interior texture is checked here. The outline texture is not.
			if (this.EstiloForma != null)
			{
				claveImagen = this.EstiloForma.Interior.TexturaInterior;
				if (claveImagen.Length > 0)
				{
					if (!contexto.ProveedorImagenes.ExisteImagen(claveImagen))
					{
						contexto.Traza.RegistrarSucesoF(AmbitoTraza.Falta_recurso, "Missing texture [{0}]", claveImagen);
						this.EstiloForma.Interior.TexturaInterior = String.Empty;
						contexto.TotalDescartadas += 1;
						contexto.ExisteError = true;
					}
				}
			}

			// The mask validates its own images and reports to the same context.
			this.Mascara.ValidarImagenes(contexto);
		}

		/// <summary>
		/// Compara los temas de las figuras.
		/// </summary>
		/// <param name="otra">Otra instancia a comparar.</param>
		public bool EsTemaEquivalente(TemaFigura otra)
		{
			// Comparison deliberately covers only geometry, image, mask, border and shadow values
			// and text orientation. Texto, the styles and the draw flags are not compared.
			if (otra == null)
			{
				return false;
			}
			if (this.TipoForma != otra.TipoForma)
			{
				return false;
			}
			if (this.ImagenFondo.Clave != otra.ImagenFondo.Clave)
			{
				return false;
			}
			if (!this.Mascara.EsEquivalente(otra.Mascara))
			{
				return false;
			}
			if (this.GrosorBordes != otra.GrosorBordes)
			{
				return false;
			}
			if (this.ColorBordes != otra.ColorBordes)
			{
				return false;
			}
			if (this.ColorSombra != otra.ColorSombra)
			{
				return false;
			}
			if (this.DesplazamientoSombra != otra.DesplazamientoSombra)
			{
				return false;
			}
			if (this.TextoVertical != otra.TextoVertical)
			{
				return false;
			}
			if (this.TextoDerecha != otra.TextoDerecha)
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Obtiene los atributos del tema.
		/// </summary>
		/// <param name="caracteristicas">Atributos del tema.</param>
		public void ObtenerCaracteristicas(CaracteristicasFigura caracteristicas)
		{
			// Attributes are exchanged as numbers. Flags become 1 or 0, and colours are sent as
			// full ARGB, including fully transparent ones.
			caracteristicas.TipoForma = (int) this.TipoForma;
			caracteristicas.ColorBordes = this.ColorBordes.ToArgb();
			caracteristicas.GrosorBordes = this.GrosorBordes;
			caracteristicas.DibujarBordes = this.DibujarBordes ? 1F : 0F;
			caracteristicas.ColorSombra = this.ColorSombra.ToArgb();
			caracteristicas.DesplazamientoSombra = this.DesplazamientoSombra;
			caracteristicas.DibujarSombra = this.DibujarSombra ? 1F : 0F;
			caracteristicas.TextoVertical = this.TextoVertical ? 1F : 0F;
			caracteristicas.TextoDerecha = this.TextoDerecha ? 1F : 0F;
		}

		/// <summary>
		/// Establece los atributos del tema.
		/// </summary>
		/// <param name="caracteristicas">Atributos del tema.</param>
		public void EstablecerCaracteristicas(CaracteristicasFigura caracteristicas)
		{
			// Each attribute uses NaN to mean "not specified": NaN leaves the current value
			// unchanged, and any value other than 0 means true for flags.
			if (float.IsNaN(caracteristicas.DibujarBordes) == false)
			{
				this.DibujarBordes = (0F != caracteristicas.DibujarBordes);
			}
			if (float.IsNaN(caracteristicas.ColorBordes) == false)
			{
				// The colour travels as a float and is cast to int. A float only holds 24
				// significant bits, so a full ARGB value may lose its low bits when sent as a
				// float.
				this.ColorBordes = Color.FromArgb((int) caracteristicas.ColorBordes);
			}
			if (float.IsNaN(caracteristicas.GrosorBordes) == false)
			{
				this.GrosorBordes = caracteristicas.GrosorBordes;
			}
			// Normalises border attributes after the optional fields are applied: a visible border
			// with width but a colour whose alpha is 0 gets opaque dark grey (255, 64, 64, 64), so
			// the border does not stay invisible.
			if (this.DibujarBordes && (this.GrosorBordes > 0F) && (this.ColorBordes.A < 1))
			{
				this.ColorBordes = Color.FromArgb(255, 64, 64, 64);
			}
			// Conversely, a visible border with an opaque colour but width 0 gets width 0.3. This
			// runs after the previous rule, so a visible border whose width and colour were both
			// unset comes out neither grey nor 0.3 wide.
			if (this.DibujarBordes && (this.ColorBordes.A > 0) && (this.GrosorBordes == 0F))
			{
				this.GrosorBordes = 0.3F;
			}
			if (float.IsNaN(caracteristicas.DibujarSombra) == false)
			{
				this.DibujarSombra = (0F != caracteristicas.DibujarSombra);
			}
			if (float.IsNaN(caracteristicas.ColorSombra) == false)
			{
				this.ColorSombra = Color.FromArgb((int) caracteristicas.ColorSombra);
			}
			// Width and height of the shadow offset are applied separately, so either one can be
			// left unspecified on its own.
			SizeF despSombra = caracteristicas.DesplazamientoSombra;
			if (float.IsNaN(despSombra.Width) == false)
			{
				this.DesplazamientoSombra.Width = despSombra.Width;
			}
			if (float.IsNaN(despSombra.Height) == false)
			{
				this.DesplazamientoSombra.Height = despSombra.Height;
			}
			if (float.IsNaN(caracteristicas.TextoVertical) == false)
			{
				this.TextoVertical = (0F != caracteristicas.TextoVertical);
			}
			if (float.IsNaN(caracteristicas.TextoDerecha) == false)
			{
				this.TextoDerecha = (0F != caracteristicas.TextoDerecha);
			}
			if (float.IsNaN(caracteristicas.TipoForma) == false)
			{
				// The number is cast to the enumeration without checking that it is a defined
				// member.
				this.TipoForma = (TipoForma) ((int) caracteristicas.TipoForma);
			}
			// A photo figure (it has a background image or a non-empty mask) always ends up
			// without border or shadow and with a rectangular shape, whatever the attributes asked
			// for. This runs last, so it overrides every value applied above.
			bool fotografia = !this.ImagenFondo.EsNula || !this.Mascara.EsVacio;
			if (fotografia)
			{
				this.DibujarBordes = false;
				this.DibujarSombra = false;
				this.TipoForma = TipoForma.Rectangulo;
			}
		}

		/// <summary>
		/// Indica si las figuras gráficas al formato correspondiente utilizan bordes.
		/// </summary>
		public bool TieneBordes
		{
			// A border needs both a positive width and a colour different from Color.Transparent.
			// DibujarBordes is not considered.
			get { return this.GrosorBordes > 0 && Color.Transparent != ColorBordes; }
		}

		/// <summary>
		/// Indica si las figuras gráficas al formato correspondiente utilizan sombra.
		/// </summary>
		public bool TieneSombra
		{
			// A shadow needs a positive offset on at least one axis and a colour other than
			// Color.Transparent. A purely negative offset counts as having no shadow.
			get { return (this.DesplazamientoSombra.Width > 0 || this.DesplazamientoSombra.Height > 0) && Color.Transparent != ColorSombra; }
		}

		/// <summary>
		/// Indica si el estilo de las figuras utilizan color de fondo.
		/// </summary>
		public bool TieneColorFondo
		{
			get
			{
				Color colorFondo = EstiloForma.Interior.ColorInterior;
				return !UtilesColor.EsTransparent(colorFondo);
			}
		}

		/// <summary>
		/// Obtiene el color blanco o el color de fondo.
		/// </summary>
		public Color ObtenerColorPapel()
		{
			// When the fill is transparent, white stands in as the paper colour.
			Color colorFondo = EstiloForma.Interior.ColorInterior;
			if (!UtilesColor.EsTransparent(colorFondo))
			{
				return colorFondo;
			}
			return Color.White;
		}

		/// <summary>
		/// Indica si el estilo de las figuras utiliza una textura de fondo.
		/// </summary>
		public bool TieneTexturaFondo
		{
			get
			{
				// Assumes TexturaInterior is never null. QuitarImagen and ValidarImagenes store
				// String.Empty, not null, when they clear it.
				return this.EstiloForma.Interior.TexturaInterior.Length > 0;
			}
		}

		/// <summary>
		/// Clave de la textura de fondo de las figuras.
		/// </summary>
		public string ClaveTexturaFondo
		{
			get
			{
				return this.EstiloForma.Interior.TexturaInterior;
			}
		}

		/// <summary>
		/// Indica si el estilo de las figuras utiliza una imagen como fondo de la figura.
		/// </summary>
		public bool TieneImagenFondo
		{
			get { return !this.ImagenFondo.EsNula; }
		}

		/// <summary>
		/// Clave de la imagen de fondo de las figuras.
		/// </summary>
		public string ClaveImagenFondo
		{
			get { return this.ImagenFondo.Clave; }
		}
	}
}
