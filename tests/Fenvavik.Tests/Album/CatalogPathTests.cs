using System.Drawing;
using System.IO;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.Tests.Engine;
using Fenvavik.Util.Configuracion.Idiomas;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	public sealed class CatalogPathTests
	{
		/// <summary>
		/// iDesk names the catalogue folder with '\' (WorkPath + "\\" + time): the album editor still
		/// reads the photo and its stamp from there (under Mono through MONO_IOMAP).
		/// </summary>
		[Fact]
		public void APhotoCataloguedUnderABackslashFolderIsShownWithItsStamp()
		{
			using (AlbumDePrueba prueba = new AlbumDePrueba())
			{
				string foto = prueba.CrearFoto("imx00000000.jpg", 120, 80, Color.Red, 1);
				string stamp = prueba.CrearFoto("imx00000000_1.png", 12, 8, Color.Red, 1);
				InfoPicture info = new InfoPicture();
				info.Key = info.Original = prueba.Carpeta + "\\imx00000000.jpg";
				info.Stamp = prueba.Carpeta + "\\imx00000000_1.png";
				info.IsUsable = true;
				CatalogoImagenes catalogo = prueba.CrearCatalogo();
				catalogo.CargarCatalogo(new[] { info }, false);
				catalogo.SeleccionarArchivosTodos(true);
				Album album = prueba.AbrirAlbum(catalogo);
				ComposicionAlbum composicion = prueba.Componer(album, true);

				Assert.Equal(info.Key, composicion.Hojas[0].MarcosFoto[0].ClaveImagen);
				Assert.NotNull(album.GestorImagenes.CargarImagen(info.Key));
				Assert.Equal(12, catalogo.ObtenerImagenStamp(info.Key).ObtenerBitmapGdi().Width);
			}
		}

		/// <summary>
		/// A gift or composition is one sheet, and only a normal sheet is produced: a template that
		/// opens with its cover lays the gift out on its first normal design.
		/// </summary>
		[Fact]
		public void AGiftFromATemplateThatOpensWithACoverIsLaidOutOnItsFirstNormalDesign()
		{
			using (AlbumDePrueba prueba = new AlbumDePrueba())
			{
				Album album = prueba.AbrirAlbum(prueba.CrearCatalogo());
				ComposicionAlbum composicion = new ComposicionAlbum(prueba.Traza, album, new Producto("MUG", "Mug"));
				new CompositorComposicion(prueba.Traza, TraductorNeutro.Traductor, false, 100f)
					.ComponerComposicion(album, composicion.Producto, composicion, new MaquetadorGIFT(prueba.Traza));

				Assert.Equal(1, composicion.Hojas.Cuenta);
				Assert.Equal("doble", composicion.Hojas[0].Plantilla.Clave);
			}
		}
	}
}
