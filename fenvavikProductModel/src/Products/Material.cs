/*
 * Holds one material record as private fields exposed through plain get/set properties. No setter
 * checks or converts its value, and no property depends on another. The ids are bare ints, so a
 * material's laboratory, folder and type are linked only where callers match IdLaboratory,
 * IdMaterialFolder and IdWorkMaterialType against other records.
 */
using System;

namespace fenvavik.ProductModel.Products
{
	public class Material
	{
		private int nIdMaterial;
		private int nIdLaboratory;
		private int nIdWorkMaterialType;
		private int nIdMaterialFolder;
		private string sMaterialName;
		private string sMaterialValue;
		private string sMaterialImagePath;
		private string sMaterialImagePath2;
		private string sMaterialAbsolutePath;
		private DateTime dCreationDate;
		private DateTime dLastModifyDate;
		private string sCreationUser;
		private string sLastModifyUser;

		/// <summary>
		/// Leaves every field at its default: ids 0, strings null, dates DateTime.MinValue.
		/// </summary>
		public Material()
		{
		}

		public int IdMaterial
		{
			get { return nIdMaterial; }
			set { nIdMaterial = value; }
		}

		public int IdLaboratory
		{
			get { return nIdLaboratory; }
			set { nIdLaboratory = value; }
		}

		public int IdWorkMaterialType
		{
			get { return nIdWorkMaterialType; }
			set { nIdWorkMaterialType = value; }
		}

		public int IdMaterialFolder
		{
			get { return nIdMaterialFolder; }
			set { nIdMaterialFolder = value; }
		}

		public string MaterialName
		{
			get { return sMaterialName; }
			set { sMaterialName = value; }
		}
		
		public string MaterialValue
		{
			get { return sMaterialValue; }
			set { sMaterialValue = value; }
		}

		public string MaterialImagePath
		{
			get { return sMaterialImagePath; }
			set { sMaterialImagePath = value; }
		}

		/// <summary>
		/// MaterialImagePath and MaterialImagePath2 are separate fields; setting one leaves the
		/// other unchanged and possibly null.
		/// </summary>
		public string MaterialImagePath2
		{
			get { return sMaterialImagePath2; }
			set { sMaterialImagePath2 = value; }
		}

		/// <summary>
		/// Stored exactly as given; nothing in the class derives it from the image paths.
		/// </summary>
		public string MaterialAbsolutePath
		{
			get { return sMaterialAbsolutePath; }
			set { sMaterialAbsolutePath = value; }
		}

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
