/*
 * Holds FTP connection settings for a dealer, made up of a server id, address, folder, user, two
 * password strings and a port. It also holds two update/delete flags, eight Allow permission
 * flags, and audit dates and users. Every property simply stores and returns its backing field;
 * nothing here checks, connects or derives one value from another.
 */
using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// FtpData
	/// </summary>
	public class FtpData
	{
		public FtpData()
		{
			
		}

		/// <summary>
		/// Ids and the port start at 0 and the strings at null; nothing in this class supplies a
		/// default port.
		/// </summary>
		int nFtpInternalID = 0;
		ulong nDealerID = 0;
		int nFtpServerID = 0;
		string sFtpAddress;
		string sFtpFolder;
		string sFtpUser;
		string sFtpPassword;
		/// <summary>
		/// FtpPassword and FtpPasswordWithoutCrypt are independent fields: setting one leaves the
		/// other unchanged, so callers must keep them in step themselves.
		/// </summary>
		string sFtpPasswordWithoutCrypt;
		int nFtpPort = 0;
		/// <summary>
		/// The two action flags start false, unlike the permission flags below.
		/// </summary>
		bool bFtpDataUpdate = false;
		bool bFtpDataDelete = false;
		/// <summary>
		/// All eight Allow flags default to true, so a new instance grants every file and directory
		/// permission until a caller clears them.
		/// </summary>
		bool bAllowFileRead = true;
		bool bAllowFileWrite = true;
		bool bAllowFileDelete = true;
		bool bAllowFileAdd = true;
		bool bAllowDirectoryCreate = true;
		bool bAllowDirectoryDelete = true;
		bool bAllowDirectoryList = true;
		bool bAllowDirectorySubFolder = true;
		/// <summary>
		/// The dates have no initializer and so hold default(DateTime), which is DateTime.MinValue,
		/// until they are set.
		/// </summary>
		DateTime dCreationDate;
		DateTime dLastModifyDate;
		string sCreationUser;
		string sLastModifyUser;

		/// <summary>
		/// FtpInternalID
		/// </summary>
		public int FtpInternalID
		{
			get { return nFtpInternalID; }
			set { nFtpInternalID = value; }
		}
		/// <summary>
		/// DealerID
		/// </summary>
		public ulong DealerID
		{
			get { return nDealerID; }
			set { nDealerID = value; }
		}
		/// <summary>
		/// FtpServerID
		/// </summary>
		public int FtpServerID
		{
			get { return nFtpServerID; }
			set { nFtpServerID = value; }
		}
		/// <summary>
		/// FtpAddress
		/// </summary>
		public string FtpAddress
		{
			get { return sFtpAddress; }
			set { sFtpAddress = value; }
		}
		/// <summary>
		/// FtpFolder
		/// </summary>
		public string FtpFolder
		{
			get { return sFtpFolder; }
			set { sFtpFolder = value; }
		}
		/// <summary>
		/// FtpUser
		/// </summary>
		public string FtpUser
		{
			get { return sFtpUser; }
			set { sFtpUser = value; }
		}
		/// <summary>
		/// FtpPassword
		/// </summary>
		public string FtpPassword
		{
			get { return sFtpPassword; }
			set { sFtpPassword = value; }
		}

		/// <summary>
		/// FtpPasswordWithoutCrypt
		/// </summary>
		public string FtpPasswordWithoutCrypt
		{
			get { return sFtpPasswordWithoutCrypt; }
			set { sFtpPasswordWithoutCrypt = value; }
		}

		/// <summary>
		/// FtpPort
		/// </summary>
		public int FtpPort
		{
			// Any int is accepted, including values outside the 0 to 65535 range of TCP ports.
			get { return nFtpPort; }
			set { nFtpPort = value; }
		}
		/// <summary>
		/// FtpDataUpdate
		/// </summary>
		public bool FtpDataUpdate
		{
			// Setting this flag has no side effect inside the class.
			get { return bFtpDataUpdate; }
			set { bFtpDataUpdate = value; }

		}
		/// <summary>
		/// FtpDataDelete
		/// </summary>
		public bool FtpDataDelete
		{
			get { return bFtpDataDelete; }
			set { bFtpDataDelete = value; }
		}
		/// <summary>
		/// AllowFileRead
		/// </summary>
		public bool AllowFileRead
		{
			// Permission properties only store the flag; acting on it is left to the code that
			// reads them.
			get { return bAllowFileRead; }
			set { bAllowFileRead = value; }
		}
		/// <summary>
		/// AllowFileWrite
		/// </summary>
		public bool AllowFileWrite
		{
			get { return bAllowFileWrite; }
			set { bAllowFileWrite = value; }
		}

		/// <summary>
		/// AllowFileDelete
		/// </summary>
		public bool AllowFileDelete
		{
			get { return bAllowFileDelete; }
			set { bAllowFileDelete = value; }
		}
		/// <summary>
		/// AllowFileAdd
		/// </summary>
		public bool AllowFileAdd
		{
			get { return bAllowFileAdd; }
			set { bAllowFileAdd = value; }
		}
		/// <summary>
		/// AllowDirectoryCreate
		/// </summary>
		public bool AllowDirectoryCreate
		{
			get { return bAllowDirectoryCreate; }
			set { bAllowDirectoryCreate = value; }
		}
		/// <summary>
		/// AllowDirectoryDelete
		/// </summary>
		public bool AllowDirectoryDelete
		{
			get { return bAllowDirectoryDelete; }
			set { bAllowDirectoryDelete = value; }
		}
		/// <summary>
		/// AllowDirectoryList
		/// </summary>
		public bool AllowDirectoryList
		{
			get { return bAllowDirectoryList; }
			set { bAllowDirectoryList = value; }
		}
		/// <summary>
		/// AllowDirectorySubFolder
		/// </summary>
		public bool AllowDirectorySubFolder
		{
			get { return bAllowDirectorySubFolder; }
			set { bAllowDirectorySubFolder = value; }
		}
		/// <summary>
		/// CreationDate
		/// </summary>
		public DateTime CreationDate
		{
			// Audit values are plain assignments; nothing here stamps the date or user
			// automatically.
			get { return dCreationDate; }
			set { dCreationDate = value; }
		}
		/// <summary>
		/// LastModifyDate
		/// </summary>
		public DateTime LastModifyDate
		{
			get { return dLastModifyDate; }
			set { dLastModifyDate = value; }
		}
		/// <summary>
		/// CreationUser
		/// </summary>
		public string CreationUser
		{
			get { return sCreationUser; }
			set { sCreationUser = value; }
		}
		/// <summary>
		/// LastModifyUser
		/// </summary>
		public string LastModifyUser
		{
			get { return sLastModifyUser; }
			set { sLastModifyUser = value; }
		}
	}
}
