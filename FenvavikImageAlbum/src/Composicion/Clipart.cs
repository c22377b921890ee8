namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Imagen decorativa que el usuario pone en una hoja: un marco cuya imagen es la de un
	/// clipart (la clave es la ubicación de su archivo).
	/// </summary>
	public sealed class Clipart : MarcoConImagen
	{
		public override string TipoFigura
		{
			get { return "Clipart"; }
		}
	}
}
