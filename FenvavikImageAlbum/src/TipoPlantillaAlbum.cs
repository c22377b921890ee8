namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Clase de plantilla de un álbum: decide cómo se reparten las fotos y si el mínimo de fotos
	/// es obligatorio (Maxhoja) o sólo recomendado.
	/// </summary>
	public enum TipoPlantillaAlbum
	{
		Libre,
		Completa,
		Recortable,
		Calendario,
		Maxhoja,
		CollageLayouts,
		OneImagePepeGrils,
		OneImageAlwaysPortrait
	}
}
