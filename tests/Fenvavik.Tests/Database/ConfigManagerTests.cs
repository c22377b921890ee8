/*
 * Writes a partial settings file and loads it through iDeskConfigManager. The test changes one
 * value, saves, and loads again. Values in the file survive, the changed value is kept, and
 * settings missing from the file take their defaults.
 */
using System.IO;
using fenvavik.iDesk;
using Xunit;

namespace Fenvavik.Tests.Database
{
	public class ConfigManagerTests
	{
		[Fact]
		public void SettingsFileKeepsItsValuesAndTheDefaultsOfWhatItLeavesOut()
		{
			string file = Path.GetTempFileName();
			// IDeskSoftwareConfig holds escaped XML as text, and it must read back unescaped, as
			// checked below.
			File.WriteAllText(file, "<Config><DealerId>12</DealerId><ActivationKey>K-1</ActivationKey><UseWebService>false</UseWebService>" +
				"<IDeskSoftwareConfig>&lt;SoftwareConfig /&gt;</IDeskSoftwareConfig></Config>");

			// The same key and flag are passed to load and save, so the file written can be read
			// back.
			Config cfg = iDeskConfigManager.load(file, "CONFIG_KEY_PLACEHOLDER", true);
			cfg.Language = "es";
			iDeskConfigManager.save(cfg, file, "CONFIG_KEY_PLACEHOLDER", true);
			cfg = iDeskConfigManager.load(file, "CONFIG_KEY_PLACEHOLDER", true);
			File.Delete(file);

			Assert.Equal(12UL, cfg.DealerId);
			Assert.Equal("K-1", cfg.ActivationKey);
			Assert.False(cfg.UseWebService);
			Assert.Equal("es", cfg.Language);
			// DataBaseFile is not in the file, so this is its default.
			Assert.Equal("iDesk.mdb", cfg.DataBaseFile);
			Assert.Equal("<SoftwareConfig />", cfg.IDeskSoftwareConfig);
		}
	}
}
