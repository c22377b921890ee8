using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace fenvavik.iDesk.Prints.Controls
{
	/// <summary>
	/// File dialog of the print screen: the system's open dialog with the screen's texts and a cap
	/// on the number of files chosen. Choosing more than MaxSelectedFiles raises MaxSelection and the
	/// dialog stays open, as when its OK is refused.
	/// </summary>
	public class IxOpenFileDialog : Component
	{
		public delegate void MaxSelectionHandler(object sender, int maxfiles, int numselected);
		public event MaxSelectionHandler MaxSelection;

		private OpenFileDialog dialog = new OpenFileDialog();
		private int maxSelectedFiles = int.MaxValue;

		// Texts of the dialog's parts (labels and buttons), in the screen's language.
		public string VersionLabelText { get; set; }
		public string FileTypeLabelText { get; set; }
		public string FileNameLabelText { get; set; }
		public string CancelButtonText { get; set; }
		public string HelpButtonText { get; set; }
		public string OpenFileText { get; set; }
		public string SaveFileAsText { get; set; }
		public string OpenText { get; set; }
		public string SaveText { get; set; }
		public string CancelText { get; set; }

		public bool AllowMultipleFileSelection
		{
			get { return dialog.Multiselect; }
			set { dialog.Multiselect = value; }
		}

		public int MaxSelectedFiles
		{
			get { return maxSelectedFiles; }
			set { maxSelectedFiles = value; }
		}

		public string Filter
		{
			get { return dialog.Filter; }
			set { dialog.Filter = AnyCase(value); }
		}

		/// <summary>
		/// The filter with the patterns of each file type in lower and upper case as well: Mono's
		/// dialog matches them by case, Windows' does not.
		/// </summary>
		public static string AnyCase(string filter)
		{
			string[] parts = filter.Split('|');
			for (int i = 1; i < parts.Length; i += 2)
				parts[i] = string.Join(";", parts[i].Split(';').SelectMany(p => new[] { p, p.ToLowerInvariant(), p.ToUpperInvariant() }).Distinct().ToArray());
			return string.Join("|", parts);
		}

		/// <summary>Caption of the dialog; OpenFileText when none is given.</summary>
		public string Title
		{
			get { return dialog.Title; }
			set { dialog.Title = value; }
		}

		public string[] FileNames
		{
			get { return dialog.FileNames; }
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			if (string.IsNullOrEmpty(dialog.Title))
				dialog.Title = OpenFileText;
			while (true)
			{
				DialogResult result = dialog.ShowDialog(owner);
				if (result != DialogResult.OK || dialog.FileNames.Length <= maxSelectedFiles)
					return result;
				if (MaxSelection != null)
					MaxSelection(this, maxSelectedFiles, dialog.FileNames.Length);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				dialog.Dispose();
			base.Dispose(disposing);
		}
	}
}
