using System;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util;

namespace iDeskAlbum.Operacion
{
	public sealed class LectorIdComando {
		private LectorIdComando() {}

		/// <summary>
		/// Leer es un método que permite leer de una fuente un IdComando
		/// </summary>
		/// <param name="texto">
		/// Fuente que contiene un IdComando. actualmente se admite un string(la conversión del enumerado a String) y un IdComando
		/// </param>
		/// <returns>El Idcomando obtenido o Nulo en caso de no existir el mismo husmeando en el enumerado</returns>
		public static IdComando Leer(object texto) {
			try {
				// Names match ignoring case. A null source or an unknown name yields NULO, and a
				// numeric string gives that underlying value.
				return (IdComando)Enum.Parse(typeof(IdComando), texto.ToString(), true);
			}catch {
				return IdComando.NULO;
			}
		}
	}
}
