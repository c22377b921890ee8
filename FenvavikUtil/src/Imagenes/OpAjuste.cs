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
		RedEyes,
		Contraste,
		Densidad,
		Flash,
		Balance,
		Saturacion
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

	/// <summary>
	/// Contraste, brillo e intensidad; 0 deja la imagen igual.
	/// </summary>
	public class AjusteContraste : OpAjuste
	{
		private float contraste, brillo, intensidad;

		public AjusteContraste(float contraste, float brillo, float intensidad) : base(TipoOpAjusteImagen.Contraste)
		{
			this.contraste = contraste;
			this.brillo = brillo;
			this.intensidad = intensidad;
		}

		public float Contraste { get { return contraste; } }
		public float Brillo { get { return brillo; } }
		public float Intensidad { get { return intensidad; } }
		public override bool RequiereAplicar { get { return contraste != 0 || brillo != 0 || intensidad != 0; } }
		public override void Desactivar() { contraste = brillo = intensidad = 0; }
		public override OpAjuste Duplicar() { return new AjusteContraste(contraste, brillo, intensidad); }
	}

	/// <summary>
	/// Un ajuste de un solo valor (densidad, flash, saturación); 0 deja la imagen igual.
	/// </summary>
	public abstract class AjusteValor : OpAjuste
	{
		private int valor;

		protected AjusteValor(TipoOpAjusteImagen tipo, int valor) : base(tipo)
		{
			this.valor = valor;
		}

		public int Valor { get { return valor; } }
		public override bool RequiereAplicar { get { return valor != 0; } }
		public override void Desactivar() { valor = 0; }
	}

	public class AjusteDensidad : AjusteValor
	{
		public AjusteDensidad(int valor) : base(TipoOpAjusteImagen.Densidad, valor) { }
		public override OpAjuste Duplicar() { return new AjusteDensidad(Valor); }
	}

	public class AjusteFlash : AjusteValor
	{
		public AjusteFlash(int valor) : base(TipoOpAjusteImagen.Flash, valor) { }
		public override OpAjuste Duplicar() { return new AjusteFlash(Valor); }
	}

	public class AjusteSaturacion : AjusteValor
	{
		public AjusteSaturacion(int valor) : base(TipoOpAjusteImagen.Saturacion, valor) { }
		public override OpAjuste Duplicar() { return new AjusteSaturacion(Valor); }
	}

	/// <summary>
	/// Factores de los canales rojo, verde y azul; 0 y 1 dejan el canal igual.
	/// </summary>
	public class AjusteBalance : OpAjuste
	{
		private float r, g, b;

		public AjusteBalance(float r, float g, float b) : base(TipoOpAjusteImagen.Balance)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public float R { get { return r; } }
		public float G { get { return g; } }
		public float B { get { return b; } }
		public override bool RequiereAplicar { get { return !Neutro(r) || !Neutro(g) || !Neutro(b); } }
		public override void Desactivar() { r = g = b = 0; }
		public override OpAjuste Duplicar() { return new AjusteBalance(r, g, b); }

		private static bool Neutro(float factor)
		{
			return factor == 0f || factor == 1f;
		}
	}
}
