using System;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Enum for the ListBox separation Unit
	/// </summary>
	public enum SeparationUnit 
	{
		/// <summary>
		/// Percentage
		/// </summary>
		Percentage = 0,

		/// <summary>
		/// Pixels
		/// </summary>
		Pixels = 1
	}
}
