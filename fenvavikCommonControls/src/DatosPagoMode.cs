namespace fenvavik.CommonControls
{
	/// <summary>
	/// Modes where the method of payment is shown in the process of change
	/// </summary>
	public enum DatosPagoMode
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
