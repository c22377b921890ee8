using System.Threading;
using fenvavik;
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
			// Waits at most 200 × 10 ms = 2 s for three passes before stopping.
			for (int i = 0; i < 200 && process.Passes < 3; i++)
				Thread.Sleep(10);
			Assert.True(process.Stop());
			// A second Stop must also return true and must not finalize again.
			Assert.True(process.Stop());
			int passes = process.Passes;
			// If the pass count stays the same after 50 ms, no pass ran after Stop returned.
			Thread.Sleep(50);
			Assert.True(passes >= 3);
			Assert.Equal(passes, process.Passes);
			Assert.Equal(passes, process.PassesAtFinalize);
			Assert.Equal(1, process.Finalized);
		}
	}
}
