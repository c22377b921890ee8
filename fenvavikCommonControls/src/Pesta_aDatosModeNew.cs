namespace fenvavik.CommonControls
{
	/// <summary>
	/// Modo en el que se muestra la pestaña de datos en el proceso de pedido
	/// </summary>
	public enum PestañaDatosModeNew
	{
		/// <summary>
		/// ModeClient
		/// </summary>
		ModeClient,

		/// <summary>
		/// ModeEmpresa
		/// </summary>
		ModeEmpresa
	}

}
