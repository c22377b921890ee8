using System;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.FTP;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.utils.Ftp
{
	/// <summary>
	/// Before a card payment is registered, checks that the laboratory's FTP server takes the
	/// order's connection: log in with the laboratory's user and enter its folder.
	/// </summary>
	public class CheckFTP
	{
		/// <summary>
		/// True when the server answers and accepts the user; the form shows the wait cursor
		/// meanwhile. A secure type speaks FTPS.
		/// </summary>
		public bool Check(Form form, DiccionarioPlus translator, Order order, Laboratory laboratory, enumFTPType ftpType)
		{
			BaseFTP ftp = ftpType == enumFTPType.SecureFTP ? (BaseFTP)new SecureFTP() : new StandardFTP();
			ftp.Host = laboratory.LaboratoryFtpAddress;
			ftp.User = laboratory.LaboratoryFtpUser;
			ftp.Password = laboratory.LaboratoryFtpPassword;
			ftp.Port = laboratory.LaboratoryPort;
			ftp.Timeout = 10000;
			Cursor cursor = form != null ? form.Cursor : null;
			try
			{
				if (form != null)
					form.Cursor = Cursors.WaitCursor;
				ftp.Connect();
				ftp.ChangeDir(".");
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("CheckFTP " + laboratory.LaboratoryFtpAddress + ": " + ex.Message);
				return false;
			}
			finally
			{
				ftp.Close();
				if (form != null)
					form.Cursor = cursor;
			}
		}
	}
}
