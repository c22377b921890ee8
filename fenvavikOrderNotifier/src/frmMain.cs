/*
 * Shows a single localized "order finished" message for a dealer order number and language code
 * given on the command line. The constructor first runs initLang, which sets sDataFolder and
 * MyTranslator, and then loadMessages, which needs both: it builds its paths from the data folder
 * and its error texts through the translator. loadMessages reads the message box appearance and
 * the common appearance from XML in the Data folder. It then fills each message box property left
 * unset from the common property of the same name before creating the controller that shows the
 * message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace fenvavik.OrderNotifier
{
	public class frmMain
	{
		private const string IDESK_FILE_PATH_LOCALE_XML = @"Config\Localization\Localization.xml";		
		public const string IDESK_FILE_PATH_COMMON_APPEARANCE_CONFIG_XML = @"Config\Common\iDeskCommonAppearanceConfig.xml";        
        public const string IDESK_FILE_PATH_MESSAGEBOX_CONFIG_XML = @"Config\MessageBoxes\MessageBoxConfig.xml";
        public const string IDESK_FOLDER_PATH_MESSAGEBOX_IMAGES = @"Img\MessageBoxes";


        private fenvavik.utils.MultiLanguage.DiccionarioPlus MyTranslator;        
        private string sDataFolder;     

        private fenvavik.iDesk.iDeskMessageBoxControllerNew oMessageBoxControl;
        private fenvavik.CommonControls.iDeskCommonAppearance oiDeskCommonAppearance;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Does all its work in the constructor: the message is shown while the object is still
		/// being built, and Main keeps no reference to it.
		/// </summary>
		public frmMain(string strDealerOrderNumber, string langCode)
		{		
			initLang(langCode);
            loadMessages();

            oMessageBoxControl.ShowMessage(
                null,
                MyTranslator.Literal("MSGOrderFinished", strDealerOrderNumber),
                fenvavik.iDesk.MessageType.Accept,
                MyTranslator.Literal("accept"));
		}

        private void initLang(string langCode)
        {
            MyTranslator = new fenvavik.utils.MultiLanguage.DiccionarioPlus("ImageDesk");

            // The Data folder is resolved beside the executable, not the working directory, so
            // launching from another folder still finds the configuration.
            sDataFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Data\\");

            if (!Directory.Exists(sDataFolder))
            {
                throw new Exception("Loading Language: Data folder doesn't exist");
            }

            string sLocaleParamXML = Path.Combine(sDataFolder, IDESK_FILE_PATH_LOCALE_XML);

            if (!File.Exists(sLocaleParamXML))
            {
                throw new Exception(string.Format("{0} doesn't exist", IDESK_FILE_PATH_LOCALE_XML));
            }

            // LoadSection returns the translator that is kept, replacing the one constructed
            // above, so SetLang must come after it.
            MyTranslator = MyTranslator.LoadSection(sLocaleParamXML);
            MyTranslator.SetLang(langCode);
        }

        private void loadMessages()
        {
            iDesk.iDeskMessageBoxAppearanceNew oiDeskMessageBoxAppearance;
            string strMessageBoxConfigFilepath;

            string strCommonAppearanceConfigFilepath = Path.Combine(sDataFolder, IDESK_FILE_PATH_COMMON_APPEARANCE_CONFIG_XML);
            strMessageBoxConfigFilepath = Path.Combine(sDataFolder, IDESK_FILE_PATH_MESSAGEBOX_CONFIG_XML);
            string strMessageBoxFolderPath = Path.Combine(sDataFolder, IDESK_FOLDER_PATH_MESSAGEBOX_IMAGES);

            if (!File.Exists(strMessageBoxConfigFilepath))
            {
                throw (new Exception(MyTranslator.Literal("MSGNoExistNeedFile", strMessageBoxConfigFilepath)));
            }
            if (!Directory.Exists(strMessageBoxFolderPath))
            {
                throw (new Exception(MyTranslator.Literal("MSGNoExistNeedFolder", strMessageBoxFolderPath)));
            }

            try
            {
                oiDeskMessageBoxAppearance = (iDesk.iDeskMessageBoxAppearanceNew)fenvavik.utils.ConfigManager.Load(strMessageBoxConfigFilepath, typeof(iDesk.iDeskMessageBoxAppearanceNew));
            }
            catch
            {
                throw new Exception(MyTranslator.Literal("MSGNoLoadPersonalMessageBox"));
            }


            // Must be loaded before appearanceMerge, which reads oiDeskCommonAppearance for its
            // fallback values.
            oiDeskCommonAppearance = (CommonControls.iDeskCommonAppearance)fenvavik.utils.ConfigManager.Load(strCommonAppearanceConfigFilepath, typeof(CommonControls.iDeskCommonAppearance));

            appearanceMerge(oiDeskMessageBoxAppearance.GetType().GetProperties(), oiDeskMessageBoxAppearance);
            oMessageBoxControl = new iDesk.iDeskMessageBoxControllerNew(strMessageBoxFolderPath, oiDeskMessageBoxAppearance);
        }

        /// <summary>
        /// Pairs properties by name in a nested loop over both types, so only names present in both
        /// are touched. For example, a font property set in MessageBoxConfig.xml is kept, while one
        /// absent there takes the common value.
        /// </summary>
        private void appearanceMerge(System.Reflection.PropertyInfo[] propAux, object objTypeAppearence)
        {
            try
            {
                PropertyInfo[] propHeredada = oiDeskCommonAppearance.GetType().GetProperties();
                object oProperty;

                foreach (PropertyInfo pi in propHeredada)
                {
                    foreach (PropertyInfo pi2 in propAux)
                    {
                        if (pi.Name == pi2.Name)
                        {
                            oProperty = pi2.GetValue(objTypeAppearence, null);

                            //Solo ejecutamos si la propiedad no ha sido especificada en el xml
                            if (oProperty == null || oProperty == (object)"")
                            {
                                pi2.SetValue(objTypeAppearence, pi.GetValue(oiDeskCommonAppearance, null), null);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the merge but is only traced, so properties merged before the
                // failure stay set and the message box is still created.
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }
        }


		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            // Expects the order number, then the language code. With fewer than two arguments
            // nothing is shown, and any further arguments are ignored.
            if (args.Length > 1)
            {
                new frmMain(args[0], args[1]);
            }
		}
	}
}
