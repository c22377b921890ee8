using System.Collections;
using System.IO;

namespace Fenvavik.Util.Catalogacion
{
	/// <summary>
	/// Carpeta de un volumen de catálogo; su clave es su ruta relativa a la raíz del volumen
	/// (vacía en la raíz), con "\" como separador.
	/// </summary>
	public sealed class CarpetaCatalogo : ItemCatalogo
	{
		private InfoCatalogo info;
		private CarpetaCatalogo carpetaPadre;
		private ArrayList carpetas = new ArrayList();
		private ArrayList archivos = new ArrayList();

		public CarpetaCatalogo(CarpetaCatalogo carpetaPadre, string clave, string ubicacion)
			: base(clave, Path.GetFileName(ubicacion.TrimEnd(Path.DirectorySeparatorChar)))
		{
			this.carpetaPadre = carpetaPadre;
			info = new InfoCatalogo(Nombre, ubicacion);
			if (carpetaPadre != null)
			{
				carpetaPadre.carpetas.Add(this);
			}
		}

		public InfoCatalogo Info { get { return info; } }

		/// <summary>Null en la carpeta raíz del volumen.</summary>
		public CarpetaCatalogo CarpetaPadre { get { return carpetaPadre; } }

		public IList Carpetas { get { return ArrayList.ReadOnly(carpetas); } }

		public IList Archivos { get { return ArrayList.ReadOnly(archivos); } }

		internal void AgregarArchivo(ArchivoCatalogo archivo)
		{
			archivos.Add(archivo);
		}
	}
}
