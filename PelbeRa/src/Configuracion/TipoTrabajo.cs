using System.Drawing.Printing;
using fenvavik.utils.Image;
namespace PelbeRa.Configuracion
{
	/// <summary>
	/// Definiciones para controlar la impresión o el salvar 
	/// </summary>
	public enum TipoTrabajo
	{		
		/// <summary>
		/// imprimir
		/// </summary> 
		Imprimir = 0,
		/// <summary>
		/// Guardar e imprimir
		/// </summary>
		Guardar_Imprimir = 1,
		/// <summary>
		/// Guardar
		/// </summary>
		Guardar = 2
	}
}
