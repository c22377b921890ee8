/*
 * Shows one catalogue folder as a clickable icon with its name below. When showmenu is set, an
 * arrow button on the right opens a context menu of the folder's available subfolders. A click on
 * the icon or the name raises SelectFolder, and a menu entry raises SelectFolderChild. The icon is
 * read from the catalogue icons folder. If it cannot be read and background downloads are on, a
 * ThumbnailItem is queued with the navigator's downloader manager; when that download ends, the
 * icon is reloaded on the UI thread and UpdateImage is raised. RemoveItem dequeues the item and
 * unhooks the handler.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using fenvavik.ProductModel;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.MaterialNavigator;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Una carpeta del catálogo: su icono y su nombre. Un clic la selecciona (SelectFolder); en la barra
	/// de navegación (showmenu) el botón de la flecha despliega sus subcarpetas (SelectFolderChild).
	/// El icono se lee del disco y, si falta y la descarga es en segundo plano, se pide al gestor de
	/// miniaturas; al llegar se avisa con UpdateImage.
	/// </summary>
	public class FolderViewerControl : UserControl
	{
		public event SelectFolderEventHandler SelectFolder;
		public event SelectFolderChildEventHandler SelectFolderChild;
		public event UpdateImageEventHandler UpdateImage;

		private iDeskCatalogNavigator parent = null;
		private FolderData folderdata = null;
		/// <summary>
		/// Maps folder ids to FolderData and is used only to skip subfolders marked unavailable;
		/// when it is null, or an id is missing from it, the subfolder is listed.
		/// </summary>
		private Hashtable foldersRelations = null;
		/// <summary>
		/// Set only when a download has been queued.
		/// </summary>
		private ThumbnailItem item = null;
		private bool selected = false;

		private PictureBox pbxIcon;
		private Label lblName;
		private Button btnMenu;
		private ContextMenu menuChildren;

		public FolderViewerControl(iDeskCatalogNavigator parent, FolderData folderdata, string imagesBasePath, bool showmenu,
			Hashtable foldersRelations, int initialsize, fenvavik.utils.Database.AccessDatabase database, Config ideskConfig)
		{
			this.parent = parent;
			this.folderdata = folderdata;
			this.foldersRelations = foldersRelations;

			this.pbxIcon = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
			this.lblName = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, Text = folderdata.Folder.FolderName };
			this.menuChildren = new ContextMenu();
			this.btnMenu = new Button { Dock = DockStyle.Right, Width = 18, Text = "▼", FlatStyle = FlatStyle.Flat, Visible = showmenu };
			// The Fill icon is added first, so docking lays it out last and it takes only the
			// space the bottom label and the right button leave.
			this.Controls.AddRange(new Control[] { this.pbxIcon, this.btnMenu, this.lblName });
			this.Size = new Size(initialsize, initialsize);
			this.Padding = new Padding(3);

			this.pbxIcon.Click += new EventHandler(this.OnFolder_Click);
			this.lblName.Click += new EventHandler(this.OnFolder_Click);
			this.btnMenu.Click += new EventHandler(this.OnMenu_Click);
			// Builds the menu right away; UpdateMenu does nothing for any folder other than this
			// one.
			this.UpdateMenu(folderdata);

			// Doubled backslashes are collapsed and leading ones removed, so Path.Combine does not
			// treat the name as rooted; for example, \\Icons\\x.png becomes Icons\x.png.
			string iconfile = (folderdata.Folder.FolderIcon ?? "").Replace("\\\\", "\\").TrimStart('\\');
			if (iconfile != "")
			{
				string iconpath = Path.Combine(iDeskConstants.GetCatalogoFolderIconsPath(ideskConfig.UseWebService), iconfile);
				this.pbxIcon.Image = TryLoadBitmap(iconpath);
				if (this.pbxIcon.Image == null && ideskConfig.DownloadThumbnailOnBackground && parent.ThumbnailDownloaderManager != null)
				{
					// The item points back to this control, and that is how the shared end event
					// is matched to it.
					this.item = new ThumbnailItem(this, iconpath, "ImageDesk\\" + iconfile, true);
					// Each control that queues an item subscribes to the manager's event, so every
					// download end reaches all of them.
					parent.ThumbnailDownloaderManager.DownloadThumbnailEnd += new DownloadThumbnailEndEventHandler(this.OnDownloaderManager_DownloadThumbnailEnd);
					parent.ThumbnailDownloaderManager.AddThumbnailItem(this.item);
				}
			}
			// Falls back to the default folder icon when there is no icon name or the file cannot
			// be read, including while a download is pending.
			if (this.pbxIcon.Image == null)
				this.pbxIcon.Image = TryLoadBitmap(Path.Combine(imagesBasePath, @"Common\DefaultFolder.png"));
		}

		public FolderData FolderData
		{
			get { return this.folderdata; }
		}

		public override string Text
		{
			get { return this.lblName.Text; }
			set { this.lblName.Text = value; }
		}

		public bool Selected
		{
			get { return this.selected; }
			set
			{
				this.selected = value;
				this.BackColor = value ? Color.FromArgb(204, 204, 204) : Color.Transparent;
			}
		}

		public void LoadLocalization(iDeskCatalogNavigatorLocalization localization)
		{
			this.lblName.Text = this.folderdata.Folder.FolderName;
		}

		/// <summary>
		/// Rehace el menú de subcarpetas disponibles de esta carpeta cuando la carpeta dada es ella.
		/// </summary>
		public void UpdateMenu(FolderData parentfolder)
		{
			if (parentfolder != this.folderdata)
				return;
			this.menuChildren.MenuItems.Clear();
			foreach (FolderStruct child in this.folderdata)
			{
				FolderData childdata = this.foldersRelations != null ? this.foldersRelations[child.IdFolder] as FolderData : null;
				if (childdata != null && !childdata.Available)
					continue;
				// Copied into a local so each menu entry's delegate raises its own subfolder.
				FolderStruct target = child;
				this.menuChildren.MenuItems.Add(child.FolderName, delegate
				{
					if (this.SelectFolderChild != null)
						this.SelectFolderChild(this, new SelectFolderChildEventArgs(target));
				});
			}
			// An empty menu leaves the arrow button disabled.
			this.btnMenu.Enabled = this.menuChildren.MenuItems.Count > 0;
		}

		/// <summary>Quita del gestor de miniaturas la descarga pendiente del icono.</summary>
		public void RemoveItem()
		{
			if (this.item != null && this.parent != null && this.parent.ThumbnailDownloaderManager != null)
			{
				this.parent.ThumbnailDownloaderManager.RemoveThumbnailItem(this.item, true);
				this.parent.ThumbnailDownloaderManager.DownloadThumbnailEnd -= new DownloadThumbnailEndEventHandler(this.OnDownloaderManager_DownloadThumbnailEnd);
			}
		}

		private void OnFolder_Click(object sender, EventArgs e)
		{
			if (this.SelectFolder != null)
				this.SelectFolder(this, new SelectFolderEventArgs(this.folderdata));
		}

		private void OnMenu_Click(object sender, EventArgs e)
		{
			this.menuChildren.Show(this.btnMenu, new Point(0, this.btnMenu.Height));
		}

		private void OnDownloaderManager_DownloadThumbnailEnd(object sender, DownloadThumbnailArgs args)
		{
			// Ends for other controls' items, or arriving after disposal, are ignored.
			if (args.Item == null || args.Item.Parent != this || this.IsDisposed)
				return;
			// The manager may raise the event off the UI thread, so the call is posted to this
			// control's thread and its checks run again there.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new DownloadThumbnailEndEventHandler(this.OnDownloaderManager_DownloadThumbnailEnd), new object[] { sender, args });
				return;
			}
			// If the file still cannot be read, the old icon stays, but UpdateImage is raised
			// anyway.
			Image img = TryLoadBitmap(args.Item.LocalPath);
			if (img != null)
				this.pbxIcon.Image = img;
			if (this.UpdateImage != null)
				this.UpdateImage(this, new UpdateImageEventArgs(this.folderdata));
		}

		/// <summary>
		/// Reads the bytes into memory and copies them into a new Bitmap, so the file is not held
		/// open by the image. Any failure, including a missing file, gives null.
		/// </summary>
		private static Image TryLoadBitmap(string path)
		{
			try
			{
				if (File.Exists(path))
					using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
						return new Bitmap(image);
			}
			catch { }
			return null;
		}
	}
}
