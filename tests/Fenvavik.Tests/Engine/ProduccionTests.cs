/*
 * Checks album order production from start to finish. ProducirPedido builds a catalogue of one
 * large and one tiny photo and composes a 200 x 100 product. It sets the third sheet's title, then
 * runs ProcesadorComposicion for job 7 at 30 dpi into an in-memory order, adding every progress
 * event to the progreso list. The first test checks the frames, prints, spool and job that were
 * written. The second reads the spool back and runs resolution, image and font pre-flight on it.
 * The third checks how ProcesoPreFlight passes a codecs folder to the program it runs.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Exportacion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.PreFlight;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.IOF;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class ProduccionTests : IClassFixture<AlbumDePrueba>
	{
		private readonly AlbumDePrueba prueba;
		/// <summary>
		/// xUnit builds a new test class instance for each test, so this list holds the progress
		/// events of that test's one production run only.
		/// </summary>
		private readonly ArrayList progreso = new ArrayList();

		public ProduccionTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		/// <summary>Records the frames and jobs written to the order.</summary>
		private sealed class PedidoEnMemoria : IEditorIOF
		{
			/// <summary>
			/// Frames keeps image names in the order they were added. Prints keeps the frame number
			/// given for each print.
			/// </summary>
			public ArrayList Frames = new ArrayList();
			public ArrayList Prints = new ArrayList();
			public ALBUMJobParams Job;

			/// <summary>
			/// Reports one job once any ALBUM job has been stored, otherwise none.
			/// </summary>
			public int Contar_Jobs() { return Job == null ? 0 : 1; }
			/// <summary>
			/// Always answers job number 1, and succeeds only after a job has been stored.
			/// </summary>
			public bool Obtener_JobNumber(ulong jobId, out int jobNumber) { jobNumber = 1; return Job != null; }
			public void Vaciar_Job(ulong jobId, string carpetaSalida, bool borrarArchivos) { }
			/// <summary>
			/// The returned count is the 1-based frame number: the first frame added gets 1, the
			/// second 2, and these numbers show up in Prints.
			/// </summary>
			public int Agregar_Frame(string imageId, string imageName, long fileSize, bool imageEncrypted, string crc32)
			{
				Frames.Add(imageName);
				return Frames.Count;
			}
			public void Agregar_Print(int jobNumber, ProductAdjustIOF productAdjust, int frameNumber, string coverRef, int printsRequested) { Prints.Add(frameNumber); }
			/// <summary>
			/// Only the last ALBUM job is kept; COMPOSITION and GIFT jobs are accepted but not
			/// recorded.
			/// </summary>
			public int Agregar_Job_ALBUM(ALBUMJobParams parametros) { Job = parametros; return 1; }
			public int Agregar_Job_COMPOSITION(TemplateJobParams parametros) { return 1; }
			public int Agregar_Job_GIFT(TemplateJobParams parametros) { return 1; }
		}

		/// <summary>A cover photo sharp enough for its frame, a tiny one for the first sheet.</summary>
		private ParametrosProduccion ProducirPedido(string carpeta, PedidoEnMemoria pedido, out string fotoPequeña)
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			// Photo files are named from the carpeta prefix, so the two tests (pedido1, pedido2)
			// use separate files.
			string grande = prueba.CrearFoto(carpeta + "-grande.png", 1200, 800, Color.Red, 10);
			fotoPequeña = prueba.CrearFoto(carpeta + "-pequena.png", 30, 20, Color.Blue, 11);
			catalogo.AgregarArchivos(new string[] { grande, fotoPequeña });
			Album album = prueba.AbrirAlbum(catalogo);
			// The product measures 200 x 100; composition fills Hojas, which the title lookup
			// below depends on.
			ComposicionAlbum composicion = new ComposicionAlbum(prueba.Traza, album, new ProductoALBUM("A20", "Album 20x10", new SizeF(200, 100)));
			new CompositorComposicion(prueba.Traza, TraductorNeutro.Traductor, true, 100f)
				.ComponerComposicion(album, composicion.Producto, composicion, new MaquetadorALBUMManual(prueba.Traza));
			// The third sheet (index 2) holds text frame t1. Its text becomes the job's
			// projectTitle. Its font is set to the generic sans-serif family, so the font
			// pre-flight in the second test finds nothing missing until the family is replaced.
			MarcoTexto titulo = (MarcoTexto)composicion.Hojas[2].ObtenerDiseño().Figuras.Buscar("t1");
			titulo.Texto = "Fin";
			titulo.Fuente.Familia = FontFamily.GenericSansSerif.Name;
			string salida = Path.Combine(prueba.Carpeta, carpeta);
			Directory.CreateDirectory(salida);
			ParametrosProduccion parametros = new ParametrosProduccion(composicion, ImageFormat.Jpeg, 0);
			// Job number 7 yields frame names imx0007xxxx.jpg and a spool name ending in
			// _0007.spool, as the first test asserts.
			parametros.EstablecerCarpetaSalida(salida, "ALBUM", 7);
			// A low output resolution keeps the written images small.
			parametros.DpiSalida = 30;
			ProcesadorComposicion procesador = new ProcesadorComposicion(prueba.Traza, new ExportadorImagenesAlbum());
			procesador.AlProcesarComposicion += delegate(object sender, ProcesarComposicionEventArgs e) { progreso.Add(e); };
			procesador.ProducirPedido(parametros, pedido);
			return parametros;
		}

		[Fact]
		public void ProducingAnOrderWritesThePhotosOfTheUsedSheetsTheSpoolAndTheJob()
		{
			PedidoEnMemoria pedido = new PedidoEnMemoria();
			string pequeña;
			ParametrosProduccion parametros = ProducirPedido("pedido1", pedido, out pequeña);

			// One file per photo used, named after the job; each is a frame with one print.
			Assert.Equal(new string[] { "imx00070000.jpg", "imx00070001.jpg" }, pedido.Frames.ToArray());
			foreach (string frame in pedido.Frames)
			{
				// Frame names are relative; each file must exist in the output folder.
				Assert.True(File.Exists(Path.Combine(parametros.CarpetaSalida, frame)), frame);
			}
			// One print for each frame, using frame numbers 1 and 2 in order.
			Assert.Equal(new object[] { 1, 2 }, pedido.Prints.ToArray());
			Assert.Equal(Path.Combine(parametros.CarpetaSalida, parametros.NombreArchivoSpool), parametros.UbicacionArchivoSpool);
			Assert.EndsWith("_0007.spool", parametros.NombreArchivoSpool);
			Assert.True(File.Exists(parametros.UbicacionArchivoSpool));
			// Frame 1, the first file written, is the cover frame; three sheets were used but only
			// two distinct photos.
			Assert.Equal(1, pedido.Job.coverFrameNumber);
			Assert.Equal(3, pedido.Job.sheets);
			Assert.Equal(2, pedido.Job.picturesUsed);
			Assert.Equal("Fin", pedido.Job.projectTitle);
			Assert.Equal(parametros.NombreArchivoSpool, pedido.Job.spoolFile);
			// Progress is reported sheet by sheet, each with its thumbnail, up to 100 %.
			ProcesarComposicionEventArgs ultimo = (ProcesarComposicionEventArgs)progreso[progreso.Count - 1];
			// One event per sheet, so the event count equals TotalHojas of the last event.
			Assert.Equal(ultimo.TotalHojas, progreso.Count);
			Assert.Equal(100f, ultimo.Porcentaje);
			Assert.True(ultimo.TieneMiniaturaHoja);
		}

		[Fact]
		public void PreFlightOfASpoolFindsLowResolutionSheetsMissingPhotosAndFonts()
		{
			string pequeña;
			ParametrosProduccion parametros = ProducirPedido("pedido2", new PedidoEnMemoria(), out pequeña);
			GestorAlmacenamientoAlbum gestor = new GestorAlmacenamientoAlbum(prueba.Traza);
			AlmacenamientoAlbumNoEditable almacenamiento = new AlmacenamientoAlbumNoEditable(prueba.Traza);
			GestorImportacionAlbum importacion = new GestorImportacionAlbum(prueba.Traza, prueba.Carpeta);

			// Reads the composition and job parameters back from the spool file written above; the
			// using block disposes the job afterwards.
			using (TrabajoRenderizadoAlbum trabajo = gestor.RecuperarTrabajoRenderizado(almacenamiento, null, importacion, parametros.UbicacionArchivoSpool))
			{
				ComposicionAlbum composicion = trabajo.Composicion;
				Assert.Equal(7, trabajo.Parametros.NumeroTrabajo);
				Assert.Equal(3, composicion.ContarHojasUtilizadas());

				int hojasConAlerta;
				// Only the sheet at index 1, which holds the 30 x 20 photo, is flagged; the cover
				// at index 0 passes with the large photo.
				composicion.ValidarResolucion(prueba.Traza, out hojasConAlerta);
				Assert.Equal(1, hojasConAlerta);
				Assert.False(composicion.Hojas[0].SituacionPreFlight.TieneAdvertencia);
				Assert.True(composicion.Hojas[1].SituacionPreFlight.TieneAdvertencia);

				// Usage counts are refreshed before the context is built with ComprobarCuentaUso
				// on, and again after the font change below.
				composicion.ActualizarCuentaDeUsoRecursos();
				ContextoPreFlight contexto = new ContextoPreFlight(prueba.Traza, composicion.Album.GestorImagenes);
				contexto.ComprobarCuentaUso = true;
				composicion.Album.ValidarImagenesIncrustadas(contexto);
				Assert.Equal(0, contexto.TotalFaltantes);
				composicion.Album.ValidarFuentesIncrustadas(contexto);
				Assert.Equal(0, contexto.TotalFaltantes);

				// The spool refers to the copies made in the output folder.
				ArchivoCatalogoImagenes copia = composicion.CatalogoImagenes.ObtenerArchivoPorClave(Path.GetFullPath(pequeña));
				Assert.Equal(parametros.CarpetaSalida, Path.GetDirectoryName(copia.UbicacionOriginal));
				// Deleting the copy in the output folder leaves the image check with one missing
				// file in its next run after Restaurar.
				File.Delete(copia.UbicacionOriginal);
				contexto.Restaurar();
				composicion.Album.ValidarImagenesIncrustadas(contexto);
				Assert.Equal(1, contexto.TotalFaltantes);

				((MarcoTexto)composicion.Hojas[2].ObtenerDiseño().Figuras.Buscar("t1")).Fuente.Familia = "No Such Font Family";
				composicion.ActualizarCuentaDeUsoRecursos();
				contexto.Restaurar();
				composicion.Album.ValidarFuentesIncrustadas(contexto);
				Assert.Equal(new object[] { "No Such Font Family" }, new ArrayList((ICollection)contexto.ListaFaltantes).ToArray());
			}
		}

		[Fact]
		public void APreFlightRunGetsACodecsFolderEndingInABackslashAsGiven()
		{
			// A stand-in for the PreFlight program that writes down its arguments and ends Ok.
			string carpeta = Path.Combine(prueba.Carpeta, "preflight");
			Directory.CreateDirectory(carpeta);
			string programa = Path.Combine(carpeta, ProcesoPreFlight.NombreEjecutable);
			string argumentos = Path.Combine(carpeta, "args.txt");
			File.WriteAllText(programa, "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > '" + argumentos + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x \"" + programa + "\"").WaitForExit();
			string spool = Path.Combine(carpeta, "a.prn");

			bool esOk;
			// The codecs folder ends in a backslash, and the assertion expects the argument
			// codecs=C:\Codecs\ exactly as given.
			new ProcesoPreFlight(prueba.Traza, programa, @"C:\Codecs\").Ejecutar("en", "error", spool, out esOk);

			Assert.True(esOk);
			// The script writes each argument on its own line, so the argument must match one
			// whole line of args.txt.
			Assert.Contains(@"codecs=C:\Codecs\", File.ReadAllLines(argumentos));
		}
	}
}
