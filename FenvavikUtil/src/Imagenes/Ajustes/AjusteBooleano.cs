/*
 * Models an image adjustment that is only on or off: the flag decides whether it must be applied,
 * disabling clears it, and equality compares type and flag. Grayscale is the concrete case, off by
 * default.
 */
namespace Fenvavik.Util.Imagenes.Ajustes
{
	public abstract class AjusteBooleano : OpAjuste
	{
		private bool valor;


		public AjusteBooleano(TipoOpAjusteImagen tipo, bool valor)
			: base(tipo)
		{
			this.valor = valor;
		}

		public bool Valor
		{
			set
			{
				this.valor = value;
			}
			get
			{
				return this.valor;
			}
		}

		/// <summary>
		/// An adjustment whose flag is false needs no work.
		/// </summary>
		public override bool RequiereAplicar
		{
			get
			{
				return this.valor;
			}
		}

		public override void Desactivar()
		{
			this.valor = false;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			AjusteBooleano op = obj as AjusteBooleano;
			if (op == null) return false;
			return (op.Tipo == this.Tipo && op.valor == this.valor);
		}


		public override int GetHashCode()
		{
			// Combines the same two fields Equals compares, so equal adjustments hash alike.
			return Tipo.GetHashCode() ^ valor.GetHashCode();
		}

		public void Invertir()
		{
			this.valor = !this.valor;
		}
	}

	public class AjusteGrayScale : AjusteBooleano
	{
		public AjusteGrayScale()
			: this(false)
		{
		}

		public AjusteGrayScale(bool valor)
			: base(TipoOpAjusteImagen.GrayScale, valor)
		{
		}

		public override OpAjuste Duplicar()
		{
			// The copy keeps the current flag.
			return new AjusteGrayScale(this.Valor);
		}
	}
}
