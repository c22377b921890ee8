using System;
using System.Windows.Forms;
using System.Collections;
namespace fenvavik.PluginModels
{
	using System.Xml.Serialization;
	using fenvavik.PrintLayouts;

	/// <summary>
	/// Configuración del plugin
	/// </summary>
	[Serializable]
	public class Config
	{
		#region --- Miembros de la clase ---

		#region --- Variables globales ---

		/// <summary>
		/// Lista de Metodos
		/// </summary>
		[XmlArray("Metodos")]
		[XmlArrayItem("Metodo", typeof(PelbeRa.Configuracion.ProductPDF2))]
		public ArrayList Metodos = new ArrayList();
		/// <summary>
		/// Lista de Layouts
		/// </summary>
		[XmlArray("Layouts")]
		[XmlArrayItem("Layout", typeof(Layout))]
		public ArrayList Layouts = new ArrayList();
		/// <summary>
		/// Almacen de los assemblies que usa
		/// </summary>
		public string [][] Relaciones;
		/// <summary>
		/// Carpeta de trabajo
		/// </summary>
		public string WorkFolder;

		/// <summary>
		/// Defaults to 7 when no value comes from deserialization.
		/// </summary>
		public int TiempoAlmacen=7;

		#endregion

		#endregion
	}
}
