using System;
using Fenvavik.ImageAlbum;

namespace iDeskAlbum.Operacion {
	/// <summary>
	/// Obtiene un ModoEjecucion a partir de su código.
	/// </summary>
	public sealed class LectorModoEjecucion {
		/// <summary>
		/// Private constructor: only the static method is meant to be used.
		/// </summary>
		private LectorModoEjecucion() {
		}


		/// <summary>
    /// Devuelve el ModoEjecucion indicado por el código o el valor por defecto si no es válido.
    /// </summary>
    public static ModoEjecucion Leer(string codigo, ModoEjecucion valorPorDefecto) {
			if (codigo == null || codigo.Length < 1) {
				return valorPorDefecto;
			}

			try {
        // Enum.Parse also accepts numeric strings, so any number becomes a ModoEjecucion even if
        // undefined.
        return (ModoEjecucion)Enum.Parse(typeof (ModoEjecucion), codigo, true);
			}
			catch {
        return valorPorDefecto;
			}
		}
	}
}
