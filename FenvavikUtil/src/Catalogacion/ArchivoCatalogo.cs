using System.IO;

namespace Fenvavik.Util.Catalogacion
{
	/// <summary>
	/// Archivo de un volumen de catálogo; su clave es su ruta relativa a la raíz del volumen, con
	/// "\" como separador (p.ej. "Flores\rosa.png").
	/// </summary>
	public sealed class ArchivoCatalogo : ItemCatalogo
	{
		private InfoCatalogo info;
		private CarpetaCatalogo carpeta;

		public ArchivoCatalogo(CarpetaCatalogo carpeta, string clave, string ubicacion)
			: base(clave, Path.GetFileName(ubicacion))
		{
			this.carpeta = carpeta;
			info = new InfoCatalogo(Nombre, ubicacion);
			carpeta.AgregarArchivo(this);
		}

		public InfoCatalogo Info { get { return info; } }

		public CarpetaCatalogo Carpeta { get { return carpeta; } }
	}
}
