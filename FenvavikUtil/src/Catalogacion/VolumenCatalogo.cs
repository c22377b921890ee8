using System;
using System.Collections;
using System.IO;

namespace Fenvavik.Util.Catalogacion
{
	/// <summary>
	/// Un volumen de un catálogo: el árbol de carpetas y archivos bajo una carpeta de disco.
	/// </summary>
	public sealed class VolumenCatalogo
	{
		private CarpetaCatalogo raiz;
		private Hashtable archivos = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private ArrayList lista = new ArrayList();

		/// <summary>Explora la carpeta y sus subcarpetas tomando los archivos de las extensiones dadas (p.ej. ".png").</summary>
		public VolumenCatalogo(string ubicacion, string[] extensiones)
		{
			raiz = new CarpetaCatalogo(null, string.Empty, Path.GetFullPath(ubicacion));
			Explorar(raiz, extensiones);
		}

		public CarpetaCatalogo Raiz { get { return raiz; } }

		/// <summary>Número de archivos del volumen, de todas sus carpetas.</summary>
		public int Cuenta { get { return lista.Count; } }

		public IList Archivos { get { return ArrayList.ReadOnly(lista); } }

		/// <summary>El archivo de esa ruta relativa, o null.</summary>
		public ArchivoCatalogo BuscarArchivo(string clave)
		{
			return (ArchivoCatalogo)archivos[Normalizar(clave)];
		}

		/// <summary>Registra un archivo que se ha puesto en una carpeta del volumen (ruta relativa a la raíz).</summary>
		public ArchivoCatalogo AgregarArchivo(CarpetaCatalogo carpeta, string clave)
		{
			if (carpeta == null) throw new ArgumentNullException("carpeta");
			clave = Normalizar(clave);
			ArchivoCatalogo archivo = BuscarArchivo(clave);
			if (archivo == null)
			{
				archivo = new ArchivoCatalogo(carpeta, clave, Path.Combine(raiz.Info.Ubicacion, clave.Replace('\\', Path.DirectorySeparatorChar)));
				archivos[clave] = archivo;
				lista.Add(archivo);
			}
			return archivo;
		}

		private void Explorar(CarpetaCatalogo carpeta, string[] extensiones)
		{
			string[] subcarpetas = Directory.GetDirectories(carpeta.Info.Ubicacion);
			Array.Sort(subcarpetas, StringComparer.OrdinalIgnoreCase);
			foreach (string subcarpeta in subcarpetas)
			{
				string clave = Combinar(carpeta.Clave, Path.GetFileName(subcarpeta));
				Explorar(new CarpetaCatalogo(carpeta, clave, subcarpeta), extensiones);
			}
			string[] nombres = Directory.GetFiles(carpeta.Info.Ubicacion);
			Array.Sort(nombres, StringComparer.OrdinalIgnoreCase);
			foreach (string nombre in nombres)
			{
				string extension = Path.GetExtension(nombre);
				if (extensiones == null || Array.Exists(extensiones, delegate(string e) { return string.Equals(e, extension, StringComparison.OrdinalIgnoreCase); }))
				{
					AgregarArchivo(carpeta, Combinar(carpeta.Clave, Path.GetFileName(nombre)));
				}
			}
		}

		private static string Combinar(string carpeta, string nombre)
		{
			return (carpeta.Length == 0) ? nombre : carpeta + "\\" + nombre;
		}

		private static string Normalizar(string clave)
		{
			return (clave == null) ? string.Empty : clave.Replace('/', '\\').Trim('\\');
		}
	}
}
