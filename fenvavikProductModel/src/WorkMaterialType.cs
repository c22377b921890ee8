/*
 * Holds one work material type as an int id and two strings behind plain get/set properties, with
 * no checks; a new instance has id 0 and null strings.
 */
namespace fenvavik.ProductModel
{
	public class WorkMaterialType
	{
		private int nIdWorkMaterialType;
		private string sWorkMaterialName;
		private string sWorkMaterialLanguageVariable;

		public WorkMaterialType()
		{
		}

		public int IdWorkMaterialType
		{
			get { return nIdWorkMaterialType; }
			set { nIdWorkMaterialType = value; }
		}

		public string WorkMaterialName
		{
			get { return sWorkMaterialName; }
			set { sWorkMaterialName = value; }
		}
		
		public string WorkMaterialLanguageVariable
		{
			get { return sWorkMaterialLanguageVariable; }
			set { sWorkMaterialLanguageVariable = value; }
		}
	}
}
