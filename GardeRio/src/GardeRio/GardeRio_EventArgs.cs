using System;

namespace GardeRio
{
	public class ProgressEventArgs : EventArgs
	{
		private int progressPerCent;

		public ProgressEventArgs(int progressPerCent)
		{
			// Stored unchecked; keeping it within 0 to 100 is up to the sender.
			this.progressPerCent = progressPerCent;
		}

		/// <summary>
		/// Tanto por ciento grabado, de 0 a 100.
		/// </summary>
		public int ProgressPerCent
		{
			get { return progressPerCent; }
		}
	}

	/// <summary>
	/// Fin de una grabación o un borrado: Error y su texto si ha fallado.
	/// </summary>
	public class JobDoneEventArgs : EventArgs
	{
		private bool error;
		private string errorText;

		public JobDoneEventArgs(bool error, string errorText)
		{
			this.error = error;
			// A null text is stored as "", so ErrorText never returns null.
			this.errorText = errorText ?? "";
		}

		public bool Error
		{
			get { return error; }
		}

		public string ErrorText
		{
			get { return errorText; }
		}
	}

	public class ErrorEventArgs : EventArgs
	{
		private string message;

		public ErrorEventArgs(string message)
		{
			// Stored as given; unlike ErrorText, Message may be null.
			this.message = message;
		}

		public string Message
		{
			get { return message; }
		}
	}

	public class StatusChangedEventArgs : EventArgs
	{
		private UnitStates state;

		public StatusChangedEventArgs(UnitStates state)
		{
			this.state = state;
		}

		public UnitStates State
		{
			get { return state; }
		}
	}

	public class InfoTextEventArgs : EventArgs
	{
		private string text;

		public InfoTextEventArgs(string text)
		{
			// Stored as given and may be null.
			this.text = text;
		}

		public string Text
		{
			get { return text; }
		}
	}
}
