namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Región de recorte creada por una superficie a partir de un contorno.
	/// </summary>
	public interface IRegionRenderizado
	{
	}
}
