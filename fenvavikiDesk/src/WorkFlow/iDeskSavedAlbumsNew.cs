/*
 * Lists every folder below the work folder, at any depth, that holds both album.xml and order.xml.
 * Each row shows the project name (the saved order's envelope name, or else the folder name), the
 * folder's last write time and the size of all its files in MB. Continue, or a double click,
 * stores the chosen folder in selectedPath and closes the dialog with OK. Copy duplicates the
 * folder into a new, time-named folder of workFolder. Delete removes a folder unless IsInOrder
 * protects it. Both reload the list afterwards. The translator's texts are loaded before any
 * control is built.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using fenvavik.OrderModel;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Trabajos guardados: las carpetas con un álbum (album.xml y order.xml) de la carpeta de
	/// trabajo y de las carpetas de sus pedidos, donde el editor los guarda. Se puede continuar
	/// uno (selectedPath, DialogResult.OK), duplicarlo o borrarlo; los trabajos del pedido en
	/// curso no se borran.
	/// </summary>
	public class iDeskSavedAlbumsNew : Form
	{
		/// <summary>
		/// Root of the job search and parent of every copy; LoadJobs rebuilds each row's path from
		/// it.
		/// </summary>
		private readonly string workFolder;
		/// <summary>
		/// Holds the class's default texts, which LoadLocale overwrites when a translator is given.
		/// </summary>
		private readonly iDeskSavedAlbumsLocalization localization = new iDeskSavedAlbumsLocalization();
		private readonly iDeskMessageBoxControllerNew messageBox;
		/// <summary>
		/// May be null, and IsInOrder then protects only the NotAllowedJobs folders.
		/// </summary>
		private readonly Order order;
		private readonly ListView lvJobs;

		/// <summary>
		/// Carpeta del trabajo elegido; vacía si no se ha elegido ninguno.
		/// </summary>
		public string selectedPath = "";

		/// <summary>
		/// LoadLocale must run first, because the title, the columns and the buttons read their
		/// captions as they are created; LoadJobs fills the list last.
		/// </summary>
		public iDeskSavedAlbumsNew(string workFolder, string dataFolder, DiccionarioPlus translator, fenvavik.utils.Image.ImageProcessing imgProc, string sendFolder, AccessDatabase bd, Config config, Order order, iDeskMessageBoxControllerNew messageBox, bool addAlbumMode)
		{
			this.workFolder = workFolder;
			this.order = order;
			this.messageBox = messageBox;
			LoadLocale(translator);

			Text = localization.localeLblTitle;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(640, 420);

			lvJobs = new ListView();
			lvJobs.SetBounds(12, 12, 616, 354);
			lvJobs.View = System.Windows.Forms.View.Details;
			lvJobs.FullRowSelect = true;
			lvJobs.Columns.Add(localization.localeProjectName, 300);
			lvJobs.Columns.Add(localization.localeCellDate, 160);
			lvJobs.Columns.Add(localization.localeSizeMB, 120);
			lvJobs.DoubleClick += new EventHandler(OnContinueClick);
			Controls.Add(lvJobs);

			// addAlbumMode changes only the caption, and both modes run the same Continue handler.
			AddButton(addAlbumMode ? localization.localeButtonAdd : localization.localeButtonContinue, 12).Click += new EventHandler(OnContinueClick);
			AddButton(localization.localeButtonCopy, 118).Click += new EventHandler(OnCopyClick);
			AddButton(localization.localeButtonDelete, 224).Click += new EventHandler(OnDeleteClick);
			// Being a button with a DialogResult, Close ends a modal dialog with Cancel and leaves
			// selectedPath empty.
			AddButton(localization.localeButtonClose, 528).DialogResult = DialogResult.Cancel;

			LoadJobs();
		}

		public string ImagesBasePath { get; set; }

		public fenvavik.CommonControls.iDeskSavedaAlbumsAppearance Appearance { get; set; }

		/// <summary>
		/// Carpetas de trabajos que no se pueden borrar, además de las del pedido en curso.
		/// </summary>
		public string[] NotAllowedJobs { get; set; }

		public Laboratory Laboratory { get; set; }

		/// <summary>
		/// Los textos del traductor; sin traductor quedan los de iDeskSavedAlbumsLocalization.
		/// </summary>
		private void LoadLocale(DiccionarioPlus translator)
		{
			// Without a translator the default texts stay.
			if (translator == null)
				return;
			localization.localeLblTitle = translator.Literal("SavedAlbumsLblTitle");
			localization.localeProjectName = translator.Literal("SavedAlbumsProjectName");
			localization.localeCellDate = translator.Literal("SavedAlbumsCellDate");
			localization.localeSizeMB = translator.Literal("SavedAlbumsSizeMB");
			localization.localeButtonContinue = translator.Literal("SavedAlbumsContinue");
			localization.localeButtonAdd = translator.Literal("SavedAlbumsAdd");
			localization.localeButtonCopy = translator.Literal("SavedAlbumsCopy");
			localization.localeButtonDelete = translator.Literal("SavedAlbumsDelete");
			localization.localeButtonClose = translator.Literal("SavedAlbumsCerrar");
			localization.localeMSGSelectToEdit = translator.Literal("SavedAlbumsMSGSelectToEdit");
			localization.localeMSGSelectToCopy = translator.Literal("SavedAlbumsMSGSelectToCopy");
			localization.localeMSGSelectToDelete = translator.Literal("SavedAlbumsMSGSelectToDelete");
			localization.localeMSGAskDuplicate = translator.Literal("SavedAlbumsMSGAskDuplicate");
			localization.localeMSGDeleteOrders = translator.Literal("SavedAlbumsMSGDeleteOrders");
			localization.localeMSGCannotDelete = translator.Literal("SavedAlbumsMSGCannotDelete");
			localization.localeMSGOK = translator.Literal("SavedAlbumsMSGOK");
			localization.localeMSGCancel = translator.Literal("SavedAlbumsMSGCancel");
		}

		/// <summary>
		/// Puts every button in one row at y 378, 100 by 30 pixels, at the given left. It returns
		/// the button so the caller can attach Click or set DialogResult.
		/// </summary>
		private Button AddButton(string text, int left)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(left, 378, 100, 30);
			Controls.Add(button);
			return button;
		}

		private void LoadJobs()
		{
			// Clearing first keeps a reload after a copy or delete from listing jobs twice.
			lvJobs.Items.Clear();
			// A missing work folder gives an empty list rather than an exception.
			if (!Directory.Exists(workFolder))
				return;
			foreach (string dir in Directory.GetDirectories(workFolder, "*", SearchOption.AllDirectories))
			{
				// A folder missing either file is skipped, though its subfolders are still visited
				// by the recursive search.
				if (!File.Exists(Path.Combine(dir, "album.xml")) || !File.Exists(Path.Combine(dir, "order.xml")))
					continue;
				// The size counts files in subfolders too.
				long bytes = 0;
				foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
					bytes += new FileInfo(file).Length;
				// the project's name, kept by WorkFlowNew.AlbumSaved as the saved order's envelope name
				Order saved = (Order)fenvavik.utils.ConfigManager.Load(Path.Combine(dir, "order.xml"), typeof(Order));
				// A null or empty envelope name falls back to the folder's own name.
				ListViewItem item = new ListViewItem(string.IsNullOrEmpty(saved.EnvelopeName) ? Path.GetFileName(dir) : saved.EnvelopeName);
				// the folder named as WorkFlowNew names a job's WorkPath ('\\' within the work folder), which tells a job of the order
				item.Tag = Path.Combine(workFolder, dir.Substring(workFolder.Length).TrimStart('/', '\\').Replace('/', '\\'));
				// The "g" format gives a short date and time in the current culture.
				item.SubItems.Add(Directory.GetLastWriteTime(dir).ToString("g"));
				// Bytes over 1048576, to one decimal: 5767168 bytes shows as 5.5.
				item.SubItems.Add((bytes / (1024.0 * 1024.0)).ToString("F1"));
				lvJobs.Items.Add(item);
			}
		}

		/// <summary>
		/// Returns the folder path stored in the first selected row's Tag. With nothing selected it
		/// shows the given warning and returns null, and each caller stops on null.
		/// </summary>
		private string SelectedJob(string askMessage)
		{
			if (lvJobs.SelectedItems.Count == 0)
			{
				messageBox.ShowMessage(this, askMessage, MessageType.WARNING, localization.localeMSGOK);
				return null;
			}
			return (string)lvJobs.SelectedItems[0].Tag;
		}

		private bool IsInOrder(string dir)
		{
			// Array.IndexOf matches the path exactly and with case, while the order's WorkPath
			// comparison below ignores case.
			if (NotAllowedJobs != null && Array.IndexOf(NotAllowedJobs, dir) >= 0)
				return true;
			// Null jobs are skipped, and a null order or job list protects nothing here.
			if (order != null && order.JobList != null)
				foreach (Job job in order.JobList)
					if (job != null && string.Equals(job.WorkPath, dir, StringComparison.OrdinalIgnoreCase))
						return true;
			return false;
		}

		private void OnContinueClick(object sender, EventArgs e)
		{
			string dir = SelectedJob(localization.localeMSGSelectToEdit);
			if (dir == null)
				return;
			selectedPath = dir;
			// Setting DialogResult closes the modal dialog, and the caller then reads
			// selectedPath.
			DialogResult = DialogResult.OK;
		}

		private void OnCopyClick(object sender, EventArgs e)
		{
			string dir = SelectedJob(localization.localeMSGSelectToCopy);
			// The copy is made only when a row is selected and the question is answered with OK.
			if (dir == null || messageBox.ShowMessage(this, localization.localeMSGAskDuplicate, MessageType.QUESTION, localization.localeMSGOK, localization.localeMSGCancel) != DialogResult.OK)
				return;
			// The new folder sits directly in workFolder. Its twelve-digit name comes from the
			// current time, to the second.
			string copy = Path.Combine(workFolder, DateTime.Now.ToString("yyMMddHHmmss"));
			CopyFolder(dir, copy);
			LoadJobs();
		}

		private void OnDeleteClick(object sender, EventArgs e)
		{
			string dir = SelectedJob(localization.localeMSGSelectToDelete);
			if (dir == null)
				return;
			if (IsInOrder(dir))
			{
				messageBox.ShowMessage(this, localization.localeMSGCannotDelete + ": " + Path.GetFileName(dir), MessageType.WARNING, localization.localeMSGOK);
				return;
			}
			if (messageBox.ShowMessage(this, localization.localeMSGDeleteOrders, MessageType.QUESTION, localization.localeMSGOK, localization.localeMSGCancel) != DialogResult.OK)
				return;
			Directory.Delete(dir, true);
			LoadJobs();
		}

		/// <summary>
		/// Creates the target, copies this level's files, then recurses into each subfolder under
		/// the same name. File.Copy is called without overwrite, so it throws if a target file
		/// already exists.
		/// </summary>
		private static void CopyFolder(string source, string target)
		{
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(source))
				File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
			foreach (string dir in Directory.GetDirectories(source))
				CopyFolder(dir, Path.Combine(target, Path.GetFileName(dir)));
		}
	}
}
