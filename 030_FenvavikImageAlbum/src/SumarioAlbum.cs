namespace Fenvavik.ImageAlbum
{
	/// <summary>Qué se produce de un álbum de una sola hoja (regalos, composiciones).</summary>
	public enum TipoSalidaAlbum
	{
		FondoConFotos,
		FotosSinFondo,
		Regiones
	}

	/// <summary>
	/// Datos generales de un álbum: el nombre de su producto y qué se produce de él.
	/// </summary>
	public sealed class SumarioAlbum
	{
		private string nombreProducto;
		private TipoSalidaAlbum tipoSalida;

		public SumarioAlbum(string nombreProducto, TipoSalidaAlbum tipoSalida)
		{
			this.nombreProducto = (nombreProducto == null) ? string.Empty : nombreProducto;
			this.tipoSalida = tipoSalida;
		}

		public string NombreProducto
		{
			get { return nombreProducto; }
		}

		public TipoSalidaAlbum TipoSalida
		{
			get { return tipoSalida; }
		}
	}
}
