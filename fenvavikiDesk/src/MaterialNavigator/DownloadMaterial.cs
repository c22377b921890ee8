namespace fenvavik.iDesk.MaterialNavigator
{
	using fenvavik.CommonControls;
	using fenvavik.utils.FTP;
	using fenvavik.utils.MultiLanguage;
	using fenvavik.ProductModel.Material;
	using System;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Downloads a material's package (MaterialZipPath) from the catalogue FTP into a temporary file
	/// while the shared wait dialog is shown; UnzipMaterial then unpacks DownloadedFilepath.
	/// </summary>
	public class DownloadMaterial
	{
		private string downloadedFilepath = "";

		public DownloadMaterial()
		{
		}

		/// <summary>The local copy of the package; deleted by UnzipMaterial once unpacked.</summary>
		public string DownloadedFilepath
		{
			get { return this.downloadedFilepath; }
		}

		public bool Download(Form parentform, DiccionarioPlus translator, Material material, Config ideskConfig)
		{
			if (parentform != null)
				parentform.Cursor = Cursors.WaitCursor;

			this.downloadedFilepath = Path.Combine(Path.GetTempPath(), "material" + material.MaterialID + "_" + Guid.NewGuid().ToString("N") + ".zip");

			IDeskWaitForm.ShowTitle = true;
			IDeskWaitForm.ShowMessage = true;
			IDeskWaitForm.ShowCancelButton = false;

			string cancelText = translator.Literal("BtnCancel");
			string messageText = translator.Literal("DownloadMaterial_Downloading");
			// The order must match the GetParam indexes in RunDownloadMaterial.
			object[] parameters = new object[] { material, ideskConfig, this.downloadedFilepath };
			IDeskWaitForm.Start(parentform, cancelText, messageText, "", new WaitProcess(RunDownloadMaterial), parameters);

			if (parentform != null)
				parentform.Cursor = Cursors.Default;

			return IDeskWaitForm.ProcessResult;
		}

		private void RunDownloadMaterial()
		{
			bool result = false;
			FTPFactory ftp = new FTPFactory();
			try
			{
				Material material = (Material)IDeskWaitForm.GetParam(0);
				Config config = (Config)IDeskWaitForm.GetParam(1);
				string localfile = (string)IDeskWaitForm.GetParam(2);
				ftp.setRemoteHost(config.CatalogFtpAddress);
				ftp.setRemotePass(config.CatalogFtpPsw);
				ftp.setRemoteUser(config.CatalogFtpUser);
				ftp.setRemotePort(config.CatalogFTPPort);
				ftp.login();
				ftp.download(material.MaterialZipPath, localfile);
				result = File.Exists(localfile) && new FileInfo(localfile).Length > 0;
			}
			catch
			{
			}
			finally
			{
				try { ftp.close(); } catch { }
				IDeskWaitForm.Stop(result);
			}
		}
	}
}
