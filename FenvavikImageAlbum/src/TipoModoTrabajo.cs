namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Cómo se trabaja un álbum: normal, o express (el maquetado automático calcula las hojas con
	/// la media de fotos por hoja, como RangoHojasAuto.EsModoExpress).
	/// </summary>
	public enum TipoModoTrabajo
	{
		Normal,
		Express
	}
}
