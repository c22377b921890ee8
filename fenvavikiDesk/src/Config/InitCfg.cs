/*
 * Holds an application name, which starts empty, and a default language code, which starts as
 * "en".
 */
namespace fenvavik.iDesk
{
	public class InitCfg
	{
		private string strAppName  =  string.Empty;
		private string strDefLanguage = "en";
		
		public InitCfg()
		{

		}
		
		public string AppName
		{
			set { strAppName=value; }
			get { return strAppName; }
		}
		
		public string DefaultLanguage
		{
			set { strDefLanguage=value; }
			get { return strDefLanguage; }
		}

	}
}
