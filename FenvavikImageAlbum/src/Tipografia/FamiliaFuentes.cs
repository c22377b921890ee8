using System.Collections;
using Fenvavik.Util.Tipografia;

namespace Fenvavik.ImageAlbum.Tipografia 
{
	/// <summary>
	/// Contiene la información de una familia de fuentes.
	/// Para fuentes catálogo contiene la información de cada fuente que forma la familia.
	/// Para fuentes incrustadas contiene la ruta del archivo que las contiene.
	/// 
	/// una familia es una colección las fuentes que la forman
	/// </summary>
	public sealed class FamiliaFuentes
	{
		/// <summary>
		/// Clave de la familia.
		/// </summary>
		private readonly string clave;
		/// <summary>
		/// FamilyName de la familia.
		/// </summary>
		private readonly string familyName;
		/// <summary>
		/// Archivos que forman la fuente,
		/// </summary>
		private ArrayList archivosCatalogo = new ArrayList();
		/// <summary>
		/// Ruta del archivo que contiene las fuentes incrustadas.
		/// </summary>
		private string ubicacionArchivoIncrustado = string.Empty;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="clave">Clave de la familia.</param>
		/// <param name="familyName">Nombre de la familia</param>
		public FamiliaFuentes( string clave, string familyName )
		{
			this.clave = clave;
			this.familyName = familyName;
		}

		/// <summary>
		/// Clave de la familia.
		/// </summary>
		public string Clave { get { return clave; } }
		/// <summary>
		/// FamilyName de la familia.
		/// </summary>
		public string FamilyName { get { return familyName; } }
		/// <summary>
		/// Obtiene o establece la ruta del archivo que contiene las fuentes incrustadas.
		/// </summary>
		public string EmbeddedFilePath
		{
			get { return ubicacionArchivoIncrustado; }
			// No check is made, so null or a path to a missing file is stored as given.
			set { ubicacionArchivoIncrustado = value; }
		}
		/// <summary>
		/// Indica si la familia tiene fuente incrustada.
		/// </summary>
		public bool TieneArchivoIncrustado
		{
			// Throws NullReferenceException if EmbeddedFilePath was set to null; the empty-string
			// default counts as having no embedded file.
			get { return ubicacionArchivoIncrustado.Length > 0; }
		}
		/// <summary>
		/// Indica si la familia tiene definición en el archivo catálogo.
		/// </summary>
		public bool TieneArchivoCatalogo
		{
			// A family can have both catalogue files and an embedded file; the two checks are
			// independent.
			get { return archivosCatalogo.Count > 0; }
		}
		/// <summary>
		/// Agrega un archivo a la colección de archivos,
		/// </summary>
		/// <param name="info"></param>
		public void AgregarArchivoCatalogo( InfoArchivoFuente info )
		{
			// Duplicates and null are added without any check, and each one raises the count seen
			// by TieneArchivoCatalogo.
			archivosCatalogo.Add( info );
		}
		/// <summary>
		/// Obtiene la colección que contiene la info de cada archivo.
		/// </summary>
		public IEnumerable ArchivosCatalogo
		{
			// Hands out the live list, so a caller that casts it back can change it; items come
			// back in the order they were added.
			get { return archivosCatalogo; }
		}
	}
}
