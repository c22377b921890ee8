/*
 * Turns a photo composition into print output: it writes resized JPEG copies of the photos used,
 * renders the composition into a spool file in the output folder, and adds frames, prints and a
 * job to an IOF order through the editor. ProcesarPedido runs the steps in order: images first,
 * which also builds the picture catalogue the spool renderer needs, then the spool file, then the
 * IOF update. Album work types walk every used sheet, while gift and composition types use only
 * the first used ordinary sheet. Within one run, a Hashtable keyed by source picture UId ensures
 * each source photo is written once.
 */
namespace Fenvavik.ImageAlbum.Composicion
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Collections;
	using System.Globalization;
	using Fenvavik.Util.Traza;
	using Fenvavik.Util.Algoritmos;
	using Fenvavik.Util.Imagenes;
	using Fenvavik.Util.Imagenes.Metadata;
	using Fenvavik.Util.Numerico;
	using Fenvavik.IOF;
	using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
    using Fenvavik.ImageAlbum.Productos;
    using Fenvavik.ImageAlbum.Renderizado;
    using Fenvavik.ImageAlbum.Almacenamiento;

	/// <summary>
	/// Composition job for spool output; it overrides only the production step and the three IOF
	/// hooks of TrabajoComposicion.
	/// </summary>
	public sealed class TrabajoComposicionSpool : TrabajoComposicion
	{
		/// <summary>
		/// Passes the trace context and the processor to the base; this class keeps no fields of
		/// its own.
		/// </summary>
		public TrabajoComposicionSpool(IContextoTraza contextoTraza, ProcesadorComposicion procesador) : base(contextoTraza, procesador)
		{
		}

		/// <summary>
		/// Adds nothing to the base disposal.
		/// </summary>
		protected override void Dispose(bool esDispose)
		{
			base.Dispose(esDispose);
		}

		/// <summary>
		/// Builds the image files and the spool file for one order and returns them with a
		/// cancellation flag.
		/// </summary>
		protected override TrabajoProducido ProcesarPedido(ParametrosProduccion parametros, IEditorIOF editorIOF)
		{
			InfoPictureList pictureList = null;
			// Runs before any file is written.
			ComprobarCarpetaSalida(parametros);
			// pictureList is filled here and is needed by the spool renderer below.
			ArchivoProducido[] listaArchivos = ProducirImagenes(parametros, out pictureList);
			// Cancellation is read after all images are produced; the image loops do not check it
			// while running.
			bool abortarProceso = Procesador.CancelacionSolicitada;
			if (!abortarProceso)
			{
				// Sets parametros.NombreArchivoSpool, which AgregarJobIOF later copies into
				// spoolFile, so this must come before the IOF update.
				ProducirArchivoSpool(parametros, editorIOF, pictureList);
			}
			if (!abortarProceso)
			{
				// Reads the flag a second time so that a cancellation requested while the spool
				// was written is reported in the result, although the IOF update below still runs.
				abortarProceso = Procesador.CancelacionSolicitada;
				ActualizarIOF(parametros, editorIOF, listaArchivos);
			}
			// The returned job carries the file list even when cancelled, with abortarProceso
			// telling the caller which case applies.
			return new TrabajoProducido(base.Traza, parametros, listaArchivos, abortarProceso);
		}

		#region IOF ProduccionSpool

		/// <summary>
		/// Produce el archivo de impresión
		/// </summary>
		/// <param name="parametros"></param>
		private void ProducirArchivoSpool(ParametrosProduccion parametros, IEditorIOF editorIOF, InfoPictureList pictureList)
		{
            // The spool name and the render job both use the work type as text, for example
            // WorkTypeIOF.ALBUM gives "ALBUM".
            Producto producto = parametros.Producto;
			string workType = producto.WorkTypeIOF.ToString();

			// The name is stored on parametros so that CrearArchivoSpool and AgregarJobIOF read
			// the same value.
			parametros.NombreArchivoSpool = ComponerNombreArchivoSpool(workType, parametros.NumeroDeTrabajo);
			CrearArchivoSpool(parametros, pictureList, workType, parametros.NumeroDeTrabajo);
		}

		/// <summary>
		/// Renders the composition with the optimized picture list and stores the result as a
		/// non-editable album at CarpetaSalida plus the spool name.
		/// </summary>
		private void CrearArchivoSpool(ParametrosProduccion parametros, InfoPictureList pictureList, string workType, int numeroDeLote)
		{
 			// ImageFormat.Jpeg.ToString() yields the text "Jpeg", which is passed as the render
 			// format name.
 			ParametrosTrabajoRenderizado parametrosTrabajo = new ParametrosTrabajoRenderizado(parametros.Composicion, string.Empty, workType, numeroDeLote, System.Drawing.Imaging.ImageFormat.Jpeg.ToString());
			ConstructorTrabajoRenderizado constructorTrabajo = new ConstructorTrabajoRenderizado(base.Traza);
			TrabajoRenderizadoAlbum trabajo = constructorTrabajo.CrearTrabajo(parametrosTrabajo, pictureList);

            // The full path is kept on parametros as well as the bare name, which goes into the
            // IOF job.
            parametros.UbicacionArchivoSpool = Path.Combine(parametros.CarpetaSalida, parametros.NombreArchivoSpool);

            // Both storage objects are disposed once the job is stored, inner one first, even if
            // storing throws.
            using (GestorAlmacenamientoAlbum gestorAlmacenamientoAlbum = new GestorAlmacenamientoAlbum(base.Traza))
            {
                using (AlmacenamientoAlbumNoEditable almacenamientoAlbumNoEditable = new AlmacenamientoAlbumNoEditable(base.Traza))
                {
                    gestorAlmacenamientoAlbum.AlmacenarTrabajoRenderizado(trabajo, almacenamientoAlbumNoEditable, parametros.UbicacionArchivoSpool);
                }
            }
		}

		/// <summary>
		/// Compone el nombre del archivo de salida de spool
		/// {WORKTYPE}_{NUMERO_LOTE}.mra
		/// </summary>
		/// <param name="workType"></param>
		/// <param name="numeroDeLote"></param>
		/// <returns></returns>
		private string ComponerNombreArchivoSpool(string workType, int numeroDeLote)
		{
			// Pads the lot number to at least four digits: work type "ALBUM" and lot 37 give
			// "ALBUM_0037" followed by ArchivosConocidos.ExtensionArchivoSpool; a lot of 12345
			// keeps all five digits.
			return string.Format("{0}_{1:D4}{2}", workType, numeroDeLote, ArchivosConocidos.ExtensionArchivoSpool);
		}

		#endregion

		#region ProducirImagenes

		/// <summary>
		/// Produce las imágenes optimizadas en la ruta de salida
		/// </summary>
		/// <param name="parametros"></param>
		private ArchivoProducido[] ProducirImagenes(ParametrosProduccion parametros, out InfoPictureList pictureList)
		{
			// Chooses the production path from the composition's product, not from
			// parametros.Producto.
			WorkTypeIOF workType = parametros.Composicion.Producto.WorkTypeIOF;

			switch (workType)
			{
				case WorkTypeIOF.COMPOSITION:
					return ProducirImagenesCOMPOSITION(parametros, out pictureList);
				case WorkTypeIOF.GIFT:
					return ProducirImagenesGIFT(parametros, out pictureList);
				case WorkTypeIOF.ALBUM:
					return ProducirImagenesALBUM(parametros, out pictureList);
				default:
					// An unknown work type is logged but does not throw; production continues with
					// no files and an empty picture list.
					base.Traza.RegistrarErrorF(AmbitoTraza.Tecnica, "Unknown WorkType [{0}] while processing order", workType.ToString());
					pictureList = new InfoPictureList();
					return new ArchivoProducido[0];
			}
		}

		/// <summary>
		/// Produces images for every sheet that is special or has content, notifying progress and a
		/// thumbnail per sheet.
		/// </summary>
		private ArchivoProducido[] ProducirImagenesALBUM(ParametrosProduccion parametros, out InfoPictureList pictureList)
		{
			//Recorrer todas las hojas de la composición
			pictureList = new InfoPictureList();
			int totalHojasUtilizadas;
			int totalHojasEspeciales;
			int totalHojasNormales;
			// Only the total is used here; it sizes the collections and the progress
			// notifications.
			parametros.Composicion.ContarHojasUtilizadas(out totalHojasUtilizadas, out totalHojasEspeciales, out totalHojasNormales);
			Procesador.NotificarInicio(parametros, totalHojasUtilizadas);

			// Four entries per sheet is only an initial capacity; both collections grow as needed.
			ArrayList listaArchivos = new ArrayList(totalHojasUtilizadas * 4);
			Hashtable listaCatalogo = new Hashtable(totalHojasUtilizadas * 4);

			foreach (PaginaComposicionBase hoja in parametros.Composicion.Hojas)
			{
				// Special sheets count even when empty, unlike ObtenerPrimeraHojaUtilizada, which
				// skips them.
				if (hoja.EsHojaEspecial || hoja.TieneContenido)
				{
					ProducirImagenesHojaAlbum(parametros, hoja, listaArchivos, listaCatalogo);
					// HojasProcesadas becomes the sheet count and the price input in the ALBUM IOF
					// job, so it must match the sheets actually produced.
					parametros.HojasProcesadas++;

					Bitmap miniatura = ProducirMiniaturaHoja(parametros, hoja);
					Procesador.NotificarProgresoConMiniatura(parametros, hoja, totalHojasUtilizadas, parametros.HojasProcesadas, miniatura);
					// Caches are emptied after each sheet, once its thumbnail has been made.
					parametros.Composicion.GestorImagenesAlbum.VaciarCaches();
					// Adds a fixed 250 ms per used sheet, so 40 sheets add 10 seconds to the run.
					System.Threading.Thread.Sleep(250);
				}
			}
			// Hashtable.Values has no defined order, so Items is not ordered by picture Id.
			pictureList.Items = new InfoPicture[listaCatalogo.Count];
			listaCatalogo.Values.CopyTo(pictureList.Items, 0);

			// Only this check decides whether the run ends with a cancellation or a completion
			// notification.
			if (Procesador.CancelacionSolicitada)
			{
				Procesador.NotificarCancelacion(parametros, totalHojasUtilizadas);
			}
			else
			{
				Procesador.NotificarFinal(parametros, totalHojasUtilizadas);
			}
			// Files keep the order of production: sheet by sheet, and within a sheet the order of
			// ObtenerImagenesUtilizadas.
			return (ArchivoProducido[]) listaArchivos.ToArray(typeof(ArchivoProducido));
		}

		/// <summary>
		/// Gift output covers only the first used ordinary sheet, so progress totals are fixed at
		/// 1.
		/// </summary>
		private ArchivoProducido[] ProducirImagenesGIFT(ParametrosProduccion parametros, out InfoPictureList pictureList)
		{
			// Throws if no sheet qualifies, before any notification is sent.
			PaginaComposicionBase hoja = ObtenerPrimeraHojaUtilizada(parametros);

			pictureList = new InfoPictureList();
			ArrayList listaArchivos = new ArrayList();
			Hashtable listaCatalogo = new Hashtable();
			Procesador.NotificarInicio(parametros, 1);

			// The album summary's output type picks how each photo is sized.
			SumarioAlbum sumarioAlbum = parametros.Album.ObtenerSumario();
			switch (sumarioAlbum.TipoSalida)
			{
				case TipoSalidaAlbum.FondoConFotos:
					ProducirModoFondoConFotos(parametros, hoja, listaArchivos, listaCatalogo);
					break;
				case TipoSalidaAlbum.FotosSinFondo:
					ProducirModoFotosSinFondo(parametros, hoja, listaArchivos, listaCatalogo);
					break;
				case TipoSalidaAlbum.Regiones:
					// Regions mode needs a crop region in the composition; without one it falls
					// back to sizing by the product.
					if (parametros.Composicion.ExisteRegionRecorte)
					{
						ProducirModoRegiones(parametros, hoja, listaArchivos, listaCatalogo);
					}
					else
					{
						ProducirModoFotosSinFondo(parametros, hoja, listaArchivos, listaCatalogo);
					}
					break;
				default:
					// For gift, unknown output types fall back to sizing by the whole product
					// paper.
					ProducirModoFotosSinFondo(parametros, hoja, listaArchivos, listaCatalogo);
					break;
			}
			pictureList.Items = new InfoPicture[listaCatalogo.Count];
			listaCatalogo.Values.CopyTo(pictureList.Items, 0);

			if (Procesador.CancelacionSolicitada)
			{
				Procesador.NotificarCancelacion(parametros, 1);
			}
			else
			{
				Procesador.NotificarFinal(parametros, 1);
			}
			return (ArchivoProducido[]) listaArchivos.ToArray(typeof(ArchivoProducido));
		}

		/// <summary>
		/// Same flow as the gift path; the only difference is the default branch below.
		/// </summary>
		private ArchivoProducido[] ProducirImagenesCOMPOSITION(ParametrosProduccion parametros, out InfoPictureList pictureList)
		{
			PaginaComposicionBase hoja = ObtenerPrimeraHojaUtilizada(parametros);

			pictureList = new InfoPictureList();
			ArrayList listaArchivos = new ArrayList();
			Hashtable listaCatalogo = new Hashtable();
			Procesador.NotificarInicio(parametros, 1);

			SumarioAlbum sumarioAlbum = parametros.Album.ObtenerSumario();
			switch (sumarioAlbum.TipoSalida)
			{
				case TipoSalidaAlbum.FondoConFotos:
					ProducirModoFondoConFotos(parametros, hoja, listaArchivos, listaCatalogo);
					break;
				case TipoSalidaAlbum.FotosSinFondo:
					ProducirModoFotosSinFondo(parametros, hoja, listaArchivos, listaCatalogo);
					break;
				case TipoSalidaAlbum.Regiones:
					if (parametros.Composicion.ExisteRegionRecorte)
					{
						ProducirModoRegiones(parametros, hoja, listaArchivos, listaCatalogo);
					}
					else
					{
						ProducirModoFotosSinFondo(parametros, hoja, listaArchivos, listaCatalogo);
					}
					break;
				default:
					// For composition, unknown output types fall back to sizing by the photo's
					// frame, whereas the gift path uses the product size.
					ProducirModoFondoConFotos(parametros, hoja, listaArchivos, listaCatalogo);
					break;
			}
			pictureList.Items = new InfoPicture[listaCatalogo.Count];
			listaCatalogo.Values.CopyTo(pictureList.Items, 0);

			if (Procesador.CancelacionSolicitada)
			{
				Procesador.NotificarCancelacion(parametros, 1);
			}
			else
			{
				Procesador.NotificarFinal(parametros, 1);
			}
			return (ArchivoProducido[]) listaArchivos.ToArray(typeof(ArchivoProducido));
		}

		/// <summary>
		/// Returns the first sheet in Hojas order that has content and is not special.
		/// </summary>
		private PaginaComposicionBase ObtenerPrimeraHojaUtilizada(ParametrosProduccion parametros)
		{
			foreach (PaginaComposicionBase hoja in parametros.Composicion.Hojas)
			{
				if (hoja.TieneContenido && !hoja.EsHojaEspecial)
				{
					return hoja;
				}
			}
			base.Traza.RegistrarError(AmbitoTraza.Tecnica, "No used sheet found");
			// A plain Exception that propagates out of ProcesarPedido, so an order with no
			// ordinary used sheet produces nothing.
			throw new Exception("No used sheet found");
		}

		#endregion

		#region Modos de pruebas gift y composition

		/// <summary>
		/// Sizes each photo by its frame on the sheet (optimizarPorMarco true).
		/// </summary>
		private void ProducirModoFondoConFotos(ParametrosProduccion parametros, PaginaComposicionBase hoja, ArrayList listaArchivos, Hashtable listaCatalogo)
		{
			ArchivoCatalogoImagenes[] imagenesUtilizadas = hoja.ObtenerImagenesUtilizadas();
			foreach (ArchivoCatalogoImagenes archivo in imagenesUtilizadas)
			{
				ProducirImagen(parametros, hoja, archivo, listaArchivos, listaCatalogo, true);
			}
		}

		/// <summary>
		/// Sizes each photo by the product paper size instead of its frame (optimizarPorMarco
		/// false).
		/// </summary>
		private void ProducirModoFotosSinFondo(ParametrosProduccion parametros, PaginaComposicionBase hoja, ArrayList listaArchivos, Hashtable listaCatalogo)
		{
			ArchivoCatalogoImagenes[] imagenesUtilizadas = hoja.ObtenerImagenesUtilizadas();
			foreach (ArchivoCatalogoImagenes archivo in imagenesUtilizadas)
			{
				ProducirImagen(parametros, hoja, archivo, listaArchivos, listaCatalogo, false);
			}
		}

		/// <summary>
		/// Uses the same frame-based sizing as ProducirModoFondoConFotos.
		/// </summary>
		private void ProducirModoRegiones(ParametrosProduccion parametros, PaginaComposicionBase hoja, ArrayList listaArchivos, Hashtable listaCatalogo)
		{
			ArchivoCatalogoImagenes[] imagenesUtilizadas = hoja.ObtenerImagenesUtilizadas();
			foreach (ArchivoCatalogoImagenes archivo in imagenesUtilizadas)
			{
				ProducirImagen(parametros, hoja, archivo, listaArchivos, listaCatalogo, true);
			}
		}

		/// <summary>
		/// Album sheets always size photos by their frames.
		/// </summary>
		private void ProducirImagenesHojaAlbum(ParametrosProduccion parametros, PaginaComposicionBase hoja, ArrayList listaArchivos, Hashtable listaCatalogo)
		{
			ArchivoCatalogoImagenes[] imagenesUtilizadas = hoja.ObtenerImagenesUtilizadas();
			foreach (ArchivoCatalogoImagenes archivo in imagenesUtilizadas)
			{
				ProducirImagen(parametros, hoja, archivo, listaArchivos, listaCatalogo, true);
			}
		}

		#endregion Modos de pruebas gift y composition

		#region ProducirImagen

		/// <summary>
		/// Writes one output JPEG for a catalogue photo unless its UId was already produced in this
		/// run, then records the file with its size and CRC against the sheet.
		/// </summary>
		private void ProducirImagen(ParametrosProduccion parametros, PaginaComposicionBase hoja, ArchivoCatalogoImagenes archivo, ArrayList listaArchivos, Hashtable listaCatalogo, bool optimizarPorMarco)
		{
			try
			{
				InfoPicture infoOrigen = archivo.InfoPicture;

				// A photo reused on sheets 2 and 5 is written only once, and its ArchivoProducido
				// belongs to sheet 2.
				if (!EsNecesarioProducirImagen(listaCatalogo, infoOrigen))
				{
					return; //La imagen ha sido optimizada anteriormente por lo que ya existe en el directorio de salida
				}

				//Crear el infopicture de salida optimizada
				InfoPicture infoImagenOptimizada = ComponerInfoPicture(parametros, infoOrigen, listaCatalogo);
				// The photo's adjustment operations travel with the output picture info into the
				// spool render.
				infoImagenOptimizada.EstablecerOperaciones(archivo.Ajuste.Operaciones);

				//=====>OPTIMIZAR LA FOTO
				if (!OptimizarImagen(parametros, archivo, infoOrigen, infoImagenOptimizada, optimizarPorMarco))
				{
					//La imagen no se ha podido optimizar por lo que se copia el original
					File.Copy(infoOrigen.Original, infoImagenOptimizada.Original, true);
				}
				// When optimization fails or is skipped, this path already holds the copied
				// original, so the file always exists here.
				string archivoOriginalOptimizado = infoImagenOptimizada.Original;
				FileInfo infoArchivoProducido = new FileInfo(archivoOriginalOptimizado);
				// The CRC and length are taken from the final file on disk, whichever branch
				// produced it.
				uint crc = CRC32.Crc32FromFile(archivoOriginalOptimizado);
				ArchivoProducido archivoProducido = new ArchivoProducido(hoja, infoArchivoProducido.Name, infoArchivoProducido.Length, crc, parametros.Encriptar);
				listaArchivos.Add(archivoProducido);
			}
			catch(Exception errorOptimizando)
			{
				base.Traza.RegistrarErrorF(AmbitoTraza.Tecnica, "Error while copying image to output folder. {0}", errorOptimizando.Message );
                // Any failure ends the whole order; the catalogue entry added by
                // ComponerInfoPicture is left in place.
                throw; 
			}
		}


		/// <summary>
		/// Optimiza una imagen para su impresión tanto si es necesario como si no lo es 
		/// </summary>
		/// <param name="parametros"></param>
		/// <param name="infoOrigen"></param>
		/// <param name="infoDestino"></param>
		/// <returns></returns>
		private bool OptimizarImagen(ParametrosProduccion parametros, ArchivoCatalogoImagenes archivo, InfoPicture infoOrigen, InfoPicture infoDestino, bool optimizarPorMarco)
		{
			// True sizes the photo by its frame, with a fallback to the product size; false uses
			// the product paper size directly.
			if (optimizarPorMarco)
			{
				return OptimizarImagenPorMarco(parametros, archivo, infoOrigen, infoDestino);
			}
			else
			{
				return OptimizarImagenPorProducto(parametros, archivo, infoOrigen, infoDestino);
			}
		}

		/// <summary>
		/// Optimiza la imagen según el tamaño máximo del objeto que la contiene
		/// </summary>
		private bool OptimizarImagenPorProducto(ParametrosProduccion parametros, ArchivoCatalogoImagenes archivo, InfoPicture infoOrigen, InfoPicture infoDestino)
		{
			// The product paper size in mm is converted to pixels at the output DPI; this is the
			// largest size a photo can be printed at.
			Size tamañoRenderizadoPix = Unidades.Mm_a_Pixels(parametros.Producto.PaperSize, parametros.DpiSalida);
			return OptimizarImagen(parametros, archivo, infoOrigen, infoDestino, tamañoRenderizadoPix);
		}

		/// <summary>
		/// Optimiza la imagen según el uso que se hará de ella (esto es: tamaño de la imagen dentro de su marco)
		/// </summary>
		/// <param name="parametros"></param>
		/// <param name="archivo"></param>
		/// <param name="infoOrigen"></param>
		/// <param name="infoDestino"></param>
		/// <returns></returns>
		private bool OptimizarImagenPorMarco(ParametrosProduccion parametros, ArchivoCatalogoImagenes archivo, InfoPicture infoOrigen, InfoPicture infoDestino)
		{
			Size tamañoRenderizadoPix;

			//Obtenemos el tamaño del marco en mm y multiplicamos por 1.1 para permitir un pequeño factor d paneo vertical/horizontal
			SizeF tamañoImagenMm;
			// When the composition cannot report the photo's rendered size, the product paper size
			// is used instead.
			if (parametros.Composicion.ObtenerTamañoRenderizadoImagen(archivo, out tamañoImagenMm))
			{
				// The 10% margin lets the photo be panned inside its frame: a 100 x 150 mm frame
				// is treated as 110 x 165 mm before conversion to pixels.
				float kPaneo = 1.1f;
				tamañoImagenMm.Width *= kPaneo;
				tamañoImagenMm.Height *= kPaneo;
				tamañoRenderizadoPix = Unidades.Mm_a_Pixels(tamañoImagenMm, parametros.DpiSalida);
				return OptimizarImagen(parametros, archivo, infoOrigen, infoDestino, tamañoRenderizadoPix);
			}
			return OptimizarImagenPorProducto(parametros, archivo, infoOrigen, infoDestino);

		}

		/// <summary>
		/// Optimiza una imagen para su impresión si esta es necesario (es de inferior dpi), si no es considerable y si se puede hacer
		/// </summary>
		/// <param name="parametros"></param>
		/// <param name="infoOrigen"></param>
		/// <param name="infoDestino"></param>
		/// <returns></returns>
		private bool OptimizarImagen(ParametrosProduccion parametros, ArchivoCatalogoImagenes archivo, InfoPicture infoOrigen, InfoPicture infoDestino, Size tamañoRenderizadoPix)
		{
			//Obtener el tamaño en pixels de la imagen
			Size tamañoImagenPix = new System.Drawing.Size(infoOrigen.Width, infoOrigen.Height);

			//Comprobar si no hay que optimizar
			int menorLadoRenderizado = Math.Min(tamañoRenderizadoPix.Width, tamañoRenderizadoPix.Height);
			// Sides are compared by length, not by width and height, so a portrait frame and a
			// landscape photo still compare correctly.
			int mayorLadoRenderizado = Math.Max(tamañoRenderizadoPix.Width, tamañoRenderizadoPix.Height);
			// A zero or negative render size means no target is known, so the caller falls back to
			// copying the original.
			if (menorLadoRenderizado < 1 || mayorLadoRenderizado < 1)
			{
				//Los datos de renderizado no son satisfactorios para optimizar la imagen
				return false;
			}
			int menorLadoImagen = Math.Min(tamañoImagenPix.Width, tamañoImagenPix.Height);
			int mayorLadoImagen = Math.Max(tamañoImagenPix.Width, tamañoImagenPix.Height);
			// Picture info with no pixel size cannot be scaled.
			if (menorLadoImagen < 1 || mayorLadoImagen < 1)
			{
				//Los datos de la imagen no son satisfactorios
				return false;
			}
			// Only photos larger than the target are scaled down: 1200 x 800 against a 1000 x 1500
			// target has a long side of 1200 ≤ 1500 and a short side of 800 ≤ 1000, so the
			// original is copied instead.
			if (mayorLadoImagen <= mayorLadoRenderizado && menorLadoImagen <= menorLadoRenderizado)
			{
				//La imagen no requiere ser optimizada
				return false;
			}

			// The target pixel size comes from fitting the image into the render size with no
			// fitting options.
			SizeF tamañoOptimizadaPix = Encajado.EncajarMarco(tamañoRenderizadoPix, tamañoImagenPix, OpcionesEncajado.Ninguna);

			try
			{
				// Returns true only if the bitmap was written and the result is no larger than the
				// original file.
				if (OptimizarBitmap(parametros, infoOrigen, infoDestino, tamañoOptimizadaPix))
				{
					return ComprobarOptimizacion(parametros, infoOrigen, infoDestino);
				}
				return false;
			}
			catch(Exception errorOptimizando)
			{
				// Errors while scaling are logged and swallowed so that the caller copies the
				// original instead.
				base.Traza.RegistrarErrorF(AmbitoTraza.Tecnica, "Error optimizing image. {0}", errorOptimizando.Message);
				return false;
			}
		}

		/// <summary>
		/// Comprueba que la imagen optimizada no ocupe mas que la imagen original
		/// </summary>
		/// <param name="parametros"></param>
		/// <param name="infoOrigen"></param>
		/// <param name="infoDestino"></param>
		/// <returns></returns>
		private bool ComprobarOptimizacion(ParametrosProduccion parametros, InfoPicture infoOrigen, InfoPicture infoDestino)
		{
			// Both sizes are read from disk, so the destination file must already have been
			// written by OptimizarBitmap.
			FileInfo infoOrigFile = new FileInfo(infoOrigen.Original);
			FileInfo infoDstFile = new FileInfo(infoDestino.Original);
			// For example, a 2.0 MB original and a 2.5 MB result: the result is deleted, false is
			// returned, and the caller copies the original to the same path.
			if (infoDstFile.Length > infoOrigFile.Length)
			{
				//La optimización es contraproducente en calidad y en tiempo de lectura
				base.Traza.RegistrarSucesoF(AmbitoTraza.Tecnica, "Optimized file is greater than original, discard optimized image, original[{0:F2}]Mb optimized[{1:F2}]Mb", infoOrigFile.Length / (1024.0*1024.0), infoDstFile.Length / (1024.0*1024.0));
				File.Delete(infoDestino.Original);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Redraws the original at the fitted size into a new 24-bit bitmap and saves it as JPEG at
		/// the destination path.
		/// </summary>
		private bool OptimizarBitmap(ParametrosProduccion parametros, InfoPicture infoOrigen, InfoPicture infoDestino, SizeF tamañoOptimizada)
		{
			// The original image is disposed when this block ends, including on the early return.
			using(Image imagenOriginal = parametros.Composicion.CatalogoImagenes.CargarImagenOriginal(infoOrigen.Original))
			{
				PixelFormat pixelFormat = imagenOriginal.PixelFormat;
				// Any format other than 24-bit RGB returns false without writing a file, so the
				// caller copies the original.
				if(pixelFormat != PixelFormat.Format24bppRgb)
				{
					//No gestionamos imagen indexadas en el reescalado: Aplicar método alternativo
					return false;
				}
				//Comprobar orientaciones
				int orientOriginal = Encajado.ObtenerOrientacion(imagenOriginal.Size);
				int orientOptimiz = Encajado.ObtenerOrientacion(tamañoOptimizada);
				// The fitted size may have the opposite orientation to the original; swapping
				// sides keeps a portrait photo portrait.
				if (orientOriginal != orientOptimiz)
				{
					//Intercambiar menor por mayor
					float aux = tamañoOptimizada.Width;
					tamañoOptimizada.Width = tamañoOptimizada.Height;
					tamañoOptimizada.Height = aux;
				}

				// The casts truncate, so a fitted width of 1299.7 becomes 1299 pixels.
				using(Bitmap imagenOptimizada = new Bitmap((int) tamañoOptimizada.Width, (int) tamañoOptimizada.Height, PixelFormat.Format24bppRgb))
				{
					using(Graphics g = Graphics.FromImage(imagenOptimizada))
					{
						g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						// A white background fills any pixels that DrawImage leaves uncovered.
						g.Clear(Color.White);
						// The full source rectangle is stretched onto the full destination
						// rectangle, so no cropping is done here.
						g.DrawImage(imagenOriginal, UtilesImagenes.SizeARectangle(imagenOptimizada.Size), 0,0, imagenOriginal.Width, imagenOriginal.Height, GraphicsUnit.Pixel);
					}
					// #5571 En lugar de guardar la imagen "tal cual", generamos un clon y lo guardamos para evitar que conserve
					// la resolución de la imagen original.
					// #5571 Copiamos campos exif relevantes de la imagen origen a la imagen destino

					bool duplicarImagen = false;

					// The helper's result chooses which bitmap is saved: on false, a 24-bit
					// duplicate of the scaled image is saved; on true, the scaled image itself.
					if (!SumarioImagenExif.CopiarInfoExifRelevante(base.Traza, infoDestino.Original, imagenOriginal, imagenOptimizada, duplicarImagen))
					{
						using(Bitmap imagenDuplicada = UtilesImagenes.DuplicarImagen24Rgb(imagenOptimizada))
						{
							// Generamos la imagen optimizada en su lugar correspondiente pero con una resolución de 72dpi
							UtilesImagenes.AlmacenarJpeg(imagenDuplicada, infoDestino.Original, parametros.Producto.NivelCompresion);
						}
					}
					else
					{
						// Generamos la imagen optimizada en su lugar correspondiente pero con una resolución de 72dpi
						UtilesImagenes.AlmacenarJpeg(imagenOptimizada, infoDestino.Original, parametros.Producto.NivelCompresion);
					}

					// The output picture info takes the new pixel size so the spool render sees
					// the scaled dimensions.
					infoDestino.Width = imagenOptimizada.Width;
					infoDestino.Height = imagenOptimizada.Height;
				}
			}
			return true;
		}

		/// <summary>
		/// Clones the source info, assigns the next sequential Id and a key, points its file paths
		/// into the output folder, and registers it in the catalogue.
		/// </summary>
		private InfoPicture ComponerInfoPicture(ParametrosProduccion parametros, InfoPicture infoOrigen, Hashtable listaCatalogo)
		{			
			string carpetaSalida = parametros.CarpetaSalida;
			InfoPicture infoImagenOptimizada = infoOrigen.Duplicar();
			
			// Ids run 0, 1, 2 and so on in order of first use, because the count is read before
			// the Add below.
			infoImagenOptimizada.Id = listaCatalogo.Count; 
			// Job 12 and Id 3 give the key "imx00120003"; D4 pads but does not truncate longer
			// numbers.
			infoImagenOptimizada.Key = string.Format(NumberFormatInfo.InvariantInfo, "imx{0:D4}{1:D4}", parametros.NumeroDeTrabajo, infoImagenOptimizada.Id);

            // The SCREEN and STAMP paths below are relative to the output folder and share the
            // same key.
            infoImagenOptimizada.Original = Path.Combine(carpetaSalida, infoImagenOptimizada.Key + ".jpg"); /* Original image full path */
            infoImagenOptimizada.Screen = Path.Combine(carpetaSalida, @"SCREEN\" + infoImagenOptimizada.Key + ".jpg"); /* Screen Preview image full path */
            infoImagenOptimizada.Stamp = Path.Combine(carpetaSalida, @"STAMP\" + infoImagenOptimizada.Key + ".png"); /* PNG Stamp image full path */
			// Hashtable.Add throws on a duplicate UId, which EsNecesarioProducirImagen prevents by
			// checking first.
			listaCatalogo.Add(infoImagenOptimizada.UId, infoImagenOptimizada);
			return infoImagenOptimizada;
		}

		private bool EsNecesarioProducirImagen(Hashtable listaCatalogo, InfoPicture infoPicture)
		{
			// Keyed by the source picture's UId, so the same photo used on several sheets or
			// frames is produced once.
			if (listaCatalogo.ContainsKey(infoPicture.UId))
			{
				return false;
			}
			return true;
		}
		#endregion ProducirImagen

		#region IOF
		/// <summary>
		/// Each produced file becomes one IOF frame, and its frame number is stored on the
		/// ArchivoProducido for later use by prints and the album job.
		/// </summary>
		protected override void AgregarFramesIOF(ParametrosProduccion parametros, IEditorIOF editorIOF, ArchivoProducido[] listaArchivos)
		{
			foreach (ArchivoProducido archivo in listaArchivos)
			{
				// The file name is passed as both the frame's name arguments.
				archivo.FrameNumberIOF = editorIOF.Agregar_Frame(archivo.NombreArchivo, archivo.NombreArchivo, archivo.TamañoArchivo, archivo.ArchivoEncriptado, archivo.CrcArchivo);
			}
		}

		/// <summary>
		/// Adds one Fill print per produced file, each with the full requested copy count: 3 files
		/// and 2 copies give 3 prints of 2 copies each.
		/// </summary>
		protected override void AgregarPrintsIOF(ParametrosProduccion parametros, IEditorIOF editorIOF, ArchivoProducido[] listaArchivos, int jobNumberIOF)
		{
			ProductAdjustIOF ajustado = ProductAdjustIOF.Fill;
			string coverRef = string.Empty;
			int copias = parametros.Composicion.CopiasSolicitadas;
			foreach (ArchivoProducido archivo in listaArchivos)
			{
				 // FrameNumberIOF must already be set by AgregarFramesIOF for the print to point
				 // at the right frame.
				 editorIOF.Agregar_Print(jobNumberIOF, ajustado, archivo.FrameNumberIOF, coverRef, copias);
			}
		}

		/// <summary>
		/// Builds the job parameters shared by all work types, prices the order, and adds an ALBUM,
		/// COMPOSITION or GIFT job, returning its number.
		/// </summary>
		protected override void AgregarJobIOF(ParametrosProduccion parametros, IEditorIOF editorIOF, ArchivoProducido[] listaArchivos, out int jobNumberIOF)
		{
			ComposicionAlbum composicion = parametros.Composicion;
			SumarioAlbum sumarioAlbum = parametros.Album.ObtenerSumario();
			SumarioComposicion sumario = composicion.ObtenerSumario();

            Producto producto = parametros.Producto;
			//Parámetros básicos de impresión
            string localProductCode = producto.CodigoProducto;
			// The local product code and the product code sent to IOF are the same value.
			string localPCode = localProductCode;
			string accountingCode = producto.CodigoContable;
			WorkTypeIOF workType = producto.WorkTypeIOF;
			// Group flag and a zero-width white border are fixed for every job built here.
			bool productGroup = false;
			float borderWidthMm = 0f;
			Color borderColor = Color.White;

			//Parámetros adicionales de plantilla
			string templateRef = sumarioAlbum.NombreProducto;
			// The template code and the description come from base-class helpers that work on the
			// produced files and the selected variants.
			string templateCode = DeterminarTemplateCode(listaArchivos);
			SizeF printSizeMm = parametros.TamañoHojasMm;
			PaperSurfaceIOF paperSurface = producto.PaperSurfaceIOF;
			ProductOptionIOF[] productOptions = composicion.SelectorVariantes.ObtenerSeleccionIOF();

			string localProductCodeDescription = ComponerLocalProductCodeDescription(producto, templateCode, productOptions);
			int printsRequested = parametros.Composicion.CopiasSolicitadas;

			string projectTitle;
			string projectSubTitle;
			// Title and subtitle are read from the composition for all work types.
			composicion.ObtenerTituloComposicion(out projectTitle, out  projectSubTitle);
			//Adapatación de precios por producto
			int copiasPago;
			int hojas;
			decimal ImportePedido;
			IProductoALBUM productoAlbum;
			ALBUMJobParams paramsALBUM;
			PlantillaAlbum plantilla;
			int fotosPago;
			int fotosRequeridas;
			decimal ImporteFotoPack;
			TemplateJobParams paramsTemplate;
			int hojasPago;
			int hojasRequeridas;
			decimal ImporteTemplate;
			TemplateJobParams paramsGIFT;
			// COMPOSITION and any unlisted work type share one branch; only ALBUM and GIFT have
			// their own.
			switch (workType)
			{
				case WorkTypeIOF.ALBUM:
					copiasPago = composicion.CopiasSolicitadas;
					hojas = parametros.HojasProcesadas;
					// Album price depends on the number of sheets actually produced and the
					// requested copies.
					ImportePedido = producto.ImportePedido(hojas, copiasPago);
					// Direct cast: a product that does not implement IProductoALBUM throws
					// InvalidCastException here.
					productoAlbum = (IProductoALBUM)producto;

					// Lining, cover, back cover, front page and back page frame numbers start at 0
					// and stay 0 unless the loop below finds a file on that special sheet.
					paramsALBUM = new ALBUMJobParams{ jobId = parametros.JobIdIOF, priceAmount = ImportePedido, localProductCode = localPCode, localProductCodeDescription = localProductCodeDescription, accountingCode = accountingCode, 
                        workType = workType, printSizeMm = printSizeMm, paperSurface = paperSurface, productGroup = productGroup, borderWidthMm = borderWidthMm, borderColor = borderColor, printsRequested = printsRequested, 
                        templateRef = templateRef, templateCode = templateCode, sheets = hojas, picturesUsed = sumario.FotosUtilizadas, productOptions = productOptions, projectTitle = projectTitle, projectSubTitle = projectSubTitle,
						spoolFile = parametros.NombreArchivoSpool, renderMode = (RenderModeIOF)producto.ModalidadRender, 
						liningPrintSizeMm= parametros.TamañoForroMm, liningPaperSurface = productoAlbum.SuperficieForro, liningFrameNumber = 0,
						coverPrintSizeMm = parametros.TamañoTapaMm, coverPaperSurface = productoAlbum.SuperficieTapa, coverFrameNumber = 0,
						backCoverPrintSizeMm= parametros.TamañoContratapaMm, backCoverPaperSurface= productoAlbum.SuperficieContratapa, backCoverFrameNumber = 0,
						frontPagePrintSizeMm= printSizeMm, frontPagePaperSurface = paperSurface, frontPageFrameNumber = 0,
						backPagePrintSizeMm= printSizeMm, backPagePaperSurface = paperSurface, backPageFrameNumber= 0
					 };
					// When several files sit on the same special sheet, the last one in the list
					// sets its frame number.
					foreach (ArchivoProducido archivo in listaArchivos)
					{
						plantilla = archivo.HojaComposicion.Plantilla;
						// Ordinary sheets are skipped; their frames are referenced only through
						// prints.
						if (plantilla.EsHojaEspecial)
						{
							if (plantilla.EsForro)
							{
								paramsALBUM.liningFrameNumber = archivo.FrameNumberIOF;
							}
							else if (plantilla.EsTapa)
							{
								paramsALBUM.coverFrameNumber = archivo.FrameNumberIOF;
							}
							else if (plantilla.EsContratapa)
							{
								paramsALBUM.backCoverFrameNumber = archivo.FrameNumberIOF;
							}
							else if (plantilla.EsPortada)
							{
								paramsALBUM.frontPageFrameNumber = archivo.FrameNumberIOF;
							}
							else if (plantilla.EsContraportada)
							{
								paramsALBUM.backPageFrameNumber = archivo.FrameNumberIOF;
							}
						}
					}
					jobNumberIOF = editorIOF.Agregar_Job_ALBUM(paramsALBUM);
					break;
				case WorkTypeIOF.COMPOSITION:
				default:
					// Composition is priced as one sheet times the requested copies, and sheets is
					// reported as 1.
					fotosPago = composicion.CopiasSolicitadas;
					fotosRequeridas = 1;
					ImporteFotoPack = producto.ImportePedido(fotosRequeridas, fotosPago);
					paramsTemplate = new TemplateJobParams{ jobId = parametros.JobIdIOF, priceAmount = ImporteFotoPack, localProductCode = localPCode, localProductCodeDescription = localProductCodeDescription, accountingCode = accountingCode, 
                        workType = workType, printSizeMm = printSizeMm, paperSurface = paperSurface, productGroup = productGroup, borderWidthMm = borderWidthMm, borderColor = borderColor, printsRequested = printsRequested, 
                        templateRef = templateRef, templateCode = templateCode, sheets = fotosRequeridas, picturesUsed = sumario.FotosUtilizadas, productOptions = productOptions, projectTitle = projectTitle, projectSubTitle = projectSubTitle,
						spoolFile = parametros.NombreArchivoSpool, renderMode = (RenderModeIOF)producto.ModalidadRender };
					jobNumberIOF = editorIOF.Agregar_Job_COMPOSITION(paramsTemplate);
					break;
				case WorkTypeIOF.GIFT:
					// Gift uses the same single-sheet pricing and parameter shape as composition
					// but is added through its own editor call.
					hojasPago = composicion.CopiasSolicitadas;
					hojasRequeridas = 1;
					ImporteTemplate = producto.ImportePedido(hojasRequeridas, hojasPago);
					paramsGIFT = new TemplateJobParams{ jobId = parametros.JobIdIOF, priceAmount = ImporteTemplate, localProductCode = localPCode, localProductCodeDescription = localProductCodeDescription, accountingCode = accountingCode, 
                        workType = workType, printSizeMm = printSizeMm, paperSurface = paperSurface, productGroup = productGroup, borderWidthMm = borderWidthMm, borderColor = borderColor, printsRequested = printsRequested, 
                        templateRef = templateRef, templateCode = templateCode, sheets = hojasRequeridas, picturesUsed = sumario.FotosUtilizadas, productOptions = productOptions, projectTitle = projectTitle, projectSubTitle = projectSubTitle,
						spoolFile = parametros.NombreArchivoSpool, renderMode = (RenderModeIOF)producto.ModalidadRender };
					jobNumberIOF = editorIOF.Agregar_Job_GIFT(paramsGIFT);
					break;
			}
		}
		#endregion IOF
	}
}
