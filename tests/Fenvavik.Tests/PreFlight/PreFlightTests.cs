/*
 * Produces a real album spool with the image-album engine, then runs a PreFlight session over it
 * in this process. The outcome is read from the FormMarco window, the Modelo counters and the
 * application's ExitCode. ProducirSpool composes an album from one generated photo, sets the font
 * of a title frame, and produces the order into a folder named per test. Comprobar points the
 * shared PreFlight application at that spool and pumps messages until the summary appears. Two
 * tests then change the result with CONTINUAR or CANCELAR, and the photo test alters the spool
 * before the check.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Exportacion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.PreFlight;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.IOF;
using Fenvavik.Tests.Engine;
using AplicacionPreFlight = AplicacionFenvavik.Aplicacion;
using AplicacionFenvavik.Operacion;
using AplicacionFenvavik.Presentacion;
using Xunit;

namespace Fenvavik.Tests.PreFlight
{
	/// <summary>
	/// The PreFlight program's check of a spool file the album editor produced, driven as its
	/// session runs it: load, sheet list, resource check, summary and exit code.
	/// </summary>
	public class PreFlightTests : IClassFixture<AlbumDePrueba>
	{
		/// <summary>
		/// An IClassFixture instance shared by every test of the class; it supplies the catalogue,
		/// the photos, the album, the trace and the working folder.
		/// </summary>
		private readonly AlbumDePrueba prueba;

		public PreFlightTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		/// <summary>
		/// An IEditorIOF that stores nothing. It counts zero jobs, and every add returns 1, so
		/// ProducirPedido can run without a real order behind it.
		/// </summary>
		private sealed class PedidoEnMemoria : IEditorIOF
		{
			public int Contar_Jobs() { return 0; }
			public bool Obtener_JobNumber(ulong jobId, out int jobNumber) { jobNumber = 1; return true; }
			public void Vaciar_Job(ulong jobId, string carpetaSalida, bool borrarArchivos) { }
			public int Agregar_Frame(string imageId, string imageName, long fileSize, bool imageEncrypted, string crc32) { return 1; }
			public void Agregar_Print(int jobNumber, ProductAdjustIOF productAdjust, int frameNumber, string coverRef, int printsRequested) { }
			public int Agregar_Job_ALBUM(ALBUMJobParams parametros) { return 1; }
			public int Agregar_Job_COMPOSITION(TemplateJobParams parametros) { return 1; }
			public int Agregar_Job_GIFT(TemplateJobParams parametros) { return 1; }
		}

		/// <summary>A produced album whose title sheet names the given font.</summary>
		private string ProducirSpool(string carpeta, string fuente, out string foto)
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			foto = prueba.CrearFoto(carpeta + ".png", 1200, 800, Color.Red, 10);
			catalogo.AgregarArchivos(new string[] { foto });
			Album album = prueba.AbrirAlbum(catalogo);
			ComposicionAlbum composicion = new ComposicionAlbum(prueba.Traza, album, new ProductoALBUM("A20", "Album 20x10", new SizeF(200, 100)));
			new CompositorComposicion(prueba.Traza, TraductorNeutro.Traductor, true, 100f)
				.ComponerComposicion(album, composicion.Producto, composicion, new MaquetadorALBUMManual(prueba.Traza));
			// Sheet index 2 must hold a text frame named "t1"; if it is missing or of another
			// kind, the test fails here.
			MarcoTexto titulo = (MarcoTexto)composicion.Hojas[2].ObtenerDiseño().Figuras.Buscar("t1");
			titulo.Texto = "Fin";
			// PreFlight checks this family later, so a name that is not installed makes it report
			// a missing font.
			titulo.Fuente.Familia = fuente;
			string salida = Path.Combine(prueba.Carpeta, carpeta);
			Directory.CreateDirectory(salida);
			ParametrosProduccion parametros = new ParametrosProduccion(composicion, ImageFormat.Jpeg, 0);
			parametros.EstablecerCarpetaSalida(salida, "ALBUM", 1);
			// A 30 dpi output keeps the rendered images small.
			parametros.DpiSalida = 30;
			new ProcesadorComposicion(prueba.Traza, new ExportadorImagenesAlbum()).ProducirPedido(parametros, new PedidoEnMemoria());
			return parametros.UbicacionArchivoSpool;
		}

		/// <summary>Starts a PreFlight session on the spool and waits for the check to end.</summary>
		private FormMarco Comprobar(string spool, out Modelo modelo)
		{
			// Instancia is one shared object, so each call overwrites the config and ExitCode left
			// by the previous test. Starting from Cancelado means a session that never settles on
			// a result reads as cancelled.
			AplicacionPreFlight aplicacion = AplicacionPreFlight.Instancia;
			aplicacion.PreFlightConfig = new PreFlightConfig();
			aplicacion.PreFlightConfig.Input = new PreFlightFileSpec();
			aplicacion.PreFlightConfig.Input.path = spool;
			aplicacion.ExitCode = SituacionPreFlight.Cancelado;
			modelo = new Modelo(aplicacion.Traza);
			Controlador controlador = new Controlador(aplicacion.Traza);
			aplicacion.Contexto.IniciarSesion(new SesionAplicacion(aplicacion, controlador, modelo));
			FormMarco form = (FormMarco)controlador.Formularios.PrepararFormulario(null, "FormMarco", typeof(FormMarco), null);
			DateTime limite = DateTime.Now.AddSeconds(60);
			// The check runs while messages are pumped here. The loop ends once the summary has
			// text, the form is disposed, or 60 seconds pass. The form is returned in every case,
			// so a timeout shows up as failing asserts.
			while (form.TextoSumario.Length == 0 && !form.IsDisposed && DateTime.Now < limite)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return form;
		}

		[Fact]
		public void CheckingASpoolListsEverySheetSumsItUpAndEndsOk()
		{
			Modelo modelo;
			string foto;
			FormMarco form = Comprobar(ProducirSpool("preflight-ok", FontFamily.GenericSansSerif.Name, out foto), out modelo);

			// The produced album has three sheets, and all three are listed and checked; sheet 1
			// is marked Ok.
			Assert.Equal(3, form.ListaHojas.CuentaHojas);
			Assert.Equal(3, modelo.HojasComprobadas);
			Assert.Contains("Ok", form.ListaHojas.ObtenerTextoHoja(1));
			Assert.StartsWith("Complete.", form.TextoSumario);
			Assert.Equal(SituacionPreFlight.Ok, AplicacionPreFlight.Instancia.ExitCode);
			// CONTINUAR closes the form and leaves the exit code at Ok.
			form.Comandos.EfectuarComando(IdComando.CONTINUAR);
			Assert.True(form.IsDisposed);
			Assert.Equal(SituacionPreFlight.Ok, AplicacionPreFlight.Instancia.ExitCode);
		}

		[Fact]
		public void AMissingFontIsListedAndTheCheckEndsWithErrorsUnlessCancelled()
		{
			Modelo modelo;
			string foto;
			FormMarco form = Comprobar(ProducirSpool("preflight-font", "No Such Font Family", out foto), out modelo);

			// A single missing font is counted and named under "Missing fonts:" after a CRLF, and
			// the check ends with errors.
			Assert.Equal(1, modelo.FuentesFaltantes);
			Assert.Contains("Missing fonts:\r\nNo Such Font Family", form.TextoSumario);
			Assert.Equal(SituacionPreFlight.ConErrores, AplicacionPreFlight.Instancia.ExitCode);
			// Cancelling after a check with errors turns the exit code into Cancelado.
			form.Comandos.EfectuarComando(IdComando.CANCELAR);
			Assert.Equal(SituacionPreFlight.Cancelado, AplicacionPreFlight.Instancia.ExitCode);
		}

		[Fact]
		public void APhotoMissingFromTheSpoolMarksItsSheetWithAnError()
		{
			string foto;
			string spool = ProducirSpool("preflight-photo", FontFamily.GenericSansSerif.Name, out foto);
			// The spool carries its own copies of the photos: the one of the cover is removed.
			using (TrabajoRenderizadoAlbum trabajo = new GestorAlmacenamientoAlbum(prueba.Traza).RecuperarTrabajoRenderizado(
				new AlmacenamientoAlbumNoEditable(prueba.Traza), null, new GestorImportacionAlbum(prueba.Traza, prueba.Carpeta), spool))
			{
				// Archivos[0] is the one photo added to the catalogue. The render job is disposed
				// when the using block ends, before Comprobar opens the spool again.
				File.Delete(trabajo.Composicion.CatalogoImagenes.Archivos[0].UbicacionOriginal);
			}
			Modelo modelo;
			FormMarco form = Comprobar(spool, out modelo);

			// Only sheet 0, the cover, reports an error, both in the sheet list and in the
			// summary.
			Assert.Equal(1, modelo.HojasConError);
			Assert.Contains("This sheet has errors", form.ListaHojas.ObtenerTextoHoja(0));
			Assert.Contains("This sheet has errors", form.TextoSumario);
			Assert.Equal(SituacionPreFlight.ConErrores, AplicacionPreFlight.Instancia.ExitCode);
			// Continuing after errors closes the session.
			form.Comandos.EfectuarComando(IdComando.CONTINUAR);
		}
	}
}
