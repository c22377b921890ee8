using System;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Alineación horizontal de las líneas de un texto dentro de su caja (el byte bajo); sin
	/// ninguna, el texto se centra.
	/// </summary>
	[Flags]
	public enum AlineacionTexto
	{
		Ninguno = 0,
		Izquierda = 1,
		Centrar = 2,
		Centro = Centrar,
		Derecha = 4
	}
}
