/*FolderNavigatorBar: This control contains a row of FolderViewerControl showing the 
 * path of folders opened by the user. Selecting a folder removes every folder shown 
 * after it.
 */

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using fenvavik.ProductModel;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Shows the path of folders the user has opened as a row of FolderViewerControl children
	/// inside a group box arranged by a flow layout manager, and passes their events on to its own
	/// subscribers. AddFolder appends a child, hooks its three events and makes it current. Picking
	/// a folder, whether by a child's event, by id or by parent, removes every child after it and
	/// makes it current. The field currentfolderctrl is the shared selection state: UpdateSelection
	/// sets the Selected flags and raises SelectFolder, and SendEvent_UpdateImage reports the
	/// current folder's data. Child events that arrive off the UI thread are re-invoked on the
	/// control's thread before any of this runs.
	/// </summary>
	public class FolderNavigatorBar : UserControl
	{
		/// <summary>
		/// Parent of every FolderViewerControl; the order of its Controls collection is the order
		/// of the folder path.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox gbxProductsContainer;
        private Infragistics.Win.Misc.UltraFlowLayoutManager lmLayoutManager;
        private Panel pnlBorderBottom;
        private System.ComponentModel.IContainer components;

        private int sizeZero = 175;

        /// <summary>
        /// The child whose Selected flag is set. It is null before the first AddFolder and is
        /// briefly null inside RemoveOldFolders.
        /// </summary>
        private FolderViewerControl currentfolderctrl = null;
        private iDeskCatalogNavigatorLocalization localization = null;

		public FolderNavigatorBar()
		{
            //This call is required by the Windows Form Designer
            this.InitializeComponent();
		}

        public int InitialImageSize { get { return this.sizeZero; } set { this.sizeZero = value; } }

        /// <summary>
        /// Load the localization resources to change the text in every language.
        /// </summary>
        /// <param name="localization">The resources.</param>
        public void LoadLocalization(iDeskCatalogNavigatorLocalization localization)
        {
            this.localization = localization;
            // Only children already in the container receive the resources here; AddFolder does
            // not pass them to controls added later.
            foreach (Control ctrl in this.gbxProductsContainer.Controls)
            {
                var folderctrl = ctrl as FolderViewerControl;
                if (folderctrl != null)
                {
                    folderctrl.LoadLocalization(localization);
                }
            }
        }

        public event SelectFolderEventHandler SelectFolder;
        public event SelectFolderChildEventHandler SelectFolderChild;
        public event UpdateImageEventHandler UpdateImage;

        public void SelectFolderData(FolderData folder)
        {
            foreach (Control ctrl in this.gbxProductsContainer.Controls)
            {
                var folderctrl = ctrl as FolderViewerControl;
                // Matches on IdFolder, not on the instance, so a different FolderData object for
                // the same folder still matches; with no match nothing changes and no event is
                // raised.
                if (folderctrl != null &&
                    folderctrl.FolderData.Folder.IdFolder == folder.Folder.IdFolder)
                {
                    // RemoveOldFolders clears currentfolderctrl first, so UpdateSelection raises
                    // SelectFolder even if this folder was already current.
                    this.RemoveOldFolders(folderctrl);
                    this.UpdateSelection(folderctrl);
                    return;
                }
            }
        }

        public int GetNumberOfFolders()
        {
            int number = 0;
            // Non-folder children of the container are not counted.
            foreach (Control ctrl in this.gbxProductsContainer.Controls)
            {
                var folderctrl = ctrl as FolderViewerControl;
                if (folderctrl != null)
                {
                    number ++;
                }
            }
            return number;
        }

        public void ClearFolder()
        {
            // Walks backward because disposing a WinForms control removes it from its parent's
            // Controls, which would shift the indexes still to be visited.
            for (var i = this.gbxProductsContainer.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = this.gbxProductsContainer.Controls[i];
                FolderViewerControl folderctrl = ctrl as FolderViewerControl;
                if (folderctrl != null)
                {
                    folderctrl.RemoveItem();
                    folderctrl.SelectFolder -= this.OnFolderViewerControl_SelectFolder;
                    folderctrl.SelectFolderChild -= this.OnFolderViewerControl_SelectFolderChild;
                    folderctrl.UpdateImage -= this.OnFolderViewerControl_UpdateImage;
                    folderctrl.Dispose();
                }
            }
            // Removes any remaining children that are not folder controls.
            this.gbxProductsContainer.Controls.Clear();
        }

        public void AddFolder(FolderViewerControl folderctrl)
        {
            folderctrl.SelectFolder += this.OnFolderViewerControl_SelectFolder;
            folderctrl.SelectFolderChild += this.OnFolderViewerControl_SelectFolderChild;
            folderctrl.UpdateImage += this.OnFolderViewerControl_UpdateImage;
            this.gbxProductsContainer.Controls.Add(folderctrl);
            // Raises SelectFolder with the new folder's data because it differs from the previous
            // current control.
            this.UpdateSelection(folderctrl);
        } 

        public bool SelectParent(FolderData parentfolder, FolderStruct folder)
        {
            foreach (Control ctrl in this.gbxProductsContainer.Controls)
            {
                var folderctrl = ctrl as FolderViewerControl;
                // Compares by reference, unlike SelectFolderData. It returns false and leaves the
                // bar unchanged when the parent is not shown.
                if (folderctrl != null && folderctrl.FolderData == parentfolder)
                {
                    this.RemoveOldFolders(folderctrl);
                    this.UpdateSelection(folderctrl);
                    return true;
                }
            }
            return false;
        }

        public void UpdateFolderMenu(FolderData parentfolder)
        {
            foreach (Control ctrl in this.gbxProductsContainer.Controls)
            {
                var folderctrl = ctrl as FolderViewerControl;
                if (folderctrl != null)
                {
                    folderctrl.UpdateMenu(parentfolder);
                }
            }
        }

		#region Event handlers

		/// <summary>
		/// Update layout when the control first loads or becomes visible.
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The event arguments</param>
		void OnControlLoad(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				this.lmLayoutManager.PerformLayout();
			}
		}

		/// <summary>
		/// Update layout when the control becomes visible.
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The event arguments</param>
		void OnControlVisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				this.lmLayoutManager.PerformLayout();
			}
		}

        void OnFolderViewerControl_SelectFolderChild(object sender, SelectFolderChildEventArgs args)
        {
            // Invoke runs the handler again on the UI thread and waits for it; the return stops
            // the original call from running the work a second time.
            if (this.InvokeRequired)
            {
                var temp = new SelectFolderChildEventHandler(this.OnFolderViewerControl_SelectFolderChild);
                this.Invoke(temp, new object[] { sender, args });
                return;
            }

            this.SendEvent_SelectFolderChild(args);
        }

        void OnFolderViewerControl_UpdateImage(object sender, UpdateImageEventArgs args)
        {
            if (this.InvokeRequired)
            {
                var temp = new UpdateImageEventHandler(this.OnFolderViewerControl_UpdateImage);
                this.Invoke(temp, new object[] { sender, args });
                return;
            }
            // Every child's menu is refreshed before subscribers hear of the change.
            this.UpdateFolderMenu(args.FolderData);
            this.SendEvent_UpdateImage();
        }

        void OnFolderViewerControl_SelectFolder(object sender, SelectFolderEventArgs args)
        {
            if (this.InvokeRequired)
            {
                var temp = new SelectFolderEventHandler(this.OnFolderViewerControl_SelectFolder);
                this.Invoke(temp, new object[] { sender, args });
                return;
            }

            // Only a child folder control can decide which folders are cut, so other senders are
            // ignored.
            var folderctrl = sender as FolderViewerControl;
            if (folderctrl == null)
            {
                return;
            }

            this.RemoveOldFolders(folderctrl);
            this.UpdateSelection(folderctrl);
        }

        void UpdateSelection(FolderViewerControl folderctrl)
        {
            // Example: with A current, selecting B clears A.Selected, sets B.Selected and raises
            // SelectFolder. Selecting A again while A is current does nothing.
            if (this.currentfolderctrl != null && 
                folderctrl != this.currentfolderctrl)
                this.currentfolderctrl.Selected = false;

            if (folderctrl != this.currentfolderctrl)
            {
                folderctrl.Selected = true;
                this.currentfolderctrl = folderctrl;
                this.SendEvent_SelectFolder();
            }
        }

        void RemoveOldFolders(FolderViewerControl selected)
        {
            // The flag turns true at the selected control, and every folder control after it is
            // collected. For the path A, B, C, D, selecting B removes C and D. If the selected
            // control is absent, nothing is removed and the current control stays.
            var folderToRemove = false;
            var remove = new ArrayList();
            foreach (Control ctrl in this.gbxProductsContainer.Controls)
            {
                var folderctrl = ctrl as FolderViewerControl;
                if (folderctrl != null)
                {
                    if (folderToRemove)
                    {
                        remove.Add(folderctrl);
                    }
                    else if (folderctrl == selected)
                    {
                        // Clearing the current control makes the following UpdateSelection treat
                        // the selected control as new.
                        this.currentfolderctrl = null;
                        folderToRemove = true;
                    }
                }
            }

            // Removal happens after the foreach, because changing Controls while enumerating it
            // would break the enumeration.
            for (var i = remove.Count - 1; i >= 0; i--)
            {
                var folderctrl = remove[i] as FolderViewerControl;
                if (folderctrl != null)
                {
                    folderctrl.SelectFolder -= this.OnFolderViewerControl_SelectFolder;
                    folderctrl.SelectFolderChild -= this.OnFolderViewerControl_SelectFolderChild;
                    this.gbxProductsContainer.Controls.Remove(folderctrl);
                    folderctrl.Dispose();
                }
            }
            remove.Clear();
        }

        void SendEvent_UpdateImage()
        {
            // Nothing is sent when there are no subscribers or no current folder.
            if (this.UpdateImage != null && this.currentfolderctrl != null)
            {
                UpdateImage(this, new UpdateImageEventArgs(this.currentfolderctrl.FolderData));
            }
        }

        void SendEvent_SelectFolder()
        {
            if (this.SelectFolder != null && this.currentfolderctrl != null)
            {
                this.SelectFolder(this, new SelectFolderEventArgs(this.currentfolderctrl.FolderData));
            }
        }

        void SendEvent_SelectFolderChild(SelectFolderChildEventArgs args)
        {
            // The child's arguments are passed on unchanged, with the bar as the sender.
            if (this.SelectFolderChild != null) 
            {
                 this.SelectFolderChild(this, args); 
            }
        }

		#endregion

        #region Component initialization/disposal

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooks and disposes every folder control before the container and layout
                // manager are released.
                this.ClearFolder();
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbxProductsContainer = new Infragistics.Win.Misc.UltraGroupBox();
            this.lmLayoutManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.pnlBorderBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gbxProductsContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmLayoutManager)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxProductsContainer
            // 
            this.gbxProductsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxProductsContainer.BackColor = System.Drawing.Color.White;
            this.gbxProductsContainer.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.gbxProductsContainer.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gbxProductsContainer.Location = new System.Drawing.Point(1, 1);
            this.gbxProductsContainer.Name = "gbxProductsContainer";
            this.gbxProductsContainer.Size = new System.Drawing.Size(718, 126);
            this.gbxProductsContainer.SupportThemes = false;
            this.gbxProductsContainer.TabIndex = 0;
            // 
            // lmLayoutManager
            // 
            this.lmLayoutManager.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Near;
            this.lmLayoutManager.ContainerControl = this.gbxProductsContainer;
            this.lmLayoutManager.HorizontalGap = 1;
            this.lmLayoutManager.VerticalGap = 1;
            // 
            // pnlBorderBottom
            // 
            this.pnlBorderBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlBorderBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBorderBottom.Location = new System.Drawing.Point(0, 127);
            this.pnlBorderBottom.Name = "pnlBorderBottom";
            this.pnlBorderBottom.Size = new System.Drawing.Size(720, 1);
            this.pnlBorderBottom.TabIndex = 3;
            // 
            // FolderNavigatorBar
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBorderBottom);
            this.Controls.Add(this.gbxProductsContainer);
            this.Name = "FolderNavigatorBar";
            this.Size = new System.Drawing.Size(720, 128);
            this.VisibleChanged += new System.EventHandler(this.OnControlVisibleChanged);
            this.Load += new System.EventHandler(this.OnControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.gbxProductsContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmLayoutManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
