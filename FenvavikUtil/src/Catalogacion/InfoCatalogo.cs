namespace Fenvavik.Util.Catalogacion
{
	/// <summary>
	/// Datos en disco de un archivo o carpeta de un catálogo: su nombre y su ubicación completa.
	/// </summary>
	public sealed class InfoCatalogo
	{
		private string nombre;
		private string ubicacion;

		public InfoCatalogo(string nombre, string ubicacion)
		{
			this.nombre = nombre;
			this.ubicacion = ubicacion;
		}

		public string Nombre { get { return nombre; } }

		public string Ubicacion { get { return ubicacion; } }
	}
}
