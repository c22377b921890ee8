namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Operaciones de ajuste que se pueden aplicar a una imagen del álbum.
	/// </summary>
	public enum TipoOpAjusteImagen
	{
		GrayScale,
		SepiaScale,
		AjusteAuto,
		PerfectColorNetServer,
		Regular,
		PerfeytCollor,
		MejoraAutomatica,
		MejoraPerfectClear
	}
}

namespace Fenvavik.Util.Imagenes.Ajustes
{
	/// <summary>
	/// Una operación de ajuste de imagen, identificada por su tipo.
	/// </summary>
	public abstract class OpAjuste
	{
		private readonly TipoOpAjusteImagen tipo;

		protected OpAjuste(TipoOpAjusteImagen tipo)
		{
			this.tipo = tipo;
		}

		public TipoOpAjusteImagen Tipo
		{
			get { return tipo; }
		}

		/// <summary>
		/// Indica si la operación cambia la imagen, es decir, si hay que aplicarla.
		/// </summary>
		public abstract bool RequiereAplicar { get; }

		/// <summary>
		/// Deja la operación sin efecto.
		/// </summary>
		public abstract void Desactivar();

		/// <summary>
		/// Copia independiente de la operación.
		/// </summary>
		public abstract OpAjuste Duplicar();
	}
}
