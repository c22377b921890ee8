/*
 * Runs three order-lab runtime checks: a counting process loop must stop its passes before
 * finalizing only once, a fake handle.exe printing 3000 lines must be read in full, and remote job
 * manager status 4 must not read as synchronized.
 */
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using fenvavik;
using fenvavik.OrderLabManager;
using fenvavik.OrderLabManager.Common;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class ProcessMachineTests
	{
		class CountingProcess : ProcessMachine
		{
			public int Passes;
			public int Finalized;
			public int PassesAtFinalize;

			protected override bool InitializeProcess() { return true; }
			protected override void FinalizeProcess() { Finalized++; PassesAtFinalize = Passes; }
			protected override void DoProcess() { Passes++; Thread.Sleep(5); }
		}

		[Fact]
		public void StopEndsThePassesBeforeFinalizingOnce()
		{
			CountingProcess process = new CountingProcess();
			Assert.True(process.Start());
			// Polls up to 200 × 10 ms for at least three passes.
			for (int i = 0; i < 200 && process.Passes < 3; i++)
				Thread.Sleep(10);
			Assert.True(process.Stop());
			// A repeated Stop also returns true but must not finalize again.
			Assert.True(process.Stop());
			int passes = process.Passes;
			// The 50 ms wait would expose any pass made after Stop.
			Thread.Sleep(50);
			Assert.True(passes >= 3);
			Assert.Equal(passes, process.Passes);
			Assert.Equal(passes, process.PassesAtFinalize);
			Assert.Equal(1, process.Finalized);
		}

		// handle.exe (beside the program) lists more processes than a pipe holds: every pid is read and the call returns
		[Fact]
		public void FileCheckReadsAListingLargerThanThePipe()
		{
			string folder = Path.Combine(Path.GetTempPath(), "handle-" + System.Guid.NewGuid().ToString("N")), current = System.Environment.CurrentDirectory;
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "handle.exe"), "#!/bin/sh\nfor i in $(seq 1 3000); do echo \"iDesk.exe pid: $i type: File photo.jpg\"; done\n");
			Process.Start("chmod", "+x " + Path.Combine(folder, "handle.exe")).WaitForExit();
			// The script is found through the working folder, so it is switched here and restored
			// in finally.
			System.Environment.CurrentDirectory = folder;
			try
			{
				ArrayList pids = null;
				// Joining a background thread for 30 s makes a hang fail the test instead of
				// blocking it.
				Thread call = new Thread(() => pids = FileCheck.WhoHasThisFileOpen("photo.jpg")) { IsBackground = true };
				call.Start();
				Assert.True(call.Join(30000));
				Assert.Equal(3000, pids.Count);
			}
			finally
			{
				System.Environment.CurrentDirectory = current;
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AnUnknownRemoteJobManagerStateIsNotSynchronized()
		{
			Assert.NotEqual((int)OlmStatus.OLMSTATUS_SYNCHRONIZED, Utils.GetRMStatus(4));
		}
	}
}
