using System;
using System.Globalization;

namespace Fenvavik.Util.Validacion
{
	/// <summary>
	/// Lee un valor de texto (de configuración, de una fila de datos...) con un valor por
	/// defecto para el valor nulo, vacío o que no se puede leer. Los números se leen con
	/// punto o coma decimal.
	/// </summary>
	public sealed class LectorValor
	{
		private LectorValor() { }

		public static string LeerS(object valor, string porDefecto)
		{
			string texto = Texto(valor);
			return texto ?? porDefecto;
		}

		public static int LeerI(object valor, int porDefecto)
		{
			int resultado;
			string texto = Texto(valor);
			return texto != null && int.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out resultado) ? resultado : porDefecto;
		}

		public static float LeerF(object valor, float porDefecto)
		{
			float resultado;
			string texto = Texto(valor);
			return texto != null && float.TryParse(texto.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out resultado) ? resultado : porDefecto;
		}

		/// <summary>
		/// true/false, 1/0, sí/no (s/n).
		/// </summary>
		public static bool LeerB(object valor, bool porDefecto)
		{
			if (valor is bool)
				return (bool)valor;
			string texto = Texto(valor);
			if (texto == null)
				return porDefecto;
			switch (texto.ToLowerInvariant())
			{
				case "true": case "1": case "s": case "si": case "sí": case "y": case "yes": return true;
				case "false": case "0": case "n": case "no": return false;
				default: return porDefecto;
			}
		}

		private static string Texto(object valor)
		{
			if (valor == null || valor == DBNull.Value)
				return null;
			string texto = Convert.ToString(valor, CultureInfo.InvariantCulture).Trim();
			return texto.Length == 0 ? null : texto;
		}
	}
}
