using System;
using System.Collections;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Plantillas que obtienen la misma puntuación al buscar la de una hoja; se ordenan por valor.
	/// </summary>
	public sealed class PlantillasPorValor : IComparable
	{
		private int valor;
		private ArrayList plantillas = new ArrayList();

		public PlantillasPorValor(PlantillaAlbum plantilla, int valor)
		{
			this.valor = valor;
			plantillas.Add(plantilla);
		}

		public int Valor
		{
			get { return valor; }
		}

		public PlantillaAlbum[] Plantillas
		{
			get { return (PlantillaAlbum[])plantillas.ToArray(typeof(PlantillaAlbum)); }
		}

		public void AgregarPlantilla(PlantillaAlbum plantilla)
		{
			plantillas.Add(plantilla);
		}

		public int CompareTo(object obj)
		{
			return valor.CompareTo(((PlantillasPorValor)obj).valor);
		}
	}

	/// <summary>
	/// Plantillas de hoja normal con el mismo número de marcos de foto.
	/// </summary>
	public sealed class PlantillasPorMarcos
	{
		private int marcos;
		private ArrayList plantillas = new ArrayList();

		public PlantillasPorMarcos(int marcos)
		{
			this.marcos = marcos;
		}

		public int Marcos
		{
			get { return marcos; }
		}

		public PlantillaAlbum[] Plantillas
		{
			get { return (PlantillaAlbum[])plantillas.ToArray(typeof(PlantillaAlbum)); }
		}

		internal void Agregar(PlantillaAlbum plantilla)
		{
			plantillas.Add(plantilla);
		}
	}

	/// <summary>
	/// Las plantillas de hoja normal de un álbum agrupadas por su número de marcos de foto.
	/// </summary>
	public sealed class ColeccionPlantillasPorMarcos
	{
		private SortedList grupos = new SortedList();

		public ColeccionPlantillasPorMarcos(ColeccionPlantillasAlbum plantillas)
		{
			foreach (PlantillaAlbum plantilla in plantillas)
			{
				if (plantilla.EsHojaEspecial)
				{
					continue;
				}
				int marcos = plantilla.CuentaMarcosFoto;
				PlantillasPorMarcos grupo = (PlantillasPorMarcos)grupos[marcos];
				if (grupo == null)
				{
					grupo = new PlantillasPorMarcos(marcos);
					grupos.Add(marcos, grupo);
				}
				grupo.Agregar(plantilla);
			}
		}

		/// <summary>Las plantillas con ese número de marcos, o null si no hay.</summary>
		public PlantillasPorMarcos ObtenerPlantillasPorMarcos(int marcos)
		{
			return (PlantillasPorMarcos)grupos[marcos];
		}

		public PlantillasPorMarcos PlantillasConMasMarcos()
		{
			return (grupos.Count == 0) ? null : (PlantillasPorMarcos)grupos.GetByIndex(grupos.Count - 1);
		}

		/// <summary>
		/// Las plantillas con ese número de marcos; por debajo de un marco, las que menos tienen.
		/// </summary>
		public PlantillasPorMarcos PlantillasConMenosMarcos(int marcos)
		{
			if (marcos < 1)
			{
				return (grupos.Count == 0) ? null : (PlantillasPorMarcos)grupos.GetByIndex(0);
			}
			return ObtenerPlantillasPorMarcos(marcos);
		}
	}
}
