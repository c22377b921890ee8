/*
 * Runs the built OrderNotifier.exe as a separate process and checks it only from outside, through
 * its window, exit code and standard error. xdotool finds the box the program shows and sends
 * Return to it. Three starts are tried: with the full arguments, with the order number alone, and
 * as a lone copy in an empty temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Fenvavik.Tests.Notifier
{
	/// <summary>
	/// bin/OrderNotifier.exe started as SendOrderManager starts it (order number, language, payment
	/// type, payment page), on the test run's display; its message box is accepted with xdotool.
	/// </summary>
	public class OrderNotifierTests
	{
		static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// Standard error is redirected so a test can read the program's messages. MONO_PATH is set
		/// only when given, which lets a copied exe load its assemblies from bin.
		/// </summary>
		static Process Start(string exe, string arguments, string monoPath)
		{
			ProcessStartInfo info = new ProcessStartInfo(exe, arguments) { UseShellExecute = false, RedirectStandardError = true };
			if (monoPath != null)
				info.EnvironmentVariables["MONO_PATH"] = monoPath;
			return Process.Start(info);
		}

		/// <summary>Runs xdotool on the test run's display and gives back what it printed.</summary>
		static string Xdotool(string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process p = Process.Start(info))
			{
				// Output is read asynchronously before waiting for exit, so a full pipe cannot
				// stall xdotool. After 30 seconds it is killed, and whatever it printed is
				// returned trimmed.
				System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync();
				if (!p.WaitForExit(30000))
					p.Kill();
				return output.Result.Trim();
			}
		}

		[Fact]
		public void OrderFinishedBoxShowsAndTheProgramEndsWhenAccepted()
		{
			using (Process notifier = Start(Path.Combine(Bin, "OrderNotifier.exe"), "ORD-4711 en 1 ", null))
			try
			{
				// the box is up once a window of its form shows
				string window = Xdotool("search --sync --onlyvisible --name ^MessageBoxViewNew$").Split('\n')[0];
				// search --sync waits for a visible window named exactly MessageBoxViewNew, and
				// the first window id printed is used.
				Assert.NotEqual("", window);
				Assert.False(notifier.HasExited);

				// Focusing the window and pressing Return are repeated up to 20 times, each
				// followed by a 500 ms wait for exit, so the program has about ten seconds to end.
				for (int i = 0; i < 20 && !notifier.HasExited; i++)
				{
					Xdotool("windowfocus --sync " + window);
					Xdotool("key Return");
					notifier.WaitForExit(500);
				}
				Assert.True(notifier.HasExited);
				Assert.Equal(0, notifier.ExitCode);
			}
			finally
			{
				if (!notifier.HasExited)
					notifier.Kill();
			}
		}

		[Fact]
		public void WithoutLanguageItEndsShowingNothing()
		{
			// With the order number alone, the program exits with code 0 and writes nothing to
			// standard error.
			using (Process notifier = Start(Path.Combine(Bin, "OrderNotifier.exe"), "ORD-4711", null))
			{
				Assert.True(notifier.WaitForExit(20000));
				Assert.Equal(0, notifier.ExitCode);
				Assert.Equal("", notifier.StandardError.ReadToEnd());
			}
		}

		[Fact]
		public void WithoutDataFolderItFailsWithItsMessage()
		{
			// A GUID in the folder name keeps runs from colliding.
			string folder = Path.Combine(Path.GetTempPath(), "notifier" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				File.Copy(Path.Combine(Bin, "OrderNotifier.exe"), Path.Combine(folder, "OrderNotifier.exe"));
				// Only the exe is copied, so no Data folder sits beside it. Because MONO_PATH
				// points at bin, its libraries still load, and the failure reported is the missing
				// Data folder.
				using (Process notifier = Start(Path.Combine(folder, "OrderNotifier.exe"), "ORD-4711 en 1 ", Bin))
				{
					// Standard error is read to its end first, which returns only once the process
					// closes the stream.
					string error = notifier.StandardError.ReadToEnd();
					Assert.True(notifier.WaitForExit(20000));
					Assert.NotEqual(0, notifier.ExitCode);
					Assert.Contains("Loading Language: Data folder doesn't exist", error);
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
