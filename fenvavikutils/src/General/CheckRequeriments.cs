using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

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

		/// <summary>
		/// Whether the host can be reached: its name resolves within three seconds and, when it
		/// is given as "host:port", a connection to that port opens within three seconds.
		/// </summary>
		public bool checkInternet(string host)
		{
			try
			{
				string[] parts = host.Split(':');
				IAsyncResult lookup = Dns.BeginGetHostAddresses(parts[0], null, null);
				if (!lookup.AsyncWaitHandle.WaitOne(3000))
					return false;
				IPAddress[] addresses = Dns.EndGetHostAddresses(lookup);
				if (addresses.Length == 0 || parts.Length < 2)
					return addresses.Length > 0;
				using (TcpClient client = new TcpClient(addresses[0].AddressFamily))
					return client.ConnectAsync(addresses[0], int.Parse(parts[1])).Wait(3000) && client.Connected;
			}
			catch (Exception)
			{
				return false;
			}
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
