/*
 * Reads and saves albums through LectorAlbum, using template files written from the fixture's XML
 * with a TipoPlantilla attribute added. One test saves an album with a key and checks that its
 * summary stays readable while the album itself opens only with the key, then saves it again
 * without one. The other test computes the automatic sheet and photo range for a product from the
 * album's normal sheets.
 */
using System;
using System.IO;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class LectorAlbumTests : IClassFixture<AlbumDePrueba>
	{
		private readonly AlbumDePrueba prueba;

		public LectorAlbumTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		/// <summary>
		/// Inserts the attribute into the Album element by text replacement, so the fixture's XML
		/// must begin that element exactly as matched here.
		/// </summary>
		private string EscribirPlantilla(string nombre, string tipoPlantilla)
		{
			string ubicacion = Path.Combine(prueba.Carpeta, nombre);
			File.WriteAllText(ubicacion, AlbumDePrueba.Plantilla.Replace("<Album Clave=\"boda\"",
				"<Album Clave=\"boda\" TipoPlantilla=\"" + tipoPlantilla + "\""));
			return ubicacion;
		}

		[Fact]
		public void AnAlbumSavedWithTheKeyIsPrivateAndOpensOnlyWithIt()
		{
			string original = EscribirPlantilla("maxhoja.xml", "Maxhoja");
			string privado = Path.Combine(prueba.Carpeta, "privado.xml");
			string abierto = Path.Combine(prueba.Carpeta, "abierto.xml");
			using (LectorAlbum lector = new LectorAlbum(true))
			{
				using (Album album = lector.LeerAlbum(original))
				{
					// Once saved with the key, the file no longer shows the template key "doble"
					// in clear text.
					lector.GuardarSumarioAlbum(album, privado, "clave-lab");
				}
				// The summary can be read without the key and reports privacy, paper and template
				// type.
				using (SumarioAlbum sumario = lector.LeerSumarioAlbum(privado))
				{
					Assert.True(sumario.EsPrivado);
					Assert.Equal("200 x 100 mm", sumario.Papel);
					Assert.Equal(TipoPlantillaAlbum.Maxhoja, sumario.TipoPlantilla);
				}
				Assert.Throws<UnauthorizedAccessException>(() => lector.LeerAlbum(privado));
				Assert.DoesNotContain("doble", File.ReadAllText(privado));

				using (Album album = lector.LeerAlbum(privado, "clave-lab"))
				{
					Assert.Equal(3, album.Plantillas.Cuenta);
					// Saving without a key gives an open file that reads without one.
					lector.GuardarSumarioAlbum(album, abierto);
				}
				using (SumarioAlbum sumario = lector.LeerSumarioAlbum(abierto))
				{
					Assert.False(sumario.EsPrivado);
					Assert.Equal(TipoPlantillaAlbum.Maxhoja, sumario.TipoPlantilla);
				}
				using (Album album = lector.LeerAlbum(abierto))
				{
					Assert.Equal(2, album.Plantillas.Buscar("doble").CuentaMarcosFoto);
				}
			}
		}

		[Fact]
		public void TheAutoRangeTakesTheProductSheetsWithinTheTemplatesFrames()
		{
			using (LectorAlbum lector = new LectorAlbum())
			using (Album album = lector.LeerAlbum(EscribirPlantilla("rango.xml", "Completa")))
			{
				// Two normal sheets (2 frames and 1 frame); the cover does not count.
				RangoHojasAuto rango = album.DeterminarRangoHojasModoAuto(
					new RangoHojasProducto(new RangoHojas(3, 10), 0, 0, 0, 0, 0, 4, 0));
				Assert.Equal(3, rango.HojasMinimo);
				Assert.Equal(10, rango.HojasMaximo);
				Assert.Equal(1, rango.FotosMinimoPorHoja);
				Assert.Equal(2, rango.FotosMaximoPorHoja);
				Assert.Equal(3, rango.FotosMinimo);
				Assert.Equal(20, rango.FotosMaximo);
				Assert.Equal(TipoPlantillaAlbum.Completa, rango.TipoPlantilla);

				// A product without a sheet range takes one sheet up to the album's sheets.
				rango = album.DeterminarRangoHojasModoAuto(new RangoHojasProducto(new RangoHojas(), 0, 0, 0, 0, 0, 0, 0));
				Assert.Equal(1, rango.HojasMinimo);
				Assert.Equal(2, rango.HojasMaximo);
				Assert.Equal(4, rango.FotosMaximo);
			}
		}
	}
}
