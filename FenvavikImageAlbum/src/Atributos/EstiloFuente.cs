using System;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Estilo de la letra de un texto; se combinan (negrita y cursiva). Los valores son los de
	/// System.Drawing.FontStyle.
	/// </summary>
	[Flags]
	public enum EstiloFuente
	{
		Normal = 0,
		/// <summary>Estilo normal, como lo nombran los estilos de los clasificadores.</summary>
		Regular = Normal,
		Negrita = 1,
		Cursiva = 2,
		Subrayado = 4
	}
}
