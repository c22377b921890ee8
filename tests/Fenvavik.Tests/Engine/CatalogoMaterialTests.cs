/*
 * Builds throwaway folder trees under the temp directory and checks what the texture and album
 * catalogs make of them. Each test instance gets its own folder, filled through Crear or direct
 * writes, and Dispose removes it afterwards. The texture test loads a folder into categories,
 * reads the background colours from the XML beside them, then registers a file added later. The
 * album test explores family folders at two depths and follows the album-added event.
 */
using System;
using System.IO;
using Fenvavik.ImageAlbum.Almacenamiento;
using System.Collections.Generic;
using Fenvavik.ImageAlbum.Catalogacion.Albumes;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class CatalogoMaterialTests : IDisposable
	{
		/// <summary>
		/// A new GUID per instance keeps test instances from sharing files; xUnit builds a fresh
		/// instance for each test, so each test starts on an empty folder.
		/// </summary>
		private readonly string carpeta = Path.Combine(Path.GetTempPath(), "texturas-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// Deletion errors are swallowed so that a file still held open cannot fail a test that
			// has already finished.
			try { Directory.Delete(carpeta, true); } catch { }
		}

		/// <summary>
		/// Creates the parent folders first, since File.WriteAllText does not; one character of
		/// content is enough because these tests only need the files to exist.
		/// </summary>
		private void Crear(string relativa)
		{
			string ubicacion = Path.Combine(carpeta, relativa);
			Directory.CreateDirectory(Path.GetDirectoryName(ubicacion));
			File.WriteAllText(ubicacion, "x");
		}

		[Fact]
		public void ATextureCatalogScansItsFolderIntoCategoriesAndTakesFilesAddedLater()
		{
			Crear(Path.Combine("Fondos1", "a.png"));
			// The upper-case extension is still counted further down (3 files in the volume), so
			// the image check ignores case.
			Crear(Path.Combine("Fondos1", "b.JPG"));
			Crear(Path.Combine("Fondos1", "notas.txt"));
			Crear(Path.Combine("Fondos2", "c.png"));
			File.WriteAllText(Path.Combine(carpeta, "BackgroundMenu.xml"), "<BackgroundMenu><Color>#FF0000</Color><Color>#0000FF</Color></BackgroundMenu>");
			IContextoTraza traza = new ContextoTraza();
			CatalogoTexturas catalogo = new CatalogoTexturas(traza, new GestorAlmacenamientoAlbum(traza));
			// The catalog reports empty until Cargar has run.
			Assert.True(catalogo.EsVacio);

			catalogo.Cargar(carpeta);

			// Each subfolder is a category; only image files are catalogued.
			Assert.False(catalogo.EsVacio);
			Assert.Equal(Path.GetFullPath(carpeta), catalogo.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion);
			Assert.Equal(2, catalogo.CarpetaRaiz.Carpetas.Count);
			// The two Color elements come back in document order; they are compared as ARGB
			// integers because Color equality also compares how a colour was named.
			Assert.Equal(new int[] { System.Drawing.Color.Red.ToArgb(), System.Drawing.Color.Blue.ToArgb() },
				Array.ConvertAll(catalogo.ConfiguracionFondos.Colores, c => c.ToArgb()));
			VolumenCatalogo volumen = catalogo.CatalogoArchivos.ObtenerVolumen(0);
			// One volume holds the files of both categories, a.png, b.JPG and c.png; the text file
			// is left out.
			Assert.Equal(3, volumen.Cuenta);
			Assert.Null(volumen.BuscarArchivo("Fondos1\\notas.txt"));
			// The lower-case lookup still finds the folder, while Clave keeps the name as it is on
			// disk.
			CarpetaCatalogoTexturas fondos1 = catalogo.CarpetaRaiz.BuscarCarpeta("fondos1");
			Assert.Equal("Fondos1", fondos1.Clave);
			Assert.Equal(2, fondos1.Archivos.Count);
			ArchivoCatalogoTexturas a = (ArchivoCatalogoTexturas)fondos1.Archivos[0];
			// File keys are full paths, unlike the backslash-separated relative paths the volume
			// takes.
			Assert.Equal(Path.Combine(Path.GetFullPath(carpeta), "Fondos1", "a.png"), a.Clave);
			Assert.Same(fondos1, a.Carpeta);

			// A file saved into a category afterwards is registered in the volume and the category,
			// once.
			Crear(Path.Combine("Fondos2", "d.png"));
			CarpetaCatalogoTexturas fondos2 = catalogo.CarpetaRaiz.BuscarCarpeta("Fondos2");
			// The same file is added twice, on the volume and on the catalog; the second add must
			// not create a second entry, so the volume goes from 3 to 4 and Fondos2 from 1 to 2.
			ArchivoCatalogo nuevo = volumen.AgregarArchivo(fondos2.CarpetaCatalogo, "Fondos2\\d.png");
			catalogo.AgregarArchivo(nuevo);
			catalogo.AgregarArchivo(volumen.AgregarArchivo(fondos2.CarpetaCatalogo, "Fondos2\\d.png"));
			Assert.Equal(4, volumen.Cuenta);
			Assert.Equal(2, fondos2.Archivos.Count);
			Assert.True(File.Exists(nuevo.Info.Ubicacion));
		}
	
		[Fact]
		public void TheAlbumCatalogFindsTheTemplatesOfEachFamilyFolderDownToTheGivenDepth()
		{
			Crear(Path.Combine("Bodas", "Clasica", "boda.fenvavik-af"));
			Crear(Path.Combine("Bodas", "Clasica", "catalog.xml"));
			using (System.Drawing.Bitmap miniatura = new System.Drawing.Bitmap(4, 4))
			{
				Directory.CreateDirectory(Path.Combine(carpeta, "Bodas"));
				// A real image is saved here because the family folder's thumbnail is loaded from
				// it and its 4 x 4 size is checked.
				miniatura.Save(Path.Combine(carpeta, "Bodas", "bodas.png"));
			}
			Directory.CreateDirectory(Path.Combine(carpeta, "Vacio"));
			IContextoTraza traza = new ContextoTraza();
			CatalogoAlbumes catalogo = new CatalogoAlbumes(traza, new GestorAlmacenamientoAlbum(traza));
			List<ArchivoCatalogoAlbumes> agregados = new List<ArchivoCatalogoAlbumes>();
			catalogo.AlAgregarAlbum += delegate(object sender, AgregarAlbumEventArgs e) { agregados.Add(e.Archivo); };

			// Depth 0 lets the scan reach the template folder two levels down, Bodas then Clasica.
			catalogo.Explorar(carpeta, 0, null);

			Assert.Equal(2, catalogo.CarpetaRaiz.Carpetas.Count);
			CarpetaCatalogoAlbumes bodas = (CarpetaCatalogoAlbumes)catalogo.CarpetaRaiz.Carpetas[0];
			// The album lives in Clasica, so Bodas has one below it but none of its own.
			Assert.True(bodas.ExisteAlbumDescendiente());
			Assert.False(bodas.TieneAlbumes);
			Assert.Equal(new System.Drawing.Size(4, 4), bodas.ImagenMiniatura.Size);
			Assert.False(((CarpetaCatalogoAlbumes)catalogo.CarpetaRaiz.Carpetas[1]).ExisteAlbumDescendiente());
			// One album (the catalog file is not one), announced once, in its own folder.
			ArchivoCatalogoAlbumes boda = Assert.Single(agregados);
			CarpetaCatalogoAlbumes clasica = (CarpetaCatalogoAlbumes)bodas.Carpetas[0];
			Assert.Same(clasica, boda.CarpetaSuperior);
			Assert.Same(boda, Assert.Single(clasica.Albumes));
			Assert.Equal("boda.fenvavik-af", boda.ArchivoCatalogo.Info.Nombre);

			// One level down only: the family is there, its template folder is not explored.
			catalogo.Explorar(carpeta, 1, null);
			Assert.False(((CarpetaCatalogoAlbumes)catalogo.CarpetaRaiz.Carpetas[0]).ExisteAlbumDescendiente());
			catalogo.Dispose();
		}
	}
}
