/*
 * Loads a texture catalog from solid-colour PNGs in two category folders and shows it in the
 * texture list control. The test checks group titles, thumbnails fitted onto a background colour,
 * switching to a single category, and the event raised when a texture is selected. Dispose removes
 * the temp folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Controles.ListaTexturas;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class ListasMaterialTests : IDisposable
	{
		private readonly string carpeta = Path.Combine(Path.GetTempPath(), "lista-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			try { Directory.Delete(carpeta, true); } catch { }
		}

		/// <summary>
		/// Each image is 20 x 10 px filled with one colour, so a single pixel of the drawn
		/// thumbnail tells the texture apart from the background.
		/// </summary>
		private void CrearImagen(string subcarpeta, string nombre, Color color)
		{
			Directory.CreateDirectory(Path.Combine(carpeta, subcarpeta));
			using (Bitmap imagen = new Bitmap(20, 10))
			{
				using (Graphics g = Graphics.FromImage(imagen)) g.Clear(color);
				imagen.Save(Path.Combine(carpeta, subcarpeta, nombre), ImageFormat.Png);
			}
		}

		[Fact]
		public void TheTextureListShowsTheThumbnailsOfACategoryOrOfAllAndReportsTheSelectedTexture()
		{
			CrearImagen("Fondos1", "rojo.png", Color.Red);
			CrearImagen("Fondos1", "verde.png", Color.Lime);
			CrearImagen("Fondos2", "azul.png", Color.Blue);
			IContextoTraza traza = new ContextoTraza();
			CatalogoTexturas catalogo = new CatalogoTexturas(traza, new GestorAlmacenamientoAlbum(traza));
			catalogo.Cargar(carpeta);
			using (CtrlListaTexturas lista = new CtrlListaTexturas())
			{
				// Group titles are used in folder order, Fondos1 first and then Fondos2.
				lista.TitulosCarpetas.AddRange(new string[] { "Textures", "Backgrounds 2" });
				lista.TamañoMiniaturas = new Size(32, 32);
				lista.ColorFondoImagen = Color.White;
				// The control is created before loading, so it has its window handle as it would
				// on a form.
				lista.CreateControl();
				ArchivoCatalogoTexturas elegida = null;
				lista.SeleccionModificada += delegate(object sender, ListaTexturasSeleccionModificadaEventArgs e) { elegida = e.TexturaSeleccionada; };

				// A null folder shows every category.
				lista.CargarCatalogo(null, catalogo);

				// All categories, each in a group titled in folder order.
				Assert.Null(lista.CarpetaSeleccionada);
				Assert.Equal(3, lista.Items.Count);
				Assert.Equal("Textures", lista.Groups[0].Header);
				Assert.Equal("Backgrounds 2", lista.Groups[1].Header);
				// The red texture is fitted into its thumbnail, centred on the background colour.
				Bitmap miniatura = (Bitmap)lista.LargeImageList.Images[0];
				// 20 x 10 fitted into 32 x 32 scales to 32 x 16, centred on rows 8 to 23; row 16
				// is therefore red and row 2 the white background.
				Assert.Equal(Color.Red.ToArgb(), miniatura.GetPixel(16, 16).ToArgb());
				Assert.Equal(Color.White.ToArgb(), miniatura.GetPixel(16, 2).ToArgb());

				CarpetaCatalogoTexturas fondos2 = catalogo.CarpetaRaiz.BuscarCarpeta("Fondos2");
				lista.MostrarCarpeta(fondos2);
				Assert.Same(fondos2, lista.CarpetaSeleccionada);
				Assert.Equal(1, lista.Items.Count);
				Assert.Equal("azul.png", lista.Items[0].Text);
				// Selecting an item raises SeleccionModificada with the texture behind that item.
				lista.Items[0].Selected = true;
				Assert.Same(fondos2.Archivos[0], elegida);
			}
		}
	}
}
