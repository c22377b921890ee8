namespace fenvavik.iDesk
{
	/// <summary>
	/// Estados de un trabajo del pedido que no se siguen editando: en el carrito o cancelado
	/// (OpenSavedAlbumDialog compara los mismos números, 2 y 5).
	/// </summary>
	public enum EnumOrderStatuses
	{
		StatusOnCart = 2,
		StatusCanceled = 5
	}
}
