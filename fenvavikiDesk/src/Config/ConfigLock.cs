using System.Xml.Serialization;

namespace fenvavik.iDesk
{
	/// <summary>
	/// The activation data kept apart from config.xml (ConfigLock\configLock.xml), stored as given.
	/// </summary>
	[XmlRoot("ConfigLock", Namespace = "", IsNullable = true)]
	public class ConfigLock
	{
		public string ActivationKey { get; set; } = "";
		public string RetailKey { get; set; } = "";
	}
}
