namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Prioridad con que se pide la descarga de una foto, con los valores que la descarga
	/// (ProcedimientoDescarga.Prioridad) traduce a la del MediaManager: 1 normal, más alta.
	/// </summary>
	public enum PrioridadDescarga
	{
		Normal = 1,
		Alta = 2
	}
}
