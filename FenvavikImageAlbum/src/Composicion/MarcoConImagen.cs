using System.Drawing;
using System.Globalization;
using System.Xml;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util.Imagenes;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Marco que muestra una imagen, identificada por su clave en el gestor de imágenes del álbum.
	/// La imagen rellena el marco; el ajuste la amplía, gira o desplaza dentro de él.
	/// </summary>
	public abstract class MarcoConImagen : MarcoComposicion
	{
		private string claveImagen = string.Empty;
		private AjusteImagen ajuste = new AjusteImagen();

		public string ClaveImagen
		{
			get { return claveImagen; }
		}

		public override ImagenDiseño Imagen
		{
			get { return new ImagenDiseño(claveImagen); }
		}

		/// <summary>El marco tiene imagen de fondo (un clipart) en su tema.</summary>
		public bool TieneImagenFondo
		{
			get { return !ObtenerTema().ImagenFondo.EsNula; }
		}

		public bool TieneImagen
		{
			get { return claveImagen.Length > 0; }
		}

		public AjusteImagen Ajuste
		{
			get { return ajuste; }
		}

		/// <summary>Cómo se proyecta la imagen en el marco (el ajuste).</summary>
		public AjusteImagen AjusteImagen
		{
			get { return ajuste; }
		}

		/// <summary>La foto del catálogo que muestra el marco; null sin foto o fuera de una composición.</summary>
		public Fenvavik.ImageAlbum.Catalogacion.Imagenes.ArchivoCatalogoImagenes ObtenerArchivoImagen()
		{
			if (!TieneImagen || Composicion == null || Composicion.CatalogoImagenes == null)
			{
				return null;
			}
			return Composicion.CatalogoImagenes.ObtenerArchivoPorClave(claveImagen);
		}

		/// <summary>Cambia la imagen y su ajuste por los de otro marco con imagen.</summary>
		public void IntercambiarImagen(MarcoComposicion otro)
		{
			MarcoConImagen marco = otro as MarcoConImagen;
			if (marco == null || marco == this)
			{
				return;
			}
			string clave = claveImagen;
			AjusteImagen ajusteEste = ajuste;
			claveImagen = marco.claveImagen;
			ajuste = marco.ajuste;
			marco.claveImagen = clave;
			marco.ajuste = ajusteEste;
		}

		/// <summary>
		/// Pone en el marco la imagen de clave dada (la del catálogo de imágenes), con el ajuste
		/// neutro girado el ángulo indicado.
		/// </summary>
		public void EstablecerImagen(string clave, float angulo)
		{
			claveImagen = (clave == null) ? string.Empty : clave;
			ajuste.Restaurar();
			ajuste.Angulo = angulo;
		}

		public void QuitarImagen()
		{
			EstablecerImagen(null, 0f);
		}

		public override bool UtilizaImagen(string clave)
		{
			return claveImagen == clave;
		}

		protected override void CopiarDe(Figura otra)
		{
			base.CopiarDe(otra);
			MarcoConImagen otro = (MarcoConImagen)otra;
			claveImagen = otro.claveImagen;
			ajuste = otro.ajuste.Duplicar();
		}

		/// <summary>
		/// Resolución efectiva en puntos por pulgada con que se imprime la imagen en el marco.
		/// </summary>
		public float CalcularResolucion(Size tamañoImagenPx)
		{
			float escala = Encajado.EscalarParaRellenar(Caja.Size, new SizeF(tamañoImagenPx.Width, tamañoImagenPx.Height));
			escala *= ajuste.Escala / 100f;
			// escala: milímetros por pixel.
			return (escala <= 0f) ? 0f : 25.4f / escala;
		}

		protected override void RenderizarContenido(ISuperficieRenderizado superficie, GestorImagenesAlbum imagenes)
		{
			if (!TieneImagen || imagenes == null)
			{
				return;
			}
			Image imagen = imagenes.CargarImagen(claveImagen);
			if (imagen == null)
			{
				return;
			}
			ConfiguracionImagen cfg = new ConfiguracionImagen(imagen, ajuste, Caja, false);
			cfg.AnguloMarco = Angulo;
			cfg.VerticesBordesMm = ObtenerVertices();
			cfg.AreaBordesMm = Caja;
			SizeF tamañoPx = new SizeF(imagen.Width, imagen.Height);
			float escala = Encajado.EscalarParaRellenar(Caja.Size, tamañoPx);
			SizeF rellenoPx = new SizeF(Caja.Width / escala, Caja.Height / escala);
			RectangleF areaRelleno = new RectangleF((tamañoPx.Width - rellenoPx.Width) / 2f,
				(tamañoPx.Height - rellenoPx.Height) / 2f, rellenoPx.Width, rellenoPx.Height);
			cfg.AreaMarcoPx = areaRelleno;
			cfg.AreaImagenPx = ajuste.ObtenerArea(areaRelleno);
			cfg.AreaCropPx = cfg.AreaImagenPx;
			superficie.DibujarImagen(cfg);
		}

		protected override void EscribirEstado(XmlElement elemento)
		{
			if (TieneImagen)
			{
				elemento.SetAttribute("Imagen", claveImagen);
				elemento.SetAttribute("Escala", ajuste.Escala.ToString(CultureInfo.InvariantCulture));
				elemento.SetAttribute("AnguloImagen", ajuste.Angulo.ToString(CultureInfo.InvariantCulture));
				elemento.SetAttribute("Desplazamiento", string.Format(CultureInfo.InvariantCulture, "{0};{1}",
					ajuste.Desplazamiento.Width, ajuste.Desplazamiento.Height));
			}
		}

		protected override void LeerEstado(XmlElement elemento)
		{
			claveImagen = elemento.GetAttribute("Imagen");
			ajuste.Restaurar();
			if (TieneImagen)
			{
				ajuste.Escala = LeerFloat(elemento, "Escala", 100f);
				ajuste.Angulo = LeerFloat(elemento, "AnguloImagen", 0f);
				string[] desplazamiento = elemento.GetAttribute("Desplazamiento").Split(';');
				if (desplazamiento.Length == 2)
				{
					ajuste.Desplazamiento = new SizeF(float.Parse(desplazamiento[0], CultureInfo.InvariantCulture),
						float.Parse(desplazamiento[1], CultureInfo.InvariantCulture));
				}
			}
		}
	}
}
