namespace Fenvavik.Util.Catalogacion
{
	/// <summary>
	/// Un elemento (archivo o carpeta) de un catálogo de material: su clave y su nombre.
	/// </summary>
	public class ItemCatalogo
	{
		private string clave;
		private string nombre;

		public ItemCatalogo(string clave, string nombre)
		{
			this.clave = clave;
			this.nombre = nombre;
		}

		public string Clave { get { return clave; } set { clave = value; } }
		public string Nombre { get { return nombre; } set { nombre = value; } }
	}
}
