namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Operaciones de ajuste que se pueden aplicar a una imagen del álbum. Los editores llaman
	/// de tres maneras a las dos mejoras automáticas; cada nombre vale lo mismo que los otros.
	/// </summary>
	public enum TipoOpAjusteImagen
	{
		GrayScale,
		SepiaScale,
		/// <summary>
		/// Mejora automática de color (nivel de color automático).
		/// </summary>
		AjusteAuto,
		Regular = AjusteAuto,
		MejoraAutomatica = AjusteAuto,
		/// <summary>
		/// Mejora Perfectly Clear.
		/// </summary>
		PerfectColorNetServer,
		PerfeytCollor = PerfectColorNetServer,
		MejoraPerfectClear = PerfectColorNetServer,
		RedEyesIsys,
		RedEyes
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

	public class AjusteAutoColorLevel : AjusteBooleano
	{
		public AjusteAutoColorLevel(bool valor) : base(TipoOpAjusteImagen.AjusteAuto, valor) { }
		public override OpAjuste Duplicar() { return new AjusteAutoColorLevel(Valor); }
	}

	public class AjustePerfectlyClear : AjusteBooleano
	{
		public AjustePerfectlyClear(bool valor) : base(TipoOpAjusteImagen.PerfectColorNetServer, valor) { }
		public override OpAjuste Duplicar() { return new AjustePerfectlyClear(Valor); }
	}

	public class AjusteRedEyesIsys : AjusteBooleano
	{
		public AjusteRedEyesIsys(bool valor) : base(TipoOpAjusteImagen.RedEyesIsys, valor) { }
		public override OpAjuste Duplicar() { return new AjusteRedEyesIsys(Valor); }
	}

	/// <summary>
	/// Ojos rojos marcados a mano: las regiones, en píxeles de una imagen mostrada al tamaño Marco.
	/// </summary>
	public class AjusteRedEyes : OpAjuste
	{
		private System.Drawing.Size marco;
		private System.Drawing.Rectangle[] regiones = new System.Drawing.Rectangle[0];

		public AjusteRedEyes() : base(TipoOpAjusteImagen.RedEyes) { }

		public System.Drawing.Size Marco { get { return marco; } }
		public System.Drawing.Rectangle[] Regiones { get { return (System.Drawing.Rectangle[])regiones.Clone(); } }

		public void Establecer(System.Drawing.Size marco, System.Drawing.Rectangle[] regiones)
		{
			this.marco = marco;
			this.regiones = (System.Drawing.Rectangle[])regiones.Clone();
		}

		public override bool RequiereAplicar { get { return regiones.Length > 0; } }

		public override void Desactivar()
		{
			regiones = new System.Drawing.Rectangle[0];
		}

		public override OpAjuste Duplicar()
		{
			AjusteRedEyes copia = new AjusteRedEyes();
			copia.Establecer(marco, regiones);
			return copia;
		}
	}
}
