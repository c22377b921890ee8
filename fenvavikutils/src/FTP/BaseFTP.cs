using System;
using System.IO;
using System.Net;

namespace fenvavik.utils.FTP
{
	/// <summary>
	/// Upload progress of the file in transfer, 0 to 100.
	/// </summary>
	public class FTPProgressEventArgs : EventArgs
	{
		private readonly int progressPercent;

		public FTPProgressEventArgs(int progressPercent)
		{
			this.progressPercent = progressPercent;
		}

		public int ProgressPercent { get { return progressPercent; } }
	}

	public delegate void FTPUploadProgressEventHandler(object sender, FTPProgressEventArgs args);

	/// <summary>
	/// FTP client of the order uploads to the laboratory: Connect, ChangeDir/MakeDir into the
	/// order folder, Upload each file (resuming a partial one), check it with GetFileSize.
	/// Connect starts again in the login folder.
	/// </summary>
	public abstract class BaseFTP
	{
		private string host = "localhost";
		private string user = "anonymous";
		private string password = "";
		private int port = 21;
		private int timeout;
		private volatile bool cancelled;
		private FtpSesion sesion;

		public event FTPUploadProgressEventHandler UploadFile;

		public string Host { get { return host; } set { host = value; } }
		public string User { get { return user; } set { user = value; } }
		public string Password { get { return password; } set { password = value; } }
		/// <summary>
		/// 0 stands for the FTP default, 21.
		/// </summary>
		public int Port { get { return port; } set { port = value; } }
		/// <summary>
		/// Milliseconds a connection or a read may take.
		/// </summary>
		public int Timeout { get { return timeout; } set { timeout = value; } }

		/// <summary>
		/// True to talk FTP over TLS (explicit FTPS).
		/// </summary>
		protected abstract bool Secure { get; }

		/// <summary>
		/// Opens a new session (the server must accept the user), in the login folder.
		/// </summary>
		public void Connect()
		{
			Close();
			cancelled = false;
			sesion = new FtpSesion(host, port, user, password, timeout, Secure);
		}

		public void Close()
		{
			FtpSesion s = sesion;
			sesion = null;
			if (s != null)
				s.Cerrar();
		}

		/// <summary>
		/// Enters the folder; it must exist.
		/// </summary>
		public void ChangeDir(string dir)
		{
			Sesion.Esperar("CWD " + FtpSesion.Ruta(dir), 250);
		}

		/// <summary>
		/// Creates the folder; fails when it exists already.
		/// </summary>
		public void MakeDir(string dir)
		{
			Sesion.Esperar("MKD " + FtpSesion.Ruta(dir), 257);
		}

		public void RemoveDir(string dir)
		{
			Sesion.Esperar("RMD " + FtpSesion.Ruta(dir), 250);
		}

		public void DeleteFile(string fileName)
		{
			Sesion.Esperar("DELE " + FtpSesion.Ruta(fileName), 250);
		}

		public void RenameFile(string fileName, string newFileName)
		{
			Sesion.Esperar("RNFR " + FtpSesion.Ruta(fileName), 350);
			Sesion.Esperar("RNTO " + FtpSesion.Ruta(newFileName), 250);
		}

		/// <summary>
		/// Size in bytes of a file; -1 when the server has no SIZE command.
		/// </summary>
		public long GetFileSize(string fileName)
		{
			try
			{
				return Sesion.Tamano(fileName);
			}
			catch (FtpRespuestaException ex)
			{
				if (ex.Codigo == 500 || ex.Codigo == 502 || ex.Codigo == 504)
					return -1;
				throw;
			}
		}

		/// <summary>
		/// Sends the file into the current folder under its own name. With resume, a shorter
		/// file of that name on the server is completed from its length; otherwise it is
		/// written whole. Raises UploadFile as the bytes go; CancelUpload makes it throw.
		/// </summary>
		public void Upload(string fileName, bool resume)
		{
			cancelled = false;
			string remote = Path.GetFileName(fileName);
			long length = new FileInfo(fileName).Length;
			long offset = 0;
			if (resume)
			{
				try
				{
					offset = Math.Max(0, GetFileSize(remote));
				}
				catch (FtpRespuestaException)
				{
				}
				if (offset > length)
					offset = 0;
			}
			using (FileStream input = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				input.Seek(offset, SeekOrigin.Begin);
				using (Stream output = Sesion.AbrirDatos((offset > 0 ? "APPE " : "STOR ") + remote, 0))
				{
					byte[] buffer = new byte[8192];
					long sent = offset;
					int read;
					while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
					{
						if (cancelled)
							throw new WebException("Upload cancelled", WebExceptionStatus.RequestCanceled);
						output.Write(buffer, 0, read);
						sent += read;
						if (UploadFile != null)
							UploadFile(this, new FTPProgressEventArgs((int)(sent * 100 / Math.Max(1, length))));
					}
				}
				sesion.FinDatos();
			}
		}

		/// <summary>
		/// Stops the upload in progress, from another thread; the session is cut.
		/// </summary>
		public void CancelUpload()
		{
			cancelled = true;
			FtpSesion s = sesion;
			if (s != null)
				s.Dispose();
		}

		private FtpSesion Sesion
		{
			get
			{
				if (sesion == null || !sesion.Abierta)
					throw new WebException("Not connected: call Connect", WebExceptionStatus.ConnectionClosed);
				return sesion;
			}
		}
	}

	/// <summary>
	/// Plain FTP.
	/// </summary>
	public class StandardFTP : BaseFTP
	{
		protected override bool Secure { get { return false; } }
	}

	/// <summary>
	/// FTP over TLS (the server must offer AUTH TLS).
	/// </summary>
	public class SecureFTP : BaseFTP
	{
		protected override bool Secure { get { return true; } }
	}
}
