using System;

namespace Fenvavik.Util.Datos
{
	/// <summary>
	/// Clave única nueva (un Guid).
	/// </summary>
	public sealed class ClaveUnica
	{
		private readonly Guid valor;

		private ClaveUnica(Guid valor)
		{
			this.valor = valor;
		}

		public static ClaveUnica CrearNueva()
		{
			return new ClaveUnica(Guid.NewGuid());
		}

		/// <summary>
		/// Los 32 dígitos hexadecimales sin guiones.
		/// </summary>
		public string ToShortString()
		{
			return valor.ToString("N");
		}

		public override string ToString()
		{
			return valor.ToString();
		}
	}
}
