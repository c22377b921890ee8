/*
 * Holds product-update schedule settings that XmlSerializer maps to an UpdateProductsConfig root
 * with Periodicity, Hour and DayOfWeek elements.
 */
namespace fenvavik.OrderLabManagerConfig
{
	using System;

	[System.Xml.Serialization.XmlRootAttribute(ElementName="UpdateProductsConfig", Namespace="", IsNullable=true)]
	public class UpdateProductsConfig
	{
		private System.DateTime hour;

		private int dayOfWeek;

		private UpdateDBPeriodicity periodicity;

		public UpdateProductsConfig()
		{
			// Defaults to Never, so XML lacking a Periodicity element keeps this value after
			// deserialization.
			this.periodicity = UpdateDBPeriodicity.Never;
		}

		[System.Xml.Serialization.XmlElementAttribute("Periodicity")]
		public UpdateDBPeriodicity Periodicity
		{
			get
			{
				return this.periodicity;
			}
			set
			{
				this.periodicity = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("Hour")]
		public System.DateTime Hour
		{
			get
			{
				return this.hour;
			}
			set
			{
				this.hour = value;
			}
		}

		/// <summary>
		/// A plain int with no range check; any integer is stored as given.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("DayOfWeek")]
		public int DayOfWeek
		{
			get
			{
				return this.dayOfWeek;
			}
			set
			{
				this.dayOfWeek = value;
			}
		}
	}
}
