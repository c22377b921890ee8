namespace PictureDispatcher
{
	/// <summary>
	/// Defines the result of a algo that divide a set into several homogeneous (according to one particular criteria) groups of sheets. This same class is used to store previsionnal sheet sizes modifications, historically.
	/// </summary>
	public class SheetInfo
	{
		/// <summary>
		/// The start date (inclusive) of the sheet still not modified in the former algo.
		/// </summary>
		public int Start = 0;
		/// <summary>
		/// The end (inclusive) of the sheet.
		/// </summary>
		public int End = 0;
		/// <summary>
		/// The number of elements (calculated from attribute start and end).
		/// </summary>
		public int NbElems = 0;
		/// <summary>
		/// COnstructor by filling.
		/// </summary>
		/// <param name="StartPict">First element of the sheet.</param>
		/// <param name="EndPict">Last element of the sheet.</param>
		public SheetInfo(int StartPict, int EndPict)
		{
			// Start and End are both inclusive, so a sheet from 10 to 12 holds 3 elements; NbElems
			// is set once here and is not updated if Start or End change later.
			Start = StartPict;
			End = EndPict;
			NbElems = EndPict-StartPict+1;
		}
	}
}
