namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Cómo entra una foto en su marco: rellenándolo (recortando lo que sobra) o entera dentro de
	/// él; las variantes Rotar giran la foto un cuarto de vuelta si así se aprovecha mejor el marco.
	/// </summary>
	public enum TipoEncuadreAlbum
	{
		Rellenar,
		Encajar,
		RotarYRellenar,
		RotarYEncajar
	}
}
