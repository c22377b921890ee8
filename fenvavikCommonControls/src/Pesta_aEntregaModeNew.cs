namespace fenvavik.CommonControls
{
	/// <summary>
	/// Modo en el que se muestra la pestaña de entrega
	/// </summary>
	public enum PestañaEntregaModeNew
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
