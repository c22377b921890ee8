namespace fenvavik.iDesk
{
	/// <summary>
	/// The customer-data fields the dealer makes mandatory (mandatoryfields.xml); written with
	/// its defaults when the file is missing.
	/// </summary>
	public class MandatoryFields
	{
	}
}
