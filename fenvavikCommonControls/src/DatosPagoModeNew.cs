namespace fenvavik.CommonControls
{
	/// <summary>
	/// Modes where the method of payment is shown in the process of order
	/// </summary>
	public enum DatosPagoModeNew
	{
		/// <summary>
		/// InfoPanel
		/// </summary>
		InfoPanel,

		/// <summary>
		/// LogPass
		/// </summary>
		LogPass
	}

}
