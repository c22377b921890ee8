using System.Drawing.Text;

namespace Fenvavik.Util.Tipografia
{
	/// <summary>
	/// Un archivo de fuente del catálogo y la familia que contiene.
	/// </summary>
	public class InfoArchivoFuente
	{
		private readonly string ubicacion;
		private readonly string familia;

		/// <summary>
		/// Lee el nombre de la familia del archivo (.ttf, .otf).
		/// </summary>
		public InfoArchivoFuente(string ubicacion)
		{
			this.ubicacion = ubicacion;
			using (PrivateFontCollection fuentes = new PrivateFontCollection())
			{
				fuentes.AddFontFile(ubicacion);
				familia = fuentes.Families.Length > 0 ? fuentes.Families[0].Name : "";
			}
		}

		public string Ubicacion { get { return ubicacion; } }
		public string Familia { get { return familia; } }
	}
}
