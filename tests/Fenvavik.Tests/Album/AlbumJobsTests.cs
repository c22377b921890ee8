using System;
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
	/// text, red-eye, colour adjustment, review, save and load back, prepare, PreFlight, finish.
	/// </summary>
	public sealed partial class AlbumControllerTests
	{
		private Timer contestar;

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
			cerrarDialogos.Stop();
			contestar = new Timer();
			contestar.Interval = 200;
			contestar.Tick += delegate
			{
				foreach (Form f in ToList(Application.OpenForms))
				{
					if (!f.Modal) continue;
					if (!(f is T))
						f.Close();
					else if (boton != null)
						((Button)typeof(T).GetField(boton, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
				}
			};
			contestar.Start();
		}

		/// <summary>The album open in the editor with the first catalogue photo in the cover's frame, selected.</summary>
		private CtrlEditorComposicion EditorConFoto(AlbumDePrueba prueba)
		{
			Iniciar(prueba.UbicacionPlantilla);
			VistaEditarAlbum vista = EsperarEditor();
			ComposicionAlbum composicion = vista.ObtenerComposicion();
			Assert.True(Esperar(delegate { return composicion.ExistePaginaSeleccionada; }, 5000));
			CtrlEditorComposicion editor = Buscar<CtrlEditorComposicion>(vista);
			MarcoFoto marco = editor.ObtenerPaginaSeleccionada().MarcosFoto[0];
			marco.EstablecerImagen(vista.ObtenerCatalogoImagenes().Archivos[0].Clave, 0f);
			editor.SeleccionarMarco(marco);
			Application.DoEvents();
			return editor;
		}

		[Fact]
		public void TextTypedInTheKeyboardPanelGoesIntoANewTextFrame()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			CtrlEditorComposicion editor = EditorConFoto(prueba);

			controlador.PostAppCommand(IdComando.AGREGAR_MARCO_TEXTO);
			Assert.True(Esperar(delegate { return editor.EsMarcoTextoSeleccionado; }, 5000));
			iDeskAlbum.Presentacion.Formularios.FormEditorTexto panel = null;
			Assert.True(Esperar(delegate
			{
				foreach (Form f in ToList(Application.OpenForms))
					if (f is iDeskAlbum.Presentacion.Formularios.FormEditorTexto && f.Visible) panel = (iDeskAlbum.Presentacion.Formularios.FormEditorTexto)f;
				return panel != null;
			}, 5000));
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
			Esperar(delegate { return false; }, 500);
			controlador.PostAppCommand(IdComando.AGREGAR);
			Esperar(delegate { return false; }, 300);
			// the customer drags a box over the eye
			Raton(ojos, "OnMouseDown", ojos.Width / 2 - 10, ojos.Height / 2 - 10);
			Raton(ojos, "OnMouseMove", ojos.Width / 2 + 10, ojos.Height / 2 + 10);
			Raton(ojos, "OnMouseUp", ojos.Width / 2 + 10, ojos.Height / 2 + 10);
			controlador.PostAppCommand(IdComando.CONTINUAR);

			Assert.True(Esperar(delegate { return VistaActiva() is VistaEditarAlbum; }, 10000));
			Assert.Single(foto.Ajuste.Operaciones.AjusteRedEyes.Regiones);
			prueba.Dispose();
		}

		private static string Xdotool(string argumentos)
		{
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
			typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control,
				new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void PerfectlyClearChosenForTheSelectedPhotoMarksItForTheIsysPlugin()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			CtrlEditorComposicion editor = EditorConFoto(prueba);
			ArchivoCatalogoImagenes foto = editor.ObtenerImagenSeleccionada();
			Contestar<iDeskAlbum.Presentacion.Dialogos.DlgAutoAjuste>("botonSeleccionada");

			controlador.PostAppCommand(IdComando.PERFECT_COLOR);

			Assert.True(Esperar(delegate { return foto.Ajuste.Operaciones.TienePerfectlyClear; }, 10000));
			Assert.True(foto.Ajuste.Operaciones.RequierePluginIsys);
			prueba.Dispose();
		}

		[Fact]
		public void TheReviewShowsTheAlbumAndItsPreview()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			EditorConFoto(prueba);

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
			EditorConFoto(prueba);
			Contestar<iDeskAlbum.Presentacion.Dialogos.DlgGuardar>(null);

			controlador.PostAppCommand(IdComando.GUARDAR_Y_SALIR);
			Assert.True(Esperar(iDeskAlbumState.Disposed, 20000));
			Assert.Contains(iDeskAlbumState.Saved, estados);

			// iDesk opens the saved album again with its folder as LoadPath
			string guardado = controlador.SavePath;
			controlador.Dispose();
			estados.Clear();
			cerrarDialogos.Start();
			Iniciar(prueba.UbicacionPlantilla, guardado);
			VistaEditarAlbum vista = EsperarEditor();
			Assert.Equal(3, vista.ObtenerComposicion().Hojas.Cuenta);
			Assert.Equal(vista.ObtenerCatalogoImagenes().Archivos[0].Clave, vista.ObtenerComposicion().Hojas[0].MarcosFoto[0].ClaveImagen);
			prueba.Dispose();
		}

		[Fact]
		public void APreparedOrderHasItsPhotoAndSpoolInTheOrderFolder()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			EditorConFoto(prueba);

			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);

			Assert.True(Esperar(iDeskAlbumState.Finished, 40000));
			Assert.Single(controlador.Order.JobList);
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
				apariencia.PreFlightExePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PreFlight");
				apariencia.PreFlightLevel = "error";
				album.RenderMode = 3;
			});
			EsperarEditor();

			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);

			// the PreFlight program checks the spool and waits for the customer's Continue (its button at 580,8 of the 800x44 bottom panel)
			Assert.True(Esperar(delegate { return VistaActiva() is VistaFinalizarPedido; }, 40000));
			string ventana = "";
			Assert.True(Esperar(delegate { return (ventana = Xdotool("search --onlyvisible --name ^PreFlight$")).Length > 0; }, 40000));
			Assert.True(Esperar(delegate
			{
				Xdotool("mousemove --window " + ventana.Split('\n')[0] + " 630 538 click 1");
				return Esperar(iDeskAlbumState.Finished, 2000);
			}, 40000));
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
			Assert.Equal(new[] { iDeskAlbumState.Finished, iDeskAlbumState.Disposed }, estados.GetRange(estados.Count - 2, 2).ToArray());
			prueba.Dispose();
		}
	}
}
