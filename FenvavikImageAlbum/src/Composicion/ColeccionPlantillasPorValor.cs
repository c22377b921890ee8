/*
 * Groups album templates by integer value, one group per distinct value, in a list re-sorted
 * whenever a group is added.
 */
using System;
using System.Collections;

namespace Fenvavik.ImageAlbum.Composicion
{
	public sealed class ColeccionPlantillasPorValor : IEnumerable
	{
        private ArrayList items = new ArrayList();

		public ColeccionPlantillasPorValor()
		{
		}

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// Read-only wrapper over the live list: callers cannot add or remove, yet they see later
        /// changes.
        /// </summary>
        public IList Items
        {
            get { return ArrayList.ReadOnly(items); }
        }

        public int CuentaItems
        {
            get { return items.Count; }
        }

        public PlantillasPorValor this[int indice]
        {
            get { return (PlantillasPorValor)items[indice]; }
        }

        public PlantillasPorValor AgregarPlantilla(PlantillaAlbum plantilla,
            int valor)
        {
            if (plantilla == null)
                throw new ArgumentNullException("plantilla");

            // Linear scan; a matching value appends to that existing group, so no two groups share
            // a value.
            foreach (PlantillasPorValor grupo in items)
            {
                if (valor == grupo.Valor)
                {
                    grupo.AgregarPlantilla(plantilla);
                    return grupo;
                }
            }

            PlantillasPorValor nuevo = new PlantillasPorValor(plantilla, valor);
            items.Add(nuevo);
            // Sorting uses the groups' own comparison, so indexer positions can shift after each
            // new group.
            items.Sort();
            return nuevo;
        }

        public PlantillaAlbum[] ObtenerPlantillas(int valor)
        {
            foreach (PlantillasPorValor grupo in items)
            {
                if (valor == grupo.Valor)
                    return grupo.Plantillas;
            }
            // Null, not an empty array, means no group holds this value.
            return null;
        }

        public void Vaciar()
        {
            items.Clear();
        }
	}
}
