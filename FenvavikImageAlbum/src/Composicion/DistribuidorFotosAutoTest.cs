/*
 * Fills the frames of an album composition with photos in two phases, special sheets first and
 * then normal sheets. The special phase is a state machine that shares one enumerator over every
 * composition frame with a cursor over the selected photos. It assigns only on sheets that are not
 * normal, walks normal sheets just to move the cursor, and can send the last photo to the back
 * cover. The normal phase is called here with the orientation rule. It pairs landscape photos with
 * landscape frames from FIFO queues and falls back to the other orientation with a warning, and
 * each placed photo has its download started through the composition's catalog.
 */
using System;
using System.Collections;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Colecciones;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	//-----------------------------------------------------------------------------
	// DistribuidorFotosAutoTest
	//-----------------------------------------------------------------------------
	public sealed class DistribuidorFotosAutoTest:EmisorTraza,IDistribuidorFotosMarcos
	{
		//-------------------------------------------------------------------------
		public DistribuidorFotosAutoTest(IContextoTraza traza):base(traza)
		{
		}
		//-------------------------------------------------------------------------
		public void DistribuirFotosEnMarcos(Maquetacion maquetacion,CatalogoImagenes catalogoImagenes,ComposicionAlbum composicion)
		{
			// All three arguments are required; the catalog actually used for downloads is the one
			// read from composicion.
			if(maquetacion==null)
				throw new ArgumentNullException("maquetacion");
			if(composicion==null)
				throw new ArgumentNullException("composicion");
			if(catalogoImagenes==null)
				throw new ArgumentNullException("catalogoImagenes");

			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Start of photo dispatching");

			// Special sheets are filled before normal ones, and the normal pass is always asked
			// for the orientation rule from here.
			AsignarFotosHojasEspeciales(maquetacion,composicion);
			AsignarFotosHojasNormales(maquetacion,composicion,TipoReglaDistribuidorFotos.PorOrientacion);
		}
		//-------------------------------------------------------------------------
		private void AsignarFotosHojasNormales(Maquetacion maquetacion,ComposicionAlbum composicion,TipoReglaDistribuidorFotos regla)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Dispatching normal sheets");

			// Any rule other than PorFecha, including unknown values, falls through to the
			// orientation rule.
			switch(regla)
			{
				case TipoReglaDistribuidorFotos.PorFecha:
					AsignarFotosPorFecha(maquetacion,composicion);
					break;
				case TipoReglaDistribuidorFotos.PorOrientacion:
				default:
					AsignarFotosPorOrientacion(maquetacion,composicion);
					break;
			}
		}
		//-------------------------------------------------------------------------
		private void AsignarFotosPorOrientacion(Maquetacion maquetacion,ComposicionAlbum composicion)
		{
			CatalogoImagenes catalogoImagenes=composicion.CatalogoImagenes;
			TipoEncuadreAlbum tipoEncuadre=composicion.Album.TipoEncuadre;

			ArchivoCatalogoImagenes[] fotosSeleccionadas=maquetacion.FotosSeleccionadas;
			
			Queue colaFotosApaisadas=new Queue(fotosSeleccionadas.Length);
			Queue colaFotosHorizontales=new Queue(fotosSeleccionadas.Length);

			foreach(ArchivoCatalogoImagenes archivo in fotosSeleccionadas)
			{
				// Every photo whose EsApaisada is false goes to colaFotosHorizontales; dequeuing
				// keeps the selection order inside each orientation.
				if(archivo.EsApaisada)
					colaFotosApaisadas.Enqueue(archivo);
				else
					colaFotosHorizontales.Enqueue(archivo);
			}

			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Photos to dispatch {0} total {1}H {2}V",fotosSeleccionadas.Length,colaFotosApaisadas.Count,colaFotosHorizontales.Count);

			// Asignar fotos
			foreach(HojaMaquetacion hoja in maquetacion.Hojas)
			{
				// Frames are served sheet by sheet in the order Marcos returns them, so earlier
				// sheets get first pick from each queue.
				foreach(MarcoFoto marco in hoja.HojaComposicion.Marcos)
				{
					ArchivoCatalogoImagenes archivo=null;

					// Example: two landscape photos, one other photo and three landscape frames;
					// frames one and two take the landscape photos, and frame three takes the
					// other photo and logs a forcing warning.
					if(marco.EsMarcoApaisado)
					{
						if(colaFotosApaisadas.Count>0)
							archivo=(ArchivoCatalogoImagenes)colaFotosApaisadas.Dequeue();
						else if(colaFotosHorizontales.Count>0)
						{
							archivo=(ArchivoCatalogoImagenes)colaFotosHorizontales.Dequeue();
							Traza.RegistrarAdvertenciaF(AmbitoTraza.AUXILIAR,"Forcing Portrait for sheet {0} frame {1}",hoja.HojaComposicion.Numeracion.NumeroHoja,marco.NumeroMarco);
						}
						else
							archivo=null;
					}
					else
					{
						if(colaFotosHorizontales.Count>0)
							archivo=(ArchivoCatalogoImagenes)colaFotosHorizontales.Dequeue();
						else if(colaFotosApaisadas.Count>0)
						{
							archivo=(ArchivoCatalogoImagenes)colaFotosApaisadas.Dequeue();
							Traza.RegistrarAdvertenciaF(AmbitoTraza.AUXILIAR,"Forcing Landscape for sheet {0} frame {1}",hoja.HojaComposicion.Numeracion.NumeroHoja,marco.NumeroMarco);
						}
						else
							archivo=null;
					}

					// Null only when both queues are empty; the frame is left without an image,
					// and an error is logged for it and for each later frame.
					if(archivo!=null)
					{
						// Non-rectangular frames always use Rellenar framing, and rectangular ones
						// use the album's framing type, the same rule the by-date pass applies.
						if(marco.EsFormaRectangular)
							marco.EstablecerImagen(archivo,0.0f,tipoEncuadre);
						else
							marco.EstablecerImagen(archivo,0.0f,TipoEncuadreAlbum.Rellenar);

						catalogoImagenes.IniciarDescargaArchivo(archivo);
					}
					else
					{
						Traza.RegistrarErrorF(AmbitoTraza.AUXILIAR,"Unexpected end of photos while assigning photos to frames");
					}
				}
			}
		}
		//-------------------------------------------------------------------------
		private void AsignarFotosPorFecha(Maquetacion maquetacion,ComposicionAlbum composicion)
		{
			CatalogoImagenes catalogoImagenes=composicion.CatalogoImagenes;
			TipoEncuadreAlbum tipoEncuadre=composicion.Album.TipoEncuadre;

			// The frame queues are created once and cleared for each sheet, so frames never carry
			// over to another sheet's photos.
			Queue colaMarcosApaisados=new Queue();
			Queue colaMarcosHorizontales=new Queue();

			foreach(HojaMaquetacion hoja in maquetacion.Hojas)
			{
				colaMarcosApaisados.Clear();
				colaMarcosHorizontales.Clear();
			
				foreach(MarcoFoto marco in hoja.HojaComposicion.Marcos)
				{
					if(marco.EsMarcoApaisado)
						colaMarcosApaisados.Enqueue(marco);
					else
						colaMarcosHorizontales.Enqueue(marco);
				}

				// Here the sheet's own photos drive the loop: each photo takes a frame of its
				// orientation, else one of the other. Photos left without a frame log an error,
				// and spare frames stay empty.
				foreach(ArchivoCatalogoImagenes archivo in hoja.Fotos)
				{
					MarcoFoto marco=null;

					if(archivo.EsApaisada)
					{
						if(colaMarcosApaisados.Count>0)
							marco=(MarcoFoto)colaMarcosApaisados.Dequeue();
						else if(colaMarcosHorizontales.Count>0)
							marco=(MarcoFoto)colaMarcosHorizontales.Dequeue();
						else
							marco=null;
					}
					else
					{
						if(colaMarcosHorizontales.Count>0)
							marco=(MarcoFoto)colaMarcosHorizontales.Dequeue();
						else if(colaMarcosApaisados.Count>0)
							marco=(MarcoFoto)colaMarcosApaisados.Dequeue();
						else
							marco=null;
					}

					if(marco!=null)
					{
						// Unlike the orientation pass, the download is started before the image is
						// set.
						catalogoImagenes.IniciarDescargaArchivo(archivo);

						if(marco.EsFormaRectangular)
							marco.EstablecerImagen(archivo,0.0f,tipoEncuadre);
						else
							marco.EstablecerImagen(archivo,0.0f,TipoEncuadreAlbum.Rellenar);
					}
					else
					{
						Traza.RegistrarErrorF(AmbitoTraza.AUXILIAR,"Unexpected end of frames");
					}
				}
			}
		}
		//---------------------------------------------------------------------
		private void AsignarFotosHojasEspeciales(Maquetacion maquetacion,ComposicionAlbum composicion)
		{
			CatalogoImagenes catalogoImagenes=composicion.CatalogoImagenes;
			ArchivoCatalogoImagenes[] fotosSeleccionadas=maquetacion.FotosSeleccionadas;

			if(fotosSeleccionadas.Length<1)
				return;

			// The list supplies the photo cursor (Inicio, EsUltimo, ProximoCiclico) that the state
			// machine moves along.
			Lista fotos=new Lista(fotosSeleccionadas);

			Lista.Nodo nodoFotoActual=fotos.Inicio;

			// Efecto colateral de obtenerla
			if(nodoFotoActual==null)
				return;

			// One enumerator over every composition frame is shared by all states. It must be
			// advanced once before state 0 reads Current, and the method returns without work when
			// there are no frames.
			IEnumerator enumMarco=composicion.Marcos.GetEnumerator();

			// Efecto colateral de moverse
			if(!enumMarco.MoveNext())
				return;

			Traza.RegistrarSucesoF(AmbitoTraza.AUXILIAR,"Dispatching special sheets");

			{
				PaginaComposicionBase paginaTemporal=null;
				MarcoFoto marco=null;
				ArchivoCatalogoImagenes archivoFoto=null;

				int saltoFotos=0;
				// Turns true at the first sheet that is not special, and at that moment the photo
				// cursor restarts from the first photo.
				bool primeraPasada=false;
				// Set once the last photo is reached after the first pass; from then on, checking
				// a frame while off the back cover jumps to state 50.
				bool huboAsignacionEnContraportada=false;

				bool finProceso=false;
				// States: 0 start, 10 start of sheet, 20 assign, 30 next frame, 40 check frame, 50
				// find back cover, 2000 end; any other value throws.
				int estado=0;

				TipoEncuadreAlbum tipoEncuadre=composicion.Album.TipoEncuadre;

				// Example with photos A, B and C, a special cover with one frame, and normal
				// sheets with at least three frames. A goes to the cover frame, and the first
				// normal sheet resets the cursor to A. The normal frames walk A and B without
				// assigning, and on C, the last photo, the machine jumps to the back cover through
				// state 50, where state 20 places C.
				while(!finProceso)
				{
					switch(estado)
					{
						//---------------------------------------------------------
						case 0: // Inicio del proceso
							marco=(MarcoFoto)enumMarco.Current;

							paginaTemporal=marco.Hoja;
							archivoFoto=(ArchivoCatalogoImagenes)nodoFotoActual.Objeto;

							estado=10; // Principio de hoja
							break;

						//---------------------------------------------------------
						case 10: // Principio de hoja
							// Special sheets keep the cursor where it is; only the first
							// non-special sheet restarts it from the first photo.
							if(!paginaTemporal.EsHojaEspecial)
							{
								if(!primeraPasada)
								{
									primeraPasada=true;

									nodoFotoActual=fotos.Inicio;
									archivoFoto=(ArchivoCatalogoImagenes)nodoFotoActual.Objeto;
								}

								saltoFotos++;
							}
							
							estado=20;
							break;

						//---------------------------------------------------------
						case 20: // Ejecuta asignación
							// En caso que sea una hoja normal, no se asigna..pues es parte de la paginación
							if(!paginaTemporal.EsHojaNormal)
							{
								// Rectangular photo frames get the original size and the album
								// framing; any other frame gets only the photo key.
								if(marco.EsMarcoFoto && marco.EsFormaRectangular)
									marco.EstablecerImagen(archivoFoto.Clave,archivoFoto.ObtenerTamañoOriginal(),0.0f,tipoEncuadre);
								else
									marco.EstablecerImagen(archivoFoto.Clave,0.0f);
							}

							// The download starts for the cursor photo even on normal sheets,
							// where nothing was assigned.
							catalogoImagenes.IniciarDescargaArchivo(archivoFoto);

							// On the last photo before the first pass, the remaining frames of
							// special sheets are skipped and work resumes on the first non-special
							// sheet. After the first pass, the back-cover flag is set instead.
							if(nodoFotoActual.EsUltimo)
							{
								if(!primeraPasada)
								{
									// Buscar la primera página especial que contenga marco de foto
									// Setea marco y la página temporal
									while(marco!=null && marco.Hoja.EsHojaEspecial)
									{
										if(!enumMarco.MoveNext())
											marco=null;
										else
											marco=(MarcoFoto)enumMarco.Current;
									}

									if(marco==null)
									{
										paginaTemporal=null;

										estado=2000;
									}
									else
									{
										paginaTemporal=marco.Hoja;

										estado=10;
									}
								}
								else
								{
									huboAsignacionEnContraportada=true;

									estado=30;
								}
							}
							else
							{
								// Si las fotos son ultimo y aun no hay terminado la asignación (primera pasada..) entonces
								// siguiente foto..se vuelve a intentar
								nodoFotoActual=nodoFotoActual.ProximoCiclico;
								archivoFoto=(ArchivoCatalogoImagenes)nodoFotoActual.Objeto;

								estado=30;
							}
							break;

						//---------------------------------------------------------
						case 30: // Avanza a otro marco
							// An exhausted enumerator leaves marco null, which state 40 turns into
							// the end.
							if(!enumMarco.MoveNext())
								marco=null;
							else
								marco=(MarcoFoto)enumMarco.Current;

							estado=40;
							break;

						//---------------------------------------------------------
						case 40: // Verifica que el marco actual sea un marco válido
							// Checks run in order: being out of frames ends the process, and the
							// back-cover flag while off the back cover goes to state 50. A frame
							// on a new sheet goes back to state 10, and otherwise the same sheet
							// assigns again.
							if(marco==null || paginaTemporal==null)
							{
								paginaTemporal=null;

								estado=2000;
							}
							else if(huboAsignacionEnContraportada && !paginaTemporal.EsContraportada)
							{
								paginaTemporal=null;

								estado=50; // Asignación para última contraportada
							}
							else if(paginaTemporal.Clave!=marco.Hoja.Clave)
							{
								// Si se mueve a la página siguiente, se asume que comienza una página con MarcoFoto..
								// por eso se hace el salto a principio de hoja..
								paginaTemporal=marco.Hoja;

								estado=10;
							}
							else
							{
								// Se vuelve a ejecutar la asignación
								estado=20;
							}
							break;

						//---------------------------------------------------------
						case 50: // Busca la última contraportada
							// The frame search below only moves forward, so a back cover lying
							// before the current frame is never reached and the process ends.
							paginaTemporal=composicion.Hojas.Contraportada;

							// En caso que no se encuentre contraportada..o ya se le asigno una imagen..etc..se finaliza
							if(paginaTemporal==null || paginaTemporal.TieneImagenMarco)
							{
								paginaTemporal=null;

								estado=2000;
							}
							else
							{
								// Busca hacia adelante otro marco
								while(marco!=null && marco.Hoja!=paginaTemporal)
								{
									if(!enumMarco.MoveNext())
										marco=null;
									else
										marco=(MarcoFoto)enumMarco.Current;
								}

								if(marco==null)
								{
									paginaTemporal=null;

									estado=2000;
								}
								else
								{
									paginaTemporal=marco.Hoja;

									estado=10;
								}
							}

							break;

						//---------------------------------------------------------
						case 2000: // Finalización del proceso
							finProceso=true;
							break;

						//---------------------------------------------------------
						default:
							throw new Exception("Estado desconocido al configurar composición");
					}
				}
			}
		}
	}
}
