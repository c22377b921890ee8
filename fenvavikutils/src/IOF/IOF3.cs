using System.Xml.Serialization;

namespace fenvavik.utils.IOF3
{
	/// <summary>
	/// The order file (iof.xml) in its third form.
	/// </summary>
	[XmlRoot("IOF")]
	public class IOF3
	{
		public IOF.DealerData DealerData = new IOF.DealerData();
		public IOF.CustomerData CustomerData = new IOF.CustomerData();
		public IOF.OrderData OrderData = new IOF.OrderData();
	}

	/// <summary>
	/// Writes and reads the order file. A ciphered file (crypted) is written as plain XML as
	/// well: ConfigManager keeps no cipher.
	/// </summary>
	public class IOF3Manager
	{
		public static void Save(string filename, IOF3 iof, bool crypted)
		{
			ConfigManager.Save(filename, iof);
		}

		public static IOF3 Load(string filename)
		{
			return (IOF3)ConfigManager.Load(filename, typeof(IOF3));
		}
	}
}
