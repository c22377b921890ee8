/*
 * Holds the paper size, the image manager, the font manager, the catalogues and the summary of an
 * album, and answers the Album queries from these fields; it returns itself as its own master. The
 * summary is built on first use from the model key and paper size, unless one read from the file
 * was set first. Setting the image catalogue also passes it to the image manager, which then backs
 * the preflight check of frame images. The font manager checks fonts, and disposal releases the
 * image manager.
 */
using System.Drawing;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Tipografia;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Álbum maestro: el que guarda el papel, las imágenes, las fuentes y los catálogos que sus
	/// modelos comparten.
	/// </summary>
	public sealed class AlbumMaestro : Album
	{
		/// <summary>
		/// Paper size in millimetres, fixed by the constructor; it feeds the Papel text of the
		/// default summary.
		/// </summary>
		private SizeF tamañoPapel;
		/// <summary>
		/// Created in the constructor with the album's trace, and disposed together with the album.
		/// </summary>
		private GestorImagenesAlbum gestorImagenes;
		private GestorFuentesAlbum gestorFuentes = new GestorFuentesAlbum();
		/// <summary>
		/// The catalogues stay null until set; each Tiene property only tests for null.
		/// </summary>
		private CatalogoImagenes catalogoImagenes;
		private CatalogoTexturas catalogoTexturas;
		private ConfiguracionHojasAlbum configuracionHojas = new ConfiguracionHojasAlbum();
		private CatalogoCliparts catalogoCliparts;
		private CatalogoMascaras catalogoMascaras;
		/// <summary>
		/// Photos fill their frames unless a caller sets another mode.
		/// </summary>
		private TipoEncuadreAlbum tipoEncuadre = TipoEncuadreAlbum.Rellenar;
		private SumarioAlbum sumario;

		public AlbumMaestro(IContextoTraza traza, string claveModelo, SizeF tamañoPapel) : base(traza, claveModelo)
		{
			this.tamañoPapel = tamañoPapel;
			gestorImagenes = new GestorImagenesAlbum(traza);
		}

		public override TipoEncuadreAlbum TipoEncuadre
		{
			get { return tipoEncuadre; }
			set { tipoEncuadre = value; }
		}

		/// <summary>El producto del álbum es su modelo; de él se producen las hojas con sus fotos.</summary>
		public override SumarioAlbum ObtenerSumario()
		{
			// A default summary is built on the first call only if EstablecerSumario hasn't set
			// one; passing null there brings the default back on the next call.
			if (sumario == null)
			{
				sumario = new SumarioAlbum(ClaveModelo, TipoSalidaAlbum.FondoConFotos);
				// Example: a paper of 210.5 by 297 gives "210.5 x 297 mm"; the invariant culture
				// keeps the decimal point whatever the locale.
				sumario.Papel = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} x {1} mm", tamañoPapel.Width, tamañoPapel.Height);
			}
			return sumario;
		}

		/// <summary>Sumario leído del archivo del álbum.</summary>
		public void EstablecerSumario(SumarioAlbum sumario)
		{
			this.sumario = sumario;
		}

		public override AlbumMaestro Maestro
		{
			get { return this; }
		}

		public override bool EsAlbumMaestro
		{
			get { return true; }
		}

		public override SizeF TamañoPapel
		{
			get { return tamañoPapel; }
		}

		public override GestorImagenesAlbum GestorImagenes
		{
			get { return gestorImagenes; }
		}

		public GestorFuentesAlbum GestorFuentes
		{
			get { return gestorFuentes; }
		}

		public override bool TieneCatalogoImagenes
		{
			get { return catalogoImagenes != null; }
		}

		public override CatalogoImagenes CatalogoImagenes
		{
			get { return catalogoImagenes; }
		}

		public override void EstablecerCatalogoImagenes(CatalogoImagenes catalogoImagenes)
		{
			this.catalogoImagenes = catalogoImagenes;
			// The manager gets the same catalogue, so ExisteImagen and Validar look images up in
			// it.
			gestorImagenes.Catalogo = catalogoImagenes;
		}

		public override ConfiguracionHojasAlbum ConfiguracionHojas
		{
			get { return configuracionHojas; }
		}

		/// <summary>
		/// Internal: set when the album is read from its file, replacing the empty configuration
		/// created with the field.
		/// </summary>
		internal void EstablecerConfiguracionHojas(ConfiguracionHojasAlbum configuracionHojas)
		{
			this.configuracionHojas = configuracionHojas;
		}

		public override bool TieneCatalogoTexturas
		{
			get { return catalogoTexturas != null; }
		}

		public override CatalogoTexturas CatalogoTexturas
		{
			get { return catalogoTexturas; }
		}

		public override void EstablecerCatalogoTexturas(CatalogoTexturas catalogoTexturas)
		{
			this.catalogoTexturas = catalogoTexturas;
		}

		public override bool TieneCatalogoCliparts
		{
			get { return catalogoCliparts != null; }
		}

		public override CatalogoCliparts CatalogoCliparts
		{
			get { return catalogoCliparts; }
		}

		public override void EstablecerCatalogoCliparts(CatalogoCliparts catalogoCliparts)
		{
			this.catalogoCliparts = catalogoCliparts;
		}

		public override bool TieneCatalogoMascaras
		{
			get { return catalogoMascaras != null; }
		}

		public override CatalogoMascaras CatalogoMascaras
		{
			get { return catalogoMascaras; }
		}

		public override void EstablecerCatalogoMascaras(CatalogoMascaras catalogoMascaras)
		{
			this.catalogoMascaras = catalogoMascaras;
		}

		public override void ValidarImagenesFiguras(ContextoPreFlight contexto)
		{
			// Walks every figure of every template design. Only frames that hold an image key are
			// checked, and each missing key is recorded once, since AgregarFaltante skips
			// duplicates.
			foreach (PlantillaAlbum plantilla in Plantillas)
			{
				foreach (Figura figura in plantilla.Diseño.Figuras)
				{
					MarcoConImagen marco = figura as MarcoConImagen;
					if (marco != null && marco.TieneImagen && !gestorImagenes.ExisteImagen(marco.ClaveImagen))
					{
						contexto.AgregarFaltante(marco.ClaveImagen);
					}
				}
			}
		}

		public override void ValidarImagenesIncrustadas(ContextoPreFlight contexto)
		{
			gestorImagenes.Validar(contexto);
		}

		// El álbum no lleva cliparts, máscaras ni texturas propias: no hay nada que falte.
		public override void ValidarClipartsIncrustadas(ContextoPreFlight contexto)
		{
		}

		public override void ValidarMascarasIncrustadas(ContextoPreFlight contexto)
		{
		}

		public override void ValidarTexturasIncrustadas(ContextoPreFlight contexto)
		{
		}

		public override void ValidarFuentesIncrustadas(ContextoPreFlight contexto)
		{
			gestorFuentes.Validar(contexto);
		}

		/// <summary>
		/// Only an explicit Dispose releases the image manager; the base class has nothing to
		/// release.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				gestorImagenes.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
