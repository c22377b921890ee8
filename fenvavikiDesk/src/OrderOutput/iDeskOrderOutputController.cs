/*
 * Drives the order output screen. It builds an iDeskOrderOutput view, wires the view's buttons and
 * labels to handlers, and fills the view from a localization object and an
 * iDeskOrderOutputAppearance. Clicking the CD option records it in selected and raises
 * SaveCDClick. Clicking the folder option first asks for a directory, stores it for SelectedPath,
 * and then raises SaveFolderClick; the back button raises GoBackClick. Hovering an option swaps
 * the info label text. Image file names are resolved against imagesBasePath by TryLoadBitmap,
 * which returns null instead of throwing.
 */
using System;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using System.IO;
using System.Drawing;
using fenvavik.utils;


namespace fenvavik.iDesk
{
    public class iDeskOrderOutputController
    {
        
        #region Events
        public event EventHandler SaveFolderClick;
        public event EventHandler SaveCDClick;
        public event EventHandler GoBackClick;
        #endregion Events


        #region Miembros iDeskOrderOutputController
        /// <summary>
        /// Last output chosen. It starts as Folder while selectedpath is still empty, and a CD
        /// click changes it without clearing a previously picked path.
        /// </summary>
        public OutputTypes selected = OutputTypes.Folder;        
        iDeskOrderOutput view;
        

        /// <summary>
        /// Also read by the hover handlers, so it must be non-null before the first hover event.
        /// </summary>
        public iDeskOrderOutputLocalization oSelectProductLocalization;

        iDeskOrderOutputAppearance appearance;

        /// <summary>
        /// Directory joined to every appearance file name. Changing it later does not reload images
        /// until Appearance is assigned again.
        /// </summary>
        string imagesBasePath;
        string selectedpath="";
        
        #endregion Miembros iDeskOrderOutputController

            
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="basePath">Ruta base de las imágenes</param>
        public iDeskOrderOutputController(String basePath,
                                          iDeskOrderOutputLocalization locale, 
                                          iDeskOrderOutputAppearance appearance)
        {

            // Created first because the Locales and Appearance setters below write straight into
            // its controls.
            view = new iDeskOrderOutput();
            
            #region EventsSubscription
            // Hovering the view or its main panel, away from the options, puts the default info
            // text back.
            view.MouseHover += new EventHandler(OnControlDeskOrderOutput_MouseHover);
            view.pnlMainPanel.MouseHover += new EventHandler(OnControlDeskOrderOutput_MouseHover);
            view.btnGoBack.Click += new EventHandler(OnButtonGoBack_Click);

            // The picture button and its label share one handler, so a click on either one chooses
            // the option.
            view.btnSaveToCD.Click += new EventHandler(OnImageCD_Click);
            view.lbSaveToCD.Click += new EventHandler(OnImageCD_Click);
            view.btnSaveToFolder.Click += new EventHandler(OnImageFolder_Click);
            view.lbSaveToFolder.Click += new EventHandler(OnImageFolder_Click);

            view.btnSaveToCD.MouseHover += new EventHandler(OnSaveToCD_MouseHover);
            view.lbSaveToCD.MouseHover += new EventHandler(OnSaveToCD_MouseHover);
            view.btnSaveToFolder.MouseHover += new EventHandler(OnSaveToFolder_MouseHover);
            view.lbSaveToFolder.MouseHover += new EventHandler(OnSaveToFolder_MouseHover);

            #endregion EventsSubscription

            // Stored before Appearance is assigned, since that setter loads every image through
            // TryLoadBitmap using this path.
            imagesBasePath = basePath;
            Locales = locale;
            Appearance = appearance;


        }
        #endregion Constructor

        #region Miembros
        public IAppearanceBase Appearance
        {
            get { return this.appearance; }
            set 
            {
                // The cast throws InvalidCastException for any other IAppearanceBase. A null value
                // passes the cast and then fails with NullReferenceException on the first property
                // read.
                this.appearance = (iDeskOrderOutputAppearance)value;
                // Each assignment loads fresh bitmaps from disk. An entry whose file is missing or
                // unreadable gets null, and its control shows no image.
                this.view.bottomPanelLogo.Image = this.TryLoadBitmap(this.appearance.AppBottomPanelLogo);
                this.view.BottomPanel.BackgroundImage = this.TryLoadBitmap(this.appearance.AppBottomPanelTexture);
                this.view.ButtonPanel.BackgroundImage = this.TryLoadBitmap(this.appearance.AppButtonPanelTexture);                
                this.view.AppTopPanelLeftImage = TryLoadBitmap(this.appearance.AppTopPanelLeftImage);
                this.view.AppTopPanelTexture = TryLoadBitmap(this.appearance.AppTopPanelTexture);
                this.view.AppTopPanelRightImage = TryLoadBitmap(this.appearance.AppTopPanelRightImage);
                this.view.fenvavikRightsLabel.Font = this.appearance.AppFenvavikRightsFont.getFont();
                this.view.fenvavikRightsLabel.ForeColor = this.appearance.AppFenvavikRightsTextColor.getColor();
                this.view.BackColor = this.appearance.FormBackSerializableColor.getColor();
                this.view.pnlMainPanel.BackgroundImage = this.TryLoadBitmap(this.appearance.FormBackgroundImage);
                this.view.pnlMainTitle.BackgroundImage = this.TryLoadBitmap(this.appearance.MainTitleBackImage);
                this.view.pnlUserInfo.BackgroundImage = this.TryLoadBitmap(this.appearance.UserInfoBackImage);
                this.view.btnSaveToCD.Appearance.ImageBackground = this.TryLoadBitmap(this.appearance.SaveToCDFrontImage);
                this.view.btnSaveToCD.HotTrackAppearance.ImageBackground = this.TryLoadBitmap(this.appearance.SaveToCDHoverImage);
                this.view.btnSaveToFolder.Appearance.ImageBackground = this.TryLoadBitmap(this.appearance.SaveToFolderFrontImage);
                this.view.btnSaveToFolder.HotTrackAppearance.ImageBackground = this.TryLoadBitmap(this.appearance.SaveToFolderHoverImage);
                this.view.btnGoBack.Appearance.ImageBackground = this.TryLoadBitmap(this.appearance.ButtonGoBackImage);
                this.view.btnGoBack.HotTrackAppearance.ImageBackground = this.TryLoadBitmap(this.appearance.ButtonGoBackHoverImage);
                this.view.lbUserInfo.Font = this.appearance.AppUserInfoSerializableFont.getFont();
                this.view.lbUserInfo.ForeColor = this.appearance.AppUserInfoSerializableColor.getColor();
                // Both option labels receive the same button-label font, colour and rounded image.
                this.view.lbSaveToCD.Font = this.appearance.AppButtonLabelSerializableFont.getFont();
                this.view.lbSaveToCD.ForeColor = this.appearance.AppButtonLabelSerializableColor.getColor();
                this.view.lbSaveToCD.Image = this.TryLoadBitmap(this.appearance.ButtonRoundedImage);
                this.view.lbMainTitle.Font = this.appearance.AppMainTitleSerializableFont.getFont();
                this.view.lbMainTitle.ForeColor = this.appearance.AppMainTitleSerializableColor.getColor();
                this.view.lbSaveToFolder.Font = this.appearance.AppButtonLabelSerializableFont.getFont();
                this.view.lbSaveToFolder.ForeColor = this.appearance.AppButtonLabelSerializableColor.getColor();
                this.view.lbSaveToFolder.Image = this.TryLoadBitmap(this.appearance.ButtonRoundedImage);

            }
        }

        public iDeskOrderOutputLocalization Locales
        {
            get { return this.oSelectProductLocalization; }
            set 
            {
                // Rewrites every label text at once. This includes lbUserInfo, which goes back to
                // DefaultInfo even if a hover hint was showing.
                this.oSelectProductLocalization = value;
                this.view.lbMainTitle.Text = this.oSelectProductLocalization.FormTitle;
                this.view.lbSaveToCD.Text = this.oSelectProductLocalization.SaveToCDTitle;
                this.view.lbSaveToFolder.Text = this.oSelectProductLocalization.SaveToFolderTitle;
                this.view.fenvavikRightsLabel.Text = this.oSelectProductLocalization.FenvavikRight;
                this.view.lbUserInfo.Text = this.oSelectProductLocalization.DefaultInfo;
                this.view.lbGoBack.Text = this.oSelectProductLocalization.GoBack;

            }
        }

  
        private void OnControlDeskOrderOutput_MouseHover(object sender, EventArgs e)
        {
            view.lbUserInfo.Text = oSelectProductLocalization.DefaultInfo;
        }

        /// <summary>
        /// Shows the folder hint; the button and its label both raise this event.
        /// </summary>
        private void OnSaveToFolder_MouseHover(object sender, EventArgs e)
        {
            view.lbUserInfo.Text = oSelectProductLocalization.SaveToFolder;
        }

        private void OnSaveToCD_MouseHover(Object sender, EventArgs e)
        {
            view.lbUserInfo.Text = oSelectProductLocalization.SaveToCD;
        }

        private void OnButtonGoBack_MouseHover(Object sender, EventArgs e)
        {
            view.lbUserInfo.Text = oSelectProductLocalization.GoBack;
        }

        private void OnButtonGoBack_Click(object sender, EventArgs e)
        {
            // The null check skips raising the event when nobody subscribed. The original sender
            // is passed on, so a handler sees btnGoBack.
            if(GoBackClick != null){
                GoBackClick(sender,e);
            }
        }

        private void OnImageCD_Click(Object sender, EventArgs e)
        {
            // Set before the event so a SaveCDClick handler already reads CD; SelectedPath keeps
            // whatever folder was picked earlier.
            this.selected = OutputTypes.CD;
            if(SaveCDClick != null){
                SaveCDClick(sender,e);
            }
        }
        private void OnImageFolder_Click(object sender, EventArgs e)
        {
            // The dialog is modal. On Cancel nothing is stored and no event is raised.
            FolderBrowserDialog openFolderDialog = new FolderBrowserDialog();
            if (openFolderDialog.ShowDialog() == DialogResult.OK){
                // Path and type are stored before SaveFolderClick so handlers can read
                // SelectedPath and selected.
                this.selectedpath = openFolderDialog.SelectedPath;
                this.selected = OutputTypes.Folder;
                if(SaveFolderClick!=null){
                    SaveFolderClick(sender,e);
                }
                
            }
        }

        /// <summary>
        /// Read-only from outside. Only a confirmed folder dialog sets it, and it stays empty until
        /// then.
        /// </summary>
        public string SelectedPath
        {
            get { return selectedpath; }            
        }

        #endregion

    

        #region Miembros Virtuales iDeskOrderOutputControl

        /// <summary>
        /// The host places this UserControl on its form; Show, Hide and Dispose act on the same
        /// view.
        /// </summary>
        public UserControl Control
        {
            get { return view; }
        }

        public void Show()
        {
            view.Show();
        }

        public void Hide()
        {
            view.Hide();
        }

        public void Dispose()
        {
            view.Dispose();
        }

        public string ImagesBasePath
        {
            get { return imagesBasePath; }
            set { imagesBasePath = value; }
        }

        #endregion Miembros Virtuales iDeskOrderOutputControl
               
        /// <summary>
        /// Example: base path img and path top.png give img\top.png. If either value is null, path
        /// is used as given, relative to the current directory, and a null path makes File.Exists
        /// false. Path.Combine returns path unchanged when it is rooted.
        /// </summary>
        internal Bitmap TryLoadBitmap(string path)
        {
            string realFile = path;
            if (imagesBasePath != null && path != null)
            {
                realFile = Path.Combine(imagesBasePath, path);
            }
            if (File.Exists(realFile))
            {
                try
                {
                    // Any exception from the Bitmap constructor, such as a file that is not a
                    // readable image, is swallowed and falls through to null.
                    return new Bitmap(realFile);
                }
                catch { }
            }
            return null;
        }

    }

}
