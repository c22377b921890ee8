/*
 * Shared helpers for automatic layout: they count landscape and portrait photos, write an
 * orientation mask as a text of letters or digits, count its set bits and choose the least-used
 * template.
 */
using System.Collections;
using System.Text;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Cálculos comunes de los distribuidores del maquetado automático.
	/// </summary>
	public sealed class UtilesMaquetacion
	{
		private UtilesMaquetacion() {}

		public static void ContarFotos(ArchivoCatalogoImagenes[] fotos, out int apaisadas, out int verticales)
		{
			apaisadas = 0;
			foreach (ArchivoCatalogoImagenes foto in fotos)
			{
				if (foto.EsApaisada) apaisadas++;
			}
			// Every photo that is not landscape counts as portrait, so the two counts add up to
			// the number of photos.
			verticales = fotos.Length - apaisadas;
		}

		/// <summary>Máscara de orientaciones como texto: H apaisada, V vertical.</summary>
		public static string BitArrayToHV(StringBuilder sbuilder, BitArray mascara)
		{
			// Empties the caller's builder so that earlier text does not stay in front of the
			// result.
			sbuilder.Length = 0;
			foreach (bool bit in mascara)
			{
				sbuilder.Append(bit ? 'H' : 'V');
			}
			return sbuilder.ToString();
		}

		public static string BitArrayToString(StringBuilder sbuilder, BitArray mascara)
		{
			sbuilder.Length = 0;
			foreach (bool bit in mascara)
			{
				sbuilder.Append(bit ? '1' : '0');
			}
			return sbuilder.ToString();
		}

		public static int ContarBits(BitArray mascara)
		{
			int cuenta = 0;
			foreach (bool bit in mascara)
			{
				if (bit) cuenta++;
			}
			return cuenta;
		}

		/// <summary>La plantilla que menos veces se ha usado; a igualdad, la primera.</summary>
		public static PlantillaAlbum BuscarPlantillaMenosUsada(PlantillaAlbum[] plantillas)
		{
			PlantillaAlbum menosUsada = null;
			foreach (PlantillaAlbum plantilla in plantillas)
			{
				// The strict comparison keeps the first template on ties; with usage counts 2, 1,
				// 1 it picks the second. An empty array returns null.
				if (menosUsada == null || plantilla.Layout.CuentaUso < menosUsada.Layout.CuentaUso)
				{
					menosUsada = plantilla;
				}
			}
			return menosUsada;
		}
	}
}
