/*
 * Builds a picture-selection screen: a folder tree on the left, a picture viewer with a
 * selected-picture list in the centre, a logo and toolbar panel on top, and an instruction line
 * with two action buttons at the bottom. The constructor runs InitializeComponent, which creates
 * and lays out every child, and every other member then reads or writes those children. Properties
 * and methods mostly forward to the viewer (selectPicturesViewControl1) or to the selected-picture
 * list, so this control keeps almost no state of its own. The Locale and App setters write texts,
 * fonts, colours and images straight into the children, and the On...Click properties attach click
 * handlers supplied by the host. WndProc also watches device-change window messages before passing
 * every message to the base control.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.CommonControls.ImageBrowser.FileBrowser;
using fenvavik.utils.Image;
using ThumbDBLib;
using Appearance = Infragistics.Win.Appearance;
using Control = System.Windows.Forms.Control;
using TreeNode = System.Windows.Forms.TreeNode;
using HAlign = Infragistics.Win.HAlign;
using GradientStyle = Infragistics.Win.GradientStyle;
using Rectangle = System.Drawing.Rectangle;
using VAlign = Infragistics.Win.VAlign;

#endregion

namespace fenvavik.utils
{
    /// <summary>
    /// Summary description for SelectFolderControlNew.
    /// </summary>
    public class SelectFolderControlNew : UserControl
    {
        /// <summary>
        /// Mirrors the Windows volume broadcast record: a common header (size, device type,
        /// reserved) followed by the drive mask. The fields must stay in this order and stay
        /// 32-bit, because the record is read straight from the message pointer.
        /// </summary>
        public struct DEV_BROADCAST_VOLUME 
        {
        /// <summary>
        /// Byte count of the whole record, as written by the sender of the message.
        /// </summary>
        public int dbcv_size; 
        /// <summary>
        /// Device kind. WndProc reads this same field at offset 4 and compares it to 2 before it
        /// casts the pointer to this struct.
        /// </summary>
        public int dbcv_devicetype; 
        /// <summary>
        /// Not read by this control, but it must stay so that dbcv_unitmask lands at byte offset
        /// 12, right after three 4-byte fields.
        /// </summary>
        public int dbcv_reserved; 
        /// <summary>
        /// One bit per drive letter, with bit 0 for A. For example, a mask of 0x10 has only bit 4
        /// set, which is drive E.
        /// </summary>
        public int dbcv_unitmask; 
        } 

        #region Atributes

        /// <summary>
        /// Picture used in the top panel, left part.
        /// </summary>
        public PictureBox TopPanelLeftLogo;

        /// <summary>
        /// Left panel, contains the folder tree.
        /// </summary>
        public Panel pnlInfoLeft;

        /// <summary>
        /// Central panel, contains the picture operations panel.
        /// </summary>
        public Panel pnlInfoCenter;

        /// <summary>
        /// The bottom panel: where the Ok/Cancel buttons are located.
        /// </summary>
        public PanelEx BottomPanel;

        /// <summary>
        /// Progress bar shown when loading a picture.
        /// </summary>
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbLoadImagesProgress;

        /// <summary>
        /// Viewer panel.
        /// </summary>
        public SelectPicturesViewControl selectPicturesViewControl1;

        /// <summary>
        /// Label shown while loading the picture.
        /// </summary>
        public Label lbLoadImagesProgress;

        /// <summary>
        /// Selected-picture list at the right of the viewer. Its button1 is the third action
        /// button, reached through the LEFT3 members, and SelectionMode shows it only in the
        /// multi-folder modes.
        /// </summary>
        public SelectPicturesImageList selectPicturesImageList1;

        /// <summary>
        /// The top panel: used to show the logo and the toolbar.
        /// </summary>
        public BorderPanel TopPanel;

        /// <summary>
        /// The context menu of the control.
        /// </summary>
        public ContextMenu contextMenu;

        /// <summary>
        /// Reload item of the context menu.
        /// </summary>
        public MenuItem menuItem1;

        /// <summary>
        /// The button located in the right-bottom corning, with Cancel or Exit legend (Left)
        /// </summary>
        public ButtonIDeskNew ButtonRight2;

        /// <summary>
        /// The button located in the right-bottom corning, with Ok/Continue legend (Right)
        /// </summary>
        public ButtonIDeskNew ButtonRight1;

        /// <summary>
        /// Holds the viewer, the selected-picture list, the grey divider lines and the group box
        /// with the two left buttons and the progress bar.
        /// </summary>
        public PanelIDesk pnlImages;
        public PanelEx pnlMain;
        /// <summary>
        /// One-pixel grey splitter between the tree panel and the centre panel.
        /// </summary>
        public Splitter splitLeftPanel;
        /// <summary>
        /// Docked at the bottom of pnlMain but created with Visible set to false.
        /// </summary>
        public Splitter splitBottomPanel;
        /// <summary>
        /// The two buttons in gbBottomButtons under the viewer, first labelled to add all and
        /// remove all. Both are built with the components container, so Dispose releases them
        /// through it.
        /// </summary>
        public iDeskInfraButtonStyle3 buttonLeft1;
        public iDeskInfraButtonStyle3 buttonLeft2;
        public Panel pnlHorizontalLineTop;
        public Panel pnlHorizontalLineBottom;
        /// <summary>
        /// Narrow panels with an image from resources that frame the instruction text between the
        /// two bottom buttons. One is anchored left and one right, so they follow their buttons on
        /// resize.
        /// </summary>
        public PanelEx pnlButtonSeparator1;
        public PanelEx pnlButtonSeparator2;
        public Infragistics.Win.Misc.UltraLabel lblSelectedTitle;
        public Infragistics.Win.Misc.UltraLabel lblViewerTitle;
        public Infragistics.Win.Misc.UltraLabel lblTreeTitle;
        public Infragistics.Win.Misc.UltraGroupBox gbSelectedTitle;
        public Infragistics.Win.Misc.UltraGroupBox gbViewerTitle;
        public Infragistics.Win.Misc.UltraGroupBox bgTreeTitle;
        /// <summary>
        /// Centred instruction text in the bottom panel. It is anchored left and right, so it
        /// stretches with the control while the separators stay beside the buttons.
        /// </summary>
        public Infragistics.Win.Misc.UltraLabel lbInfo;
        public Panel pnlVerticalRight;
        public Panel pnlHorizontalViewer;
        public Infragistics.Win.Misc.UltraGroupBox gbBottomButtons;

        /// <summary>
        /// The folder tree.
        /// </summary>
        public FolderBrowser treeControl;

        /// <summary>
        /// Owner of the components created with it, here the two left buttons. Dispose disposes it
        /// only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Constructs a new SelectFolderControlNew object.
        /// </summary>
        public SelectFolderControlNew()
        {
            // Creates all the children. Every public member below dereferences them, so none of
            // them works before this call has finished.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Gets the IDesk toolbar associated with the project.
        /// </summary>
        public iDeskToolbar IDeskToolbar
        {
            get
            {
                // Returns the toolbar instance created in InitializeComponent and placed at the
                // top right of TopPanel. Callers configure it directly, since this control adds no
                // wrapper around it.
                return ctrlDeskToolbar;
            }
        }

        
        /// <summary>
        /// Backing field for IDeskToolbar, set once in InitializeComponent and never replaced
        /// afterwards.
        /// </summary>
        private iDeskToolbar ctrlDeskToolbar;

        /// <summary>
        /// Watches device-change notifications so a message appears when a drive is plugged in or
        /// about to be removed. Every message still goes on to the base handler afterwards.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            
            if (m.Msg == 0x219)                    // WM_DEVICECHANGE message received
            {
              // WParam carries the event code for the device change. Codes other than arrival and
              // removal query match no case and go straight to the base handler.
              switch (m.WParam.ToInt32())
              {
                case 0x8000:                       // Device arrival  
                  // Offset 4 skips the size field and reads the device type from the header. Type
                  // 2 is the volume type, and only that type carries a drive mask, so other device
                  // kinds must not be cast to the volume record.
                  if(Marshal.ReadInt32(m.LParam,4)==2)
                  {  // Drive Letter defined
                  // The pointer is only valid while this message is being handled, so the record
                  // is copied out here.
                  DEV_BROADCAST_VOLUME volume=(DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam,typeof(DEV_BROADCAST_VOLUME));
                  // MessageBox.Show blocks, so the base handler for this message runs only after
                  // the box is closed.
                  MessageBox.Show(volume.dbcv_unitmask.ToString("x"));  // Display Mask Value
                  } 
                  break;
                // This query comes before the drive is actually removed. Whatever is shown here
                // delays the base handling of the query until the box is dismissed.
                case 0x8001:                       // Device removal query
                  MessageBox.Show("Removal");
                  break;
              }
            }
            
           
          // Runs for every message, including the handled device ones, so the control keeps its
          // normal window behaviour.
          base.WndProc(ref m);
        }

        /// <summary>
        /// Disposes the components of the control.
        /// </summary>
        /// <param name="disposing">Flags as to whether or not the components should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the two left buttons, which were created with it. They
            // are released only on an explicit dispose, not from the finalizer path.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs on both paths, so the base control does its own cleanup whether or not the
            // components container was disposed.
            base.Dispose(disposing);
        }

        #region Properties

        /// <summary>
        /// Write-only. It overwrites the white BackColor that InitializeComponent gives the viewer.
        /// </summary>
        public Color SelectPicturesBackColor
        {
            set { selectPicturesViewControl1.BackColor = value; }
        }

        /// <summary>
        /// Path to the folder where the ImgCodecs.dll library is located.
        /// </summary>
        public string PathCodecs
        {
            // No copy is kept here. Both accessors go to the viewer, so the getter returns
            // whatever the viewer holds, which is null until a host sets it.
            get { return selectPicturesViewControl1.PathCodecs; }
            set { selectPicturesViewControl1.PathCodecs = value; }
        }

        /// <summary>
        /// Sets the image processing used by the control.
        /// </summary>
        public ImageProcessing ImProc
        {
            // Write-only. The viewer starts with null from InitializeComponent until a host
            // assigns a value.
            set { selectPicturesViewControl1.ImProc = value; }
        }

        /// <summary>
        /// Selection mode used.
        /// </summary>
        public SelectPicturesSelectionMode SelectionMode
        {
            // Read back from the viewer rather than from a field here, so it reports the mode the
            // viewer currently holds.
            get { return selectPicturesViewControl1.SelectionMode; }
            set
            {
                // The extra button in the selected-picture list is shown only in the two modes
                // that span several folders. Its visibility is set before the mode reaches the
                // viewer.
                if (value == SelectPicturesSelectionMode.MultipleSelectMultipleFolders ||
                    value == SelectPicturesSelectionMode.MultipleSelectStickyMultipleFolders)
                {
                    selectPicturesImageList1.button1.Visible = true;
                }
                else
                {
                    selectPicturesImageList1.button1.Visible = false;
                }
                selectPicturesViewControl1.SelectionMode = value;
            }
        }

        bool modalMode = false;
        /// <summary>
        /// Plain flag backed by modalMode and false by default. The accessors only read and store
        /// it and change no child control.
        /// </summary>
        public bool ModalMode
        {
            get { return modalMode; }
            set { modalMode = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Stops the thread.
        /// </summary>
        public void StopLoadThread()
        {
            // Forwards to the viewer; this control holds no thread of its own.
            selectPicturesViewControl1.StopLoadThread();
        }


        /// <summary>
        /// Selects all the pictures.
        /// </summary>
        public void SelectAll()
        {
            // Forwards with the flag true. Unlike ClearAllSelected, it leaves the selected-picture
            // list as it is.
            selectPicturesViewControl1.SelectAll(true);
        }

        /// <summary>
        /// Unselects all the pictures.
        /// </summary>
        public void UnSelectAll()
        {
            // Same forwarding as SelectAll, with the same flag, and again the selected-picture
            // list is not reset here.
            selectPicturesViewControl1.UnSelectAll(true);
        }

        /// <summary>
        /// Clears all the selected pictures.
        /// </summary>
        public void ClearAllSelected()
        {
            // The viewer's selection and the selected-picture list are cleared together so they
            // stay in step.
            selectPicturesViewControl1.ClearAllSelected(true);
            selectPicturesImageList1.Reset();
        }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void ClearCache()
        {
            // Only the viewer is asked to clear its cache. Selection calls and the list are not
            // touched by this method.
            selectPicturesViewControl1.ClearCache();
        }

        /// <summary>
        /// Assigns the current Paths back to itself. This depends on the viewer's Paths setter
        /// redoing the load even when the value does not change.
        /// </summary>
        public void Reload()
        {
            // While Paths is still the null given in InitializeComponent, this just assigns null
            // again.
            selectPicturesViewControl1.Paths = selectPicturesViewControl1.Paths;
        }

        #endregion

        #region InitializeComponents

        /// <summary>
        /// Creates every child first, suspends layout on each container while properties are set,
        /// and resumes layout in the same order at the end. The BeginInit and EndInit pairs on the
        /// group boxes bracket their setup. Docking is applied from the last added control
        /// backwards, so BottomPanel and TopPanel, added after pnlMain, take their edges first and
        /// pnlMain fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectFolderControlNew));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ButtonRight2 = new ButtonIDeskNew();
            this.lbLoadImagesProgress = new Label();
            this.pbLoadImagesProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ButtonRight1 = new ButtonIDeskNew();
            this.BottomPanel = new fenvavik.CommonControls.PanelEx();
            this.lbInfo = new Infragistics.Win.Misc.UltraLabel();
            this.pnlButtonSeparator2 = new PanelEx();
            this.pnlButtonSeparator1 = new PanelEx();
            this.pnlHorizontalLineBottom = new Panel();
            this.pnlImages = new fenvavik.CommonControls.PanelIDesk();
            this.pnlVerticalRight = new System.Windows.Forms.Panel();
            selectPicturesViewControl1 = new fenvavik.utils.SelectPicturesViewControl();
            selectPicturesImageList1 = new fenvavik.utils.SelectPicturesImageList();
            this.pnlHorizontalViewer = new System.Windows.Forms.Panel();
            this.gbBottomButtons = new Infragistics.Win.Misc.UltraGroupBox();
            this.buttonLeft1 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.buttonLeft2 = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.gbSelectedTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblSelectedTitle = new Infragistics.Win.Misc.UltraLabel();
            this.gbViewerTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblViewerTitle = new Infragistics.Win.Misc.UltraLabel();
            this.TopPanel = new BorderPanel();
            this.ctrlDeskToolbar = new CommonControls.iDeskToolbar();
            this.pnlHorizontalLineTop = new Panel();
            this.TopPanelLeftLogo = new PictureBox();
            this.contextMenu = new ContextMenu();
            this.menuItem1 = new MenuItem();
            this.pnlInfoLeft = new Panel();
            treeControl = new FolderBrowser();
            this.bgTreeTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblTreeTitle = new Infragistics.Win.Misc.UltraLabel();
            this.pnlInfoCenter = new Panel();
            this.pnlMain = new PanelEx();
            this.splitBottomPanel = new Splitter();
            this.splitLeftPanel = new Splitter();
            this.BottomPanel.SuspendLayout();
            this.pnlImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBottomButtons)).BeginInit();
            this.gbBottomButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectedTitle)).BeginInit();
            this.gbSelectedTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbViewerTitle)).BeginInit();
            this.gbViewerTitle.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.pnlInfoLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bgTreeTitle)).BeginInit();
            this.bgTreeTitle.SuspendLayout();
            this.pnlInfoCenter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance5.BackColor = System.Drawing.Color.Gray;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.White;
            this.ButtonRight2.Appearance = appearance5;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ButtonRight2.HotTrackAppearance = appearance9;
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.HotTracking = true;
            this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight2.Location = new System.Drawing.Point(20, 8);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.ShowFocusRect = false;
            this.ButtonRight2.ShowOutline = false;
            this.ButtonRight2.Size = new System.Drawing.Size(148, 32);
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.TabIndex = 35;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // lbLoadImagesProgress
            // 
            this.lbLoadImagesProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLoadImagesProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbLoadImagesProgress.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoadImagesProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.lbLoadImagesProgress.Location = new System.Drawing.Point(272, 43);
            this.lbLoadImagesProgress.Name = "lbLoadImagesProgress";
            this.lbLoadImagesProgress.Size = new System.Drawing.Size(104, 14);
            this.lbLoadImagesProgress.TabIndex = 7;
            this.lbLoadImagesProgress.Text = "Cargando...";
            this.lbLoadImagesProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLoadImagesProgress.Visible = false;
            // 
            // pbLoadImagesProgress
            // 
            this.pbLoadImagesProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(119)))), ((int)(((byte)(128)))));
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(119)))), ((int)(((byte)(128)))));
            this.pbLoadImagesProgress.Appearance = appearance11;
            this.pbLoadImagesProgress.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(119)))), ((int)(((byte)(128)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.pbLoadImagesProgress.FillAppearance = appearance12;
            this.pbLoadImagesProgress.Location = new System.Drawing.Point(224, 22);
            this.pbLoadImagesProgress.Name = "pbLoadImagesProgress";
            this.pbLoadImagesProgress.Size = new System.Drawing.Size(138, 18);
            this.pbLoadImagesProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.pbLoadImagesProgress.SupportThemes = false;
            this.pbLoadImagesProgress.TabIndex = 6;
            this.pbLoadImagesProgress.Text = "[Formatted]";
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.Gray;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.White;
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonRight1.Appearance = appearance13;
            this.ButtonRight1.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRight1.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance14.BorderColor = System.Drawing.Color.Transparent;
            appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonRight1.HotTrackAppearance = appearance14;
            this.ButtonRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight1.HotTracking = true;
            this.ButtonRight1.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight1.Location = new System.Drawing.Point(842, 8);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.ShowFocusRect = false;
            this.ButtonRight1.ShowOutline = false;
            this.ButtonRight1.Size = new System.Drawing.Size(148, 32);
            this.ButtonRight1.SupportThemes = false;
            this.ButtonRight1.TabIndex = 34;
            this.ButtonRight1.Tag = "CONTINUAR";
            this.ButtonRight1.Text = "Continuar";
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontal;
            this.BottomPanel.Controls.Add(this.lbInfo);
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator2);
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator1);
            this.BottomPanel.Controls.Add(this.pnlHorizontalLineBottom);
            this.BottomPanel.Controls.Add(this.ButtonRight1);
            this.BottomPanel.Controls.Add(this.ButtonRight2);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 686);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1010, 50);
            this.BottomPanel.TabIndex = 7;
            // 
            // lbInfo
            // 
            this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbInfo.Appearance = appearance10;
            this.lbInfo.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInfo.Location = new System.Drawing.Point(208, 13);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(594, 24);
            this.lbInfo.TabIndex = 39;
            this.lbInfo.Text = "Select your desired pictures";
            // 
            // pnlButtonSeparator2
            // 
            this.pnlButtonSeparator2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pnlButtonSeparator2.BackColor = System.Drawing.Color.White;
            this.pnlButtonSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator2.BackgroundImage")));
            this.pnlButtonSeparator2.Location = new System.Drawing.Point(810, 11);
            this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
            this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 28);
            this.pnlButtonSeparator2.TabIndex = 38;
            // 
            // pnlButtonSeparator1
            // 
            this.pnlButtonSeparator1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlButtonSeparator1.BackColor = System.Drawing.Color.White;
            this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
            this.pnlButtonSeparator1.Location = new System.Drawing.Point(192, 11);
            this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
            this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 28);
            this.pnlButtonSeparator1.TabIndex = 37;
            // 
            // pnlHorizontalLineBottom
            // 
            this.pnlHorizontalLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
            this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1038, 1);
            this.pnlHorizontalLineBottom.TabIndex = 36;
            // 
            // pnlImages
            // 
            this.pnlImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlImages.BackColor = System.Drawing.Color.Transparent;
            this.pnlImages.Controls.Add(this.pnlVerticalRight);
            this.pnlImages.Controls.Add(selectPicturesViewControl1);
            this.pnlImages.Controls.Add(selectPicturesImageList1);
            this.pnlImages.Controls.Add(this.pnlHorizontalViewer);
            this.pnlImages.Controls.Add(this.gbBottomButtons);
            this.pnlImages.Location = new System.Drawing.Point(4, 4);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Small";
            this.pnlImages.Size = new System.Drawing.Size(790, 573);
            this.pnlImages.TabIndex = 10;
            this.pnlImages.Title = "Fotos";
            this.pnlImages.TitleFont = new System.Drawing.Font("Arial", 12F);
            this.pnlImages.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlImages.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlImages_Paint);
            // 
            // pnlVerticalRight
            // 
            this.pnlVerticalRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVerticalRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlVerticalRight.Location = new System.Drawing.Point(575, 0);
            this.pnlVerticalRight.Name = "pnlVerticalRight";
            this.pnlVerticalRight.Size = new System.Drawing.Size(1, 619);
            this.pnlVerticalRight.TabIndex = 12;
            // 
            // selectPicturesViewControl1
            // 
            selectPicturesViewControl1.AllowDragDrop = false;
            selectPicturesViewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            selectPicturesViewControl1.AppBackSelectionColor = System.Drawing.Color.Transparent;
            selectPicturesViewControl1.AppInfoTextColor = System.Drawing.Color.Black;
            selectPicturesViewControl1.AppLineSelectionColor = System.Drawing.Color.Black;
            selectPicturesViewControl1.AppNoPictureTextColor = System.Drawing.Color.Black;
            selectPicturesViewControl1.AppNormalPictureLineColor = System.Drawing.Color.Gray;
            selectPicturesViewControl1.AppSelectedBackColor1 = System.Drawing.Color.White;
            selectPicturesViewControl1.AppSelectedBackColor2 = System.Drawing.Color.White;
            selectPicturesViewControl1.AppSelectedBackTextColor = System.Drawing.Color.Gray;
            selectPicturesViewControl1.AppSelectedLineColor = System.Drawing.Color.DarkGray;
            selectPicturesViewControl1.BackColor = System.Drawing.Color.White;
            selectPicturesViewControl1.BackColor2 = System.Drawing.Color.White;
            selectPicturesViewControl1.ImProc = null;
            selectPicturesViewControl1.LocaleCargando = "Cargando...";
            selectPicturesViewControl1.Location = new System.Drawing.Point(3, 24);
            selectPicturesViewControl1.Name = "selectPicturesViewControl1";
            selectPicturesViewControl1.PathCodecs = null;
            selectPicturesViewControl1.Paths = null;
            selectPicturesViewControl1.SelectionMode = fenvavik.utils.SelectPicturesSelectionMode.MultipleSelectMultipleFolders;
            selectPicturesViewControl1.ShowExtendedText = true;
            selectPicturesViewControl1.Size = new System.Drawing.Size(573, 484);
            selectPicturesViewControl1.TabIndex = 0;
            selectPicturesViewControl1.ThumbWidth = 128;
            // 
            // selectPicturesImageList1
            // 
            selectPicturesImageList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            selectPicturesImageList1.BackColor = System.Drawing.Color.White;
            selectPicturesImageList1.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            selectPicturesImageList1.BottomMargin = 103;
            selectPicturesImageList1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            selectPicturesImageList1.LimitPixels = 16;
            selectPicturesImageList1.Location = new System.Drawing.Point(578, 24);
            selectPicturesImageList1.Margin = 16;
            selectPicturesImageList1.Name = "selectPicturesImageList1";
            selectPicturesImageList1.Size = new System.Drawing.Size(211, 550);
            selectPicturesImageList1.TabIndex = 11;
            selectPicturesImageList1.Load += new System.EventHandler(this.selectPicturesImageList1_Load);
            // 
            // pnlHorizontalViewer
            // 
            this.pnlHorizontalViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalViewer.Location = new System.Drawing.Point(-27, 512);
            this.pnlHorizontalViewer.Name = "pnlHorizontalViewer";
            this.pnlHorizontalViewer.Size = new System.Drawing.Size(627, 1);
            this.pnlHorizontalViewer.TabIndex = 13;
            // 
            // gbBottomButtons
            // 
            this.gbBottomButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.gbBottomButtons.Appearance = appearance8;
            this.gbBottomButtons.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4Button;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.gbBottomButtons.ContentAreaAppearance = appearance15;
            this.gbBottomButtons.Controls.Add(this.buttonLeft1);
            this.gbBottomButtons.Controls.Add(this.lbLoadImagesProgress);
            this.gbBottomButtons.Controls.Add(this.buttonLeft2);
            this.gbBottomButtons.Controls.Add(this.pbLoadImagesProgress);
            this.gbBottomButtons.Location = new System.Drawing.Point(-4, 510);
            this.gbBottomButtons.Name = "gbBottomButtons";
            this.gbBottomButtons.Size = new System.Drawing.Size(582, 72);
            this.gbBottomButtons.SupportThemes = false;
            this.gbBottomButtons.TabIndex = 14;
            // 
            // buttonLeft1
            // 
            this.buttonLeft1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            this.buttonLeft1.Appearance = appearance18;
            this.buttonLeft1.BackColor = System.Drawing.Color.Transparent;
            this.buttonLeft1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buttonLeft1.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            this.buttonLeft1.HotTrackAppearance = appearance17;
            this.buttonLeft1.HotTracking = true;
            this.buttonLeft1.ImageSize = new System.Drawing.Size(40, 24);
            this.buttonLeft1.Location = new System.Drawing.Point(16, 18);
            this.buttonLeft1.Name = "buttonLeft1";
            this.buttonLeft1.ShapeImage = ((System.Drawing.Image)(resources.GetObject("buttonLeft1.ShapeImage")));
            this.buttonLeft1.ShowFocusRect = false;
            this.buttonLeft1.ShowOutline = false;
            this.buttonLeft1.Size = new System.Drawing.Size(170, 27);
            this.buttonLeft1.SupportThemes = false;
            this.buttonLeft1.TabIndex = 8;
            this.buttonLeft1.Text = "Añadir todas";
            // 
            // buttonLeft2
            // 
            this.buttonLeft2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.buttonLeft2.Appearance = appearance19;
            this.buttonLeft2.BackColor = System.Drawing.Color.Transparent;
            this.buttonLeft2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buttonLeft2.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance20.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
            this.buttonLeft2.HotTrackAppearance = appearance20;
            this.buttonLeft2.HotTracking = true;
            this.buttonLeft2.ImageSize = new System.Drawing.Size(40, 24);
            this.buttonLeft2.Location = new System.Drawing.Point(378, 18);
            this.buttonLeft2.Name = "buttonLeft2";
            this.buttonLeft2.ShapeImage = ((System.Drawing.Image)(resources.GetObject("buttonLeft2.ShapeImage")));
            this.buttonLeft2.ShowFocusRect = false;
            this.buttonLeft2.ShowOutline = false;
            this.buttonLeft2.Size = new System.Drawing.Size(184, 27);
            this.buttonLeft2.SupportThemes = false;
            this.buttonLeft2.TabIndex = 8;
            this.buttonLeft2.Text = "Quitar todas";
            this.buttonLeft2.Click += new System.EventHandler(this.buttonLeft2_Click);
            // 
            // gbSelectedTitle
            // 
            this.gbSelectedTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance21.BorderColor = System.Drawing.Color.Gray;
            this.gbSelectedTitle.Appearance = appearance21;
            this.gbSelectedTitle.BackColor = System.Drawing.Color.White;
            this.gbSelectedTitle.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4Button;
            this.gbSelectedTitle.Controls.Add(this.lblSelectedTitle);
            this.gbSelectedTitle.Location = new System.Drawing.Point(578, -3);
            this.gbSelectedTitle.Name = "gbSelectedTitle";
            this.gbSelectedTitle.Size = new System.Drawing.Size(216, 30);
            this.gbSelectedTitle.SupportThemes = false;
            this.gbSelectedTitle.TabIndex = 13;
            // 
            // lblSelectedTitle
            // 
            appearance24.ForeColor = System.Drawing.Color.Gray;
            appearance24.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblSelectedTitle.Appearance = appearance24;
            this.lblSelectedTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectedTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedTitle.Location = new System.Drawing.Point(2, 2);
            this.lblSelectedTitle.Name = "lblSelectedTitle";
            this.lblSelectedTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblSelectedTitle.Size = new System.Drawing.Size(212, 26);
            this.lblSelectedTitle.TabIndex = 0;
            this.lblSelectedTitle.Text = "Selected pictures";
            // 
            // gbViewerTitle
            // 
            this.gbViewerTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            appearance22.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance22.BorderColor = System.Drawing.Color.Gray;
            this.gbViewerTitle.Appearance = appearance22;
            this.gbViewerTitle.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4Button;
            this.gbViewerTitle.Controls.Add(this.lblViewerTitle);
            this.gbViewerTitle.Location = new System.Drawing.Point(-1, -3);
            this.gbViewerTitle.Name = "gbViewerTitle";
            this.gbViewerTitle.Size = new System.Drawing.Size(582, 30);
            this.gbViewerTitle.SupportThemes = false;
            this.gbViewerTitle.TabIndex = 12;
            // 
            // lblViewerTitle
            // 
            appearance23.ForeColor = System.Drawing.Color.Gray;
            appearance23.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblViewerTitle.Appearance = appearance23;
            this.lblViewerTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblViewerTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewerTitle.Location = new System.Drawing.Point(2, 2);
            this.lblViewerTitle.Name = "lblViewerTitle";
            this.lblViewerTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblViewerTitle.Size = new System.Drawing.Size(578, 26);
            this.lblViewerTitle.TabIndex = 0;
            this.lblViewerTitle.Text = "Pictures";
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.CenteredOnce;
            this.TopPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.TopPanel.Controls.Add(this.ctrlDeskToolbar);
            this.TopPanel.Controls.Add(this.pnlHorizontalLineTop);
            this.TopPanel.Controls.Add(this.TopPanelLeftLogo);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1010, 108);
            this.TopPanel.TabIndex = 6;
            // 
            // ctrlDeskToolbar
            // 
            this.ctrlDeskToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlDeskToolbar.Appearance = null;
            this.ctrlDeskToolbar.BackColor = System.Drawing.Color.White;
            this.ctrlDeskToolbar.ImagesBasePath = null;
            this.ctrlDeskToolbar.IsBrowseOrdersVisible = false;
            this.ctrlDeskToolbar.IsLoadAlbumVisible = false;
            this.ctrlDeskToolbar.IsLoadLanguageVisible = false;
            this.ctrlDeskToolbar.IsOrderCartVisible = false;
            this.ctrlDeskToolbar.IsPriceListVisible = true;
            this.ctrlDeskToolbar.Location = new System.Drawing.Point(466, 32);
            this.ctrlDeskToolbar.Name = "ctrlDeskToolbar";
            this.ctrlDeskToolbar.SeparatorBrowseOrdersVisible = true;
            this.ctrlDeskToolbar.SeparatorLoadAlbumVisible = true;
            this.ctrlDeskToolbar.SeparatorOrderCartVisible = true;
            this.ctrlDeskToolbar.SeparatorPriceListVisible = false;
            this.ctrlDeskToolbar.Size = new System.Drawing.Size(535, 40);
            this.ctrlDeskToolbar.TabIndex = 4;
            // 
            // pnlHorizontalLineTop
            // 
            this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 107);
            this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
            this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1038, 1);
            this.pnlHorizontalLineTop.TabIndex = 2;
            // 
            // TopPanelLeftLogo
            // 
            this.TopPanelLeftLogo.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelLeftLogo.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelLeftLogo.Image")));
            this.TopPanelLeftLogo.Location = new System.Drawing.Point(0, 0);
            this.TopPanelLeftLogo.Name = "TopPanelLeftLogo";
            this.TopPanelLeftLogo.Size = new System.Drawing.Size(400, 108);
            this.TopPanelLeftLogo.TabIndex = 0;
            this.TopPanelLeftLogo.TabStop = false;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Recargar";
            // 
            // pnlInfoLeft
            // 
            this.pnlInfoLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlInfoLeft.Controls.Add(treeControl);
            this.pnlInfoLeft.Controls.Add(this.bgTreeTitle);
            this.pnlInfoLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlInfoLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlInfoLeft.Name = "pnlInfoLeft";
            this.pnlInfoLeft.Size = new System.Drawing.Size(216, 578);
            this.pnlInfoLeft.TabIndex = 13;
            this.pnlInfoLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlInfoLeft_Paint);
            // 
            // treeControl
            // 
            this.treeControl.AllowDrop = true;
            this.treeControl.BackColor = System.Drawing.Color.White;
            this.treeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeControl.Location = new System.Drawing.Point(0, 0);
            this.treeControl.Name = "treeControl";
            treeControl.SelectedNode = new System.Windows.Forms.TreeNode("Imágenes", 48, 203, new System.Windows.Forms.TreeNode[] {
                                                                                new System.Windows.Forms.TreeNode("a", 1, 186),
                                                                                new System.Windows.Forms.TreeNode("Clara", 1, 186),
                                                                                new System.Windows.Forms.TreeNode("b", 1, 186),
                                                                                new System.Windows.Forms.TreeNode("Banco Imagenes", 1, 186, new System.Windows.Forms.TreeNode[] {
                                                                                                                                                                                    new System.Windows.Forms.TreeNode("")}),
                                                                                new System.Windows.Forms.TreeNode("Pere", 1, 186),
                                                                                new System.Windows.Forms.TreeNode("exif", 1, 186),
                                                                                new System.Windows.Forms.TreeNode("Fotos", 1, 186),
                                                                                new System.Windows.Forms.TreeNode("Icons", 1, 186, new System.Windows.Forms.TreeNode[] {
                                                                                                                                                                           new System.Windows.Forms.TreeNode("")}),
                                                                                new System.Windows.Forms.TreeNode("Imágenes de muestra", 1, 186),
                                                                                new System.Windows.Forms.TreeNode("MultiTrabajo", 1, 186, new System.Windows.Forms.TreeNode[] {
                                                                                                                                                                                  new System.Windows.Forms.TreeNode("")}),
                                                                                new System.Windows.Forms.TreeNode("OLYMPUS Sample", 1, 186, new System.Windows.Forms.TreeNode[] {
                                                                                                                                                                                    new System.Windows.Forms.TreeNode("")})});
            this.treeControl.Size = new System.Drawing.Size(216, 578);
            this.treeControl.StartUpDirectory = ((fenvavik.CommonControls.ImageBrowser.FileBrowser.SpecialFolders)(
                ((((fenvavik.CommonControls.ImageBrowser.FileBrowser.SpecialFolders.Desktop | fenvavik.CommonControls.ImageBrowser.FileBrowser.SpecialFolders.ImagesMarketingPlace) 
                    | fenvavik.CommonControls.ImageBrowser.FileBrowser.SpecialFolders.DefaultImages) 
                    | fenvavik.CommonControls.ImageBrowser.FileBrowser.SpecialFolders.ExternalDevices))));
            this.treeControl.TabIndex = 29;
            // 
            // bgTreeTitle
            // 
            this.bgTreeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.BorderColor = System.Drawing.Color.Black;
            this.bgTreeTitle.Appearance = appearance25;
            this.bgTreeTitle.BackColor = System.Drawing.Color.White;
            this.bgTreeTitle.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4Button;
            this.bgTreeTitle.Controls.Add(this.lblTreeTitle);
            this.bgTreeTitle.Location = new System.Drawing.Point(-1, -3);
            this.bgTreeTitle.Name = "bgTreeTitle";
            this.bgTreeTitle.Size = new System.Drawing.Size(219, 30);
            this.bgTreeTitle.SupportThemes = false;
            this.bgTreeTitle.TabIndex = 14;
            // 
            // lblTreeTitle
            // 
            appearance16.ForeColor = System.Drawing.Color.Gray;
            appearance16.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance16.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblTreeTitle.Appearance = appearance16;
            this.lblTreeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTreeTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTreeTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTreeTitle.Name = "lblTreeTitle";
            this.lblTreeTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblTreeTitle.Size = new System.Drawing.Size(254, 32);
            this.lblTreeTitle.TabIndex = 0;
            this.lblTreeTitle.Text = "Folders";
            // 
            // pnlInfoCenter
            // 
            this.pnlInfoCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlInfoCenter.Controls.Add(this.gbSelectedTitle);
            this.pnlInfoCenter.Controls.Add(this.gbViewerTitle);
            this.pnlInfoCenter.Controls.Add(this.pnlImages);
            this.pnlInfoCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfoCenter.Location = new System.Drawing.Point(216, 0);
            this.pnlInfoCenter.Name = "pnlInfoCenter";
            this.pnlInfoCenter.Size = new System.Drawing.Size(794, 578);
            this.pnlInfoCenter.TabIndex = 17;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Horizontal;
            this.pnlMain.Controls.Add(this.splitBottomPanel);
            this.pnlMain.Controls.Add(this.splitLeftPanel);
            this.pnlMain.Controls.Add(this.pnlInfoCenter);
            this.pnlMain.Controls.Add(this.pnlInfoLeft);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 108);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1010, 578);
            this.pnlMain.TabIndex = 24;
            // 
            // splitBottomPanel
            // 
            this.splitBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitBottomPanel.Location = new System.Drawing.Point(217, 577);
            this.splitBottomPanel.Name = "splitBottomPanel";
            this.splitBottomPanel.Size = new System.Drawing.Size(793, 1);
            this.splitBottomPanel.TabIndex = 19;
            this.splitBottomPanel.TabStop = false;
            this.splitBottomPanel.Visible = false;
            // 
            // splitLeftPanel
            // 
            this.splitLeftPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitLeftPanel.Location = new System.Drawing.Point(216, 0);
            this.splitLeftPanel.Name = "splitLeftPanel";
            this.splitLeftPanel.Size = new System.Drawing.Size(1, 578);
            this.splitLeftPanel.TabIndex = 18;
            this.splitLeftPanel.TabStop = false;
            // 
            // SelectFolderControlNew
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "SelectFolderControlNew";
            this.Size = new System.Drawing.Size(1010, 736);
            this.BottomPanel.ResumeLayout(false);
            this.pnlImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBottomButtons)).EndInit();
            this.gbBottomButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSelectedTitle)).EndInit();
            this.gbSelectedTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbViewerTitle)).EndInit();
            this.gbViewerTitle.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.pnlInfoLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bgTreeTitle)).EndInit();
            this.bgTreeTitle.ResumeLayout(false);
            this.pnlInfoCenter.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers


        private void pnlImages_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
        private void buttonLeft2_Click(object sender, System.EventArgs e)
        {

        }

        private void pnlInfoLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void selectPicturesImageList1_Load(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region OnXXXXX methods

        /// <summary>
        /// Set the ButtonRight1 click event.
        /// </summary>
        public EventHandler OnButtonRight1Click
        {
            // Each assignment adds another handler rather than replacing one, so setting this
            // twice makes both handlers run on each click. Assigning null adds nothing.
            set { this.ButtonRight1.Click += value; }
        }

        /// <summary>
        /// Set the ButtonRight2 click event.
        /// </summary>
        public EventHandler OnButtonRight2Click
        {
            // Each assignment adds a handler; earlier ones stay attached.
            set { this.ButtonRight2.Click += value; }
        }

        /// <summary>
        /// Set the ButtonLeft1 click event.
        /// </summary>
        public EventHandler OnButtonLeft1Click
        {
            // Each assignment adds a handler; earlier ones stay attached.
            set { this.buttonLeft1.Click += value; }
        }


        /// <summary>
        /// Set the ButtonLeft2 click event.
        /// </summary>
        public EventHandler OnButtonLeft2Click
        {
            // Each assignment adds a handler. The built-in buttonLeft2_Click handler also stays
            // attached.
            set { this.buttonLeft2.Click += value; }
        }

        /// <summary>
        /// Set the ButtonLeft3 click event.
        /// </summary>
        public EventHandler OnButtonLeft3Click
        {
            // Hooks the button inside the selected-picture list. Its visibility follows
            // SelectionMode.
            set { this.selectPicturesImageList1.button1.Click += value; }
        }
        #endregion
        #region Localization Members

        /// <summary>
        /// Sets the LOADING control legend.
        /// </summary>
        public string LocaleCargando
        {
            // Sets only the label next to the progress bar. The viewer's own LocaleCargando keeps
            // the value given in InitializeComponent.
            set { this.lbLoadImagesProgress.Text = value; }
        }

        /// <summary>
        /// Title for the form.
        /// </summary>
        public string LocaleWindowTitle
        {
            // Sets the Text of this user control itself. It changes a window title only if a host
            // copies it there.
            set { this.Text = value; }
        }        
        /// <summary>
        /// Set the BUTTON1 legend.
        /// </summary>
        public string LocaleButtonRight1
        {
            // Only Text changes. The Tag value set in InitializeComponent stays as it was.
            set { this.ButtonRight1.Text = value; }
        }

        /// <summary>
        /// Set the BUTTON2 legend.
        /// </summary>
        public string LocaleButtonRight2
        {
            // Replaces the text while the Tag from InitializeComponent is kept.
            set { this.ButtonRight2.Text = value; }
        }

        /// <summary>
        /// Set the LEFT1 button legend.
        /// </summary>
        public string LocaleButtonLeft1
        {
            // Only the button text changes; its ShapeImage and both appearances stay as loaded.
            set { this.buttonLeft1.Text = value; }
        }

        /// <summary>
        /// Set the LEFT2 button legend.
        /// </summary>
        public string LocaleButtonLeft2
        {
            // Changes the text shown on the button and nothing else. Its click wiring and its
            // images stay as they are.
            set { this.buttonLeft2.Text = value; }
        }

        /// <summary>
        /// Set the LEFT3 button legend.
        /// </summary>
        public string LocaleButtonLeft3
        {
            // Writes the button inside the selected-picture list. The text is kept even while
            // SelectionMode has the button hidden.
            set { this.selectPicturesImageList1.button1.Text = value; }
        }


        /// <summary>
        /// Set the copyright caption below the control.
        /// </summary>
        public string LocaleFenvavikRights
        {
            set
            {

            }
        }

        

        #endregion

        #region Customization Members

        /// <summary>
        /// Set the copyright legend font.
        /// </summary>
        public Font AppFenvavikRightsFont
        {
            set
            {

            }
        }

        /// <summary>
        /// Set the copyright legend color.
        /// </summary>
        public Color AppFenvavikRightsTextColor
        {
            set 
            {
                
            }
        }

        /// <summary>
        /// Set the RIGHT1 button font.
        /// </summary>
        public Font AppButtonRight1Font
        {
            set
            {

            }
        }

        /// <summary>
        /// Set the RIGHT1 button text color.
        /// </summary>
        public Color AppButtonRight1TextColor
        {
            set
            {
                
            }
        }

        /// <summary>
        /// Set the RIGHT2 button font.
        /// </summary>
        public Font AppButtonRight2Font
        {
            set
            {

            }
        }

        /// <summary>
        /// Set the RIGHT2 button text color.
        /// </summary>
        public Color AppButtonRight2TextColor
        {
            set
            {
                
            }
        }

        /// <summary>
        /// Set the LEFT1 button font.
        /// </summary>
        public Font AppButtonLeft1Font
        {
            set
            {
                // Sets the font of the button control itself. Its Appearance objects are left as
                // they are.
                this.buttonLeft1.Font = value;
            }
        }

        /// <summary>
        /// Set the LEFT1 button text color.
        /// </summary>
        public Color AppButtonLeft1TextColor
        {
            set
            {
                // Changes the Appearance object assigned in InitializeComponent in place, so the
                // hot-track appearance is not affected.
                this.buttonLeft1.Appearance.ForeColor = value;                
            }
        }

        /// <summary>
        /// Set the LEFT1 button image.
        /// </summary>
        public System.Drawing.Image AppButtonLeft1Image
        {
            set
            {
                // Writes into the same Appearance object as the text color, so both settings apply
                // together.
                this.buttonLeft1.Appearance.ImageBackground = value;
            }
        }

        /// <summary>
        /// Set the LEFT2 button font.
        /// </summary>
        public Font AppButtonLeft2Font
        {
            set
            {
                // Same as AppButtonLeft1Font, but for the second left button.
                this.buttonLeft2.Font = value;
            }
        }

        /// <summary>
        /// Set the LEFT2 button text color.
        /// </summary>
        public Color AppButtonLeft2TextColor
        {
            set
            {
                // Changes buttonLeft2's own Appearance object in place; its hot-track image stays
                // as loaded from resources.
                this.buttonLeft2.Appearance.ForeColor = value;
            }
        }

        /// <summary>
        /// Set the LEFT2 button image.
        /// </summary>
        public System.Drawing.Image AppButtonLeft2Image
        {
            set
            {
                // Sets the image on the normal Appearance only. The hot-track appearance keeps its
                // own ImageBackground loaded from resources.
                this.buttonLeft2.Appearance.ImageBackground = value;
            }
        }

        /// <summary>
        /// Set the LEFT3 button font.
        /// </summary>
        public Font AppButtonLeft3Font
        {
            set
            {
                // Font of the button owned by the selected-picture list. It applies whether or not
                // SelectionMode currently shows that button.
                this.selectPicturesImageList1.button1.Font = value;
            }
        }

        /// <summary>
        /// Set the LEFT3 button text color.
        /// </summary>
        public Color AppButtonLeft3TextColor
        {
            set
            {
                // Changes the Appearance of the button owned by the selected-picture list.
                this.selectPicturesImageList1.button1.Appearance.ForeColor = value;     
            }
        }

        /// <summary>
        /// Set the LEFT3 button image.
        /// </summary>
        public System.Drawing.Image AppButtonLeft3Image
        {
            set
            {
                // Shares one Appearance object with AppButtonLeft3TextColor, so the image and the
                // text colour set through the two members apply together.
                this.selectPicturesImageList1.button1.Appearance.ImageBackground = value;
            }
        }

        /// <summary>
        /// Set the background image of the pictures panel.
        /// </summary>
        public System.Drawing.Bitmap AppBackTemplateTexture
        {
            set
            {
                // The panel keeps a reference to the bitmap, so the caller must not dispose it
                // while the control is shown.
                this.pnlImages.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Set the bottom panel background image.
        /// </summary>
        public System.Drawing.Bitmap AppBottomPanelTexture
        {
            set
            {
                // The same bitmap ownership rule as AppBackTemplateTexture applies. BottomPanel
                // repeats the image horizontally, as set by its BackgroundImageStyle in
                // InitializeComponent.
                this.BottomPanel.BackgroundImage = value;
            }
        }

       
        

        /// <summary>
        /// Set the top panel background image.
        /// </summary>
        public System.Drawing.Bitmap AppTopPanelTexture
        {
            set
            {
                // TopPanel draws this image once, centred, as set by its BackgroundImageStyle. The
                // logo PictureBox, 400 by 108 at the origin, covers the left part of the
                // 108-pixel-high panel.
                this.TopPanel.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Set the top panel logo image in the left part.
        /// </summary>
        public System.Drawing.Bitmap AppTopPanelLeftImage
        {
            set
            {
                // Writes the same PictureBox as AppTopPanelLeftLogo, so whichever of the two is
                // set last is the image shown.
                this.TopPanelLeftLogo.Image = value;
            }
        }

        /// <summary>
        /// Set the top logo of the top panel.
        /// </summary>
        public System.Drawing.Bitmap AppTopPanelLeftLogo
        {
            set
            {
                // Shares its target with AppTopPanelLeftImage; the last assignment wins.
                this.TopPanelLeftLogo.Image = value;
            }
        }

        /// <summary>
        /// Set the bottom logo of the bottom panel.
        /// </summary>
        public System.Drawing.Bitmap AppBottomPanelLogo
        {
            set
            {
            }
        }

        #endregion        
        
    }
}
