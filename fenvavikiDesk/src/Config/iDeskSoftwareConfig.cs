/*
 * Wraps IDeskConfig, together with FTP settings for saved catalogs, into a SoftwareConfig root for
 * XML serialization.
 */
using System.Xml.Serialization;
using System.Drawing.Drawing2D;

namespace fenvavik.iDesk
{
	[XmlRootAttribute("SoftwareConfig",Namespace="",IsNullable=true)]
	public class IDeskSoftwareConfig
	{
		private IDeskConfig ideskconfig;
		
		public IDeskSoftwareConfig()
		{
			ideskconfig=new IDeskConfig();
		}
		
		public IDeskConfig IDesk
		{
			get{return ideskconfig;}
			set{ideskconfig=value;}
		}

		/// <summary>
		/// The FTP of the saved albums (CatalogSavingType.Save).
		/// </summary>
		public FTPConfig SaveFTP = new FTPConfig();

		/// <summary>
		/// Returns the same SaveFTP object whatever type is passed.
		/// </summary>
		public FTPConfig GetFTPConfig(CatalogSavingType type)
		{
			return SaveFTP;
		}
			
			
		/// <summary>
		/// The dump lists only properties, so it leaves out the public SaveFTP field.
		/// </summary>
		public override string ToString()
		{
			string s="SoftwareConfig";
			try
			{
				s="\r\nSoftwareConfig\r\n";
				foreach(System.Reflection.PropertyInfo p in this.GetType().GetProperties())
				{				
					if(p.GetValue(this,null)!=null)
						s+="\t" + p.Name+": "+p.GetValue(this,null);
					else
						s+="\t" + p.Name+": "+"NULL";
					s+="\r\n";
				}
			}
			catch{}
			
			return s;
		}			
	}
}
