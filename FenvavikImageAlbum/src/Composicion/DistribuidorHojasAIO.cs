/*
 * Distributes an album's selected photos over its sheets and picks a page template for each sheet.
 * Photos are taken in date order when the catalog has EXIF data and in name order otherwise. They
 * are turned into seconds-from-first-photo offsets and split into per-sheet counts by
 * PictureDispatcher.Algo, with two fallbacks if it throws. Those counts drive the sequential photo
 * assignment. Each sheet's picture mask is then scored in two passes against the templates sharing
 * its photo count, and ties go to a template chosen by usage. The StringBuilder field is reused by
 * every trace-formatting call.
 */
using System;
using System.Collections;
using System.Text;
using Fenvavik.ImageAlbum;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

namespace Fenvavik.ImageAlbum.Composicion
{
    public sealed class DistribuidorHojasAIO : EmisorTraza, IDistribuidorMaquetacion
    {
        /// <summary>
        /// Scratch buffer handed to each BitArrayToHV and BitArrayToString call, so trace lines are
        /// built without a new builder each time.
        /// </summary>
        private StringBuilder sbuilder = new StringBuilder(80);

		/// <summary>
		/// Constructor.
		/// </summary>
		public DistribuidorHojasAIO(IContextoTraza traza) : base(traza) { }

        #region AutomaticLayout
        /// <summary>
        /// Runs the pipeline in a fixed order: photos are selected before their date offsets are
        /// computed, and the distribution fills marcosPorHoja before photos are assigned. Sheets
        /// hold their photos before their masks are matched against templates.
        /// </summary>
        public void DistribuirHojasMaquetacion(Album album, CatalogoImagenes catalogoImagenes, Maquetacion maquetacion)
        {
            album.CrearLayoutPorOrden();

            // Obtiene las fotos seleccionadas y construir el catalogo de distribucion de fotos por hojas.
            ArchivoCatalogoImagenes[] fotosSeleccionadas;
            // Both branches use the same photo limit; only the sort order changes, date ascending
            // when EXIF data is present and name ascending otherwise.
            if (catalogoImagenes.ExisteExifFotos(false, maquetacion.RangoHojas.FotosMaximo))
            {
                fotosSeleccionadas = catalogoImagenes.ObtenerArchivosSeleccionados(false, maquetacion.RangoHojas.FotosMaximo, TipoOrdenacionFotos.PorFechaAsc);
                maquetacion.FotosSeleccionadas = fotosSeleccionadas;
            }
            else
            {
                fotosSeleccionadas = catalogoImagenes.ObtenerArchivosSeleccionados(false, maquetacion.RangoHojas.FotosMaximo, TipoOrdenacionFotos.PorNombreAsc);
                maquetacion.FotosSeleccionadas = fotosSeleccionadas;
            }

            // Agrupar plantillas intercambiables por número de marcos.
            ColeccionPlantillasPorMarcos colPlantillasPorNumeroMarcos = album.Plantillas.AgruparPlantillasPorMarcos();

            // Distribuidor de fotos por hoja.
            int cantidadHojas = maquetacion.CantidadHojasAlbum;
            // The even split computed into this array is only logged, because the loop after the
            // dispatcher overwrites every entry before photos are assigned.
            int[] marcosPorHoja = new int[cantidadHojas];
            DeterminarMarcosPorHoja(maquetacion, marcosPorHoja);

            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Picture dispatcher algo BEGIN");
            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Selected photos: {0}", fotosSeleccionadas.Length);

            ArrayList inputSheetData = ReorganizarFotosPorFecha(fotosSeleccionadas);

            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Parameters NPDP {0} / Min {1} / Max {2} / Processmode {3} / Histocells {4}", maquetacion.RangoHojas.MediaFotosPorHoja, maquetacion.RangoHojas.FotosMinimoPorHoja, maquetacion.RangoHojas.FotosMaximoPorHoja, maquetacion.RangoHojas.NumeroHistogramas, maquetacion.RangoHojas.ModoProcesado);

            PictureDispatcher.Algo algo = new PictureDispatcher.Algo(cantidadHojas, maquetacion.RangoHojas.MediaFotosPorHoja, maquetacion.RangoHojas.FotosMinimoPorHoja, maquetacion.RangoHojas.FotosMaximoPorHoja);
            ArrayList distrib = null;
            try
            {
                // The first attempt uses the configured histogram count and processing mode. The
                // second retries with mode 1, which the trace calls a random distribution. If that
                // throws too, DebugDistrib cuts the offsets into contiguous runs of near-equal
                // size.
                distrib = algo.Recurse(inputSheetData, maquetacion.RangoHojas.NumeroHistogramas, maquetacion.RangoHojas.ModoProcesado);
            }
            catch (Exception)
            {
                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Exception occured in Picture Dispatcher recurse, asking for a random distribution.");
                try
                {
                    distrib = algo.Recurse(inputSheetData, maquetacion.RangoHojas.NumeroHistogramas, 1);
                }
                catch (Exception)
                {
                    Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Exception occured in Picture Dispatcher recurse, asking for a debug distribution.");
                    distrib = DebugDistrib(inputSheetData, (int)(Math.Round((double)(inputSheetData.Count / maquetacion.RangoHojas.MediaFotosPorHoja))));
                }
            }
            
            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Convergence Status {0}", algo.Status);

            // Each SheetInfo's NbElems replaces the initial estimate, so sheet i gets exactly as
            // many frames as the dispatcher placed in it; distrib is read once per sheet.
            for (int i = 0; i < marcosPorHoja.Length; i++) 
            {
                int nbframes = ((PictureDispatcher.SheetInfo)distrib[i]).NbElems;
                marcosPorHoja[i] = nbframes;
                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "FramesPerSheet Sheet {0}={1}", i, nbframes);
            }

            AsignarFotosPorHoja(maquetacion, marcosPorHoja, fotosSeleccionadas);
            
            ColeccionPlantillasPorValor candidatosFase1 = new ColeccionPlantillasPorValor();
            ColeccionPlantillasPorValor candidatosFase2 = new ColeccionPlantillasPorValor();

            int numeroHoja = 0;
            // Para cada hoja de la maquetación, determinar la plantilla seleccionada.
            foreach (HojaMaquetacion hojaMaquetacion in maquetacion.Hojas)
            {
                numeroHoja++;
                // Both collections are reused for every sheet and must be emptied first; otherwise
                // scores from the previous sheet would compete with this one's.
                candidatosFase2.Vaciar();
                candidatosFase1.Vaciar();

                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Composing Sheet[{0}]", numeroHoja);
                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "PictureMask [{0}] [{1}]", UtilesMaquetacion.BitArrayToHV(sbuilder, hojaMaquetacion.PictureMask), UtilesMaquetacion.BitArrayToString(sbuilder, hojaMaquetacion.PictureMask));

                int MNF = hojaMaquetacion.FotosAsignadas;

                // Templates are looked up by the exact number of photos on the sheet. If no group
                // has that count, the group with the most frames is used and a warning is logged.
                PlantillasPorMarcos plantillasPorMarcos = colPlantillasPorNumeroMarcos.ObtenerPlantillasPorMarcos(MNF);
                if (plantillasPorMarcos == null)
                {
                    plantillasPorMarcos = colPlantillasPorNumeroMarcos.PlantillasConMasMarcos();
                    Traza.RegistrarAdvertenciaF(AmbitoTraza.Operativo, "There is no layout with [{0}] frames", MNF);
                }

                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Pass 1:");

                // Cálculo de los candidatos en primera instancia, buscando las que maximizan el total de
                // intersecciones en horizontal y en vertical con la máscara de la hoja actual.
                int topScorePhase1 = 0;
                int score = int.MinValue;
                foreach (PlantillaAlbum candidato in plantillasPorMarcos.Plantillas)
                {
                    LayoutPlantilla layoutF1 = candidato.Layout;
                    // The pass 1 score rewards templates whose horizontal and vertical frame
                    // counts cover the sheet's horizontal and vertical photos, capped at what the
                    // sheet has. Example: a template with 3 horizontal and 1 vertical frame, on a
                    // sheet with 2 of each, scores min(3,2)+min(1,2)=3.
                    topScorePhase1 = (Math.Min(layoutF1.MarcosH, hojaMaquetacion.FotosH) + Math.Min(layoutF1.MarcosV, hojaMaquetacion.FotosV));
                    candidatosFase1.AgregarPlantilla(candidato, topScorePhase1);
                    if (topScorePhase1 > score)
                    {
                        score = topScorePhase1;
                    }
                    Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Layout[{0}] [{1}] [{2}] Mark[{3}]", candidato.Numeracion.NumeroHoja, UtilesMaquetacion.BitArrayToHV(sbuilder, layoutF1.Mask), UtilesMaquetacion.BitArrayToString(sbuilder, layoutF1.Mask), topScorePhase1);
                }
                // Only templates that reached the highest pass 1 score go on to pass 2.
                PlantillaAlbum[] plantillasFase1 = candidatosFase1.ObtenerPlantillas(score);
                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "BestMark[{0}] Candidates found[{1}]", score, plantillasFase1.Length);

                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Pass 2:");

                // Cálculo de los candidatos en segunda instancia, a partir de los candidatos de primera instancia, buscando los que maximizan
                // el número de bits coincidentes entre la máscara de la plantilla y la máscara de la hoja actual (XOR negado).
                int topScorePhase2 = 0;
                int topScoreAllPhase2 = int.MinValue;
                foreach (PlantillaAlbum phase1Candidato in plantillasFase1)
                {
                    LayoutPlantilla layoutF2 = phase1Candidato.Layout;
                    BitArray baMascaraHoja = hojaMaquetacion.PictureMask;
                    BitArray baMascaraPlantilla = layoutF2.Mask;

                    // Hacer que las dos máscaras tengan el mismo tamaño.
                    if (baMascaraHoja.Length > baMascaraPlantilla.Length)
                    {
                        baMascaraHoja.Length = baMascaraPlantilla.Length;
                    }
                    else if (baMascaraPlantilla.Length > baMascaraHoja.Length)
                    {
                        baMascaraPlantilla.Length = baMascaraHoja.Length;
                    }

                    // XOR sets the bits where the two masks differ and Not flips them, so the set
                    // bits mark positions where template and sheet agree. Counting them gives the
                    // pass 2 score.
                    BitArray baBitsMascaraPlantilla = (baMascaraPlantilla.Xor(baMascaraHoja)).Not();
                    topScorePhase2 = UtilesMaquetacion.ContarBits(baBitsMascaraPlantilla);
                    candidatosFase2.AgregarPlantilla(phase1Candidato, topScorePhase2);
                    if (topScorePhase2 > topScoreAllPhase2)
                    {
                        topScoreAllPhase2 = topScorePhase2;
                    }
                    Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Layout[{0}] [{1}] [{2}] NewMark[{3}]", phase1Candidato.Numeracion.NumeroHoja, UtilesMaquetacion.BitArrayToHV(sbuilder, layoutF2.Mask), UtilesMaquetacion.BitArrayToString(sbuilder, layoutF2.Mask), topScorePhase2);
                }
                // All candidates tied at the best pass 2 score are kept and attached to the sheet.
                PlantillaAlbum[] plantillasFinales = candidatosFase2.ObtenerPlantillas(topScoreAllPhase2);

                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "NewBestMark[{0}] Candidates found[{1}]", topScoreAllPhase2, plantillasFinales.Length);

                hojaMaquetacion.AgregarPlantillas(plantillasFinales);

				// n indexes the candidates and m is the one-based number shown in the trace.
				int n = 0, m = 1;
				while (n < plantillasFinales.Length)
				{
					PlantillaAlbum candidato = plantillasFinales[n];
					LayoutPlantilla layoutF2 = candidato.Layout;
					Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Candidate{0} Sheet[{1}] Usage[{2}]", m, candidato.Numeracion.NumeroHoja, layoutF2.CuentaUso);
					n++;
					m++;
				}

				// On a tie the choice goes to BuscarPlantillaMenosUsada, which receives the
				// candidates whose usage counts are logged above; a single candidate is taken
				// directly.
				if (plantillasFinales.Length > 1)
				{
					hojaMaquetacion.PlantillaSeleccionada = UtilesMaquetacion.BuscarPlantillaMenosUsada(plantillasFinales);
				}
				else
				{
					hojaMaquetacion.PlantillaSeleccionada = plantillasFinales[0];
				}

                PlantillaAlbum plantillaSeleccionada = hojaMaquetacion.PlantillaSeleccionada;
                // The usage count is raised after selection, so a template picked for this sheet
                // carries a higher count into the tie-breaks of later sheets.
                plantillaSeleccionada.Layout.CuentaUso++;

                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "Selected Layout[{0}] [{1}]", plantillaSeleccionada.Numeracion.NumeroHoja, UtilesMaquetacion.BitArrayToHV(sbuilder, plantillaSeleccionada.Layout.Mask));
            }
        }

        /// <summary>
        /// Fallback splitter that returns contiguous index ranges of roughly equal size, with the
        /// last sheet absorbing the remainder. Example: 10 offsets over 3 sheets gives
        /// round(10/3)=3 per sheet and 10-3*2=4 for the last, so the ranges are 0-2, 3-5 and 6-9.
        /// </summary>
        private ArrayList DebugDistrib(ArrayList Data, int NbSheets)
        {
                int NbSheetsAlgo = NbSheets;
                int nbData = Data.Count;


                // Normal
                int NbElemsPerSheet = (int)Math.Round((double)nbData / (double)NbSheetsAlgo);
                int LastSheetNbElems = nbData - NbElemsPerSheet * (NbSheetsAlgo - 1);

                ArrayList DebugDistribution = new ArrayList();
                int inputstart = 0;
                for (int i = 0; i < NbSheetsAlgo; i++)
                {
                    int nbelems;
                    if (i != (NbSheetsAlgo - 1))
                    {
                        nbelems = NbElemsPerSheet;
                    }
                    else
                    {
                        nbelems = LastSheetNbElems;
                    }

                    DebugDistribution.Add(new PictureDispatcher.SheetInfo(inputstart,inputstart + nbelems - 1));

                    inputstart += nbelems;
                }

                // With one or more sheets the last range always ends at the final element, so this
                // check fails only when zero or fewer sheets are requested for non-empty data.
                if (inputstart != Data.Count)
                {
                    throw new Exception("Default distribution did not converge.");
                }

                return DebugDistribution;
        }

        /// <summary>
        /// Spreads the selected photo count evenly, giving each sheet the floor of the remaining
        /// photos over the remaining sheets, so leftovers land on the last sheets. Example: 10
        /// photos over 3 sheets gives floor(10/3)=3, then floor(7/2)=3, then floor(4/1)=4. The
        /// counts always sum to the photo total when there is at least one sheet.
        /// </summary>
        private void DeterminarMarcosPorHoja(Maquetacion maquetacion, int[] marcosPorHoja)
		{
            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "mDPA [{0}]", maquetacion.RangoHojas.HojasMinimo);
            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "MDPA [{0}]", maquetacion.RangoHojas.HojasMaximo);
            int NDP = marcosPorHoja.Length;

            Double dNDP = NDP;
            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "NDP  [{0}]", NDP);

            int NPCT = maquetacion.CantidadFotosSeleccionadas;
            Double dNPCT = NPCT;
            Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "NPCT [{0}]", NPCT);

            double i = 1.0;
            for (int p = 0; p < NDP; p++)
            {
                double division = Math.Floor(dNPCT / (dNDP - i + 1.0));
                int division_int = (int)division;
                marcosPorHoja[p] = division_int;

                Traza.RegistrarSucesoF(AmbitoTraza.Operativo, "NbPictures[{0}]=[{1}]", (int)i, division_int);

                i += 1.0;
                dNPCT -= division;
            }
		}

		/// <summary>
		/// The photo cursor is passed by reference, so its position carries from one sheet's call
		/// to the next instead of restarting at zero.
		/// </summary>
		private void AsignarFotosPorHoja(Maquetacion maquetacion, int[] marcosPorHoja, ArchivoCatalogoImagenes[] fotosSeleccionadas)
		{
			int posFotoSeleccionda = 0;
			for (int k = 0; k < marcosPorHoja.Length; k++)
			{
				maquetacion.AsignarFotosHoja(k, marcosPorHoja[k], fotosSeleccionadas, ref posFotoSeleccionda);
			}
		}

        /// <summary>
        /// Turns each photo's date into whole seconds after the first photo's date; this list is
        /// the dispatcher's input. It needs at least one photo, because index 0 is read before the
        /// loop. When photos were sorted by name, an earlier date yields a negative offset.
        /// </summary>
        private ArrayList ReorganizarFotosPorFecha(ArchivoCatalogoImagenes[] fotosSeleccionadas)
		{
			ArrayList outputSheetData = new ArrayList(fotosSeleccionadas.Length);

			DateTime mFechaPorDefecto = fotosSeleccionadas[0].FechaArchivo; // Trata La fecha del primer archivo de la lista como por defecto.

			for (int i = 0; i < fotosSeleccionadas.Length; i++)
			{
				DateTime fechaMedia = fotosSeleccionadas[i].FechaArchivo;
				// Rounded to whole seconds and cast to int; for example, a photo taken 90.6
				// seconds after the first gives 91.
				int diferenciaPorDefecto = (int)Math.Round(fechaMedia.Subtract(mFechaPorDefecto).TotalSeconds); // Diferencia en segundos.
				outputSheetData.Add(diferenciaPorDefecto);
			}
			return outputSheetData;
		}
		#endregion
    }


}
