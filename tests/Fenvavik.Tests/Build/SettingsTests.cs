/*
 * Reads hand-written XML through ConfigManager.Load into UserConfig and IDeskSoftwareConfig,
 * checking both the values read and what is left for elements the XML omits.
 */
using System.IO;
using fenvavik.iDesk;
using fenvavik.utils;
using Xunit;

namespace Fenvavik.Tests.Build
{
	public class SettingsTests
	{
		static T Read<T>(string xml)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, xml);
			try
			{
				return (T)ConfigManager.Load(file, typeof(T));
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void UserConfigReadsProxyAndTpvSettings()
		{
			UserConfig cfg = Read<UserConfig>("<UserConfig><UseProxyServer>true</UseProxyServer><ProxyServerAddress>127.0.0.1</ProxyServerAddress>" +
				"<ProxyServerPort>3128</ProxyServerPort><ProxyUser>u</ProxyUser></UserConfig>");
			Assert.True(cfg.UseProxyServer);
			Assert.Equal("127.0.0.1", cfg.ProxyServerAddress);
			Assert.Equal(3128, cfg.ProxyServerPort);
			Assert.Equal("u", cfg.ProxyUser);
			// No ProxyPassword element is written, so the property stays null.
			Assert.Null(cfg.ProxyPassword);
		}

		[Fact]
		public void IDeskConfigKeepsSectionsTheFileLeavesOut()
		{
			IDeskSoftwareConfig cfg = Read<IDeskSoftwareConfig>("<SoftwareConfig><IDesk><AllowSaveOrders>false</AllowSaveOrders></IDesk></SoftwareConfig>");
			Assert.False(cfg.IDesk.AllowSaveOrders);
			Assert.NotNull(cfg.IDesk.PhotoEdition);
			Assert.NotNull(cfg.IDesk.Payback);
		}
	}
}
