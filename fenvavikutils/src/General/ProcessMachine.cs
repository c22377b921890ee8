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
			}
		}
	}
}
