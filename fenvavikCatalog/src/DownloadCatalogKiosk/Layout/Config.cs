/*
 * Holds the kiosk layout settings in a form that can be saved and loaded as XML. Most getters fill
 * in a default the first time they find the field null or empty: the layout paths come from a
 * plugins folder read from the local machine registry, the work folder sits at the root of the
 * startup drive, and the language, renders and default relation get fixed values.
 * ConfigRelationMerge rebuilds ConfigRelations from a table of batch types, one relation per batch
 * id. It decides for each batch whether to print or to save, based on the flags in PDFPermision.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using fenvavik.Catalog.DownloadCatalogKiosk.Layout;
using Microsoft.Win32;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
	[System.Serializable]
	public class Config
	{
		/// <summary>
		/// A null or empty value here means the default path is built on the next get and then kept
		/// in this field.
		/// </summary>
		private string mFILEBACTHTYPE; 
		private string mPATHLAYOUT;
		private string mPathWork = null;
		private string mLanguage = null;

		/// <summary>
		/// The attributes tell XmlSerializer which element names to use and that the untyped
		/// ArrayList holds ConfigRelation items.
		/// </summary>
		[XmlArray("ConfigRelations"),XmlArrayItem("ConfigRelation",typeof(ConfigRelation))]		
		public ArrayList ConfigRelations = new ArrayList();

		private ConfigRenders mconfigRenders;
		private ConfigRelation mDefaultConfigRelation;
		private Patron mPatron = Catalog.DownloadCatalogKiosk.Layout.Patron.IdBatch_NameProduct_Paper;
		
		public Config()
		{
		}

		public string FILEBACTHTYPE
		{
			get
			{
				if (mFILEBACTHTYPE == null ||mFILEBACTHTYPE == "")
				{
					// With plugin folder P this gives P\LayoutConfig\. If the registry lookup
					// returns an empty string, the path is only \LayoutConfig\, which is rooted at
					// the current drive.
					mFILEBACTHTYPE = Config.PathPluginXerox() + @"\LayoutConfig\";					
				}
				return mFILEBACTHTYPE;
			}
			set 
			{
				mFILEBACTHTYPE = value;
			}
		}
		
		public string PATHLAYOUT
		{
			get
			{
				if (mPATHLAYOUT == null || mPATHLAYOUT == "")
				{
					mPATHLAYOUT = Config.PathPluginXerox() + @"\LayoutConfig\Layout";
				}
				return mPATHLAYOUT;
			}
			set 
			{
				mPATHLAYOUT = value;
			}
		}
		
		/// <summary>
		/// Defaults to the root of the startup drive, e.g. C:\App\bin gives C:\FENVAVIK\WORKFOLDER.
		/// Root.FullName already ends in a backslash, so plain concatenation works. Every get
		/// creates the folder if it is missing and can throw IO or access exceptions.
		/// </summary>
		public string PathWork
		{ 
			get 
			{
			
				if (mPathWork == null || mPathWork == "")
				{					
					DirectoryInfo dir = new DirectoryInfo(Application.StartupPath);
					dir = dir.Root;
					mPathWork = dir.FullName;
					mPathWork += @"FENVAVIK\WORKFOLDER";
				}
				if (!Directory.Exists(mPathWork))
				{
					Directory.CreateDirectory(mPathWork);
				}
				return mPathWork;
			}
			set 
			{ 
				mPathWork = value;
			}
		}
		
		public string Language
		{ 
			get 
			{ 
				// Null and empty both fall back to "en", so assigning an empty string cannot clear
				// the language.
				if (mLanguage == null || mLanguage == "")
				{
					mLanguage = "en";
				}
				return mLanguage;				
			}
			set 
			{ 
				mLanguage = value; 
			}
		}
		
		public ConfigRenders ConfigRenders
		{ 
			get 
			{
				// The getter never returns null, so assigning null only makes the next get create
				// a fresh ConfigRenders.
				if (mconfigRenders == null)
				{
					mconfigRenders = new ConfigRenders();
				}
				return mconfigRenders;
			}
			set
			{
				mconfigRenders = value;
			}
		}
		public ConfigRelation DefaultConfigRelation
		{
			get
			{
				if (mDefaultConfigRelation == null)
				{
					mDefaultConfigRelation = ConfigRelation.Default();
				}
				return mDefaultConfigRelation;
			}
			set
			{
				mDefaultConfigRelation = value;
			}
		}

		public Patron Patron
		{
			set
			{
				mPatron = value;
			}
			get
			{
				return mPatron;
			}
		}
		/// <summary>
		/// Returns false, leaving ConfigRelations untouched, if the table is null or empty or if
		/// anything throws. Examples are a missing column, a non-numeric BatchPrintMethod, or two
		/// existing relations with the same BacthType.
		/// </summary>
		public bool ConfigRelationMerge(DataTable dtBatchType, PDFPermision pdfPermision, bool mantenerProduccionLocal)
		{
			try
			{
				Hashtable relationHach = new Hashtable();
				ConfigRelation newRelation = null;
				// A fresh default relation supplies the printer or destination path when a row's
				// BatchRoute is empty.
				ConfigRelation defaultRelation= ConfigRelation.Default();

				if(dtBatchType == null || dtBatchType.Rows.Count<1)
				{
					return false;
				}

				if(pdfPermision == null)
					pdfPermision= new PDFPermision();



				// 1. Construir hash con relaciones actuales.
				if (this.ConfigRelations !=null && this.ConfigRelations.Count>0)
				{
					for(int i=0;i< this.ConfigRelations.Count;i++)
					{
						// Hashtable.Add throws on a duplicate key, so a repeated BacthType in the
						// current list ends the merge with false.
						relationHach.Add(((ConfigRelation)this.ConfigRelations[i]).BacthType,(ConfigRelation)this.ConfigRelations[i]);
					}
				}
				
				// 2. Añadir nuevas si fuera preciso.
				foreach(DataRow l in dtBatchType.Rows)
				{
					newRelation = new ConfigRelation();
					newRelation.BachName = l["BatchName"].ToString();
					newRelation.BacthType = l["IdBatch"].ToString();

					// Worked cases: 0 without printer permission becomes 1. If folder permission
					// is also missing, it goes back to 0, so the row still prints. A value of 2 is
					// never remapped and takes the save branch.
					int pmBatch = 0; 
					pmBatch = int.Parse(l["BatchPrintMethod"].ToString());

					if (pmBatch == 0 && !pdfPermision.Printer)	
						pmBatch = 1;
					if (pmBatch == 1 && !pdfPermision.Folder)
						pmBatch = 0;

					if(pmBatch == 0)
					{
						newRelation.TypeWork = TypeWork.Print;
						// A DBNull or empty route falls back to the default relation's value
						// instead of storing an empty path.
						if((DBNull.Value != l["BatchRoute"]) && l["BatchRoute"].ToString() != "")
						{
							newRelation.Printer = l["BatchRoute"].ToString();
						}
						else
						{
							newRelation.Printer = defaultRelation.Printer;
						}
					}
					else
					{
						newRelation.TypeWork = TypeWork.Save;
						if((DBNull.Value != l["BatchRoute"]) &&  l["BatchRoute"].ToString() != "")
						{
							newRelation.DestinePath = l["BatchRoute"].ToString();
						}
						else
						{
							newRelation.DestinePath = defaultRelation.DestinePath;
						}
					}

					// A new id is always added. An existing id, including one repeated earlier in
					// the same table, is replaced only when mantenerProduccionLocal is false.
					if(!relationHach.ContainsKey(newRelation.BacthType))
					{
						relationHach.Add(newRelation.BacthType,newRelation);
					}
					else
					{
						if(!mantenerProduccionLocal)
						{
							relationHach[newRelation.BacthType] = newRelation;
						}
					}					
				}
				// 3. Actualizar this.
				if(relationHach.Count>0)
				{
					this.ConfigRelations.Clear();
					// Hashtable enumeration order is unspecified, so the relations may come back
					// in a different order than they went in.
					this.ConfigRelations.AddRange(relationHach.Values);				
				}
				
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Reads CARPETA_BIN_PLUGINS under HKLM read-only and appends a fixed subfolder name to it.
		/// If the key is missing or any step throws, the result is an empty string.
		/// </summary>
		public static string PathPluginXerox()
		{			 
			RegistryKey registryKey = null;
			string targetSubKey = string.Empty;

			try
			{
				registryKey = Registry.LocalMachine.OpenSubKey(@"Software\Fenvavik\StationManager\Entorno", false);
				if (registryKey != null)
				{
					object value = registryKey.GetValue("CARPETA_BIN_PLUGINS", string.Empty);
					targetSubKey = value.ToString().Trim();
					targetSubKey = Path.Combine(targetSubKey, "PluginXerox");
				}
			}
			catch
			{
				targetSubKey = string.Empty;
			}
			finally
			{
				// Closing in finally releases the registry handle whether or not the read
				// succeeded.
				if (registryKey != null) registryKey.Close();
			}
			return targetSubKey;
		}
	}
}
