/*
 * Imports catalog image files through a MediaFileImporter and writes the results back onto each
 * file. Procesar acts only while the procedure is PENDIENTE. ProcesarDescarga keeps the files that
 * still lack an original, screen or stamp, and always marks the procedure FINALIZADO.
 * ProducirArchivos runs the import and copies paths, availability flags and sizes into each file's
 * InfoPicture, or marks files with a read error. Cancelar stops the importer, and the loop also
 * checks EsCancelado after each item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	public sealed class DescargaMediaManager: ProcedimientoDescarga
	{
		private MediaManager.Import.MediaFileImporter	importer	= new MediaManager.Import.MediaFileImporter();


		public DescargaMediaManager(CatalogoImagenes catalogo, ICollection archivos, int prioridad, bool descargarOriginal) :
			base (catalogo, archivos, prioridad, descargarOriginal)
		{
		}
		protected override void Cancelar()
		{
			if (importer != null)
				importer.Stop();
		}

		/// <summary>
		/// Any state other than PENDIENTE is returned unchanged, so calling again after completion
		/// does not import again.
		/// </summary>
		public override SituacionProcedimiento Procesar()
		{
			SituacionProcedimiento	situacion	= ObtenerSituacion();

			switch (situacion)
			{
				case SituacionProcedimiento.PENDIENTE:
					return ProcesarDescarga();
			}

			return situacion;
		}

		private SituacionProcedimiento ProcesarDescarga()
		{
			// The finally sets FINALIZADO even if the loop throws, for example when a collection
			// entry is not an ArchivoCatalogoImagenes.
			try
			{
				ArrayList	filesToProcess	= new ArrayList(Archivos.Count);

				foreach (ArchivoCatalogoImagenes archivo in Archivos)
				{
					// A file is skipped only when all three are available. A file with original
					// and screen but no stamp is imported again.
					bool	fileIsProcessed	= archivo.OriginalDisponible && archivo.ScreenDisponible &&
												archivo.StampDisponible;
					if (!fileIsProcessed)
						filesToProcess.Add(archivo);
				}

				if (filesToProcess.Count > 0)
					ProducirArchivos(filesToProcess);
			}
			finally
			{
				// Establecer que ha finalizado el procedimiento
				EstablecerSituacion(SituacionProcedimiento.FINALIZADO);
			}

			return SituacionProcedimiento.FINALIZADO;
		}

		/// <summary>
		/// Maps the numeric priority as follows: 0 or below gives Lowest, exactly 1 gives Normal,
		/// and 2 or more gives High.
		/// </summary>
		private MediaManager.Runtime.TaskPriority Priority
		{
			get
			{
				int	prioridad	= this.Prioridad;

				if (prioridad < 1)	return MediaManager.Runtime.TaskPriority.Lowest;
				if (prioridad > 1)	return MediaManager.Runtime.TaskPriority.High;

				return MediaManager.Runtime.TaskPriority.Normal;
			}
		}
		private void ProducirArchivos(ICollection archivos)
		{
			if (EsCancelado) return;

			bool	error	= false;

			try
			{
				MediaManager.MediaCatalog				catalog		= Catalogo.MediaCatalog;
				// The original file is imported only when DescargarOriginal is set. Screens are
				// always created.
				MediaManager.Import.ImportSettings		settings	= new MediaManager.Import.ImportSettings().
					EnableFilesImport(DescargarOriginal).
					EnableScreensCreation(true).
					SetPriority(Priority);
				// The selection is later indexed by item Uid to find the catalog file each
				// imported item belongs to.
				MediaManager.MediaItemSelection			selection	= catalog.CreateSelection(archivos);

                var importEnumerable = importer.GetEnumerable(catalog, settings, selection);

				// ToArray runs the whole enumeration before any file is updated, so the
				// cancellation check below only stops results from being applied.
				MediaManager.MediaItem[]				items		= importEnumerable.ToArray();

				foreach (MediaManager.MediaItem item in items)
				{
					ArchivoCatalogoImagenes	file	= (ArchivoCatalogoImagenes)selection[item.Uid];
					if (file != null)
					{
						InfoPicture	info	= file.InfoPicture;

						// A failed item is marked corrupt and as a read error, and its
						// availability flags are left as they were.
						if (item.HasAnyError)
						{
							info.IsCorrupt			= true;
							file.ExisteErrorLectura	= true;

							Traza.RegistrarErrorF(AmbitoTraza.LECTURA, "Cannot import image {0}. {1}", item.SourceFileName, item.Status);
						}
						else
						{
							file.StampDisponible		= item.HasThumbnail;
							file.OriginalDisponible		= item.HasOriginal;
							file.ScreenDisponible		= item.HasScreen;

							if (item.HasThumbnail)
								info.Stamp		= catalog.Paths.GetThumbnailFilePath(item);
							if (item.HasScreen)
								info.Screen		= catalog.Paths.GetScreenFilePath(item);
							if (item.HasOriginal)
							{
								info.Original		= catalog.Paths.GetOriginalFilePath(item);
								info.IsDownloaded	= true;

								// Size of the image
								Size	size	= item.SourceImageSize;
								Size	modified	= item.OriginalImageSize;

								// The original's size is preferred when known. With a source of
								// 4000x3000 and an original of 2000x1500, Width and Height become
								// 2000 and 1500, and MPixels becomes 3000000.
								if (modified != Size.Empty)
									size = modified;

								info.Width			= size.Width;
								info.Height			= size.Height;
								// The long casts keep large products from overflowing int. For
								// example, 50000 times 50000 is 2500000000.
								info.MPixels		= ((long)size.Width) * ((long)size.Height);
							}
						}
					}

					// Items already processed keep their updated values when cancellation stops
					// the loop.
					if (EsCancelado)
						return;
				}
			}
			catch (Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.LECTURA, ex);
				Traza.RegistrarErrorF(AmbitoTraza.LECTURA, "Error importing image file. {0}", ex.Message);

				error	= true;
			}

			// After any exception, every file passed in is flagged, including files that were
			// already updated before the failure.
			if (error)
			{
				foreach (ArchivoCatalogoImagenes file in archivos)
					file.ExisteErrorLectura	= true;
			}
		}
	}
}
