/*
 * Holds one layout record as plain mutable state, each property reading or writing one private
 * field with no validation and no link between fields. Until a caller sets them, numbers are zero,
 * strings null and dates DateTime.MinValue.
 */
using System;

namespace fenvavik.ProductModel.Products
{
	/// <summary>
	/// Stores layout info.
	/// </summary>
	public class Layout
	{
		//===============================================
		//  Private variables
		//===============================================
		int nLayoutInternalID=0;
		int nIdLaboratory=0;
		string sLayoutName;
		/// <summary>
		/// LayoutTemplate, LayoutTemplateUserName and LayoutAbsoluteTemplatePath are stored
		/// separately; setting one never updates the others.
		/// </summary>
		string sLayoutTemplate;
		string sLayoutTemplateUserName;
		string sLayoutAbsoluteTemplatePath;
		/// <summary>
		/// Nothing in this class increments it; it changes only through the LayoutVersion setter.
		/// </summary>
		int nLayoutVersion=0;
		//Creation and last modify info
		DateTime dCreationDate;
		DateTime dLastModifyDate;
		string sCreationUser;
		string sLastModifyUser;
		//===============================================
	    //  Properties
        //===============================================		
		public Layout()
		{
		}
		/// <summary>
		/// A plain settable number; the class does not check that it is unique or positive.
		/// </summary>
		public int LayoutInternalID
		{
			get {return this.nLayoutInternalID;}
			set {this.nLayoutInternalID=value;}
		}
		public int IdLaboratory
		{
			get {return this.nIdLaboratory;}
			set {this.nIdLaboratory=value;}
		}
		public string LayoutName
		{
			get {return this.sLayoutName;}
			set {this.sLayoutName=value;}
		}
        public string LayoutTemplateUserName
        {
            get { return this.sLayoutTemplateUserName; }
            set { this.sLayoutTemplateUserName = value; }
        }        
        public string LayoutTemplate
		{
			get {return this.sLayoutTemplate;}
			set {this.sLayoutTemplate=value;}
		}
        public string LayoutAbsoluteTemplatePath
        {
            get { return this.sLayoutAbsoluteTemplatePath; }
            set { this.sLayoutAbsoluteTemplatePath = value; }
        }        
        public int LayoutVersion
		{
			get {return this.nLayoutVersion;}
			set {this.nLayoutVersion=value;}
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
		/// <summary>
		/// A free string; nothing here updates it or LastModifyDate when other properties change.
		/// </summary>
		public string LastModifyUser
		{
			get {return this.sLastModifyUser;}
			set {this.sLastModifyUser=value;}
		}
	}
}
