using System;
using System.IO;
using System.Windows.Forms;

using fenvavik.iDesk.Common.Constants;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Arranque de iDesk: crea el flujo de la aplicación, lo inicializa en el idioma de la
	/// configuración, lo arranca y atiende los mensajes hasta que CloseApplication cierra.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			WorkFlowNew workflow = new WorkFlowNew();
			if (!workflow.Init(SettingsLanguage()))
				return;
			workflow.Start();
			Application.Run();
		}

		/// <summary>
		/// Idioma de config.xml (o de newconfig.xml en el primer arranque); el de por defecto si no hay ninguno.
		/// </summary>
		private static string SettingsLanguage()
		{
			string path = File.Exists(iDeskConstants.GetConfigurationPath()) ? iDeskConstants.GetConfigurationPath() : iDeskConstants.GetNewConfigurationPath();
			try
			{
				string lang = iDeskConfigManager.load(path, "CONFIG_KEY_PLACEHOLDER", true).Language;
				if (!string.IsNullOrEmpty(lang))
					return lang;
			}
			catch (Exception)
			{
			}
			return iDeskConstants.IDESK_DEFAULT_LANGUAGE;
		}
	}
}
