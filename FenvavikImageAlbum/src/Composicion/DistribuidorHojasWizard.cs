/*
 * Splits a catalog's selected photos across the album's sheets, then picks a layout template for
 * each sheet. DistribuirHojasMaquetacion drives the work: it fetches the selected files and turns
 * their file dates into second offsets for PictureDispatcher.Algo. It takes the photos-per-sheet
 * counts from the dispatcher's SheetInfo results, falling back to a Random run and then to the
 * even split in DebugDistrib when a run throws. The counts go into the Maquetacion through
 * AsignarFotosPorHoja, and each sheet then scores the templates with a fitting frame count in two
 * passes. Layout usage counts persist across sheets, so earlier choices steer later ones.
 */
using System;
using System.Collections;
using System.Text;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;
using Fenvavik.MediaManager.Maquetado;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Implementa un distribuidor de imágenes en hojas para maquetación de un álbum
	/// </summary>
	public sealed class DistribuidorHojasWizard:EmisorTraza, IDistribuidorMaquetacion
	{
		/// <summary>
		/// Ordering handed to the catalog when the selected files are fetched.
		/// </summary>
		private TipoOrdenacionFotos ordenacionFotos;
		/// <summary>
		/// Reusable buffer passed to the mask formatting helpers for trace output; every sheet's
		/// log lines go through this one instance.
		/// </summary>
		private StringBuilder sbuilder = new StringBuilder(80);
		/// <summary>
		/// Crea una instancia de la clase <see cref="DistribuidorHojasWizard"/>
		/// </summary>
		/// <param name="traza">Contexto de traza</param>
		public DistribuidorHojasWizard(IContextoTraza traza, TipoOrdenacionFotos ordenacionFotos):base(traza)
		{
			this.ordenacionFotos = ordenacionFotos;
		}

		#region IDistribuidorMaquetacion Miembros
		/// <summary>
		/// Distribuye los archivos en las hojas correspondientes
		/// </summary>
		/// <param name="album">Álbum</param>
		/// <param name="catalogoImagenes">Catálogo de imágenes seleccionadas que serán distribuidas en las hojas de maquetación</param>
		/// <param name="maquetacion">Es donde se almacenará en resultado del proceso de distribución</param>
		public void DistribuirHojasMaquetacion(Album album, CatalogoImagenes catalogoImagenes, Maquetacion maquetacion)
		{
			// Generar la lista de fotografías seleccionadas
			album.CrearLayoutPorOrden();
			// No se ordenan los archivos
			ArchivoCatalogoImagenes[] fotosSeleccionadas = catalogoImagenes.ObtenerArchivosSeleccionados(false, maquetacion.RangoHojas.FotosMaximo, ordenacionFotos);
			// The same array is later given to AsignarFotosPorHoja, so its order is the order in
			// which photos land on sheets.
			maquetacion.FotosSeleccionadas = fotosSeleccionadas;
			// Construir estructura de partida
			ColeccionPlantillasPorMarcos plantillasPorMarcos = album.Plantillas.AgruparPlantillasPorMarcos();
			// Determinar el número de fotografías por hoja
			int nhojas = maquetacion.CantidadHojasAlbum;
			// Starts as the even split from DeterminarMarcosPorHoja; once the dispatcher has run,
			// each entry is replaced with that sheet's NbElems.
			int[] marcoPorHoja = new int[nhojas];
			DeterminarMarcosPorHoja(maquetacion, marcoPorHoja);
			// Tratar de acondicionar la máscara de fotógrafia a la máscara de plantilla
			ColeccionPlantillasPorValor candidatosPrimerFiltro = new ColeccionPlantillasPorValor();
			ColeccionPlantillasPorValor mejoresCandidatos = new ColeccionPlantillasPorValor();

			base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Picture dispatcher algo BEGIN");
			base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Selected photos: {0}",fotosSeleccionadas.Length);

			// Keeps the order of fotosSeleccionadas, so the count for sheet i refers to
			// consecutive photos in that order.
			ArrayList list = ReorganizarFotosPorFecha(fotosSeleccionadas);
            base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Parameters NPDP {0} / Min {1} / Max {2} / Processmode {3} / Histocells {4}",maquetacion.RangoHojas.MediaFotosPorHoja,maquetacion.RangoHojas.FotosMinimoPorHoja,maquetacion.RangoHojas.FotosMaximoPorHoja,maquetacion.RangoHojas.NumeroHistogramas,maquetacion.RangoHojas.ModoProcesado);
			PictureDispatcher.Algo algorithm = new PictureDispatcher.Algo(nhojas,maquetacion.RangoHojas.MediaFotosPorHoja,maquetacion.RangoHojas.FotosMinimoPorHoja,maquetacion.RangoHojas.FotosMaximoPorHoja);
			
			ArrayList result=null;
			try 
			{
				// The first attempt uses the configured processing mode; any exception moves on to
				// a Random run, and a second failure moves on to DebugDistrib.
				result = algorithm.Recurse(list,maquetacion.RangoHojas.NumeroHistogramas,maquetacion.RangoHojas.ModoProcesado);
			} 
			catch (Exception) 
			{
                base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Exception occured in Picture Dispatcher recurse, asking for a random distribution.");
				try 
				{
					result = algorithm.Recurse(list,maquetacion.RangoHojas.NumeroHistogramas,RecursionTypes.Random);
				} 
				catch (Exception) 
				{
					base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Exception occured in Picture Dispatcher recurse, asking for a debug distribution.");
					// The integer division happens before the cast to double, so Math.Round
					// receives an already truncated value; 25 photos at 6 per sheet gives 4
					// sheets.
					// The split never uses fewer sheets than the album has.
					result = DebugDistrib(list,Math.Max(nhojas,(int)Math.Round((double)(list.Count / maquetacion.RangoHojas.MediaFotosPorHoja))));
				}
			}

			base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Convergence Status {0}",algorithm.Status);
            
            // Only the first nhojas entries of result are read, one per album sheet.
            for (int i=0; i<marcoPorHoja.Length; i++) 
			{
				int elems = ((PictureDispatcher.SheetInfo) result[i]).NbElems;
				marcoPorHoja[i] = elems;
                base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "FramesPerSheet Sheet {0}={1}",i, elems);
			}
			AsignarFotosPorHoja(maquetacion,marcoPorHoja,fotosSeleccionadas);

			int nuLayout = 0;
			// Sheets are visited in order, and nuLayout numbers them from 1 for the trace.
			foreach(HojaMaquetacion hoja in maquetacion.Hojas)
			{				
				nuLayout++;
				// buscamos algún modelo, en primer lugar
				mejoresCandidatos.Vaciar();
				candidatosPrimerFiltro.Vaciar();
				
				base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Composing Sheet[{0}]",nuLayout);
				base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "PictureMask [{0}] [{1}]",UtilesMaquetacion.BitArrayToHV(sbuilder, hoja.PictureMask),UtilesMaquetacion.BitArrayToString(sbuilder, hoja.PictureMask));
				// Determinar el número de fotografías asignadas
				int fotosAsignadas = hoja.FotosAsignadas;
				// Buscamos las mejores plantillas tomando en cuanta el número de fotografías asignadas
				PlantillasPorMarcos grupoPlantillas = plantillasPorMarcos.ObtenerPlantillasPorMarcos(fotosAsignadas);
				// When no group has exactly fotosAsignadas frames, the requested count drops by
				// one on each try: for 7 photos the first retry asks for 6, then 5, until a group
				// comes back.
				if(grupoPlantillas==null)
				{
					int baja=0;
					while(grupoPlantillas==null)
					{
						baja++;
						grupoPlantillas=plantillasPorMarcos.PlantillasConMenosMarcos((fotosAsignadas - baja));
					}
					base.Traza.RegistrarAdvertenciaF(AmbitoTraza.Maquetacion, "There is no layout with [{0}] frames",fotosAsignadas);
				}
				
				base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Pass 1:");
				int mark = 0;
				int maxmax = int.MinValue;
				foreach(PlantillaAlbum plantilla in grupoPlantillas.Plantillas)
				{
					LayoutPlantilla layout = plantilla.Layout;

					// Mark adds the horizontal and vertical overlap between template frames and
					// sheet photos: a layout with 2 horizontal and 1 vertical frame on a sheet
					// with 3 horizontal and 1 vertical photo scores min(2,3)+min(1,1)=3.
					mark = Math.Min(layout.MarcosH,hoja.FotosH)+Math.Min(layout.MarcosV,hoja.FotosV);
					candidatosPrimerFiltro.AgregarPlantilla(plantilla, mark);
					if(mark>maxmax)
					{
						maxmax=mark;
					}
					base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Layout[{0}] [{1}] [{2}] Mark[{3}]",plantilla.Numeracion.NumeroHoja,UtilesMaquetacion.BitArrayToHV(sbuilder, layout.Mask),UtilesMaquetacion.BitArrayToString(sbuilder, layout.Mask),mark);
				}
				// Keeps the templates registered with the best pass-1 mark; pass 2 only ranks
				// these.
				PlantillaAlbum[] primerosCandidatos = candidatosPrimerFiltro.ObtenerPlantillas(maxmax);
				base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "BestMark[{0}] Candidates found[{1}]",maxmax,primerosCandidatos.Length);

				int newMark = 0;
				int newMaxMax = int.MinValue;
				base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Pass 2:");
				foreach(PlantillaAlbum plantilla in primerosCandidatos)
				{
					LayoutPlantilla layout = plantilla.Layout;
					// realizamos un complemento a uno de la máscara de fotografía
					BitArray maskPicture = hoja.PictureMask;
					BitArray maskLayout = layout.Mask;
					// BitArray.Xor throws when lengths differ, so the longer mask is cut to the
					// shorter one's length and loses its trailing bits.
					if(maskPicture.Length > maskLayout.Length)
					{
						maskPicture.Length = maskLayout.Length;
					}
					else if(maskLayout.Length > maskPicture.Length)
					{
						maskLayout.Length = maskPicture.Length;
					}
					// Xor followed by Not sets a bit wherever both masks agree: layout 1010
					// against picture 1100 gives 0110, then 1001, so two positions match. Both
					// calls work in place on maskLayout and return it.
					BitArray maskTest = maskLayout.Xor(maskPicture).Not();
					
					newMark = UtilesMaquetacion.ContarBits(maskTest);
					mejoresCandidatos.AgregarPlantilla(plantilla, newMark);
					if(newMark>newMaxMax)
					{
						newMaxMax=newMark;
					}
					base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Layout[{0}] [{1}] [{2}] NewMark[{3}]",plantilla.Numeracion.NumeroHoja,UtilesMaquetacion.BitArrayToHV(sbuilder, layout.Mask),UtilesMaquetacion.BitArrayToString(sbuilder, layout.Mask),newMark);

				}

				// Templates that tie on the highest agreement count all survive, so a selection
				// step is still needed.
				PlantillaAlbum[] mejoresPlantillas = mejoresCandidatos.ObtenerPlantillas(newMaxMax);
				base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "NewBestMark[{0}] Candidates found[{1}]",newMaxMax,mejoresPlantillas.Length);
				// The sheet receives the full list of equally good templates, not only the one
				// chosen below.
				hoja.AgregarPlantillas(mejoresPlantillas);

				int cuenta=0;
				int contador=1;
				// Trace-only loop listing each surviving candidate with its current usage count.
				while(cuenta < mejoresPlantillas.Length)
				{
					PlantillaAlbum plantilla2 = mejoresPlantillas[cuenta];
					LayoutPlantilla lay2 = plantilla2.Layout;
					base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Candidate{0} Sheet[{1}] Usage[{2}]",contador++, plantilla2.Numeracion.NumeroHoja, lay2.CuentaUso);
					cuenta++;
				}
				// Seleccionar la plantilla menos usada
				if(mejoresPlantillas.Length>1)
				{
					hoja.PlantillaSeleccionada = UtilesMaquetacion.BuscarPlantillaMenosUsada(mejoresPlantillas);
				}
				else
				{
					hoja.PlantillaSeleccionada = mejoresPlantillas[0];
				}
				PlantillaAlbum plantillaSelect = hoja.PlantillaSeleccionada;
				// Raising the count after each choice makes this template look more used to the
				// least-used pick on later sheets, which spreads repeated layouts across the
				// album.
				plantillaSelect.Layout.CuentaUso++;
				base.Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "Selected Layout[{0}] [{1}]",plantillaSelect.Numeracion.NumeroHoja, UtilesMaquetacion.BitArrayToHV(sbuilder,plantillaSelect.Layout.Mask));
				
			}
		}
		#endregion
		/// <summary>
		/// Splits Data.Count photos into NbSheets consecutive inclusive ranges of
		/// round(count/sheets) photos, with the last sheet absorbing the difference. For 25 photos
		/// on 4 sheets, avg is round(6.25)=6 and last is 25-18=7, giving ranges 0-5, 6-11, 12-17
		/// and 18-24.
		/// </summary>
		private ArrayList DebugDistrib (ArrayList Data, int NbSheets) 
		{
			
			int nbs = NbSheets;
			int fs = Data.Count;
			int avg = (int) Math.Round((double)fs / (double) nbs);
			int last = fs - avg * (nbs - 1);
			ArrayList res = new ArrayList();
			int offset = 0;
			for (int i=0; i<nbs;i++) 
			{
				int nb;
				if (i != nbs-1) 
				{
					nb = avg;
				} 
				else 
				{
					nb = last;
				}
				// End indices are inclusive, hence the minus one; offset then moves to the first
				// photo of the next sheet.
				res.Add(new PictureDispatcher.SheetInfo(offset, offset+nb-1));
				offset += nb;
			}
			if (offset != Data.Count)
				throw new Exception("Default distribution did not converge.");
			return res;
		}

		///<summary>
		/// Determina el número de fotografías por hoja.
		///</summary>
		private void DeterminarMarcosPorHoja(Maquetacion maquetacion,int[] marcosPorHoja)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "mDPA [{0}]", maquetacion.RangoHojas.HojasMinimo);
			Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "MDPA [{0}]", maquetacion.RangoHojas.HojasMaximo);
			// DIVISION N K-ESIMAS
			int nhojas = marcosPorHoja.Length;
			double rcnhojas = nhojas;
			Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "NDP  [{0}]", nhojas);
			int fotos=maquetacion.CantidadFotosSeleccionadas;
			double rcfotos = fotos;
			Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "NPCT [{0}]", fotos);
			double cn_ix = 1;
			for(int i=0; i<nhojas; i++)
			{
				// Each sheet gets the floor of the photos still unassigned divided by the sheets
				// still left. For 25 photos on 4 sheets this gives 25/4→6, 19/3→6, 13/2→6 and
				// 7/1→7.
				double fltdiv = Math.Floor((double)(rcfotos/(rcnhojas - cn_ix + 1)));
				int div = (int)fltdiv;
				marcosPorHoja[i] = div;
				Traza.RegistrarSucesoF(AmbitoTraza.Maquetacion, "NbPictures[{0}]=[{1}]", (int)cn_ix, div);
				cn_ix++;
				// Subtracting the floored value keeps rcfotos whole, and the last divisor is 1, so
				// the last sheet takes everything that remains and the counts sum to the photo
				// total.
				rcfotos -= fltdiv;
			}
		}
		#region Asignación de fotos a las hojas

		///<summary>
		/// Recorrer la colección de hojas asignado sus fotos.
		///</summary>
		private void AsignarFotosPorHoja(Maquetacion maquetacion, int[] marcosPorHoja, ArchivoCatalogoImagenes[] fotosSeleccionadas)
		{
			int idxActual = 0;
			for(int i=0; i < marcosPorHoja.Length; i++)
			{
				// The single cursor is passed by ref to every call, so any advance made for one
				// sheet carries into the next, in order of sheet index.
				maquetacion.AsignarFotosHoja(i,marcosPorHoja[i],fotosSeleccionadas, ref idxActual);
			}
		}
		#endregion Asignación de fotos a las hojas
		#region Métodos privados
		/// <summary>
		/// Converts each photo's file date into whole seconds relative to the first selected photo,
		/// keeping the input order.
		/// </summary>
		private ArrayList ReorganizarFotosPorFecha(ArchivoCatalogoImagenes[] fotosSeleccionadas)
		{
			ArrayList res = new ArrayList(fotosSeleccionadas.Length);
			
			// Needs at least one photo, because the first file's date is the zero point.
			System.DateTime t0 = fotosSeleccionadas[0].FechaArchivo;
			
			foreach (ArchivoCatalogoImagenes f in fotosSeleccionadas) 
			{
				DateTime t = f.FechaArchivo;
				// Rounded to the nearest second: a photo 90.6 s after the first becomes 91, and a
				// photo dated before the first gets a negative offset.
				int k = (int) Math.Round(t.Subtract(t0).TotalSeconds);
				res.Add(k);
			}
			
			return res;
		}
		#endregion
	}
}
