namespace fenvavik.CommonControls
{
	/// <summary>
	/// Modo en el que se muestra la pestaña de entrega
	/// </summary>
	public enum PestañaEntregaMode
	{
		/// <summary>
		/// ModoRecogida
		/// </summary>
		ModoRecogida,

		/// <summary>
		/// ModoEntregaMismoCliente
		/// </summary>
		ModoEntregaMismoCliente,

		/// <summary>
		/// ModoEntregaOtroCliente
		/// </summary>
		ModoEntregaOtroCliente
	}

}
