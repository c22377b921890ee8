using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
	/// The steps before the editor, as iDesk's album product takes them (see AlbumControllerTests.Iniciar):
	/// sheet range, first month, the wizard and the automatic composition; and a gift's template.
	/// </summary>
	public sealed partial class AlbumControllerTests
	{
		private static void Pulsar(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}

		private static T EsperarVista<T>() where T : Control
		{
			Assert.True(Esperar(delegate { return VistaActiva() is T; }, 20000), typeof(T).Name + " expected, " + VistaActiva() + " shown");
			return (T)(Control)VistaActiva();
		}

		[Fact]
		public void ACalendarAlbumGoesThroughSheetRangeFirstMonthAndWizardAndIsFilledAutomatically()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			File.WriteAllText(prueba.UbicacionPlantilla, AlbumDePrueba.Plantilla.Replace("AltoPapel=\"100\">",
				"AltoPapel=\"100\" TipoPlantilla=\"OneImagePepeGrils\"><RangoHojas Minimo=\"1\" Maximo=\"2\" Predeterminado=\"1\" /><RangoHojas Minimo=\"3\" Maximo=\"10\" />"));
			Iniciar(prueba.UbicacionPlantilla, "", delegate (iDeskAlbumAppearance apariencia, fenvavik.ProductModel.Products.Album album)
			{
				album.MinimoFotosPorHoja = 1;
				album.MaximoFotosPorHoja = 2;
				album.MediaFotosPorHoja = 2;
			});

			// the customer takes the larger album of the two the product offers
			VistaElegirRangoHojas rangos = EsperarVista<VistaElegirRangoHojas>();
			Control opciones = Buscar<Infragistics.Win.UltraWinEditors.UltraOptionSet>(rangos);
			Assert.Equal(2, opciones.Controls.Count);
			((RadioButton)opciones.Controls[1]).PerformClick();
			controlador.PostAppCommand(IdComando.RIGHT_BUTTON);

			// December, the first month of the calendar
			VistaElegirFechas fechas = EsperarVista<VistaElegirFechas>();
			Pulsar(fechas.Controls.Find("uGMonth12", true)[0]);
			Assert.Equal(new DateTime(DateTime.Today.Year, 12, 1), fechas.FechaInicio);
			controlador.PostAppCommand(IdComando.RIGHT_BUTTON);

			// the wizard takes the photos in date order
			EsperarVista<VistaAlbumWizard>();
			controlador.PostAppCommand(IdComando.RIGHT_BUTTON);

			VistaEditarAlbum editor = EsperarVista<VistaEditarAlbum>();
			ComposicionAlbum composicion = editor.ObtenerComposicion();
			Assert.Equal(3, composicion.RangoHojasSeleccionado.HojasMinimo);
			Assert.Equal(new[] { iDeskAlbumState.Initializing, iDeskAlbumState.Composing }, estados.ToArray());
			// the wizard's layout: the cover left empty, the four photos one a sheet (the chosen range's 3 to 10) in date order
			Assert.Equal(5, composicion.Hojas.Cuenta);
			Assert.False(composicion.Hojas[0].MarcosFoto[0].TieneImagen);
			string[] fotos = new string[4];
			for (int i = 0; i < 4; i++)
			{
				Assert.Equal("titulo", composicion.Hojas[1 + i].Plantilla.Clave);
				fotos[i] = Path.GetFileName(composicion.Hojas[1 + i].MarcosFoto[0].ClaveImagen);
			}
			Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg", "d.jpg" }, fotos);
			prueba.Dispose();
		}

		[Fact]
		public void TheAutomaticAlbumPlacesThePhotosInTheOrderChosenInTheWizard()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			// the catalogue's product sets no photo limit per sheet (MaximoFotosPorHoja 0) and asks for more sheets than the template's 2 designs
			Iniciar(prueba.UbicacionPlantilla, "", delegate (iDeskAlbumAppearance apariencia, fenvavik.ProductModel.Products.Album album) { album.MinHojas = 4; });
			Boton(EsperarVista<VistaComponerAlbum>(), "botonAutomatico").PerformClick();

			// the customer takes the photos by name, from Z to A
			((CheckBox)EsperarVista<VistaAlbumWizard>().Controls.Find("chkSortNameDesc", true)[0]).Checked = true;
			controlador.PostAppCommand(IdComando.RIGHT_BUTTON);

			ComposicionAlbum composicion = EsperarVista<VistaEditarAlbum>().ObtenerComposicion();
			Assert.Equal(new[] { "d.jpg", "c.jpg", "b.jpg", "a.jpg" }, composicion.Marcos.Where(m => m.TieneImagen).Select(m => Path.GetFileName(m.ClaveImagen)));
			// the designs repeat over the product's sheets, as many as the preview asks for
			Assert.Equal(4, composicion.Hojas.ContarHojasNormales());
			Assert.True(composicion.ObtenerSumario().HojasUtilizadas >= composicion.Producto.HojasMinimo);
			prueba.Dispose();
		}

		[Fact]
		public void AGiftOfSeveralDesignsIsMadeWithTheOneTheCustomerChooses()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			File.WriteAllText(prueba.UbicacionPlantilla, PlantillaUnaHoja.Replace("</Album>",
				"<Plantilla Clave=\"corazones\" Papel=\"#FFFF0000\"><Capa Clave=\"Fotos\"><MarcoFoto Clave=\"f1\" Caja=\"50;10;100;80\" /></Capa></Plantilla></Album>"));
			List<iDeskGiftState> estados = new List<iDeskGiftState>();
			using (iDeskGiftControler regalo = IniciarRegalo(prueba.UbicacionPlantilla, estados))
			{
				ListBox disenos = Buscar<ListBox>(EsperarVista<VistaElegirPlantilla>());
				Assert.Equal(2, disenos.Items.Count);
				disenos.SelectedIndex = 1;
				regalo.PostAppCommand(IdComando.RIGHT_BUTTON);

				VistaEditarGift editor = EsperarVista<VistaEditarGift>();
				Assert.Equal(1, editor.ObtenerComposicion().Hojas.Cuenta);
				Assert.Equal("corazones", editor.ObtenerComposicion().Hojas[0].Plantilla.Clave);
			}
			prueba.Dispose();
		}

		/// <summary>The customer opens the tab and the group of the panel that holds the control.</summary>
		private static void Mostrar(Control control)
		{
			for (Control c = control; c != null; c = c.Parent)
			{
				if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
				if (c is Infragistics.Win.Misc.UltraExpandableGroupBox) ((Infragistics.Win.Misc.UltraExpandableGroupBox)c).Expanded = true;
			}
		}

		/// <summary>The customer double-clicks the first item of a material palette of the editor.</summary>
		private static void ElegirMaterial(ListView paleta)
		{
			Mostrar(paleta);
			Assert.True(Esperar(delegate { return paleta.Items.Count > 0; }, 5000), paleta.Name + " empty");
			Esperar(delegate { return false; }, 300);
			paleta.Items[0].Selected = true;
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(paleta, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void SheetsPhotosAndTheMaterialOfTheCatalogueAreEditedInTheAlbumEditor()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			// the product's material: one category each of the masks, cliparts and backgrounds, with one image
			foreach (string categoria in new[] { Path.Combine("Mascaras", "Mascaras1"), Path.Combine("Cliparts", "Cliparts1"), Path.Combine("Fondos", "Fondos1") })
				using (System.Drawing.Bitmap motivo = new System.Drawing.Bitmap(60, 60))
					motivo.Save(Path.Combine(Carpeta(Path.Combine("Material", categoria)), "motivo.png"), System.Drawing.Imaging.ImageFormat.Png);
			CtrlEditorComposicion editor = EditorConFoto(prueba);
			VistaEditarAlbum vista = (VistaEditarAlbum)VistaActiva();
			ComposicionAlbum composicion = vista.ObtenerComposicion();
			MarcoFoto marco = composicion.Hojas[0].MarcosFoto[0];

			// the photo moved within its frame, then a mask put on the frame
			controlador.PostAppCommand(IdComando.MOVER_E);
			Assert.True(Esperar(delegate { return marco.Ajuste.Desplazamiento.Width == 2f; }, 5000));
			ElegirMaterial((ListView)vista.Controls.Find("listaMascaras", true)[0]);
			Assert.False(marco.ObtenerTema().Mascara.EsVacio);

			// a clipart and, for this sheet only, a background texture
			ElegirMaterial((ListView)vista.Controls.Find("listaCliparts", true)[0]);
			Assert.NotEmpty(composicion.Hojas[0].ObtenerDiseño().Figuras.OfType<Clipart>());
			Contestar<iDeskAlbum.Presentacion.Dialogos.DlgFondo>("botonActual");
			ElegirMaterial((ListView)vista.Controls.Find("listaFondos", true)[0]);
			Assert.True(Esperar(delegate { return !string.IsNullOrEmpty(composicion.Hojas[0].ObtenerDiseño().Papel.Interior.TexturaInterior); }, 10000));
			Assert.True(string.IsNullOrEmpty(composicion.Hojas[1].ObtenerDiseño().Papel.Interior.TexturaInterior));

			// the second sheet moved after the third, from the sheet list
			PaginaComposicionBase segunda = composicion.Hojas[1];
			Fenvavik.ImageAlbum.Controles.ListaHojasAlbum.CtrlListaHojasAlbum hojas = Buscar<Fenvavik.ImageAlbum.Controles.ListaHojasAlbum.CtrlListaHojasAlbum>(vista);
			Mostrar(hojas);
			hojas.SeleccionarHoja(segunda, true);
			Assert.True(Esperar(delegate { return editor.ObtenerPaginaSeleccionada() == segunda; }, 5000));
			controlador.PostAppCommand(IdComando.MOVER_HOJA_ABAJO);
			Assert.True(Esperar(delegate { return composicion.Hojas[2] == segunda; }, 5000));
			Assert.Equal("titulo", composicion.Hojas[1].Plantilla.Clave);
			prueba.Dispose();
		}

		[Fact]
		public void BrightnessSetInTheAdjustmentsViewStaysWithThePhoto()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			CtrlEditorComposicion editor = EditorConFoto(prueba);
			Fenvavik.ImageAlbum.Catalogacion.Imagenes.ArchivoCatalogoImagenes foto = editor.ObtenerImagenSeleccionada();

			controlador.PostAppCommand(IdComando.AJUSTAR_AVANZADO);
			VistaAjustes ajustes = EsperarVista<VistaAjustes>();
			// the customer drags the brightness bar, and the photo in the view follows
			((TrackBar)ajustes.Controls.Find("trackBrillo", true)[0]).Value = 300;
			Assert.True(Esperar(delegate { return ajustes.ObtenerModelo().ImagenEdAvanzada.Ajuste.Operaciones.TieneContraste; }, 5000));
			controlador.PostAppCommand(IdComando.RIGHT_BUTTON);

			VistaEditarAlbum vista = EsperarVista<VistaEditarAlbum>();
			Assert.Equal(300f, foto.Ajuste.Operaciones.AjusteContraste.Brillo);
			// the album shows the red photo lighter: 300 of 1000 adds 76 to each channel
			System.Drawing.Bitmap mostrada = (System.Drawing.Bitmap)vista.ObtenerComposicion().GestorImagenesAlbum.CargarImagen(foto.Clave);
			Assert.InRange(mostrada.GetPixel(10, 10).G, 66, 86);
			prueba.Dispose();
		}
	}
}
