/*
 * Sorts three photo records with ComparadorInfoPicture under four orders and checks the resulting
 * sequence of Ids.
 */
using System;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class OrdenacionFotosTests
	{
		private static InfoPicture Ficha(int id, string original, long tamaño)
		{
			InfoPicture ficha = new InfoPicture();
			ficha.Id = id;
			ficha.Original = original;
			ficha.Size = tamaño;
			return ficha;
		}

		private static string Ordenar(TipoOrdenacionFotos ordenacion)
		{
			// Folders and file names run in different orders. NOMBRE_DESC by file name gives zoo,
			// playa, arbol (2,1,3), while OrigenDescendente follows the folders c, b, a (3,1,2).
			// The sizes 100, 200 and 300 give 2,3,1 ascending.
			InfoPicture[] fichas = { Ficha(1, @"b\playa.jpg", 300), Ficha(2, @"a\zoo.jpg", 100), Ficha(3, @"c\arbol.jpg", 200) };
			Array.Sort(fichas, new ComparadorInfoPicture(ordenacion));
			return string.Join(",", Array.ConvertAll(fichas, f => f.Id.ToString()));
		}

		[Fact]
		public void TheApplicationsOrdersSortByNameSizeAndOrigin()
		{
			Assert.Equal("2,1,3", Ordenar(TipoOrdenacionFotos.NOMBRE_DESC));
			Assert.Equal("2,3,1", Ordenar(TipoOrdenacionFotos.TAMANIO_ASC));
			Assert.Equal("1,3,2", Ordenar(TipoOrdenacionFotos.TAMANIO_DESC));
			Assert.Equal("3,1,2", Ordenar(TipoOrdenacionFotos.OrigenDescendente));
		}
	}
}
