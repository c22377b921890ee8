using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

using Fenvavik.MediaManager.Protocol;
using Fenvavik.MediaManager.Protocol.Rpc;
using Fenvavik.MediaManager.Utilities;

namespace Fenvavik.MediaManager
{
	/// <summary>
	/// Provides methods to control a server instance. The control can include
	/// start/shutdown a server, open a catalog, etc.
	/// </summary>
	public class MediaManagerSession : IDisposable
	{
		private readonly MediaManagerSettings _settings;
		private readonly JsonSettings _rpcSettings;

		internal MediaManagerSession(MediaManagerSettings settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");

			_settings = settings;
			// Each session owns its own RPC serializer settings.
			_rpcSettings = new JsonSettings();
		}

		#region IDisposable Members

		/// <summary>
		/// Performs application-defined tasks associated
		/// with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Nothing is released here; Dispose exists so subclasses can hook cleanup.
			Dispose(true);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
		}

		#endregion

		/// <summary>
		/// Gets the settings (path, endpoint) to control server and catalog.
		/// </summary>
		public MediaManagerSettings Settings
		{
			get
			{
				return _settings;
			}
		}

		internal JsonSettings RpcSettings
		{
			get
			{
				return _rpcSettings;
			}
		}

		/// <summary>
		/// Determines whether the session can create a connection.
		/// </summary>
		/// <returns>True if session is connected, otherwise False.</returns>
		public bool TestConnection()
		{
			string message;
			return TestConnection(out message);
		}

		/// <summary>
		/// Determines whether the session can create a connection.
		/// </summary>
		/// <param name="message">An information message.</param>
		/// <returns>True if session is connected, otherwise False.</returns>
		public bool TestConnection(out string message)
		{
			// Any failure, including connection refused, becomes a false result with the exception
			// text in message.
			try
			{
				PingCommand cmd = new PingCommand(this);

				// A ping is the liveness check; the returned version is not used here.
				Version version;
				cmd.Execute(out version);

				message = String.Empty;
				return true;
			}
			catch (Exception exc)
			{
				message = exc.Message;
				return false;
			}
		}

		/// <summary>
		/// Gets the version of server.
		/// </summary>
		/// <returns>The version of server.</returns>
		public Version GetServerVersion()
		{
			PingCommand cmd = new PingCommand(this);

			Version version;
			cmd.Execute(out version);

			return version;
		}

		/// <summary>
		/// Shuts down the server.
		/// </summary>
		public void ShutdownServer()
		{
			// Shutdown is sent only to a reachable server, so stopping an absent server is a
			// no-op.
			if (TestConnection())
			{
				ShutdownCommand cmd = new ShutdownCommand(this);
				cmd.Execute();
				// Gives the server a second to exit before the caller continues.
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Pause the server.
		/// </summary>
		public void PauseServer(
			bool	pause)
		{
			PauseCommand cmd = new PauseCommand(this);
			cmd.Execute(pause);
		}

		/// <summary>
		/// Starts the server.
		/// </summary>
		public void StartServer()
		{
			string message;
			// Already running means nothing to start, so a second instance is never launched.
			if (TestConnection(out message))
				return;

			StartServerExecutable();

			// After launch, up to three more pings a second apart, on top of the 3 second launch
			// wait: about 6 seconds in all.
			for (int attempt = 0; attempt < 3; ++attempt)
			{
				if (TestConnection(out message))
					return;

				System.Threading.Thread.Sleep(1000);
			}

			throw new MediaManagerException("Cannot connect with MediaManager");
		}

		private void StartServerExecutable()
		{
			// Starts the server

			ProcessStartInfo startInfo = new ProcessStartInfo();

			startInfo.CreateNoWindow = true;
			startInfo.FileName = _settings.ExecutablePath;
			// Shell execution must be off for CreateNoWindow to take effect.
			startInfo.UseShellExecute = false;
			// The server runs from its own folder so it finds files next to the executable.
			startInfo.WorkingDirectory = Path.GetDirectoryName(_settings.ExecutablePath);

			// Prepares the server options.

			CultureInfo culture = CultureInfo.InvariantCulture;

			StringBuilder cmdLine = new StringBuilder(320);
			cmdLine.Append("--silent=true ");
			cmdLine.AppendFormat(culture, "--address={0} ", _settings.Address);
			// Address and port come from settings so the server listens where this session will
			// connect.
			cmdLine.AppendFormat(culture, "--port={0}", _settings.PortNumber);

			startInfo.Arguments = cmdLine.ToString();

			// Runs the server.

			using (Process proc = Process.Start(startInfo))
			{
				// Fixed startup wait before the first connection attempts in StartServer.
				System.Threading.Thread.Sleep(3000);
			}
		}

		#region IMediaCatalog

		/// <summary>
		/// Opens a specified catalog.
		/// </summary>
		/// <param name="catalogPath">The catalog location.</param>
		/// <returns>An open catalog.</returns>
		public MediaCatalog OpenCatalog(
			string catalogPath)
		{
			return OpenCatalog(catalogPath, false, String.Empty);
		}

		/// <summary>
		/// Opens a specified catalog.
		/// </summary>
		/// <param name="catalogPath">The catalog location.</param>
		/// <param name="persist">A value indicating whether catalog state is offline or online.</param>
		/// <returns>An open catalog.</returns>
		public MediaCatalog OpenCatalog(
			string catalogPath,
			bool persist)
		{
			return OpenCatalog(catalogPath, persist, String.Empty);
		}

		/// <summary>
		/// Opens a specified catalog.
		/// </summary>
		/// <param name="catalogPath">The catalog location.</param>
		/// <param name="persist">A value indicating whether catalog state is offline or online.</param>
		/// <param name="logPath">An optional log path to create log</param>
		/// <returns>An open catalog.</returns>
		public MediaCatalog OpenCatalog(
			string catalogPath,
			bool persist,
			string logPath)
		{
			if (catalogPath == null)
				throw new ArgumentNullException("catalogPath");

			// A missing catalog path is created as a directory; an existing file at that path is
			// left as is.
			if (!File.Exists(catalogPath))
				Directory.CreateDirectory(catalogPath);

			// A null or empty log path means no log and no folder is created.
			if (logPath != null && logPath.Length > 0 && !Directory.Exists(logPath))
				Directory.CreateDirectory(logPath);

			OpenCatalogCommand cmd = new OpenCatalogCommand(this);
			string thumbPath;
			// The server returns the thumbnail folder, which the catalog object needs.
			cmd.Execute(catalogPath, persist, logPath, out thumbPath);

			MediaCatalog cat = new MediaCatalog(this, catalogPath, persist, logPath, thumbPath);
			return cat;
		}

		#endregion
	}
}
