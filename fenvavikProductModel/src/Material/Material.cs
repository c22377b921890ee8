/*
 * Holds one material record as plain mutable state, each property reading or writing one private
 * field with no validation. MaterialType and MaterialMode are two views of the same integer. Until
 * a caller sets them, integers are zero, flags false, strings null and dates DateTime.MinValue.
 */
using System;

namespace fenvavik.ProductModel.Material
{
	/// <summary>
	/// Stores material info.
	/// </summary>
	public class Material
	{
		//===============================================
		//  Private variables
		//===============================================
		int nMaterialID=0;
		/// <summary>
		/// Defaults to zero; nothing here checks that it refers to an existing laboratory.
		/// </summary>
		int nLaboratoryID=0;
		string sMaterialName;
		string sMaterialDescription;
		string sMaterialFolderPath;
		string sMaterialZipPath;
		string sMaterialIconPath;
		/// <summary>
		/// Both download flags start false and are independent, so one can be true while the other
		/// is false.
		/// </summary>
		bool bMaterialForceDownload=false;
		bool bMaterialDownloaded=false;
		/// <summary>
		/// Backing store shared by MaterialMode and MaterialType, so setting either one changes
		/// what both return.
		/// </summary>
		int nMaterialMode=0;
		string sMaterialLanguageVariable;
		//Creation and last modify info
		DateTime dCreationDate;
		DateTime dLastModifyDate;
		string sCreationUser;
		string sLastModifyUser;
		//===============================================
		//  Properties
		//===============================================		
		public Material()
		{
		}		
		public int MaterialID
		{
			get {return this.nMaterialID;}
			set {this.nMaterialID=value;}
		}
		public int LaboratoryID
		{
			get {return this.nLaboratoryID;}
			set {this.nLaboratoryID=value;}
		}
		public string MaterialName
		{
			get {return this.sMaterialName;}
			set {this.sMaterialName=value;}
		}
		public string MaterialDescription
		{
			get {return this.sMaterialDescription;}
			set {this.sMaterialDescription=value;}
		}
		public string MaterialFolderPath
		{
			get {return this.sMaterialFolderPath;}
			set {this.sMaterialFolderPath=value;}
		}
		public string MaterialZipPath
		{
			get {return this.sMaterialZipPath;}
			set {this.sMaterialZipPath=value;}
		}
		public string MaterialIconPath
		{
			get {return this.sMaterialIconPath;}
			set {this.sMaterialIconPath=value;}
		}
		public bool MaterialForceDownload
		{
			get {return this.bMaterialForceDownload;}
			set {this.bMaterialForceDownload=value;}
		}
		public bool MaterialDownloaded
		{
			get {return this.bMaterialDownloaded;}
			set {this.bMaterialDownloaded=value;}
		}
		public enumMaterialType MaterialType
		{
			// Enum.ToObject does not check that the number is a defined member, so a mode of 99
			// comes back as an enumMaterialType holding 99 rather than failing.
			get {return (enumMaterialType)(System.Enum.ToObject(typeof(enumMaterialType),this.MaterialMode));}
			// Stores the enum's underlying integer, so reading MaterialMode afterwards returns
			// that number.
			set {this.nMaterialMode=(System.Int32)value;}
		}
		public Int32 MaterialMode
		{
			get {return this.nMaterialMode;}
			set {this.nMaterialMode=value;}
		}
		public string MaterialLanguageVariable
		{
			get {return this.sMaterialLanguageVariable;}
			set {this.sMaterialLanguageVariable=value;}
		}
		public DateTime CreationDate
		{
			get {return this.dCreationDate;}
			set {this.dCreationDate=value;}
		}
		public DateTime LastModifyDate
		{
			get {return this.dLastModifyDate;}
			set {this.dLastModifyDate=value;}
		}
		public string CreationUser
		{
			get {return this.sCreationUser;}
			set {this.sCreationUser=value;}
		}
		public string LastModifyUser
		{
			get {return this.sLastModifyUser;}
			set {this.sLastModifyUser=value;}
		}
	}
}
