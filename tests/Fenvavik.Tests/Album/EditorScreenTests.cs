using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.EditorRedEyes;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using Fenvavik.Tests.Engine;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Vistas;
using PhotoProducts.Albums;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	/// <summary>
	/// What the album editor shows (see AlbumControllerTests.Iniciar): a photo in its frame and in
	/// the red-eye view, catalogued as iDesk names it, and the material palettes in their tabs.
	/// </summary>
	public sealed partial class AlbumControllerTests
	{
		/// <summary>A photo of four colours (red, blue over lime, yellow), its path joined with '\' as iDesk's catalogue joins it.</summary>
		private InfoPicture FotoCuadrantes()
		{
			InfoPicture ficha = Foto(1, "cuadrantes.jpg", Color.Red);
			using (Bitmap foto = new Bitmap(400, 300))
			{
				using (Graphics g = Graphics.FromImage(foto))
				{
					g.FillRectangle(Brushes.Red, 0, 0, 200, 150);
					g.FillRectangle(Brushes.Blue, 200, 0, 200, 150);
					g.FillRectangle(Brushes.Lime, 0, 150, 200, 150);
					g.FillRectangle(Brushes.Yellow, 200, 150, 200, 150);
				}
				foto.Save(ficha.Key, ImageFormat.Jpeg);
			}
			ficha.Key = ficha.Original = ficha.OriginalPath = Path.GetDirectoryName(ficha.Key) + "\\" + Path.GetFileName(ficha.Key);
			return ficha;
		}

		private static bool Muestra(Bitmap imagen, Func<Color, bool> color)
		{
			for (int x = 0; x < imagen.Width; x++)
				for (int y = 0; y < imagen.Height; y++)
					if (color(imagen.GetPixel(x, y))) return true;
			return false;
		}

		[Fact]
		public void APhotoPutInAFrameFillsItWhole()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			Iniciar(prueba.UbicacionPlantilla, "", delegate { controlador.Catalog = new[] { FotoCuadrantes() }; });
			VistaEditarAlbum vista = EsperarEditor();

			PonerFoto(controlador, vista);

			// the cover as the sheet list shows it: all four quarters of the photo, not its top-left one magnified
			ListView hojas = Buscar<CtrlListaHojasAlbum>(vista);
			Assert.True(Esperar(delegate
			{
				Bitmap tapa = (Bitmap)hojas.LargeImageList.Images[0];
				return Muestra(tapa, c => c.B > 200 && c.R < 80) && Muestra(tapa, c => c.R > 200 && c.G > 200 && c.B < 80);
			}, 5000));
			prueba.Dispose();
		}

		[Fact]
		public void TheRedEyeViewShowsThePhotoOfTheFrame()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			Iniciar(prueba.UbicacionPlantilla, "", delegate { controlador.Catalog = new[] { FotoCuadrantes() }; });
			VistaEditarAlbum vista = EsperarEditor();
			PonerFoto(controlador, vista);
			CtrlEditorComposicion editor = Buscar<CtrlEditorComposicion>(vista);
			editor.SeleccionarMarco(editor.ObtenerPaginaSeleccionada().MarcosFoto[0]);

			controlador.PostAppCommand(IdComando.RED_EYES);

			CtrlEditorRedEyes ojos = Buscar<CtrlEditorRedEyes>(EsperarVista<VistaRedEyes>());
			PropertyInfo foto = typeof(CtrlImagenRedEyes).GetProperty("Imagen", BindingFlags.Instance | BindingFlags.NonPublic);
			Assert.True(Esperar(delegate { return foto.GetValue(ojos) != null; }, 5000));
			Assert.Equal(new Size(400, 300), ((Bitmap)foto.GetValue(ojos)).Size);
			prueba.Dispose();
		}

		[Fact]
		public void TheMaterialPalettesShowInTheirTabsAndEveryTabCanStillBeChosen()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			// the material folder as iDesk names it (the profile folder joined with '\'), one clipart in its cliparts
			string material = Carpeta(Path.Combine("Material", "Cliparts", "Cliparts1"));
			using (Bitmap motivo = new Bitmap(60, 60))
			{
				using (Graphics g = Graphics.FromImage(motivo)) g.Clear(Color.Red);
				motivo.Save(Path.Combine(material, "motivo.png"), ImageFormat.Png);
			}
			Iniciar(prueba.UbicacionPlantilla, "", delegate (iDeskAlbumAppearance apariencia, fenvavik.ProductModel.Products.Album album)
			{
				apariencia.MaterialFolder = carpeta + "\\Material";
			});
			VistaEditarAlbum vista = EsperarEditor();
			ListView cliparts = (ListView)vista.Controls.Find("listaCliparts", true)[0];

			Mostrar(cliparts);
			Assert.True(Esperar(delegate { return cliparts.Items.Count > 0; }, 5000));

			// the palette lies inside its group, its clipart drawn in it
			Assert.True(cliparts.Parent.Parent.ClientRectangle.Contains(cliparts.Parent.Bounds));
			Assert.True(Muestra((Bitmap)cliparts.LargeImageList.Images[cliparts.Items[0].ImageIndex], c => c.R > 200 && c.G < 80));
			// the other side tabs, left without text, keep a size to click
			TabControl pestañas = (TabControl)vista.Controls.Find("tcPaletaMaterial", true)[0];
			for (int i = 0; i < pestañas.TabCount; i++)
				Assert.InRange(pestañas.GetTabRect(i).Height, 40, 200);
			prueba.Dispose();
		}

		[Fact]
		public void AClipartLaidInTheClipartFolderShowsInTheClipartPaletteOnly()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			// where the material download lays a clipart category: Material\Cliparts\<category>
			using (Bitmap motivo = new Bitmap(60, 60))
				motivo.Save(Path.Combine(Carpeta(Path.Combine("Material", "Cliparts", "Flores")), "rosa.png"), ImageFormat.Png);
			Iniciar(prueba.UbicacionPlantilla);
			VistaEditarAlbum vista = EsperarEditor();
			ListView cliparts = (ListView)vista.Controls.Find("listaCliparts", true)[0];

			Assert.True(Esperar(delegate { return cliparts.Items.Count > 0; }, 5000));
			Assert.Equal("rosa.png", Assert.Single(cliparts.Items.Cast<ListViewItem>()).Text);
			Assert.Empty(((ListView)vista.Controls.Find("listaMascaras", true)[0]).Items);
			Assert.Empty(((ListView)vista.Controls.Find("listaFondos", true)[0]).Items);
			prueba.Dispose();
		}
	}
}
