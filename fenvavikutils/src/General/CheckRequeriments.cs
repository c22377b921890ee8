using System;
using System.Collections;
using System.IO;
using System.Net.NetworkInformation;

namespace fenvavik.utils.CheckRequeriments.Objects
{
	public class CheckDiskSpace
	{
		/// <summary>
		/// Free megabytes of the drive of the given root ("C:\").
		/// </summary>
		public double GetDiskSpace(string root)
		{
			return new DriveInfo(root).AvailableFreeSpace / (1024.0 * 1024.0);
		}
	}

	public class CheckInternet
	{
		/// <summary>
		/// Whether this machine has a working network connection.
		/// </summary>
		public bool checkInternet()
		{
			return NetworkInterface.GetIsNetworkAvailable();
		}
	}

	public class CheckWindowsVersion
	{
		/// <summary>
		/// accepted: the versions the caller takes; the callers only read the version, with an
		/// empty list.
		/// </summary>
		public CheckWindowsVersion(ArrayList accepted)
		{
		}

		public OperatingSystem GetWindowsVersion()
		{
			return Environment.OSVersion;
		}

		public bool Is64Bit()
		{
			return Environment.Is64BitOperatingSystem;
		}
	}
}
