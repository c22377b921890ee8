/*
 * Runs the later steps of the album editor, plus the gift and composition editors, through shared
 * helpers. EditorConFoto starts the album with Iniciar, waits for the edit view and, through
 * PonerFoto, assigns the first catalogue photo to the first frame of the selected page. Each test
 * then posts commands with PostAppCommand and waits, using Esperar, for a view, a state or a
 * change in the composition's model. Contestar answers dialogs by swapping the general closing
 * timer for one that clicks a named button. Mouse input comes from calling Control's protected
 * handlers through reflection, and an outside window is clicked with the xdotool command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.Tests.Engine;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Vistas;
using PhotoProducts.Albums;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	/// <summary>
	/// The later album jobs, each run in the editor iDesk opens (see AlbumControllerTests.Iniciar):
	/// text, red-eye, colour adjustment, review, save and load back, prepare, PreFlight, finish; and a
	/// gift and a composition prepared from their editors.
	/// </summary>
	public sealed partial class AlbumControllerTests
	{
		/// <summary>
		/// Null until Contestar creates it; Dispose checks for that.
		/// </summary>
		private Timer contestar;

		/// <summary>
		/// Depth first: each child is tested and then searched before its next sibling, so the
		/// first match in that order wins; returns null when nothing matches.
		/// </summary>
		private static T Buscar<T>(Control raiz) where T : Control
		{
			foreach (Control c in raiz.Controls)
			{
				T encontrado = (c as T) ?? Buscar<T>(c);
				if (encontrado != null) return encontrado;
			}
			return null;
		}

		/// <summary>Answers the editor's modal dialogs of type T with the button of that name (none: leaves them to close themselves); closes the others.</summary>
		private void Contestar<T>(string boton) where T : Form
		{
			// The general timer would close the T dialog before it could be answered, so it is
			// stopped first.
			cerrarDialogos.Stop();
			contestar = new Timer();
			contestar.Interval = 200;
			contestar.Tick += delegate
			{
				foreach (Form f in ToList(Application.OpenForms))
				{
					if (!f.Modal) continue;
					// Modal forms of any other type are still closed, just as the general timer
					// did.
					if (!(f is T))
						f.Close();
					else if (boton != null)
						((Button)typeof(T).GetField(boton, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
				}
			};
			contestar.Start();
		}

		/// <summary>The album open in the editor, the customer's first photo put in the cover's frame, the frame selected.</summary>
		private CtrlEditorComposicion EditorConFoto(AlbumDePrueba prueba, Action<iDeskAlbumAppearance, fenvavik.ProductModel.Products.Album> ajustar = null)
		{
			// ajustar is passed through to Iniciar, so it runs before run().
			Iniciar(prueba.UbicacionPlantilla, "", ajustar);
			VistaEditarAlbum vista = EsperarEditor();
			// Puts the first catalogue photo into the first frame of the selected page.
			PonerFoto(controlador, vista);
			// and clicks the frame again
			CtrlEditorComposicion editor = Buscar<CtrlEditorComposicion>(vista);
			// Selects the frame once more after the photo is assigned, so the test starts with
			// that frame as the editor's current selection.
			editor.SeleccionarMarco(editor.ObtenerPaginaSeleccionada().MarcosFoto[0]);
			return editor;
		}

		[Fact]
		public void TextTypedInTheKeyboardPanelGoesIntoANewTextFrame()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			CtrlEditorComposicion editor = EditorConFoto(prueba);

			controlador.PostAppCommand(IdComando.AGREGAR_MARCO_TEXTO);
			// The command selects a new text frame; the keyboard panel form shows after it.
			Assert.True(Esperar(delegate { return editor.EsMarcoTextoSeleccionado; }, 5000));
			iDeskAlbum.Presentacion.Formularios.FormEditorTexto panel = null;
			Assert.True(Esperar(delegate
			{
				foreach (Form f in ToList(Application.OpenForms))
					if (f is iDeskAlbum.Presentacion.Formularios.FormEditorTexto && f.Visible) panel = (iDeskAlbum.Presentacion.Formularios.FormEditorTexto)f;
				return panel != null;
			}, 5000));
			// Setting the rich text box's text should pass straight into the selected text frame's
			// model.
			Buscar<RichTextBox>(panel).Text = "Happy birthday";

			Assert.Equal("Happy birthday", editor.ObtenerMarcoTextoSeleccionado().Texto);
			prueba.Dispose();
		}

		[Fact]
		public void RedEyeRegionsMarkedInTheRedEyeViewStayWithThePhoto()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			CtrlEditorComposicion editor = EditorConFoto(prueba);
			ArchivoCatalogoImagenes foto = editor.ObtenerImagenSeleccionada();

			controlador.PostAppCommand(IdComando.RED_EYES);
			Assert.True(Esperar(delegate { return VistaActiva() is VistaRedEyes; }, 10000));
			Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlEditorRedEyes ojos = Buscar<Fenvavik.ImageAlbum.Controles.EditorRedEyes.CtrlEditorRedEyes>(VistaActiva());
			// The condition is never true, so these plain waits pump messages for the full 500 ms
			// and 300 ms while the view and the add mode settle.
			Esperar(delegate { return false; }, 500);
			controlador.PostAppCommand(IdComando.AGREGAR);
			Esperar(delegate { return false; }, 300);
			// the customer drags a box over the eye
			Raton(ojos, "OnMouseDown", ojos.Width / 2 - 10, ojos.Height / 2 - 10);
			Raton(ojos, "OnMouseMove", ojos.Width / 2 + 10, ojos.Height / 2 + 10);
			Raton(ojos, "OnMouseUp", ojos.Width / 2 + 10, ojos.Height / 2 + 10);
			controlador.PostAppCommand(IdComando.CONTINUAR);

			Assert.True(Esperar(delegate { return VistaActiva() is VistaEditarAlbum; }, 10000));
			// Exactly one region should be stored on the photo's adjustments after the red-eye
			// view is left with CONTINUAR.
			Assert.Single(foto.Ajuste.Operaciones.AjusteRedEyes.Regiones);
			prueba.Dispose();
		}

		private static string Xdotool(string argumentos)
		{
			// Standard output is read to the end before WaitForExit, so a full pipe cannot block
			// the child process; the trimmed output is empty when nothing was found.
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("xdotool", argumentos) { UseShellExecute = false, RedirectStandardOutput = true };
			using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(info))
			{
				string salida = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return salida.Trim();
			}
		}

		private static void Raton(Control control, string metodo, int x, int y)
		{
			// Calls the protected handler directly, so the control's own mouse code runs without
			// any real pointer; each call is one left-button event at x, y.
			typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control,
				new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void PerfectlyClearChosenForTheSelectedPhotoMarksItForTheIsysPlugin()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			CtrlEditorComposicion editor = EditorConFoto(prueba);
			ArchivoCatalogoImagenes foto = editor.ObtenerImagenSeleccionada();
			// The dialog asking which photos to correct is answered with botonSeleccionada, so
			// only the selected photo is meant to change.
			Contestar<iDeskAlbum.Presentacion.Dialogos.DlgAutoAjuste>("botonSeleccionada");

			controlador.PostAppCommand(IdComando.PERFECT_COLOR);

			Assert.True(Esperar(delegate { return foto.Ajuste.Operaciones.TienePerfectlyClear; }, 10000));
			// The correction also marks the photo as needing the plug-in.
			Assert.True(foto.Ajuste.Operaciones.RequierePluginIsys);
			// the editor shows it corrected by the ISYS plug-in (DCS4Plugins)
			Assert.NotNull(editor.ObtenerPaginaSeleccionada().Composicion.GestorImagenesAlbum.CargarImagen(foto.Clave));
			prueba.Dispose();
		}

		[Fact]
		public void TheReviewShowsTheAlbumAndItsPreview()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			EditorConFoto(prueba);

			// The review view has to show before PREVIEW_ALBUM is posted.
			controlador.PostAppCommand(IdComando.REVISAR_PEDIDO);
			Assert.True(Esperar(delegate { return VistaActiva() is VistaRevisarAlbum; }, 10000));
			controlador.PostAppCommand(IdComando.PREVIEW_ALBUM);
			Assert.True(Esperar(delegate { return VistaActiva() is VistaPreviewAlbum; }, 10000));
			prueba.Dispose();
		}

		[Fact]
		public void ASavedAlbumLoadsBackWithItsPhoto()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			// iDesk names each photo's screen and stamp copies in the catalogue folder; the catalogue makes them
			EditorConFoto(prueba, delegate
			{
				// Gives each photo Screen and Stamp paths in a SCREEN folder under its own file
				// name; the catalogue creates those files.
				foreach (InfoPicture foto in controlador.Catalog)
					foto.Screen = foto.Stamp = Path.Combine(Carpeta("SCREEN"), Path.GetFileName(foto.Original));
			});
			// With a null button the save dialog is left to close itself, while any other modal
			// form is closed.
			Contestar<iDeskAlbum.Presentacion.Dialogos.DlgGuardar>(null);
			// on Saved iDesk writes its own copy of the product into the album's folder (WorkFlowNew.AlbumSaved)
			controlador.StateChanged += delegate (object sender, iDeskAlbumStateEventArgs e)
			{
				// Writes album.xml into SavePath with ConfigManager when the Saved state arrives.
				if (e.State == iDeskAlbumState.Saved)
					fenvavik.utils.ConfigManager.Save(Path.Combine(controlador.SavePath, "album.xml"), controlador.Album);
			};

			controlador.PostAppCommand(IdComando.GUARDAR_Y_SALIR);
			// Saving and exiting ends in Disposed, and Saved has to appear among the earlier
			// states.
			Assert.True(Esperar(iDeskAlbumState.Disposed, 10000));
			Assert.Contains(iDeskAlbumState.Saved, estados);

			// iDesk opens the saved album again with its folder as LoadPath, and no new photos
			string guardado = controlador.SavePath;
			// The first controller is disposed before Iniciar replaces the field, and estados is
			// cleared so only the second run's states remain.
			controlador.Dispose();
			estados.Clear();
			// The catalogue is empty here, so the four photos asserted below can only come from
			// the saved album in LoadPath.
			Iniciar(prueba.UbicacionPlantilla, guardado, delegate { controlador.Catalog = new InfoPicture[0]; controlador.EnableAutoSave = true; });
			VistaEditarAlbum vista = EsperarEditor();
			Assert.Equal(3, vista.ObtenerComposicion().Hojas.Cuenta);
			Assert.Equal(4, vista.ObtenerCatalogoImagenes().Archivos.Length);
			// The cover's frame should point to the first catalogue file, the photo PonerFoto put
			// there before saving.
			Assert.Equal(vista.ObtenerCatalogoImagenes().Archivos[0].Clave, vista.ObtenerComposicion().Hojas[0].MarcosFoto[0].ClaveImagen);

			// and finished: confirmed, it is saved again (its photos already stored) before it goes back to iDesk
			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);
			// Confirming the loaded album has to reach Finished as well.
			Assert.True(Esperar(iDeskAlbumState.Finished, 40000));
			prueba.Dispose();
		}

		// A character a file name cannot hold, typed in the project's name, is left out, and the customer's next
		// keys go on where the caret was.
		[Fact]
		public void TypingGoesOnAtTheCaretAfterACharacterIsLeftOutOfTheProjectName()
		{
			// Created but never shown; CreateControl gives the text box a handle, so its caret and
			// selection work.
			using (iDeskAlbum.Presentacion.Dialogos.DlgGuardarNombre dialogo = new iDeskAlbum.Presentacion.Dialogos.DlgGuardarNombre())
			{
				// The text box is read from a private field through reflection.
				TextBox nombre = (TextBox)typeof(iDeskAlbum.Presentacion.Dialogos.DlgGuardarNombre).GetField("txtProjectName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialogo);
				dialogo.CreateControl();
				dialogo.ProjectNameText = "Viaje";
				// The caret goes after the five characters of "Viaje".
				nombre.SelectionStart = 5;
				// The slash cannot be part of a file name and is dropped; the next insert lands at
				// the caret and gives "Viaje 2020".
				nombre.SelectedText = "/";
				nombre.SelectedText = " 2020";
				Assert.Equal("Viaje 2020", dialogo.ProjectNameText);
			}
		}

		[Fact]
		public void ARedEyeRegionStaysWithTheSavedAlbumAndGoesInItsSpool()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			CtrlEditorComposicion editor = EditorConFoto(prueba, delegate
			{
				foreach (InfoPicture foto in controlador.Catalog)
					foto.Screen = foto.Stamp = Path.Combine(Carpeta("SCREEN"), Path.GetFileName(foto.Original));
			});
			// the customer marks an eye in the red-eye view and continues (VistaRedEyes)
			Rectangle[] ojo = { new Rectangle(190, 140, 20, 15) };
			// Instead of mouse input, the red-eye edit runs through the edit view's controller: a
			// 20x15 region at 190,140 of the 400x300 photo Foto writes.
			iDeskAlbum.Operacion.Controlador editorAlbum = ((VistaEditarAlbum)VistaActiva()).ObtenerControlador();
			editorAlbum.ComenzarEdicionRedEyes(editor.ObtenerImagenSeleccionada());
			editorAlbum.ConfirmarEdicionRedEyes(new Size(400, 300), ojo);
			Contestar<iDeskAlbum.Presentacion.Dialogos.DlgGuardar>(null);
			controlador.PostAppCommand(IdComando.GUARDAR_Y_SALIR);
			Assert.True(Esperar(iDeskAlbumState.Disposed, 10000));

			string guardado = controlador.SavePath;
			controlador.Dispose();
			// Reloads from the saved folder with an empty catalogue, so the region can only come
			// from the saved album.
			Iniciar(prueba.UbicacionPlantilla, guardado, delegate { controlador.Catalog = new InfoPicture[0]; });
			VistaEditarAlbum vista = EsperarEditor();
			// Finds the catalogue file by the key the cover's frame holds.
			ArchivoCatalogoImagenes enMarco = vista.ObtenerCatalogoImagenes().ObtenerArchivoPorClave(vista.ObtenerComposicion().Hojas[0].MarcosFoto[0].ClaveImagen);
			Assert.Equal(ojo, enMarco.Ajuste.Operaciones.AjusteRedEyes.Regiones);

			// confirmed, the spool in the order folder carries it to the lab
			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);
			Assert.True(Esperar(iDeskAlbumState.Finished, 40000));
			// Reads back the first *.spool file in the order folder; with none there, the index
			// throws.
			using (Fenvavik.ImageAlbum.Renderizado.TrabajoRenderizadoAlbum trabajo = new Fenvavik.ImageAlbum.Almacenamiento.GestorAlmacenamientoAlbum(prueba.Traza).RecuperarTrabajoRenderizado(
				new Fenvavik.ImageAlbum.Almacenamiento.AlmacenamientoAlbumNoEditable(prueba.Traza), null, new GestorImportacionAlbum(prueba.Traza, prueba.Carpeta), Directory.GetFiles(controlador.Order.IOFPath, "*.spool")[0]))
			{
				// The region read from the spool should equal the one confirmed in the editor.
				Assert.Equal(ojo, trabajo.Composicion.CatalogoImagenes.Archivos[0].Ajuste.Operaciones.AjusteRedEyes.Regiones);
			}
			prueba.Dispose();
		}

		[Fact]
		public void APreparedOrderHasItsPhotoSpoolAndCataloguePrice()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			// the album's price as the catalogue stores it (billing by ranges, TRAMOS)
			EditorConFoto(prueba, delegate
			{
				// A single price band from 1 to 9999 at 29.90, so any album falls into it.
				controlador.PriceList = new[] { new fenvavik.ProductModel.Price { PriceFrom = 1, PriceTo = 9999, PriceValue = "29.90", PriceNumericalValue = 29.90m } };
			});

			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);

			Assert.True(Esperar(iDeskAlbumState.Finished, 40000));
			Assert.Single(controlador.Order.JobList);
			// Compared to two decimal places.
			Assert.Equal(29.90, controlador.Order.JobList[0].JobPriceAmount, 2);
			// One photo in the album gives exactly one JPEG and one spool in the order folder.
			Assert.Single(Directory.GetFiles(controlador.Order.IOFPath, "*.jpg"));
			Assert.Single(Directory.GetFiles(controlador.Order.IOFPath, "*.spool"));
			prueba.Dispose();
		}

		[Fact]
		public void ARemoteRenderedAlbumIsCheckedByThePreFlightProgram()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			Iniciar(prueba.UbicacionPlantilla, "", delegate (iDeskAlbumAppearance apariencia, fenvavik.ProductModel.Products.Album album)
			{
				// as WorkFlowNew.LoadAlbum sets it up, and a product the lab renders from its spool
				apariencia.PreFlightEnabled = "true";
				// The program is looked for in a PreFlight folder beside the test assembly.
				apariencia.PreFlightExePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PreFlight");
				apariencia.PreFlightLevel = "error";
				album.RenderMode = 3;
			});
			EsperarEditor();

			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);

			// the PreFlight program checks the spool and waits for the customer's Continue (its button at 580,8 of the 800x44 bottom panel)
			Assert.True(Esperar(delegate { return VistaActiva() is VistaFinalizarPedido; }, 40000));
			string ventana = "";
			// Polls until xdotool finds a visible window named exactly PreFlight, keeping its id
			// in ventana.
			Assert.True(Esperar(delegate { return (ventana = Xdotool("search --onlyvisible --name ^PreFlight$")).Length > 0; }, 40000));
			Assert.True(Esperar(delegate
			{
				// Only the first id is used, since the search can list several. The click is
				// repeated each round until Finished is seen within 2 s, for 40 s at most.
				Xdotool("mousemove --window " + ventana.Split('\n')[0] + " 630 538 click 1");
				return Esperar(iDeskAlbumState.Finished, 2000);
			}, 40000));
			// The check should leave exactly one _pf.log in the order folder.
			Assert.Single(Directory.GetFiles(controlador.Order.IOFPath, "*_pf.log"));
			prueba.Dispose();
		}

		[Fact]
		public void FinishingHandsTheOrderBackToIDesk()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			EditorConFoto(prueba);

			controlador.PostAppCommand(IdComando.FINALIZAR_PEDIDO);

			Assert.True(Esperar(iDeskAlbumState.Disposed, 20000));
			// The last two states have to be Finished and then Disposed, in that order.
			Assert.Equal(new[] { iDeskAlbumState.Finished, iDeskAlbumState.Disposed }, estados.GetRange(estados.Count - 2, 2).ToArray());
			prueba.Dispose();
		}
			/// <summary>A one-sheet product, as gifts and compositions are.</summary>
		private const string PlantillaUnaHoja = "<Album Clave=\"taza\" AnchoPapel=\"200\" AltoPapel=\"100\"><Plantilla Clave=\"doble\" Papel=\"#FFFFFFFF\"><Capa Clave=\"Fotos\">" +
			"<MarcoFoto Clave=\"f1\" Caja=\"10;10;80;80\" /></Capa></Plantilla></Album>";

		/// <summary>The customer picks the first frame of the sheet and the first photo of the list, and puts it there.</summary>
		private static void PonerFoto(iDeskControllerBase controlador, VistaEditarBase vista)
		{
			// Takes the controller's base type, so the same steps serve the album, gift and
			// composition editors.
			CtrlEditorComposicion editor = Buscar<CtrlEditorComposicion>(vista);
			Assert.True(Esperar(delegate { return editor.ObtenerPaginaSeleccionada() != null; }, 5000));
			MarcoFoto marco = editor.ObtenerPaginaSeleccionada().MarcosFoto[0];
			editor.SeleccionarMarco(marco);
			// The first photo in the list is selected, then ASIGNAR_FOTO puts it into the selected
			// frame.
			Buscar<Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.CtrlListaFotosAlbum>(vista).SeleccionarFoto(0, true);
			controlador.PostAppCommand(IdComando.ASIGNAR_FOTO);
			// The command is handled later in the message loop, so the test waits for the frame to
			// hold an image.
			Assert.True(Esperar(delegate { return marco.TieneImagen; }, 5000));
		}

		/// <summary>The gift editor started as iDesk starts it (WorkFlowNew.Views LoadGift, WorkFlowNew.Editors) with the template at plantilla.</summary>
		private iDeskGiftControler IniciarRegalo(string plantilla, List<iDeskGiftState> estados)
		{
			// Set up the same way as Iniciar, with the gift's own types, a one-photo catalogue and
			// a Gift product with no sheet range.
			iDeskGiftAppearance apariencia = new iDeskGiftAppearance();
			apariencia.CodecsFolder = Carpeta("Codecs");
			apariencia.MaterialFolder = Carpeta("Material");
			apariencia.LogFolder = Carpeta("Logs");
			apariencia.ImagesBasePath = Path.Combine(Data, "Img");
			apariencia.AppearanceBasePath = Data;
			iDeskGiftLocalization localizacion = new iDeskGiftLocalization();
			localizacion.LanguageFolder = Path.Combine(Data, "Config", "Localization");
			localizacion.LanguageCode = "en";
			iDeskGiftControler regalo = new iDeskGiftControler(apariencia, localizacion);
			// Subscribed before run() so Initializing is recorded in the caller's list.
			regalo.StateChanged += delegate (object sender, iDeskGiftStateEventArgs e) { estados.Add(e.State); };
			regalo.SetApplicationName("iDesk");
			regalo.Catalog = new InfoPicture[] { Foto(1, "a.jpg", Color.Red) };
			regalo.CatalogPath = Carpeta("catalogo");
			regalo.WorkPath = Carpeta("trabajo");
			regalo.SavePath = Carpeta("guardado");
			regalo.LoadPath = "";
			regalo.CryptWord = "";
			regalo.PriceList = new fenvavik.ProductModel.Price[0];
			regalo.Order = Pedido();
			fenvavik.ProductModel.Products.Gift producto = new fenvavik.ProductModel.Products.Gift();
			producto.Path = plantilla;
			regalo.Gift = producto;
			regalo.MaterialList = new fenvavik.ProductModel.Material.Material[0];
			// The caller owns the returned controller and disposes it.
			regalo.run();
			return regalo;
		}

		[Fact]
		public void APreparedGiftHasItsPhotoInTheOrderFolder()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			File.WriteAllText(prueba.UbicacionPlantilla, PlantillaUnaHoja);
			List<iDeskGiftState> estados = new List<iDeskGiftState>();
			using (iDeskGiftControler regalo = IniciarRegalo(prueba.UbicacionPlantilla, estados))
			{
				// With the single design of PlantillaUnaHoja, the test expects the edit view with
				// no design choice before it.
				Assert.True(Esperar(delegate { return VistaActiva() is VistaEditarGift; }, 20000));
				Assert.Equal(new[] { iDeskGiftState.Initializing, iDeskGiftState.Composing }, estados.ToArray());
				PonerFoto(regalo, (VistaEditarGift)VistaActiva());

				regalo.PostAppCommand(IdComando.PREPARAR_PEDIDO);

				Assert.True(Esperar(delegate { return estados.Contains(iDeskGiftState.Finished); }, 40000));
				Assert.Single(regalo.Order.JobList);
				Assert.Single(Directory.GetFiles(regalo.Order.IOFPath, "*.jpg"));
			}
			prueba.Dispose();
		}

		[Fact]
		public void APreparedCompositionHasItsPhotoInTheOrderFolder()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			File.WriteAllText(prueba.UbicacionPlantilla, PlantillaUnaHoja);
			iDeskComposerAppearance apariencia = new iDeskComposerAppearance();
			apariencia.CodecsFolder = Carpeta("Codecs");
			apariencia.MaterialFolder = Carpeta("Material");
			apariencia.LogFolder = Carpeta("Logs");
			apariencia.ImagesBasePath = Path.Combine(Data, "Img");
			apariencia.AppearanceBasePath = Data;
			iDeskComposerLocalization localizacion = new iDeskComposerLocalization();
			localizacion.LanguageFolder = Path.Combine(Data, "Config", "Localization");
			localizacion.LanguageCode = "en";
			List<iDeskComposerState> estados = new List<iDeskComposerState>();
			// Built and filled inline the same way as the gift; the using block disposes the
			// controller before the test data is removed.
			using (iDeskComposerControler composicion = new iDeskComposerControler(apariencia, localizacion))
			{
				composicion.StateChanged += delegate (object sender, iDeskComposerStateEventArgs e) { estados.Add(e.State); };
				composicion.SetApplicationName("iDesk");
				composicion.Catalog = new InfoPicture[] { Foto(1, "a.jpg", Color.Red) };
				composicion.CatalogPath = Carpeta("catalogo");
				composicion.WorkPath = Carpeta("trabajo");
				composicion.SavePath = Carpeta("guardado");
				composicion.LoadPath = "";
				composicion.CryptWord = "";
				composicion.PriceList = new fenvavik.ProductModel.Price[0];
				composicion.Order = Pedido();
				fenvavik.ProductModel.Products.Composition producto = new fenvavik.ProductModel.Products.Composition();
				producto.Path = prueba.UbicacionPlantilla;
				composicion.Composition = producto;
				composicion.MaterialList = new fenvavik.ProductModel.Material.Material[0];
				composicion.run();
				Assert.True(Esperar(delegate { return VistaActiva() is VistaEditarComposer; }, 20000));
				// The composer reports the same two opening states as the album and the gift.
				Assert.Equal(new[] { iDeskComposerState.Initializing, iDeskComposerState.Composing }, estados.ToArray());
				PonerFoto(composicion, (VistaEditarComposer)VistaActiva());

				composicion.PostAppCommand(IdComando.PREPARAR_PEDIDO);

				Assert.True(Esperar(delegate { return estados.Contains(iDeskComposerState.Finished); }, 40000));
				Assert.Single(composicion.Order.JobList);
				// The prepared composition's single photo ends up as one JPEG in the order folder.
				Assert.Single(Directory.GetFiles(composicion.Order.IOFPath, "*.jpg"));
			}
			prueba.Dispose();
		}
	}
}
