/*
 * Holds one material folder record as private fields behind plain get/set properties. No setter
 * checks or converts its value, so null strings and zero or negative ids are stored as given.
 * IdMaterialParentFolder and IdWorkMaterialType are bare ints, so any link to another folder or
 * type exists only where callers match these ids.
 */
using System;

namespace fenvavik.ProductModel
{
	public class MaterialFolderStruct
	{
		private int nIdMaterialFolder;
		private int nIdWorkMaterialType;
		private int nIdMaterialParentFolder;
		private string sMaterialFolderName;
		private string sMaterialFolderDescription;
		private string sMaterialFolderIcon;
		private string sMaterialFolderPath;
		private DateTime dCreationDate;
		private DateTime dLastModifyDate;
		private string sCreationUser;
		private string sLastModifyUser;

		/// <summary>
		/// Sets no field, so the ints start at 0, the strings at null and both dates at
		/// DateTime.MinValue until a caller assigns them.
		/// </summary>
		public MaterialFolderStruct()
		{
		}

		public int IdMaterialFolder
		{
			get { return nIdMaterialFolder; }
			set { nIdMaterialFolder = value; }
		}

		public int IdWorkMaterialType
		{
			get { return nIdWorkMaterialType; }
			set { nIdWorkMaterialType = value; }
		}

		public int IdMaterialParentFolder
		{
			get { return nIdMaterialParentFolder; }
			set { nIdMaterialParentFolder = value; }
		}

		public string MaterialFolderName
		{
			get { return sMaterialFolderName; }
			set { sMaterialFolderName = value; }
		}
		
		public string MaterialFolderDescription
		{
			get { return sMaterialFolderDescription; }
			set { sMaterialFolderDescription = value; }
		}

		public string MaterialFolderIcon
		{
			get { return sMaterialFolderIcon; }
			set { sMaterialFolderIcon = value; }
		}

		public string MaterialFolderPath
		{
			get { return sMaterialFolderPath; }
			set { sMaterialFolderPath = value; }
		}

		/// <summary>
		/// CreationDate and LastModifyDate are set independently; nothing here keeps LastModifyDate
		/// at or after CreationDate.
		/// </summary>
		public DateTime CreationDate
		{
			get { return dCreationDate; }
			set { dCreationDate = value; }
		}

		public DateTime LastModifyDate
		{
			get { return dLastModifyDate; }
			set { dLastModifyDate = value; }
		}

		public string CreationUser
		{
			get { return sCreationUser; }
			set { sCreationUser = value; }
		}

		public string LastModifyUser
		{
			get { return sLastModifyUser; }
			set { sLastModifyUser = value; }
		}
	}
}
