/*
 * Sorts album templates by how often their layout has been used, fewest first, with nulls before
 * everything; any other non-null type throws ArgumentException.
 */
using System;
using System.Collections;

namespace Fenvavik.ImageAlbum
{
	public sealed class ComparadorLayoutPlantillaPorUso:IComparer
	{
		#region IComparer Members

		public int Compare(object x,object y)
		{
			// Nulls are always first

			if(x==null && y==null)
				return 0;

			if(x==null)
				return -1;
			
			if(y==null)
				return 1;

			PlantillaAlbum templateX=x as PlantillaAlbum;
			PlantillaAlbum templateY=y as PlantillaAlbum;

			if(templateX==null || templateY==null)
				throw new ArgumentException();

			// Example: counts 3 and 5 return -1, so the less used layout sorts first.
			int xc=templateX.Layout.CuentaUso;
			int yc=templateY.Layout.CuentaUso;

			if(xc>yc)
				return 1;

			if(xc<yc)
				return -1;

			return 0;
		}

		#endregion
	}
}
