using System;
using System.IO;

namespace fenvavik.utils.FTP
{
	/// <summary>
	/// FTP client of the catalog downloads (catalog zips, templates, thumbnails, materials):
	/// set host, user, password and port, login, then getFileSize and download each file.
	/// </summary>
	public class FTPFactory
	{
		/// <summary>
		/// Bytes received since the previous call and the name of the remote file.
		/// </summary>
		public delegate void OnDownloadProgress(int iProgress, string strFile);
		public delegate void OnUploadProgress(int iProgress, string strFile);
		public delegate void OnUploadCancelled();

		public event OnDownloadProgress OnDownloadFile;
		public event OnUploadProgress OnUploadFile;
		/// <summary>
		/// Raised when CancelFTPTransfer stops a download.
		/// </summary>
		public event OnUploadCancelled OnCancelled;

		private string remoteHost = "localhost";
		private string remotePath = "";
		private string remoteUser = "anonymous";
		private string remotePass = "";
		private int remotePort = 21;
		private int timeout;
		private bool binaryMode = true;
		private volatile bool cancelled;
		private FtpSesion sesion;

		public void setRemoteHost(string remoteHost) { this.remoteHost = remoteHost; }
		public string getRemoteHost() { return remoteHost; }
		public void setRemotePort(int remotePort) { this.remotePort = remotePort; }
		public void setRemoteUser(string remoteUser) { this.remoteUser = remoteUser; }
		public string getRemoteUser() { return remoteUser; }
		public void setRemotePass(string remotePass) { this.remotePass = remotePass; }

		/// <summary>
		/// Folder that login enters, relative to the login folder.
		/// </summary>
		public void setRemotePath(string remotePath) { this.remotePath = remotePath; }

		/// <summary>
		/// Time in milliseconds a connection or a read may take before the transfer fails.
		/// </summary>
		public void setSocketTimeOut(int timeout) { this.timeout = timeout; }

		/// <summary>
		/// Kept for the callers; files always travel in image (binary) mode, because each one
		/// is a zip or an image whose length is checked against getFileSize.
		/// </summary>
		public void setBinaryMode(bool bMode) { this.binaryMode = bMode; }

		/// <summary>
		/// Opens the session: the server must accept the user and the password.
		/// </summary>
		public void login()
		{
			close();
			sesion = new FtpSesion(remoteHost, remotePort, remoteUser, remotePass, timeout, false);
			if (!string.IsNullOrEmpty(remotePath) && remotePath != ".")
				sesion.Esperar("CWD " + FtpSesion.Ruta(remotePath), 250);
		}

		public void close()
		{
			if (sesion != null)
				sesion.Cerrar();
			sesion = null;
		}

		public void chdir(string dirName)
		{
			Sesion.Esperar("CWD " + FtpSesion.Ruta(dirName), 250);
		}

		public void mkdir(string dirName)
		{
			Sesion.Esperar("MKD " + FtpSesion.Ruta(dirName), 257);
		}

		public long getFileSize(string fileName)
		{
			return Sesion.Tamano(fileName);
		}

		public void download(string remFileName, string locFileName)
		{
			download(remFileName, locFileName, false);
		}

		/// <summary>
		/// Downloads remFileName into locFileName; with resume, an existing local file is
		/// continued from its length. A cancelled download raises OnCancelled and returns.
		/// </summary>
		public void download(string remFileName, string locFileName, bool resume)
		{
			cancelled = false;
			long offset = (resume && File.Exists(locFileName)) ? new FileInfo(locFileName).Length : 0;
			string name = Path.GetFileName(FtpSesion.Ruta(remFileName));
			try
			{
				using (FileStream output = new FileStream(locFileName, offset > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write))
				{
					using (Stream input = Sesion.AbrirDatos("RETR " + FtpSesion.Ruta(remFileName), offset))
					{
						byte[] buffer = new byte[8192];
						int read;
						while (!cancelled && (read = input.Read(buffer, 0, buffer.Length)) > 0)
						{
							output.Write(buffer, 0, read);
							if (OnDownloadFile != null)
								OnDownloadFile(read, name);
						}
					}
					if (!cancelled)
						sesion.FinDatos();
				}
			}
			catch (Exception)
			{
				if (!cancelled)
					throw;
			}
			if (cancelled)
			{
				sesion = null;
				if (OnCancelled != null)
					OnCancelled();
			}
		}

		/// <summary>
		/// Stops the download in progress, from another thread; the session is cut.
		/// </summary>
		public void CancelFTPTransfer()
		{
			cancelled = true;
			FtpSesion s = sesion;
			if (s != null)
				s.Dispose();
		}

		public override string ToString()
		{
			return string.Format("ftp://{0}@{1}:{2}/{3}", remoteUser, remoteHost, remotePort, remotePath);
		}

		/// <summary>
		/// The open session; one cut by a cancel or a failure is opened again.
		/// </summary>
		private FtpSesion Sesion
		{
			get
			{
				if (sesion == null || !sesion.Abierta)
					login();
				return sesion;
			}
		}
	}
}
