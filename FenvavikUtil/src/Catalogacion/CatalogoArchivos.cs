using System;
using System.Collections;

namespace Fenvavik.Util.Catalogacion
{
	/// <summary>
	/// Catálogo de archivos de material (texturas, cliparts, máscaras...) repartido en volúmenes,
	/// uno por carpeta de disco explorada.
	/// </summary>
	public sealed class CatalogoArchivos
	{
		private ArrayList volumenes = new ArrayList();
		private string[] extensiones;

		/// <param name="extensiones">extensiones de los archivos catalogados (".png"); null toma todos</param>
		public CatalogoArchivos(string[] extensiones)
		{
			this.extensiones = extensiones;
		}

		public int CuentaVolumenes { get { return volumenes.Count; } }

		/// <summary>Explora una carpeta como un volumen nuevo y lo devuelve.</summary>
		public VolumenCatalogo AgregarVolumen(string ubicacion)
		{
			VolumenCatalogo volumen = new VolumenCatalogo(ubicacion, extensiones);
			volumenes.Add(volumen);
			return volumen;
		}

		public VolumenCatalogo ObtenerVolumen(int indice)
		{
			if (indice < 0 || indice >= volumenes.Count) throw new ArgumentOutOfRangeException("indice");
			return (VolumenCatalogo)volumenes[indice];
		}

		public void Vaciar()
		{
			volumenes.Clear();
		}
	}
}
