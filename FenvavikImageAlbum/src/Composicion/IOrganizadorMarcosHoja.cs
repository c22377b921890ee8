namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Recoloca los marcos de una hoja de la composición.
	/// </summary>
	public interface IOrganizadorMarcosHoja
	{
		void OrganizarMarcos(PaginaComposicionBase hoja);
	}
}
