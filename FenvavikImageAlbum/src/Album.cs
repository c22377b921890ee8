using System;
using System.Drawing;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Álbum: conjunto de plantillas de hoja de un tamaño de papel, con las imágenes y catálogos
	/// que usan. El álbum maestro guarda los recursos; los modelos los comparten con él.
	/// </summary>
	public abstract class Album : EmisorTraza, IDisposable
	{
		private string claveModelo;
		private ColeccionPlantillasAlbum plantillas = new ColeccionPlantillasAlbum();
		private CatalogoTemasAlbum catalogoTemas = new CatalogoTemasAlbum();
		private bool deshabilitarMenuPlantillas;

		protected Album(IContextoTraza traza, string claveModelo) : base(traza)
		{
			this.claveModelo = (claveModelo == null) ? string.Empty : claveModelo;
		}

		public string ClaveModelo
		{
			get { return claveModelo; }
		}

		/// <summary>Plantillas de hoja del álbum, en el orden del álbum.</summary>
		public ColeccionPlantillasAlbum Plantillas
		{
			get { return plantillas; }
		}

		/// <summary>Temas (variantes de diseño) del álbum.</summary>
		public CatalogoTemasAlbum CatalogoTemas
		{
			get { return catalogoTemas; }
		}

		/// <summary>El álbum no deja al usuario cambiar ni reordenar las plantillas de sus hojas.</summary>
		public virtual bool DeshabilitarMenuPlantillas
		{
			get { return deshabilitarMenuPlantillas; }
			set { deshabilitarMenuPlantillas = value; }
		}

		/// <summary>
		/// El álbum ofrece al usuario más de una plantilla de hoja normal para elegir (las
		/// visibles).
		/// </summary>
		public virtual bool EsMultiplantilla
		{
			get
			{
				int visibles = 0;
				foreach (PlantillaAlbum plantilla in plantillas)
				{
					if (plantilla.EsVisible && plantilla.EsHojaNormal)
					{
						visibles++;
					}
				}
				return visibles > 1;
			}
		}

		/// <summary>Prepara el maquetado automático: numera las plantillas y pone a cero su uso.</summary>
		public void CrearLayoutPorOrden()
		{
			for (int i = 0; i < plantillas.Cuenta; i++)
			{
				plantillas[i].CrearLayout(i + 1);
			}
		}

		/// <summary>
		/// Rango del maquetado automático para un producto: sus hojas (o tantas como plantillas
		/// normales tiene el álbum si el producto no las fija) y sus fotos por hoja, dentro de los
		/// marcos que tienen las plantillas. Un límite 0 del producto lo da el álbum.
		/// </summary>
		public RangoHojasAuto DeterminarRangoHojasModoAuto(RangoHojasProducto producto)
		{
			int hojasNormales = 0, marcosTotal = 0, marcosMaximo = 0;
			int marcosMinimo = int.MaxValue;
			foreach (PlantillaAlbum plantilla in plantillas)
			{
				if (plantilla.EsHojaEspecial)
				{
					continue;
				}
				int marcos = plantilla.CuentaMarcosFoto;
				hojasNormales++;
				marcosTotal += marcos;
				marcosMaximo = Math.Max(marcosMaximo, marcos);
				marcosMinimo = Math.Min(marcosMinimo, marcos);
			}
			if (hojasNormales == 0)
			{
				marcosMinimo = 0;
			}
			RangoHojasAuto rango = new RangoHojasAuto();
			RangoHojas hojas = producto.RangoHojas;
			rango.HojasMinimo = hojas.EsVacio ? Math.Min(1, hojasNormales) : hojas.HojasMinimo;
			rango.HojasMaximo = hojas.EsVacio ? hojasNormales : hojas.HojasMaximo;
			rango.FotosMinimoPorHoja = Math.Max(producto.FotosMinimoPorHoja, marcosMinimo);
			rango.FotosMaximoPorHoja = (producto.FotosMaximoPorHoja > 0) ? Math.Min(producto.FotosMaximoPorHoja, marcosMaximo) : marcosMaximo;
			rango.FotosMinimoPorHoja = Math.Min(rango.FotosMinimoPorHoja, rango.FotosMaximoPorHoja);
			if (producto.MediaFotosPorHoja > 0)
			{
				rango.MediaFotosPorHoja = producto.MediaFotosPorHoja;
			}
			else
			{
				rango.MediaFotosPorHoja = (hojasNormales == 0) ? 0f : (float)marcosTotal / hojasNormales;
			}
			rango.FotosMinimo = (producto.FotosMinimo > 0) ? producto.FotosMinimo : rango.HojasMinimo * rango.FotosMinimoPorHoja;
			rango.FotosMaximo = (producto.FotosMaximo > 0) ? producto.FotosMaximo : rango.HojasMaximo * rango.FotosMaximoPorHoja;
			rango.NumeroHistogramas = producto.NumeroHistogramas;
			rango.ModoProcesado = producto.ModoProcesado;
			rango.TipoPlantilla = ObtenerSumario().TipoPlantilla;
			return rango;
		}

		/// <summary>Cómo entran las fotos en los marcos al maquetar.</summary>
		public abstract TipoEncuadreAlbum TipoEncuadre { get; set; }

		public abstract SumarioAlbum ObtenerSumario();

		public abstract AlbumMaestro Maestro { get; }

		public abstract bool EsAlbumMaestro { get; }

		/// <summary>Tamaño del papel de una hoja en milímetros.</summary>
		public abstract SizeF TamañoPapel { get; }

		public abstract GestorImagenesAlbum GestorImagenes { get; }

		public abstract bool TieneCatalogoImagenes { get; }

		public abstract CatalogoImagenes CatalogoImagenes { get; }

		public abstract void EstablecerCatalogoImagenes(CatalogoImagenes catalogoImagenes);

		/// <summary>Rangos de hojas que admite el álbum.</summary>
		public abstract ConfiguracionHojasAlbum ConfiguracionHojas { get; }

		public abstract bool TieneCatalogoTexturas { get; }

		public abstract Fenvavik.ImageAlbum.Catalogacion.Texturas.CatalogoTexturas CatalogoTexturas { get; }

		public abstract void EstablecerCatalogoTexturas(Fenvavik.ImageAlbum.Catalogacion.Texturas.CatalogoTexturas catalogoTexturas);

		public abstract bool TieneCatalogoCliparts { get; }

		public abstract Fenvavik.ImageAlbum.Catalogacion.Cliparts.CatalogoCliparts CatalogoCliparts { get; }

		public abstract void EstablecerCatalogoCliparts(Fenvavik.ImageAlbum.Catalogacion.Cliparts.CatalogoCliparts catalogoCliparts);

		public abstract bool TieneCatalogoMascaras { get; }

		public abstract Fenvavik.ImageAlbum.Catalogacion.Mascaras.CatalogoMascaras CatalogoMascaras { get; }

		public abstract void EstablecerCatalogoMascaras(Fenvavik.ImageAlbum.Catalogacion.Mascaras.CatalogoMascaras catalogoMascaras);

		public virtual bool UtilizaImagen(string clave)
		{
			foreach (PlantillaAlbum plantilla in plantillas)
			{
				if (plantilla.UtilizaImagen(clave))
				{
					return true;
				}
			}
			return false;
		}

		#region PreFlight

		/// <summary>Imágenes de los marcos que no se encuentran.</summary>
		public abstract void ValidarImagenesFiguras(ContextoPreFlight contexto);
		/// <summary>Imágenes que el álbum lleva consigo y no se encuentran.</summary>
		public abstract void ValidarImagenesIncrustadas(ContextoPreFlight contexto);
		public abstract void ValidarClipartsIncrustadas(ContextoPreFlight contexto);
		public abstract void ValidarMascarasIncrustadas(ContextoPreFlight contexto);
		public abstract void ValidarTexturasIncrustadas(ContextoPreFlight contexto);
		/// <summary>Fuentes de los textos que no están instaladas.</summary>
		public abstract void ValidarFuentesIncrustadas(ContextoPreFlight contexto);

		#endregion

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
