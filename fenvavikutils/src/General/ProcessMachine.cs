using System.Threading;

namespace fenvavik
{
	/// <summary>
	/// A process that runs on its own thread: Start calls InitializeProcess and, when it succeeds,
	/// calls DoProcess over and over until Stop; while paused, ProcessPause is called instead.
	/// Stop waits for the pass running to end and then calls FinalizeProcess.
	/// It lies in the root namespace: its subclasses (021, 025, 027) share no fenvavik.utils
	/// namespace among their imports, and all of them lie under fenvavik.
	/// </summary>
	public abstract class ProcessMachine
	{
		private Thread thread;
		private volatile bool running;
		private volatile bool paused;
		private readonly string name;

		protected ProcessMachine()
		{
		}

		/// <summary>
		/// name: the name of the process thread (027 SendOrderManager).
		/// </summary>
		protected ProcessMachine(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Milliseconds slept after each pass; 0 runs the passes back to back.
		/// </summary>
		public int WaitDelay { get; set; }

		protected abstract bool InitializeProcess();
		protected abstract void FinalizeProcess();
		protected abstract void DoProcess();

		protected virtual void ProcessPause()
		{
			Thread.Sleep(100);
		}

		public virtual bool Start()
		{
			if (running)
				return true;
			if (!InitializeProcess())
				return false;
			running = true;
			paused = false;
			thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Name = name;
			thread.Start();
			return true;
		}

		public virtual void Pause()
		{
			paused = true;
		}

		public virtual void Resume()
		{
			paused = false;
		}

		public virtual bool Stop()
		{
			if (!running)
				return true;
			running = false;
			if (thread != null && thread != Thread.CurrentThread)
				thread.Join();
			thread = null;
			FinalizeProcess();
			return true;
		}

		private void Run()
		{
			while (running)
			{
				if (paused)
					ProcessPause();
				else
					DoProcess();
				if (WaitDelay > 0 && running)
					Thread.Sleep(WaitDelay);
			}
		}
	}
}
