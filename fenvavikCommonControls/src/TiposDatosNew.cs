namespace fenvavik.CommonControls
{
	/// <summary>
	/// Tipos de datos del cuadro de mando
	/// </summary>
	public enum TiposDatosNew
	{
		/// <summary>
		/// FirstName
		/// </summary>
		FirstName,
		/// <summary>
		/// LastName
		/// </summary>
		LastName,
		/// <summary>
		/// Address
		/// </summary>
		Address,
		/// <summary>
		/// PostalCode
		/// </summary>
		PostalCode,
		/// <summary>
		/// City
		/// </summary>
		City,
		/// <summary>
		/// Province
		/// </summary>
		Province,
		/// <summary>
		/// Country
		/// </summary>
		Country,
		/// <summary>
		/// TelephoneNumber
		/// </summary>
		TelephoneNumber,
		/// <summary>
		/// MobileNumber
		/// </summary>
		MobileNumber,
		/// <summary>
		/// Email
		/// </summary>
		Email,
		/// <summary>
		/// Empresa
		/// </summary>
		Empresa,
		/// <summary>
		/// NIF
		/// </summary>
		NIF
	}

}
