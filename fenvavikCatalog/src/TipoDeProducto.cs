namespace fenvavik
{
	/// <summary>
	/// Tipo de producto según el iWorkType del producto (los valores de enumWorkTypes).
	/// </summary>
	public enum TipoDeProducto
	{
		Album = 2,
		Regalo = 3,
		Composicion = 4
	}
}
