/*
 * Reads the Data folder that ships with iDesk, located relative to the test binaries. It checks
 * one localized start message and the activation and service settings loaded from its config
 * files.
 */
using System;
using System.IO;
using fenvavik.iDesk;
using fenvavik.utils.MultiLanguage;
using Xunit;

namespace Fenvavik.Tests.IDesk
{
	/// <summary>The Data folder iDesk reads at start, as it ships in programs/iDesk/Data.</summary>
	public class DataFolderTests
	{
		/// <summary>
		/// Goes one level up from the test output folder, then into programs/iDesk/Data.
		/// </summary>
		private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "programs", "iDesk", "Data");

		[Fact]
		public void StartMessagesComeFromTheShippedLocalization()
		{
			DiccionarioPlus translator = new DiccionarioPlus("ImageDesk").LoadSection(Path.Combine(Data, "Config", "Localization", "Localization.xml"));
			translator.SetLang("es-ES");

			// The second argument of Literal is placed into the message text.
			Assert.Equal("Necessary application file WSconfig.xml doesn't exist.", translator.Literal("MSGNoExistNeedFile", "WSconfig.xml"));
		}

		[Fact]
		public void ShippedSettingsKeepTheActivationCheckAndTheLocalServices()
		{
			Config config = iDeskConfigManager.load(Path.Combine(Data, "Config", "newconfig.xml"), "CONFIG_KEY_PLACEHOLDER", true);
			WSconfig ws = iDeskConfigManager.loadWS(Path.Combine(Data, "Config", "WSconfig.xml"), "CONFIG_KEY_PLACEHOLDER", true);

			Assert.True(config.UseActivationKey);
			// Only the host of the order services URL is compared, so any port or path passes.
			Assert.Equal("127.0.0.1", new Uri(ws.OrderServicesUrl).Host);
		}
	}
}
