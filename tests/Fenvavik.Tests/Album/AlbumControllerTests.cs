/*
 * Drives the album editor end to end on the UI thread. The constructor makes a temporary folder
 * and starts a timer that closes modal forms. Iniciar builds the controller with an appearance, a
 * localization, a four-photo catalogue, folders, an order and an album product, then calls run().
 * The tests then pump the message loop with Esperar until a state or a view appears, and
 * StateChanged appends each state to estados so a test can assert the exact sequence. Dispose
 * undoes all of it in reverse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Tests.Engine;
using PhotoProducts.Albums;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	/// <summary>
	/// iDesk's album editor as WorkFlowNew sets it up (WorkFlowNew.Views LoadAlbum, WorkFlowNew.Editors
	/// OpenAlbumEditor): the controller built with the appearance and localization, the order,
	/// album product, catalogue and folders set, then run(); the host follows its states.
	/// </summary>
	public sealed partial class AlbumControllerTests : IDisposable
	{
		/// <summary>
		/// Sits beside the test assembly; the images, appearance and localization folders are read
		/// from it.
		/// </summary>
		private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
		/// <summary>
		/// A new GUID folder for each test instance, so tests never share files; Carpeta creates
		/// the subfolders under it.
		/// </summary>
		private readonly string carpeta = Path.Combine(Path.GetTempPath(), "album-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Filled in arrival order by the controller's StateChanged handler; tests that start the
		/// editor a second time clear it in between.
		/// </summary>
		private readonly List<iDeskAlbumState> estados = new List<iDeskAlbumState>();
		/// <summary>
		/// A WinForms timer, so its Tick runs on the UI thread and only while messages are pumped,
		/// either by Esperar or by a modal form's own loop. Tests that must answer a dialog stop it
		/// first.
		/// </summary>
		private readonly System.Windows.Forms.Timer cerrarDialogos = new System.Windows.Forms.Timer();
		private iDeskAlbumControler controlador;

		public AlbumControllerTests()
		{
			Directory.CreateDirectory(carpeta);
			// Mono's X11 driver can throw while laying out a window it has already destroyed;
			// without a handler it ends the application (Application.Exit), so it is passed over.
			Application.ThreadException += AlFallarInterfaz;
			// the editors' modal messages are answered (closed) as soon as they show
			cerrarDialogos.Interval = 200;
			// Every 200 ms, any modal form that is open is closed, so ShowDialog returns and the
			// editor's code goes on instead of waiting for a click.
			cerrarDialogos.Tick += delegate
			{
				// Copied first because closing a form removes it from Application.OpenForms, which
				// would change the collection while it is being enumerated.
				foreach (Form f in ToList(Application.OpenForms))
					if (f.Modal) f.Close();
			};
			cerrarDialogos.Start();
		}

		/// <summary>
		/// Left empty on purpose: having a handler at all is what keeps the exception from ending
		/// the application.
		/// </summary>
		private static void AlFallarInterfaz(object sender, ThreadExceptionEventArgs e)
		{
		}

		public void Dispose()
		{
			// Timers go first, so no tick runs against forms that are being disposed; contestar
			// stays null unless a test called Contestar.
			cerrarDialogos.Dispose();
			if (contestar != null) contestar.Dispose();
			Application.ThreadException -= AlFallarInterfaz;
			if (controlador != null) controlador.Dispose();
			// Copied for the same reason as in the tick: disposing a form removes it from
			// OpenForms.
			foreach (Form f in ToList(Application.OpenForms)) f.Dispose();
			// The editor may still hold files open; a failed delete is ignored so that cleanup
			// cannot fail the test.
			try { Directory.Delete(carpeta, true); } catch { }
		}

		private static List<Form> ToList(FormCollection forms)
		{
			List<Form> lista = new List<Form>();
			foreach (Form f in forms) lista.Add(f);
			return lista;
		}

		/// <summary>
		/// CreateDirectory does nothing when the folder exists, so repeated calls with one name
		/// return the same shared folder.
		/// </summary>
		private string Carpeta(string nombre)
		{
			string c = Path.Combine(carpeta, nombre);
			Directory.CreateDirectory(c);
			return c;
		}

		/// <summary>
		/// Writes a 400x300 JPEG of a single colour into the fotos folder and returns a catalogue
		/// record whose size, width and height match that file.
		/// </summary>
		private InfoPicture Foto(int id, string nombre, Color color)
		{
			string ubicacion = Path.Combine(Carpeta("fotos"), nombre);
			using (Bitmap foto = new Bitmap(400, 300))
			{
				using (Graphics g = Graphics.FromImage(foto)) g.Clear(color);
				foto.Save(ubicacion, ImageFormat.Jpeg);
			}
			InfoPicture ficha = new InfoPicture();
			ficha.Id = id;
			ficha.OriginalPath = ubicacion;
			ficha.Original = ficha.Key = ubicacion;
			ficha.Width = 400;
			ficha.Height = 300;
			ficha.Size = new FileInfo(ubicacion).Length;
			// The day of the month is the id, so ids 1 to 4 give consecutive days and date order
			// equals id order; an id above 31 would throw.
			ficha.Date = new DateTime(2020, 1, id);
			ficha.IsPhoto = ficha.IsUsable = ficha.IsDownloaded = true;
			return ficha;
		}

		/// <summary>
		/// An order with empty job and frame lists; prepared jobs write their files into the pedido
		/// folder named by IOFPath.
		/// </summary>
		private fenvavik.OrderModel.Order Pedido()
		{
			fenvavik.OrderModel.Order pedido = new fenvavik.OrderModel.Order();
			pedido.IOFPath = Carpeta("pedido");
			pedido.JobList = new fenvavik.OrderModel.Job[0];
			pedido.FrameList = new fenvavik.OrderModel.Frame[0];
			return pedido;
		}

		/// <summary>The album editor started as iDesk starts it, with the template at plantilla (a saved album in cargar; ajustar sets up the rest).</summary>
		private void Iniciar(string plantilla, string cargar = "", Action<iDeskAlbumAppearance, fenvavik.ProductModel.Products.Album> ajustar = null)
		{
			iDeskAlbumAppearance apariencia = new iDeskAlbumAppearance();
			apariencia.CodecsFolder = Carpeta("Codecs");
			apariencia.MaterialFolder = Carpeta("Material");
			apariencia.LogFolder = Carpeta("Logs");
			apariencia.ImagesBasePath = Path.Combine(Data, "Img");
			apariencia.AppearanceBasePath = Data;
			iDeskAlbumLocalization localizacion = new iDeskAlbumLocalization();
			localizacion.LanguageFolder = Path.Combine(Data, "Config", "Localization");
			localizacion.LanguageCode = "en";
			controlador = new iDeskAlbumControler(apariencia, localizacion);
			// Subscribed before run() so that Initializing, the first state, is recorded.
			controlador.StateChanged += delegate (object sender, iDeskAlbumStateEventArgs e) { estados.Add(e.State); };

			controlador.SetApplicationName("iDesk");
			controlador.Catalog = new InfoPicture[] { Foto(1, "a.jpg", Color.Red), Foto(2, "b.jpg", Color.Blue), Foto(3, "c.jpg", Color.Green), Foto(4, "d.jpg", Color.Yellow) };
			controlador.CatalogPath = Carpeta("catalogo");
			controlador.WorkPath = Carpeta("trabajo");
			controlador.SavePath = Carpeta("guardado");
			// Empty starts a new album; a saved album's folder makes the editor load that album.
			controlador.LoadPath = cargar;
			controlador.CryptWord = "";
			controlador.EditJobId = "";
			controlador.PriceList = new fenvavik.ProductModel.Price[0];
			controlador.Order = Pedido();
			fenvavik.ProductModel.Products.Album album = new fenvavik.ProductModel.Products.Album();
			album.Path = plantilla;
			album.MinHojas = 1;
			album.MaxHojas = 10;
			controlador.Album = album;
			controlador.MaterialList = new fenvavik.ProductModel.Material.Material[0];
			// Runs after every default is set and before run(), so the delegate can replace any of
			// them, such as the catalogue or the price list.
			if (ajustar != null) ajustar(apariencia, album);
			controlador.run();
		}

		/// <summary>Runs the message loop until the host has heard the state.</summary>
		private bool Esperar(iDeskAlbumState estado, int milisegundos)
		{
			return Esperar(delegate { return estados.Contains(estado); }, milisegundos);
		}

		/// <summary>
		/// Polls about every 10 ms while pumping messages, stopping when the condition holds or
		/// time runs out. It evaluates the condition once more at the end, so a condition met right
		/// at the deadline still counts.
		/// </summary>
		private static bool Esperar(Func<bool> condicion, int milisegundos)
		{
			DateTime limite = DateTime.Now.AddMilliseconds(milisegundos);
			while (DateTime.Now < limite && !condicion())
			{
				// Without DoEvents no timer tick, posted command or view change would run, since
				// the test itself holds the UI thread.
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return condicion();
		}

		/// <summary>The view the editor's window shows, once it shows one.</summary>
		private static Fenvavik.Aplicacion.Presentacion.VistaControl VistaActiva()
		{
			// Returns the active view of the first FormMarco found, or null while none is open.
			foreach (Form f in ToList(Application.OpenForms))
			{
				iDeskAlbum.Presentacion.Formularios.FormMarco formulario = f as iDeskAlbum.Presentacion.Formularios.FormMarco;
				if (formulario != null) return formulario.Vistas.VistaActiva;
			}
			return null;
		}

		/// <summary>The album in the editor; a new one composed by hand (the customer's Manual on the compose view).</summary>
		private iDeskAlbum.Presentacion.Vistas.VistaEditarAlbum EsperarEditor()
		{
			// Depending on the product, the editor opens on either the compose view or the edit
			// view, and both are accepted.
			Assert.True(Esperar(delegate { return VistaActiva() is iDeskAlbum.Presentacion.Vistas.VistaComponerAlbum || VistaActiva() is iDeskAlbum.Presentacion.Vistas.VistaEditarAlbum; }, 20000));
			if (VistaActiva() is iDeskAlbum.Presentacion.Vistas.VistaComponerAlbum)
				Boton(VistaActiva(), "botonManual").PerformClick();
			Assert.True(Esperar(delegate { return VistaActiva() is iDeskAlbum.Presentacion.Vistas.VistaEditarAlbum; }, 20000));
			return (iDeskAlbum.Presentacion.Vistas.VistaEditarAlbum)VistaActiva();
		}

		private static Button Boton(Control vista, string nombre)
		{
			// Searches every descendant; an unknown name throws IndexOutOfRangeException on the
			// empty result.
			return (Button)vista.Controls.Find(nombre, true)[0];
		}

		[Fact]
		public void TheAlbumOpensInTheEditorWithItsTemplateAndTheCataloguedPhotos()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			Iniciar(prueba.UbicacionPlantilla);

			iDeskAlbum.Presentacion.Vistas.VistaEditarAlbum editor = EsperarEditor();
			Assert.Equal(new[] { iDeskAlbumState.Initializing, iDeskAlbumState.Composing }, estados.ToArray());
			// Three sheets come from the test template; four files come from the catalogue Iniciar
			// sets.
			Assert.Equal(3, editor.ObtenerComposicion().Hojas.Cuenta);
			Assert.Equal(4, editor.ObtenerCatalogoImagenes().Archivos.Length);
			// the editors' texts come from iDesk's Localization.xml
			Assert.Equal("Continue", iDeskAlbum.Idiomas.LiteralesAplicacion.BotonContinuar);
			prueba.Dispose();
		}

		[Fact]
		public void ARenderingErrorReachesTheHostAsError()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			Iniciar(prueba.UbicacionPlantilla);
			EsperarEditor();

			controlador.PostAppCommand(iDeskAlbum.Operacion.IdComando.ERROR_RENDERIZADO, "render");

			Assert.True(Esperar(iDeskAlbumState.Error, 20000));
			prueba.Dispose();
		}

		[Fact]
		public void ASheetAddedInTheEditorJoinsTheAlbum()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			Iniciar(prueba.UbicacionPlantilla);
			iDeskAlbum.Presentacion.Vistas.VistaEditarAlbum editor = EsperarEditor();
			Fenvavik.ImageAlbum.Composicion.ComposicionAlbum composicion = editor.ObtenerComposicion();
			// Waits for a selected page before AGREGAR_HOJA is posted.
			Assert.True(Esperar(delegate { return composicion.ExistePaginaSeleccionada; }, 5000));

			controlador.PostAppCommand(iDeskAlbum.Operacion.IdComando.AGREGAR_HOJA);

			// The template's 3 sheets plus the one added.
			Assert.True(Esperar(delegate { return composicion.Hojas.Cuenta == 4; }, 5000));
			prueba.Dispose();
		}
	}
}
