/*
 * For each layout sheet linked to a composition sheet, fills that sheet's photo frames in frame
 * order from a working copy of its photos. Each frame takes the first remaining photo whose
 * orientation matches, otherwise the first remaining photo. Each placed photo is removed from the
 * copy so it is used once, gets the album's framing, and starts downloading. Leftover photos are
 * logged as a warning. The ordering setting is only written to the trace.
 */
using System;
using System.Collections;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Pone las fotos que el asistente asignó a cada hoja en los marcos de esa hoja, en su orden,
	/// buscando para cada marco una foto de su misma orientación.
	/// </summary>
	public sealed class DistribuidorFotosWizard : EmisorTraza, IDistribuidorFotosMarcos
	{
		private TipoOrdenacionFotos ordenacionFotos;

		public DistribuidorFotosWizard(IContextoTraza traza, TipoOrdenacionFotos ordenacionFotos) : base(traza)
		{
			this.ordenacionFotos = ordenacionFotos;
		}

		public void DistribuirFotosEnMarcos(Maquetacion maquetacion, CatalogoImagenes catalogoImagenes, ComposicionAlbum composicion)
		{
			if (maquetacion == null)
				throw new ArgumentNullException("maquetacion");
			if (composicion == null)
				throw new ArgumentNullException("composicion");
			if (catalogoImagenes == null)
				throw new ArgumentNullException("catalogoImagenes");
			Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Wizard photo dispatching [{0}]", ordenacionFotos);
			TipoEncuadreAlbum tipoEncuadre = composicion.Album.TipoEncuadre;
			foreach (HojaMaquetacion hoja in maquetacion.Hojas)
			{
				// Sheets with no composition sheet have no frames to fill.
				if (hoja.HojaComposicion == null)
				{
					continue;
				}
				// The copy lets removals leave hoja.Fotos unchanged.
				ArrayList fotos = new ArrayList(hoja.Fotos);
				foreach (MarcoFoto marco in hoja.HojaComposicion.Marcos)
				{
					// Once photos run out, the remaining frames keep whatever they already had.
					if (fotos.Count == 0)
					{
						break;
					}
					// If no photo matches, index 0 is kept. For example, a landscape frame with
					// photos [portrait, portrait] takes the first portrait photo.
					int elegida = 0;
					for (int i = 0; i < fotos.Count; i++)
					{
						if (((ArchivoCatalogoImagenes)fotos[i]).EsApaisada == marco.EsMarcoApaisado)
						{
							elegida = i;
							break;
						}
					}
					ArchivoCatalogoImagenes archivo = (ArchivoCatalogoImagenes)fotos[elegida];
					fotos.RemoveAt(elegida);
					marco.EstablecerImagen(archivo, 0.0f, tipoEncuadre);
					catalogoImagenes.IniciarDescargaArchivo(archivo);
				}
				if (fotos.Count > 0)
				{
					Traza.RegistrarAdvertenciaF(AmbitoTraza.Maquetacion, "Sheet [{0}] has [{1}] photos without frame", hoja.HojaComposicion.Numeracion.NumeroHoja, fotos.Count);
				}
			}
		}
	}
}
