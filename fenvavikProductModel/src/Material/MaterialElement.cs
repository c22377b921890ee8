/*
 * Holds one element of a material as plain mutable state, each property reading or writing one
 * private field without checks. The element is tied to its material only through the MaterialID
 * number, which stays zero until set.
 */
using System;

namespace fenvavik.ProductModel.Material
{
	/// <summary>
	/// Stores material element info.
	/// </summary>
	public class MaterialElement
	{
		//===============================================
		//  Private variables
		//===============================================
		int nMaterialElementID=0;
		/// <summary>
		/// Only link to the owning material; it stays zero until a caller assigns it.
		/// </summary>
		int nMaterialID=0;
		string sMaterialElementName;
		string sMaterialElementIconPath;
		string sMaterialElementFilePath;
		//Creation and last modify info
		DateTime dCreationDate;
		DateTime dLastModifyDate;
		string sCreationUser;
		string sLastModifyUser;
		//===============================================
		//  Properties
		//===============================================		
		public MaterialElement()
		{
		}		
		/// <summary>
		/// Exposed as ElementID although the backing field is nMaterialElementID; both names refer
		/// to the same value.
		/// </summary>
		public int ElementID
		{
			get {return this.nMaterialElementID;}
			set {this.nMaterialElementID=value;}
		}
		public int MaterialID
		{
			get {return this.nMaterialID;}
			set {this.nMaterialID=value;}
		}
		public string ElementName
		{
			get {return this.sMaterialElementName;}
			set {this.sMaterialElementName=value;}
		}
		public string ElementIconPath
		{
			get {return this.sMaterialElementIconPath;}
			set {this.sMaterialElementIconPath=value;}
		}
		public string ElementFilePath
		{
			get {return this.sMaterialElementFilePath;}
			set {this.sMaterialElementFilePath=value;}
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
