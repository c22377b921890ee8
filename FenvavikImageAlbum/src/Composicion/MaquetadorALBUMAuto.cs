using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>Reparte las fotos seleccionadas en hojas y elige la plantilla de cada hoja.</summary>
	public interface IDistribuidorMaquetacion
	{
		void DistribuirHojasMaquetacion(Album album, CatalogoImagenes catalogoImagenes, Maquetacion maquetacion);
	}

	/// <summary>Pone las fotos de cada hoja maquetada en los marcos de su hoja de la composición.</summary>
	public interface IDistribuidorFotosMarcos
	{
		void DistribuirFotosEnMarcos(Maquetacion maquetacion, CatalogoImagenes catalogoImagenes, ComposicionAlbum composicion);
	}

	/// <summary>Regla con que se ponen las fotos de una hoja en sus marcos.</summary>
	public enum TipoReglaDistribuidorFotos
	{
		PorOrientacion,
		PorFecha
	}

	/// <summary>
	/// Maquetado automático de un álbum: un distribuidor de hojas decide las hojas normales y sus
	/// plantillas con las fotos seleccionadas, y un distribuidor de fotos las pone en los marcos.
	/// Las hojas especiales del álbum quedan en su sitio.
	/// </summary>
	public abstract class MaquetadorALBUMAuto : Maquetador
	{
		protected MaquetadorALBUMAuto(IContextoTraza traza) : base(traza)
		{
		}

		protected abstract IDistribuidorMaquetacion CrearDistribuidorHojas(CompositorComposicion compositor);

		protected abstract IDistribuidorFotosMarcos CrearDistribuidorFotos(CompositorComposicion compositor);

		public override void Maquetar(CompositorComposicion compositor, Album album, Producto producto, ComposicionAlbum composicion)
		{
			CatalogoImagenes catalogo = album.CatalogoImagenes;
			Maquetacion maquetacion = new Maquetacion(composicion.DeterminarRangoHojasModoAuto());
			CrearDistribuidorHojas(compositor).DistribuirHojasMaquetacion(album, catalogo, maquetacion);

			// Las hojas maquetadas ocupan el sitio de las hojas normales del álbum.
			bool hojasNormalesAgregadas = false;
			foreach (PlantillaAlbum plantilla in album.Plantillas)
			{
				if (plantilla.EsHojaEspecial)
				{
					composicion.AgregarHoja(plantilla);
				}
				else if (!hojasNormalesAgregadas)
				{
					hojasNormalesAgregadas = true;
					foreach (HojaMaquetacion hoja in maquetacion.Hojas)
					{
						hoja.HojaComposicion = composicion.AgregarHoja(hoja.PlantillaSeleccionada);
					}
				}
			}
			Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Automatic layout sheets [{0}] photos [{1}]", maquetacion.CantidadHojasAlbum, maquetacion.CantidadFotosSeleccionadas);
			CrearDistribuidorFotos(compositor).DistribuirFotosEnMarcos(maquetacion, catalogo, composicion);
		}
	}
}
