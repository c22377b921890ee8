/*
 * Chooses a template for every sheet of a layout. It selects photos by date and stores them on the
 * layout, spreads the photo count over the sheets and hands each sheet its photos. Each sheet then
 * scores the templates whose frame count matches its photo count. Pass one measures how many H and
 * V photos fit, and pass two, among the best of pass one, counts bitwise agreement between the
 * layout mask and the sheet's picture mask. Ties go to the least used layout, whose usage count is
 * then raised, and the StringBuilder is reused as scratch for trace text.
 */
using System;
using System.Collections;
using System.Text;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Descripción breve de DistribuidorHojasTest.
	/// </summary>
	public sealed class DistribuidorHojasTest:EmisorTraza,IDistribuidorMaquetacion
	{
		//---------------------------------------------------------------------
		// Atributos
		//---------------------------------------------------------------------
		private StringBuilder sbuilder=new StringBuilder(80);
		//---------------------------------------------------------------------
		public DistribuidorHojasTest(IContextoTraza traza):base(traza)
		{
		}
		//---------------------------------------------------------------------
		public void DistribuirHojasMaquetacion(Album album,CatalogoImagenes catalogoImagenes,Maquetacion maquetacion)
		{
			// Construyo un esquema basado en el orden de la plantilla
			album.CrearLayoutPorOrden();

			// Takes at most RangoHojas.FotosMaximo selected photos, ordered by date ascending, and
			// stores them on the layout before any counting.
			ArchivoCatalogoImagenes[] fotosSeleccionadas=catalogoImagenes.ObtenerArchivosSeleccionados(false,maquetacion.RangoHojas.FotosMaximo,TipoOrdenacionFotos.PorFechaAsc);
			maquetacion.FotosSeleccionadas=fotosSeleccionadas;

			int fotosHorizontales,fotosVerticales;

			UtilesMaquetacion.ContarFotos(fotosSeleccionadas,out fotosHorizontales,out fotosVerticales);
			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Photos to dispatch {0} total {1}H {2}V",fotosSeleccionadas.Length,fotosHorizontales,fotosVerticales);

			ColeccionPlantillasPorMarcos coleccionPlantillasPorMarcos=album.Plantillas.AgruparPlantillasPorMarcos();

			int totalHojasDelAlbum=maquetacion.CantidadHojasAlbum;

			// One entry per album sheet, holding how many photos that sheet gets.
			int[] marcosPorHoja=new int[totalHojasDelAlbum];
			
			// Counts must be filled before photos are handed out, since AsignarFotosPorHoja reads
			// them.
			DeterminarMarcosPorHoja(maquetacion,marcosPorHoja);
			AsignarFotosPorHoja(maquetacion,marcosPorHoja,fotosSeleccionadas);

			ColeccionPlantillasPorValor plantillasConMarcado1=new ColeccionPlantillasPorValor();
			ColeccionPlantillasPorValor plantillasConMarcado2=new ColeccionPlantillasPorValor();

			int numeroHoja=0;
			foreach(HojaMaquetacion hojaMaquetacion in maquetacion.Hojas)
			{
				numeroHoja++;

				// The score tables are reused and emptied for each sheet, so scores never mix
				// between sheets.
				plantillasConMarcado2.Vaciar();
				plantillasConMarcado1.Vaciar();

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Composing Sheet[{0}]",numeroHoja);

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"PictureMask [{0}] [{1}]",UtilesMaquetacion.BitArrayToHV(sbuilder,hojaMaquetacion.PictureMask),UtilesMaquetacion.BitArrayToString(sbuilder,hojaMaquetacion.PictureMask));

				int cuentaMarcosApaisadosEFenvavik=hojaMaquetacion.FotosAsignadas;

				// The sheet's assigned photo count picks the group of templates with that many
				// frames; when no group matches, the group with the most frames is used and a
				// warning is logged.
				PlantillasPorMarcos plantillas=coleccionPlantillasPorMarcos.ObtenerPlantillasPorMarcos(cuentaMarcosApaisadosEFenvavik);

				if(plantillas==null)
				{
					plantillas=coleccionPlantillasPorMarcos.PlantillasConMasMarcos();

					Traza.RegistrarAdvertenciaF(AmbitoTraza.AUXILIAR,"There is no layout with [{0}] frames",cuentaMarcosApaisadosEFenvavik);
				}

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Pass 1:");

				int puntajePasada1=0;
				// Starting at int.MinValue lets the first candidate's score become the best.
				int mejorPuntajePasada1=int.MinValue;

				foreach(PlantillaAlbum candidato in plantillas.Plantillas)
				{
					LayoutPlantilla layoutCandidato=candidato.Layout;

					//---------------------------------------------------------
					// Pasada uno ajustando la cantidad de marcos de la hoja...y buscando el mejor puntaje de ajuste..
					puntajePasada1=Math.Min(layoutCandidato.MarcosH,hojaMaquetacion.FotosH)+Math.Min(layoutCandidato.MarcosV,hojaMaquetacion.FotosV);

					// The pass one score is how many of the sheet's H and V photos fit the
					// layout's H and V frames; for example, layout 2H 1V against photos 3H 0V
					// scores min(2,3)+min(1,0)=2. Every template tied on the top score goes on to
					// pass two.
					plantillasConMarcado1.AgregarPlantilla(candidato,puntajePasada1);

					if(puntajePasada1>mejorPuntajePasada1)
						mejorPuntajePasada1=puntajePasada1;

					Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Layout[{0}] [{1}] [{2}] Mark[{3}]",candidato.Numeracion.NumeroHoja,UtilesMaquetacion.BitArrayToHV(sbuilder,layoutCandidato.LayoutMask),UtilesMaquetacion.BitArrayToString(sbuilder,layoutCandidato.LayoutMask),puntajePasada1);
				}

				// Busco los candidatos que obtuvieron elmejor puntaje de la pasada uno...
				PlantillaAlbum[] candidatos1=plantillasConMarcado1.ObtenerPlantillas(mejorPuntajePasada1);

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"BestMark[{0}] Candidates found[{1}]",mejorPuntajePasada1,candidatos1.Length);

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Pass 2:");

				int puntajePasada2=0;
				int mejorPuntajePasada2=int.MinValue;

				foreach(PlantillaAlbum candidato in candidatos1)
				{
					LayoutPlantilla layoutCandidato=candidato.Layout;

					// Xor then Not leaves a 1 wherever the layout and picture masks agree, so the
					// bit count is the number of matching positions; for example, 1100 against
					// 1010 gives 0110, then 1001, a score of 2. The masks must have equal length
					// or Xor throws.
					BitArray layoutCopia2=layoutCandidato.LayoutMask.Xor(hojaMaquetacion.PictureMask).Not();
					puntajePasada2=UtilesMaquetacion.ContarBits(layoutCopia2);

					plantillasConMarcado2.AgregarPlantilla(candidato,puntajePasada2);

					if(puntajePasada2>mejorPuntajePasada2)
						mejorPuntajePasada2=puntajePasada2;

					Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Layout[{0}] [{1}] [{2}] NewMark[{3}]",candidato.Numeracion.NumeroHoja,UtilesMaquetacion.BitArrayToHV(sbuilder,layoutCandidato.LayoutMask),UtilesMaquetacion.BitArrayToString(sbuilder,layoutCandidato.LayoutMask),puntajePasada2);
				}

				PlantillaAlbum[] candidatos2=plantillasConMarcado2.ObtenerPlantillas(mejorPuntajePasada2);

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"NewBestMark[{0}] Candidates found[{1}]",mejorPuntajePasada2,candidatos2.Length);

				// All pass two ties are stored on the sheet before one is chosen.
				hojaMaquetacion.AgregarPlantillas(candidatos2);

				// Debug use only..:-)
				int numeroCandidato=1;

				for(int icandidatos=0;icandidatos<candidatos2.Length;icandidatos++)
				{
					PlantillaAlbum plantillaAlbum=candidatos2[icandidatos];
					LayoutPlantilla layout=plantillaAlbum.Layout;

					Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Candidate{0} Sheet[{1}] Usage[{2}]",numeroCandidato,plantillaAlbum.Numeracion.NumeroHoja,layout.CuentaUso);
					numeroCandidato++;
				}

				// Ties go to the least used layout, and the usage increment below makes repeated
				// ties rotate across sheets.
				if(candidatos2.Length>1)
					hojaMaquetacion.PlantillaSeleccionada=UtilesMaquetacion.BuscarPlantillaMenosUsada(candidatos2);
				else
					hojaMaquetacion.PlantillaSeleccionada=candidatos2[0];
				
				PlantillaAlbum plantillaAlbumSeleccionada=hojaMaquetacion.PlantillaSeleccionada;

				// Antes de terminar, suma a la layout seleccionado un 1 en la cuenta de uso..
				// Para que se siga ordenada la hoja..cuando hayan empates y se considere la menos usada.....
				plantillaAlbumSeleccionada.Layout.CuentaUso+=1;

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Selected Layout[{0}] [{1}]",plantillaAlbumSeleccionada.Numeracion.NumeroHoja,UtilesMaquetacion.BitArrayToHV(sbuilder,plantillaAlbumSeleccionada.Layout.LayoutMask));
			}
		}
		//---------------------------------------------------------------------
		private void DeterminarMarcosPorHoja(Maquetacion maquetacion,int[] marcosPorHoja)
		{
			// Según las restricciones...(hojas minimas/maximas..,fotos minimas/maximas,etc..) 
			// debería garantizar que no quedan fotos sin asignar...
			// Al menos siguiendo esta lógica...tal cual fue ido, si se hace la asignación por hoja..
			// y en caso de "sobrar fotos", se incrementa la hoja..
			// Por otra parte, si en un momento no hay fotos disponibles, envía un null (0), que ajusta
			// la cantidad de encajes...

			// NDP=PPALB/(CPH+1-X)
			// PPHS=NDP

			int hojasMinimoDelAlbum=maquetacion.RangoHojas.HojasMinimo;
			int hojasMaximoDelAlbum=maquetacion.RangoHojas.HojasMaximo;

			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"mDPA [{0}]",hojasMinimoDelAlbum);
			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"MDPA [{0}]",hojasMaximoDelAlbum);

			// ndp is the sheet count, npct the photo count, and PPALB the photos still to place.
			int ndp=marcosPorHoja.Length;
			double PPHS=(double)ndp;

			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"NDP  [{0}]",ndp);
			
			int npct=maquetacion.CantidadFotosSeleccionadas;
			double PPALB=npct;

			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"NPCT [{0}]",npct);
			
			double X=1;

			for(int n=0;n<ndp;n++)
			{
				double c;

				// X is the 1-based sheet number, so PPHS+1-X is the number of sheets left. Each
				// sheet gets the floor of remaining photos over sheets left, and the last sheet
				// takes all that remain. Example: 10 photos on 3 sheets gives 10/3 to 3, 7/2 to 3
				// and 4/1 to 4.
				c=Math.Floor(PPALB/(PPHS+1-X));
				
				int fotosEnHoja=(int)c;

				marcosPorHoja[n]=fotosEnHoja;

				Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"NbPictures[{0}]=[{1}]",(int)X,fotosEnHoja);
				
				X++;

				PPALB-=c;
			}
		}
		//---------------------------------------------------------------------
		private void AsignarFotosPorHoja(Maquetacion maquetacion,int[] marcosPorHoja,ArchivoCatalogoImagenes[] fotosSeleccionadas)
		{
			int indiceFoto=0;
			for(int indiceHoja=0;indiceHoja<marcosPorHoja.Length;indiceHoja++)
			{
				// indiceFoto is passed by reference, so each sheet continues from where the
				// previous one stopped in the selection.
				maquetacion.AsignarFotosHoja(indiceHoja,marcosPorHoja[indiceHoja],fotosSeleccionadas,ref indiceFoto);
			}
		}
		//---------------------------------------------------------------------
		private ArrayList ReorganizarFotosPorFecha(ArchivoCatalogoImagenes[] fotosSeleccionadas)
		{
			ArrayList coleccionValores=new ArrayList(fotosSeleccionadas.Length);

			// Needs at least one photo. Each value is the whole seconds, rounded, from the first
			// photo's date, negative for earlier photos; for example, 90.4 s later gives 90.
			DateTime fechaBase=fotosSeleccionadas[0].FechaArchivo;
			
			for(int i=0;i<fotosSeleccionadas.Length;i++)
			{
				DateTime fechaTemporal=fotosSeleccionadas[i].FechaArchivo;
				int signo=(int)Math.Round(fechaTemporal.Subtract(fechaBase).TotalSeconds);

				coleccionValores.Add(signo);
			}

			return coleccionValores;
		}
	}
}
