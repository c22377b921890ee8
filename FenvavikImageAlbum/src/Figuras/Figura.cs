using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Renderizado;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Elemento gráfico de un diseño: ocupa una caja en milímetros sobre la hoja, con un ángulo,
	/// y sabe dibujarse y guardarse.
	/// </summary>
	public abstract class Figura
	{
		private string clave = string.Empty;
		private RectangleF caja;
		private float angulo;
		private Estilo estilo = new Estilo();
		private TemaFigura tema;
		private System.Collections.Generic.Dictionary<string, TemaFigura> temas;

		protected Figura()
		{
		}

		/// <summary>Clave de la figura, única dentro del diseño.</summary>
		public string Clave
		{
			get { return clave; }
			set { clave = (value == null) ? string.Empty : value; }
		}

		/// <summary>Caja de la figura en milímetros, relativa a la esquina de la hoja.</summary>
		public RectangleF Caja
		{
			get { return caja; }
			set { caja = value; }
		}

		/// <summary>La caja de la figura.</summary>
		public RectangleF CajaF
		{
			get { return caja; }
		}

		public float Angulo
		{
			get { return angulo; }
			set { angulo = value; }
		}

		public PointF Centro
		{
			get { return new PointF(caja.X + caja.Width / 2f, caja.Y + caja.Height / 2f); }
		}

		public Estilo Estilo
		{
			get { return estilo; }
			set { estilo = (value == null) ? new Estilo() : value; }
		}

		/// <summary>La figura como marco de la hoja de una composición que la contiene; null en una plantilla.</summary>
		public Fenvavik.ImageAlbum.Composicion.MarcoComposicion MarcoComposicion
		{
			get
			{
				Fenvavik.ImageAlbum.Composicion.MarcoComposicion marco = this as Fenvavik.ImageAlbum.Composicion.MarcoComposicion;
				return (marco != null && marco.Hoja != null) ? marco : null;
			}
		}

		public bool TieneComposicion
		{
			get { return MarcoComposicion != null; }
		}

		/// <summary>Texto que escribe la figura; el de su tema (los marcos de texto tienen el suyo).</summary>
		public virtual string Texto
		{
			get { return ObtenerTema().Texto; }
			set { ObtenerTema().Texto = (value == null) ? string.Empty : value; }
		}

		/// <summary>Imagen que muestra la figura; nula si no muestra ninguna.</summary>
		public virtual ImagenDiseño Imagen
		{
			get { return new ImagenDiseño(); }
		}

		/// <summary>Tema propio de la figura: su estilo y su imagen de fondo.</summary>
		public TemaFigura ObtenerTema()
		{
			if (tema == null)
			{
				tema = new TemaFigura();
				tema.EstiloForma = estilo;
				tema.EstiloTexto = new Estilo();
			}
			return tema;
		}

		/// <summary>Tema de la figura para un tema del álbum; el propio si no tiene uno para él.</summary>
		public TemaFigura ObtenerTema(TemaAlbum temaAlbum)
		{
			return ObtenerTema(temaAlbum, false);
		}

		/// <summary>Con crear, el tema del álbum recibe una copia del tema propio si no tiene el suyo.</summary>
		public TemaFigura ObtenerTema(TemaAlbum temaAlbum, bool crear)
		{
			TemaFigura encontrado;
			if (temaAlbum == null)
			{
				return ObtenerTema();
			}
			if (temas != null && temas.TryGetValue(temaAlbum.Clave, out encontrado))
			{
				return encontrado;
			}
			if (!crear)
			{
				return ObtenerTema();
			}
			if (temas == null)
			{
				temas = new System.Collections.Generic.Dictionary<string, TemaFigura>();
			}
			encontrado = TemaFigura.DesdeFigura(this);
			temas[temaAlbum.Clave] = encontrado;
			return encontrado;
		}

		/// <summary>La figura muestra la imagen de esa clave.</summary>
		public virtual bool UtilizaImagen(string clave)
		{
			return false;
		}

		/// <summary>Nombre del elemento con que la figura se guarda.</summary>
		public abstract string TipoFigura { get; }

		/// <summary>Copia independiente de la figura (las hojas copian las figuras de su plantilla).</summary>
		public Figura Duplicar()
		{
			Figura copia = CrearFigura(TipoFigura);
			copia.CopiarDe(this);
			return copia;
		}

		protected virtual void CopiarDe(Figura otra)
		{
			clave = otra.clave;
			caja = otra.caja;
			angulo = otra.angulo;
			estilo = otra.estilo.Duplicar();
			if (otra.tema != null)
			{
				tema = otra.tema.Duplicar();
				tema.EstiloForma = estilo;
			}
		}

		public PointF ObtenerCentro()
		{
			return Centro;
		}

		/// <summary>Mueve la figura (sin cambiar su tamaño) para que su centro quede en el punto.</summary>
		public void Ubicar(PointF centro)
		{
			caja.Location = new PointF(centro.X - caja.Width / 2f, centro.Y - caja.Height / 2f);
		}

		/// <summary>Vértices de la figura girada, como coordenadas de la geometría.</summary>
		public Fenvavik.Geometria.Coordenada[] ObtenerCoordenadas()
		{
			return Fenvavik.Geometria.Coordenada.ObtenerCoordenadas(ObtenerVertices());
		}

		/// <summary>Caja que abarca la figura girada.</summary>
		public Fenvavik.Geometria.Caja ObtenerCaja()
		{
			return new Fenvavik.Geometria.Caja(ObtenerCoordenadas());
		}

		/// <summary>Vértices de la caja girada alrededor de su centro.</summary>
		public PointF[] ObtenerVertices()
		{
			PointF[] vertices = new PointF[] {
				new PointF(caja.Left, caja.Top), new PointF(caja.Right, caja.Top),
				new PointF(caja.Right, caja.Bottom), new PointF(caja.Left, caja.Bottom) };
			if (angulo != 0f)
			{
				using (System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix())
				{
					m.RotateAt(angulo, Centro);
					m.TransformPoints(vertices);
				}
			}
			return vertices;
		}

		/// <summary>
		/// Dibuja la figura en la superficie del renderizador; la superficie trabaja en milímetros.
		/// </summary>
		public virtual void Renderizar(IRenderizadorDiseño renderizador, GestorImagenesAlbum imagenes)
		{
			Renderizar(renderizador, imagenes, new EstiloFigura(this, null));
		}

		/// <summary>
		/// Dibuja la figura con el estilo que ha decidido la presentación: la forma (sombra,
		/// relleno y borde) con su estilo de forma, y la imagen o el texto si se dibujan.
		/// </summary>
		public void Renderizar(IRenderizadorDiseño renderizador, GestorImagenesAlbum imagenes, EstiloFigura estiloFigura)
		{
			ISuperficieRenderizado superficie = renderizador.Superficie;
			Estilo estilo = estiloFigura.EstiloForma;
			PointF[] vertices = ObtenerVertices();
			if (estiloFigura.DibujarFigura && estilo.Sombreado)
			{
				ConfiguracionSombra sombra = new ConfiguracionSombra();
				sombra.VerticesFigura = vertices;
				sombra.Desplazamiento = new SizeF(1.5f, 1.5f);
				sombra.ColorSombra = Color.FromArgb(96, Color.Black);
				sombra.TamañoFigura = caja.Size;
				sombra.CentroFigura = Centro;
				sombra.Angulo = angulo;
				IEstadoSuperficie estado = superficie.Save();
				superficie.DibujarSombra(sombra);
				superficie.Restore(estado);
			}
			if (estiloFigura.DibujarFigura && estilo.ColorRelleno.A != 0)
			{
				using (Brush brush = new SolidBrush(estilo.ColorRelleno))
				{
					superficie.FillPolygon(brush, vertices);
				}
			}
			if ((this is MarcoTexto) ? estiloFigura.DibujarTextos : estiloFigura.DibujarImagen)
			{
				RenderizarContenido(superficie, imagenes);
			}
			if (estiloFigura.DibujarFigura && estiloFigura.DibujarBordes && estilo.GrosorBorde > 0f && estilo.ColorBorde.A != 0)
			{
				using (Pen pen = new Pen(estilo.ColorBorde, estilo.GrosorBorde))
				{
					superficie.DrawPolygon(pen, vertices);
				}
			}
			if (estiloFigura.TextoFigura.Length > 0)
			{
				FuenteTipo fuente = estiloFigura.EstiloTexto.Fuente;
				using (Font font = (fuente != null) ? fuente.CrearFont() : new Font(FontFamily.GenericSansSerif, 8f, GraphicsUnit.Point))
				using (Brush brush = new SolidBrush((fuente != null) ? fuente.ColorInterior : Color.Black))
				using (StringFormat formato = new StringFormat())
				{
					formato.Alignment = StringAlignment.Center;
					formato.LineAlignment = StringAlignment.Center;
					superficie.DrawString(estiloFigura.TextoFigura, font, brush, caja, formato);
				}
			}
		}

		protected abstract void RenderizarContenido(ISuperficieRenderizado superficie, GestorImagenesAlbum imagenes);

		#region Almacenamiento

		internal void Escribir(XmlElement elemento)
		{
			elemento.SetAttribute("Clave", clave);
			elemento.SetAttribute("Caja", EscribirCaja(caja));
			elemento.SetAttribute("Angulo", angulo.ToString(CultureInfo.InvariantCulture));
			estilo.Escribir(elemento);
			EscribirEstado(elemento);
		}

		internal static Figura Leer(XmlElement elemento)
		{
			Figura figura = CrearFigura(elemento.Name);
			figura.clave = elemento.GetAttribute("Clave");
			figura.caja = LeerCaja(elemento.GetAttribute("Caja"));
			figura.angulo = LeerFloat(elemento, "Angulo", 0f);
			figura.estilo.Leer(elemento);
			figura.LeerEstado(elemento);
			return figura;
		}

		protected abstract void EscribirEstado(XmlElement elemento);

		protected abstract void LeerEstado(XmlElement elemento);

		private static Figura CrearFigura(string tipo)
		{
			switch (tipo)
			{
				case "MarcoFoto":
					return new Fenvavik.ImageAlbum.Composicion.MarcoFoto();
				case "MarcoTexto":
					return new MarcoTexto();
				case "Clipart":
					return new Fenvavik.ImageAlbum.Composicion.Clipart();
				default:
					throw new NotSupportedException("Unknown figure [" + tipo + "]");
			}
		}

		internal static float LeerFloat(XmlElement elemento, string atributo, float omision)
		{
			string valor = elemento.GetAttribute(atributo);
			if (valor.Length == 0)
			{
				return omision;
			}
			return float.Parse(valor, CultureInfo.InvariantCulture);
		}

		internal static string EscribirCaja(RectangleF caja)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}", caja.X, caja.Y, caja.Width, caja.Height);
		}

		internal static RectangleF LeerCaja(string texto)
		{
			string[] partes = texto.Split(';');
			if (partes.Length != 4)
			{
				throw new FormatException("Bad box [" + texto + "]");
			}
			return new RectangleF(
				float.Parse(partes[0], CultureInfo.InvariantCulture), float.Parse(partes[1], CultureInfo.InvariantCulture),
				float.Parse(partes[2], CultureInfo.InvariantCulture), float.Parse(partes[3], CultureInfo.InvariantCulture));
		}

		#endregion
	}
}
