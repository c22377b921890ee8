using System;
using System.Reflection;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Laboratorio que recibe los pedidos del dealer: su FTP y la palabra de cifrado.
	/// </summary>
	[Serializable]
	public class Laboratory
	{
		public Laboratory()
		{
		}

		// Constructor de copia
		public Laboratory(Laboratory laboratory)
		{
			if (laboratory != null)
			{
				foreach (PropertyInfo p in typeof(Laboratory).GetProperties())
					if (p.CanWrite)
						p.SetValue(this, p.GetValue(laboratory, null), null);
			}
		}

		public int LaboratoryInternalID { get; set; }
		public ulong DealerID { get; set; }
		public string LaboratoryName { get; set; }
		public string LaboratoryCryptWord { get; set; }
		public string LaboratoryFtpAddress { get; set; }
		public string LaboratoryFtpUser { get; set; }
		public string LaboratoryFtpPassword { get; set; }
		public int LaboratoryPort { get; set; }
		/// <summary>0 = FTP activo; el valor es el de iDeskConfig.FTPType.</summary>
		public int LaboratoryFtpTransferType { get; set; }
	}
}
