namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>Prioridad con que se pide la descarga de una foto.</summary>
	public enum PrioridadDescarga
	{
		Normal,
		Alta
	}
}
