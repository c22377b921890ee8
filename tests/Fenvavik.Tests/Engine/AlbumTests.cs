/*
 * AlbumDePrueba is an xUnit class fixture shared by every AlbumTests test. It writes a three-sheet
 * album template into a fresh temp folder, makes one-colour photos there on demand, and wraps the
 * steps of opening the template as an Album, attaching a photo catalog and composing it. The tests
 * add photos to their own catalog, then compose with either the manual or the wizard layout. They
 * check which frame each photo lands in, the sheet counts, saving and reading back catalogs and
 * albums, and the sheet ranges a template declares. Dispose removes the folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	/// <summary>
	/// An album template of three sheets (a cover with one frame, a sheet with two frames, a
	/// sheet with one frame and a title) and photos made in a temporary folder.
	/// </summary>
	public sealed class AlbumDePrueba : IDisposable
	{
		/// <summary>
		/// Paper 200×100. Each Caja lists x, y, width and height separated by semicolons, as the
		/// 110;10;80;80 frame read back below shows. The cover has one frame, "doble" has two side
		/// by side, and "titulo" has one frame on the right half, green paper and an empty text
		/// frame.
		/// </summary>
		public const string Plantilla =
			"<Album Clave=\"boda\" AnchoPapel=\"200\" AltoPapel=\"100\">" +
			"<Plantilla Clave=\"tapa\" Especial=\"cover\" Papel=\"#FFFFFFFF\"><Capa Clave=\"Fotos\">" +
			"<MarcoFoto Clave=\"f1\" Caja=\"50;10;100;80\" /></Capa></Plantilla>" +
			"<Plantilla Clave=\"doble\" Papel=\"#FFFFFFFF\"><Capa Clave=\"Fotos\">" +
			"<MarcoFoto Clave=\"f1\" Caja=\"10;10;80;80\" /><MarcoFoto Clave=\"f2\" Caja=\"110;10;80;80\" /></Capa></Plantilla>" +
			"<Plantilla Clave=\"titulo\" Papel=\"#FF00FF00\"><Capa Clave=\"Fotos\">" +
			"<MarcoFoto Clave=\"f1\" Caja=\"100;0;100;100\" /></Capa><Capa Clave=\"Textos\">" +
			"<MarcoTexto Clave=\"t1\" Caja=\"5;5;90;20\" Texto=\"\" Fuente=\"DejaVu Sans\" Puntos=\"14\" /></Capa></Plantilla>" +
			"</Album>";

		public readonly string Carpeta;
		/// <summary>
		/// The trace context, album manager and storage are built once and shared by every helper
		/// and test of the fixture.
		/// </summary>
		public readonly IContextoTraza Traza = new ContextoTraza();
		public readonly GestorAlmacenamientoAlbum Gestor;
		public readonly AlmacenamientoAlbumEditable Almacenamiento;

		public AlbumDePrueba()
		{
			// A GUID in the name keeps each fixture's folder apart.
			Carpeta = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Carpeta);
			File.WriteAllText(UbicacionPlantilla, Plantilla);
			Gestor = new GestorAlmacenamientoAlbum(Traza);
			Almacenamiento = new AlmacenamientoAlbumEditable(Traza);
		}

		public string UbicacionPlantilla
		{
			get { return Path.Combine(Carpeta, "boda.xml"); }
		}

		/// <summary>A photo of one colour, its file dated the given day of 2020.</summary>
		public string CrearFoto(string nombre, int ancho, int alto, Color color, int dia)
		{
			string ubicacion = Path.Combine(Carpeta, nombre);
			using (Bitmap foto = new Bitmap(ancho, alto))
			{
				using (Graphics g = Graphics.FromImage(foto))
				{
					g.Clear(color);
				}
				foto.Save(ubicacion, ImageFormat.Png);
			}
			// The file date, not the order of creation, gives the photos their date order, so
			// tests can create them out of order.
			File.SetLastWriteTime(ubicacion, new DateTime(2020, 1, dia));
			return ubicacion;
		}

		public CatalogoImagenes CrearCatalogo()
		{
			return new CatalogoImagenes(Traza, new GestorImportacionAlbum(Traza, Carpeta));
		}

		public Album AbrirAlbum(CatalogoImagenes catalogo)
		{
			// The template is read from disk first, and the catalog is attached to the album
			// afterwards.
			Album album = Gestor.RecuperarAlbum(Almacenamiento, new ProcesadorImagenesAlbumLead(Traza), UbicacionPlantilla);
			album.EstablecerCatalogoImagenes(catalogo);
			return album;
		}

		public ComposicionAlbum Componer(Album album, bool asignarFotos)
		{
			// Every composition uses the same product. asignarFotos decides whether the catalog's
			// photos are placed into the frames.
			ComposicionAlbum composicion = new ComposicionAlbum(Traza, album, new Producto("A20", "Album 20x10"));
			new CompositorComposicion(Traza, TraductorNeutro.Traductor, asignarFotos, 100f)
				.ComponerComposicion(album, composicion.Producto, composicion, new MaquetadorALBUMManual(Traza));
			return composicion;
		}

		public void Dispose()
		{
			// Errors while deleting the folder are ignored, so cleanup never fails the run.
			try { Directory.Delete(Carpeta, true); } catch { }
		}
	}

	public class AlbumTests : IClassFixture<AlbumDePrueba>
	{
		private readonly AlbumDePrueba prueba;

		public AlbumTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		[Fact]
		public void OpeningATemplateGivesItsSheetsFramesAndPaper()
		{
			Album album = prueba.AbrirAlbum(prueba.CrearCatalogo());

			Assert.Equal(new SizeF(200, 100), album.TamañoPapel);
			Assert.Equal(3, album.Plantillas.Cuenta);
			Assert.True(album.Plantillas[0].EsTapa);
			Assert.False(album.Plantillas[1].EsHojaEspecial);
			Assert.Equal(2, album.Plantillas.Buscar("doble").CuentaMarcosFoto);
			// Index 1 is the second frame, f2, of "doble". Its box is the one written in the
			// template.
			MarcoFoto marco = (MarcoFoto)album.Plantillas[1].Diseño.Figuras[1];
			Assert.Equal(new RectangleF(110, 10, 80, 80), marco.Caja);
			// The second figure of "titulo" is the text frame from its Textos layer.
			Assert.IsType<MarcoTexto>(album.Plantillas[2].Diseño.Figuras[1]);
		}

		[Fact]
		public void FillingAutomaticallyPutsTheSelectedPhotosInDateOrderIntoTheFreeFrames()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			string tarde = prueba.CrearFoto("tarde.png", 30, 20, Color.Red, 3);
			string temprano = prueba.CrearFoto("temprano.png", 30, 20, Color.Blue, 1);
			string medio = prueba.CrearFoto("medio.png", 20, 30, Color.Yellow, 2);
			// Added late, early, middle, with dates 3, 1 and 2.
			catalogo.AgregarArchivos(new string[] { tarde, temprano, medio });

			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);

			Assert.Equal(3, composicion.Hojas.Cuenta);
			// Sorted by date, the earliest photo goes into the cover's frame.
			Assert.Equal(Path.GetFullPath(temprano), composicion.Hojas[0].MarcosFoto[0].ClaveImagen);
			Assert.Equal(Path.GetFullPath(medio), composicion.Hojas[1].MarcosFoto[0].ClaveImagen);
			// The middle and late photos fill the two frames of "doble", left then right. No photo
			// is left for "titulo".
			Assert.Equal(Path.GetFullPath(tarde), composicion.Hojas[1].MarcosFoto[1].ClaveImagen);
			Assert.False(composicion.Hojas[2].MarcosFoto[0].TieneImagen);
			// The cover always counts; the empty last sheet is not produced.
			Assert.Equal(2, composicion.ContarHojasUtilizadas());
			// The first sheet after the cover is named Sheet 1.
			Assert.Equal("Sheet 1", composicion.Hojas[1].Nombre);
			// The template itself keeps its frames empty.
			Assert.False(composicion.Album.Plantillas[0].UtilizaImagen(Path.GetFullPath(temprano)));
		}

		[Fact]
		public void TheWizardSplitsThePhotosIntoSheetsAndPicksForEachATemplateWithAsManyFrames()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			string[] fotos = new string[] {
				prueba.CrearFoto("w1.png", 30, 20, Color.Red, 1), prueba.CrearFoto("w2.png", 20, 30, Color.Blue, 2),
				prueba.CrearFoto("w3.png", 30, 20, Color.Yellow, 3) };
			catalogo.AgregarArchivos(fotos);
			Album album = prueba.AbrirAlbum(catalogo);
			ComposicionAlbum composicion = new ComposicionAlbum(prueba.Traza, album, new Producto("A20", "Album 20x10"));
			// One to two frames per sheet and at most two sheets after the cover. The histogram
			// count and processing mode are passed as they are.
			composicion.MarcosMinimoPorHoja = 1;
			composicion.MarcosMaximoPorHoja = 2;
			composicion.Producto.HojasMaximo = 2;
			composicion.NumeroHistogramas = 500;
			composicion.ModoProcesadoAlgoritmo = 3;

			// Here asignarFotos is false, yet the wizard places the photos itself, as the asserts
			// below show.
			new CompositorComposicion(prueba.Traza, TraductorNeutro.Traductor, false, 100f).ComponerComposicion(
				album, composicion.Producto, composicion, new MaquetadorWizard(prueba.Traza, TipoOrdenacionFotos.Ordenacion2D));

			// The cover stays first; PictureDispatcher gives the first sheet two photos and the
			// second one, and each sheet gets the template with that many frames.
			Assert.Equal(3, composicion.Hojas.Cuenta);
			Assert.True(composicion.Hojas[0].EsTapa);
			Assert.Equal("doble", composicion.Hojas[1].Plantilla.Clave);
			Assert.Equal("titulo", composicion.Hojas[2].Plantilla.Clave);
			// Its frames are square, not landscape: the first takes the portrait photo.
			Assert.Equal(Path.GetFullPath(fotos[1]), composicion.Hojas[1].MarcosFoto[0].ClaveImagen);
			Assert.Equal(Path.GetFullPath(fotos[0]), composicion.Hojas[1].MarcosFoto[1].ClaveImagen);
			Assert.Equal(Path.GetFullPath(fotos[2]), composicion.Hojas[2].MarcosFoto[0].ClaveImagen);
			// The wizard leaves the cover's frame empty.
			Assert.False(composicion.Hojas[0].MarcosFoto[0].TieneImagen);
		}

		[Fact]
		public void APhotoPlacedByHandGoesIntoThatFrameOfThatSheetAndTheNextFreeFrameFollows()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("mano.png", 30, 20, Color.Red, 5) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), false);
			MarcoFoto marco = composicion.Hojas[1].MarcosFoto[0];

			// Places the photo by its catalog key, turned 90 degrees.
			marco.EstablecerImagen(catalogo.Archivos[0].Clave, 90f);

			Assert.Same(composicion.Hojas[1], marco.Hoja);
			Assert.Equal(90f, marco.Ajuste.Angulo);
			Assert.True(composicion.Hojas[1].TieneContenido);
			// The next free frame after the filled one is the second frame of the same sheet. With
			// null, the search starts at the cover's frame.
			Assert.Same(composicion.Hojas[1].MarcosFoto[1], composicion.MarcoLibreSiguiente(marco));
			Assert.Same(composicion.Hojas[0].MarcosFoto[0], composicion.MarcoLibreSiguiente(null));
		}

		[Fact]
		public void AnAddedTextFrameMakesTheSheetCount()
		{
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
			PaginaComposicionBase hoja = composicion.Hojas[2];
			Assert.False(hoja.TieneContenido);

			MarcoTexto texto = new MarcoTexto("t2", new RectangleF(5, 70, 90, 20), "Boda\r\n2020");
			texto.Alineacion = AlineacionTexto.Centro;
			// AgregarFigura adds the text frame to the sheet's own layout.
			hoja.AgregarFigura(texto);

			Assert.Same(texto, hoja.ObtenerDiseño().Figuras.Buscar("t2"));
			Assert.True(hoja.TieneContenido);
			// No photos were placed, so the count is the cover plus the "titulo" sheet, now
			// holding text: 2.
			Assert.Equal(2, composicion.ContarHojasUtilizadas());
		}

		[Fact]
		public void TheSavedPhotoCatalogKeepsCopiesOfThePhotosAndReadsBackWithTheirKeys()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			string foto = prueba.CrearFoto("catalogada.png", 30, 20, Color.Red, 8);
			catalogo.AgregarArchivos(new string[] { foto });
			string carpeta = Path.Combine(prueba.Carpeta, "catalogo");
			GestorAlmacenamientoCatalogo gestor = new GestorAlmacenamientoCatalogo(prueba.Traza);

			// Saving copies the photos under the catalog folder. Loading reads them into a new,
			// empty catalog.
			gestor.GuardarCatalogo(catalogo, carpeta, true, false);
			CatalogoImagenes leido = prueba.CrearCatalogo();
			gestor.CargarCatalogo(leido, carpeta, true);

			string copia = Path.Combine(carpeta, "ORIGINAL", "catalogada.png");
			Assert.True(File.Exists(copia));
			Assert.Equal(1, leido.Archivos.Length);
			// The photo is still found by its original full path, but UbicacionOriginal now points
			// at the copy.
			ArchivoCatalogoImagenes archivo = leido.ObtenerArchivoPorClave(Path.GetFullPath(foto));
			Assert.Equal(Path.GetFullPath(copia), archivo.UbicacionOriginal);
			Assert.Equal(new Size(30, 20), archivo.TamañoPx);
			// Every file of the loaded catalog is already stored.
			Assert.Empty(leido.ObtenerArchivosNoAlmacenados());
		}

		[Fact]
		public void ASavedAlbumReadsBackWhole()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("guardada.png", 30, 20, Color.Red, 6) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);
			composicion.Hojas[0].MarcosFoto[0].Ajuste.Escala = 150f;
			MarcoTexto titulo = (MarcoTexto)composicion.Hojas[2].ObtenerDiseño().Figuras.Buscar("t1");
			titulo.Texto = "Ana y Luis";
			titulo.Fuente.Color = Color.Navy;
			titulo.Fuente.EstiloFuente = Fenvavik.ImageAlbum.Atributos.EstiloFuente.Negrita;
			// The paper of sheet 1 takes the cover photo's image, with the values 0 and 50.
			composicion.Hojas[1].EstablecerImagenPapel(composicion.Hojas[0].MarcosFoto[0].ClaveImagen, 0f, 50f);
			composicion.TituloComposicion = "Ana y Luis 2020";
			// Saved into a "pedido" subfolder under the name ArchivosConocidos gives.
			string archivo = Path.Combine(prueba.Carpeta, "pedido", ArchivosConocidos.album + ArchivosConocidos.ExtensionArchivoComposicion);
			System.Collections.ArrayList progreso = new System.Collections.ArrayList();
			GestorAlmacenamientoAlbum gestor = new GestorAlmacenamientoAlbum(prueba.Traza);
			gestor.AlProgresar += delegate(object sender, AlmacenamientoAlbumEventArgs e) { progreso.Add(e.Porcentaje); };
			gestor.AlmacenarComposicion(composicion, prueba.Almacenamiento, archivo);
			// Saving reports its progress sheet by sheet.
			Assert.Equal(new object[] { 0, 33, 66, 100 }, progreso.ToArray());

			CatalogoImagenes otroCatalogo = prueba.CrearCatalogo();
			// Read with a new catalog, which the asserts show gets the photos the album uses.
			ComposicionAlbum leida = prueba.Gestor.RecuperarComposicion(prueba.Almacenamiento, null, otroCatalogo, composicion.Producto, archivo);

			Assert.Equal(3, leida.Hojas.Cuenta);
			Assert.Equal(composicion.Hojas[0].MarcosFoto[0].ClaveImagen, leida.Hojas[0].MarcosFoto[0].ClaveImagen);
			Assert.Equal(150f, leida.Hojas[0].MarcosFoto[0].Ajuste.Escala);
			Assert.NotNull(otroCatalogo.ObtenerArchivoPorClave(leida.Hojas[0].MarcosFoto[0].ClaveImagen));
			MarcoTexto tituloLeido = (MarcoTexto)leida.Hojas[2].ObtenerDiseño().Figuras.Buscar("t1");
			Assert.Equal("Ana y Luis", tituloLeido.Texto);
			Assert.Equal(Color.Navy.ToArgb(), tituloLeido.Fuente.Color.ToArgb());
			Assert.Equal(Fenvavik.ImageAlbum.Atributos.EstiloFuente.Negrita, tituloLeido.Fuente.EstiloFuente);
			// The paper image of sheet 1 is restored under the same key.
			Assert.Equal(composicion.Hojas[0].MarcosFoto[0].ClaveImagen, leida.Hojas[1].ClaveImagenPapel);
			Assert.Equal("Ana y Luis 2020", leida.TituloComposicion);
			Assert.True(leida.Hojas[0].EsTapa);
			// Saving what was read gives the same file.
			string otroArchivo = Path.Combine(prueba.Carpeta, "pedido", "copia.xml");
			prueba.Gestor.AlmacenarComposicion(leida, prueba.Almacenamiento, otroArchivo);
			// Saving what was read must write text identical to the first file, so nothing is lost
			// or reordered in the round trip.
			Assert.Equal(File.ReadAllText(archivo), File.ReadAllText(otroArchivo));
		}
	
		[Fact]
		public void TheSheetRangesOfATemplateSayHowManySheetsCanBeAddedOrRemoved()
		{
			string ubicacion = Path.Combine(prueba.Carpeta, "rangos.xml");
			// Adds two pages per sheet and two sheet ranges, listing 21–30 before 1–20, with 1–20
			// marked as default.
			File.WriteAllText(ubicacion, AlbumDePrueba.Plantilla.Replace("AltoPapel=\"100\">",
				"AltoPapel=\"100\" PaginasPorHoja=\"2\"><RangoHojas Minimo=\"21\" Maximo=\"30\" /><RangoHojas Minimo=\"1\" Maximo=\"20\" Predeterminado=\"1\" />"));
			Album album = prueba.Gestor.RecuperarAlbum(prueba.Almacenamiento, new ProcesadorImagenesAlbumLead(prueba.Traza), ubicacion);
			ComposicionAlbum composicion = new ComposicionAlbum(prueba.Traza, album, new Producto("A20", "Album 20x10"));

			ConfiguracionHojasAlbum configuracion = composicion.ObtenerConfiguracionHojas();
			RangoHojas rango;

			// Ranges come in ascending order; the marked one is the default.
			Assert.Equal(2, configuracion.CuentaRangos);
			// After reading, the ranges are in ascending order, so index 0 is 1–20.
			Assert.Equal(20, ((RangoHojas)configuracion.Rangos[0]).HojasMaximo);
			Assert.Same(configuracion.Rangos[0], configuracion.RangoPredeterminado);
			// 25 sheets fall in 21–30, and 31 sheets fall in no range.
			Assert.True(configuracion.ObtenerRangoDesdeHojas(25, out rango));
			Assert.Same(configuracion.Rangos[1], rango);
			Assert.False(configuracion.ObtenerRangoDesdeHojas(31, out rango));
			// At 25 sheets one more fits, but 30 is the top of the last range.
			Assert.True(configuracion.EsPosibleAgregarHojas(25));
			Assert.False(configuracion.EsPosibleAgregarHojas(30));
			Assert.False(configuracion.EsPosibleQuitarHojas(20));
			// Fitting 25 sheets into the 1–20 range means 20 − 25 = −5 sheets.
			Assert.Equal(-5, configuracion.DeterminarDiferenciaHojas(25, (RangoHojas)configuracion.Rangos[0]));
			// Pages per sheet come from the template attribute.
			Assert.Equal(2, composicion.PaginasPorHoja);
		}
	}
}
