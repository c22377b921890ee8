#region Using directives

using System;
using System.Collections;
using Fenvavik.Controles.Mosaico;
using Fenvavik.ImageAlbum;

#endregion
namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Comparador de plantillas de álbum para mostrarlas ordenadas
	/// </summary>
	public sealed class ComparadorPlantillaAlbum : IComparer
	{
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public ComparadorPlantillaAlbum()
		{
		}

		#region Members of IComparer

		/// <summary>
		/// Realiza comparación de plantillas de álbum
		/// </summary>
		/// <param name="x">Primera plantilla de álbum a comparar</param>
		/// <param name="y">Segunda plantilla de álbum a comparar</param>
		/// <returns>Resultado de comparar el contenido</returns>
		public int Compare(object x, object y)
		{
			ItemMosaico itemA = x as ItemMosaico;
			ItemMosaico itemB = y as ItemMosaico;
			// Entries that are not mosaic items sort before real ones and are equal to each other,
			// keeping the order consistent for mixed lists.
			if(itemA == null && itemB == null)
			{
				return 0;
			}
			if(itemA == null)
			{
				return -1;
			}
			if(itemB == null)
			{
				return 1;
			}

			// Items whose Objeto is not a PlantillaAlbum likewise sort before album templates.
			PlantillaAlbum albumA = itemA.Objeto as PlantillaAlbum;
			PlantillaAlbum albumB = itemB.Objeto as PlantillaAlbum;
			if(albumA == null && albumB == null)
			{
				return 0;
			}
			if(albumA == null)
			{
				return -1;
			}
			if(albumB == null)
			{
				return 1;
			}
			// Ordering uses the composed title with culture-sensitive comparison, so two albums
			// with the same title compare equal and their relative order depends on the sort used.
			return albumA.ComponerTitulo().CompareTo(albumB.ComponerTitulo());
		}
		#endregion
	}
}
