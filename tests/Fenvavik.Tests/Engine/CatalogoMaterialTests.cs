using System;
using System.IO;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.Util.Catalogacion;
using Fenvavik.Util.Traza;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class CatalogoMaterialTests : IDisposable
	{
		private readonly string carpeta = Path.Combine(Path.GetTempPath(), "texturas-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			try { Directory.Delete(carpeta, true); } catch { }
		}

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
			Crear(Path.Combine("Fondos1", "b.JPG"));
			Crear(Path.Combine("Fondos1", "notas.txt"));
			Crear(Path.Combine("Fondos2", "c.png"));
			IContextoTraza traza = new ContextoTraza();
			CatalogoTexturas catalogo = new CatalogoTexturas(traza, new GestorAlmacenamientoAlbum(traza));
			Assert.True(catalogo.EsVacio);

			catalogo.Cargar(carpeta);

			// Each subfolder is a category; only image files are catalogued.
			Assert.False(catalogo.EsVacio);
			Assert.Equal(Path.GetFullPath(carpeta), catalogo.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion);
			Assert.Equal(2, catalogo.CarpetaRaiz.Carpetas.Count);
			VolumenCatalogo volumen = catalogo.CatalogoArchivos.ObtenerVolumen(0);
			Assert.Equal(3, volumen.Cuenta);
			Assert.Null(volumen.BuscarArchivo("Fondos1\\notas.txt"));
			CarpetaCatalogoTexturas fondos1 = catalogo.CarpetaRaiz.BuscarCarpeta("fondos1");
			Assert.Equal("Fondos1", fondos1.Clave);
			Assert.Equal(2, fondos1.Archivos.Count);
			ArchivoCatalogoTexturas a = (ArchivoCatalogoTexturas)fondos1.Archivos[0];
			Assert.Equal(Path.Combine(Path.GetFullPath(carpeta), "Fondos1", "a.png"), a.Clave);
			Assert.Same(fondos1, a.Carpeta);

			// A file saved into a category afterwards is registered in the volume and the category,
			// once.
			Crear(Path.Combine("Fondos2", "d.png"));
			CarpetaCatalogoTexturas fondos2 = catalogo.CarpetaRaiz.BuscarCarpeta("Fondos2");
			ArchivoCatalogo nuevo = volumen.AgregarArchivo(fondos2.CarpetaCatalogo, "Fondos2\\d.png");
			catalogo.AgregarArchivo(nuevo);
			catalogo.AgregarArchivo(volumen.AgregarArchivo(fondos2.CarpetaCatalogo, "Fondos2\\d.png"));
			Assert.Equal(4, volumen.Cuenta);
			Assert.Equal(2, fondos2.Archivos.Count);
			Assert.True(File.Exists(nuevo.Info.Ubicacion));
		}
	}
}
