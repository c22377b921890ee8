/*
 * Drives the select module screen. The constructor builds an iDeskSelectModuleControlNew view,
 * subscribes to its buttons, group boxes and toolbar, and then applies the appearance and the
 * localized texts. Clicks and toolbar actions arrive as view events and leave through the
 * controller's own events, so callers subscribe here rather than to the controls. The state shared
 * between calls is the appearance, the translator, a lazily created localization object and four
 * product arrays. LoadLocale reads those arrays to choose the composition button label, so they
 * take effect only when Localize runs after they are set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using fenvavik.CommonControls;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.iDesk.Common; 


namespace fenvavik.iDesk
{
    /// <summary>
    /// Owns its view: Control hands it out for hosting, and Dispose disposes it.
    /// </summary>
    public class iDeskSelectModuleControllerNew : IViewControlerBase,INavigable
    {
        #region Atributos

        private iDeskSelectModuleAppearenceNew appearance; 
        private iDeskSelectModuleLocalizationNew localization;
        private iDeskSelectModuleControlNew view;

        /// <summary>
        /// Null is allowed. LoadLocale then skips every lookup, and the Spanish defaults of
        /// iDeskSelectModuleLocalizationNew stay in place.
        /// </summary>
        private fenvavik.utils.MultiLanguage.DiccionarioPlus translator = null;        

        // Resources
        private string imagesBasePath;
        

        #endregion
        public IAppearanceBase Appearance
        {
            get { return this.appearance; }
            set
            {
                // Any type other than iDeskSelectModuleAppearenceNew fails here with
                // InvalidCastException. A null value passes the cast, but the next line
                // dereferences it.
                appearance = (iDeskSelectModuleAppearenceNew)value;
                // The view must already exist, which is why the constructor creates it before
                // assigning Appearance. Every image in this setter is loaded by file name through
                // LoadResourceBitmap.
                this.view.BackColor = appearance.AppBackgroundColor.getColor();
                this.view.pnlMainPanel.BackgroundImage = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBackgroundImage);
                
                view.AppTopPanelTexture = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelTexture);
                view.AppBottomPanelTexture = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBottomPanelTexture);
                view.AppMainPanelTexture = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppMainPanelTexture);
                view.AppTopPanelLeftImage = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelLeftImage);
                view.pnlHorizontalLine1.BackColor = appearance.HorizontalLineColor.getColor();
                view.pnlHorizontalLine2.BackColor = appearance.HorizontalLineColor.getColor();

                // The group-box images come from this module's appearance class, and the colours
                // come from inherited members. Both bottom boxes share gradient colours 1 and 2.
                view.uGrpBoxComposition.ContentAreaAppearance.ImageBackground =
                fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppCompositionImage);
                view.uGrpBoxCompostionBottom.ContentAreaAppearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
                view.uGrpBoxCompostionBottom.ContentAreaAppearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();

                view.uGrpBoxCopies.ContentAreaAppearance.ImageBackground =
                fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppCopiesImage);
                view.uGrpBoxCopiesBottom.ContentAreaAppearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
                view.uGrpBoxCopiesBottom.ContentAreaAppearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();

                // Only the go-back button resets its appearance font data before its Font is set;
                // the copies and composition buttons skip this step.
                this.view.btnGoBack.Appearance.FontData.Reset();
                this.view.btnGoBack.Font = appearance.AppBtnStyle1Font.getFont();
                this.view.btnGoBack.Appearance.ForeColor = appearance.AppBtnStyle1TextColor.getColor();
                this.view.btnGoBack.HotTrackAppearance.ForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
                this.view.btnGoBack.Appearance.Image = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_PreviousLeft);
                this.view.btnGoBack.HotTrackAppearance.Image = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_PreviousLeft_ro);

                this.view.btnNewCopies.Font = appearance.AppBtnStyle1Font.getFont();
                this.view.btnNewCopies.Appearance.ForeColor = appearance.AppBtnStyle1TextColor.getColor();
                this.view.btnNewCopies.HotTrackAppearance.ForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
                // The copies and composition buttons share the NextLeft image pair, and the _ro
                // image goes to HotTrackAppearance.
                this.view.btnNewCopies.Appearance.Image = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextLeft);
                this.view.btnNewCopies.HotTrackAppearance.Image = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextLeft_ro);

                this.view.btnNewComposition.Font = appearance.AppBtnStyle1Font.getFont();
                this.view.btnNewComposition.Appearance.ForeColor = appearance.AppBtnStyle1TextColor.getColor();
                this.view.btnNewComposition.HotTrackAppearance.ForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
                this.view.btnNewComposition.Appearance.Image = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextLeft);
                this.view.btnNewComposition.HotTrackAppearance.Image = fenvavik.iDesk.Common.AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextLeft_ro);
            }
        }
        public ContainerControl Control
        {
            get { return this.view; }
        }
        public string ImagesBasePath
        {
            // Stored only. The toolbar received the constructor's base path, so setting this later
            // neither reaches the toolbar nor reloads any image.
            get { return this.imagesBasePath; }
            set { this.imagesBasePath = value; }
        }
        /// <summary>
        /// Refreshes the localization object first, then copies only the three button texts onto
        /// the view and lets the toolbar localize itself. Call it again after Albums, Compositions,
        /// Gifts or Prints change, because setting those relabels nothing on its own.
        /// </summary>
        public void Localize()
        {
            LoadLocale();
            if (this.view != null)
            {
                this.view.btnNewComposition.Text = this.localization.LocaleButtonOthers;
                this.view.btnNewCopies.Text = this.localization.LocaleButtonCopias;
                this.view.btnGoBack.Text = this.localization.LocaleButtonGoBack;
        
                
                this.view.IDeskToolbar.Localize();
            }
        }
        /// <summary>
        /// Creates the localization object once and overwrites its fields from the translator on
        /// every call. Without a translator the fields keep their earlier values, which are the
        /// Spanish defaults the first time.
        /// </summary>
        private void LoadLocale()
        {

            if (this.localization == null)
                this.localization = new iDeskSelectModuleLocalizationNew();
            
            if (this.translator != null)
            {
                // The generic label is set first, so it stands whenever any product array is null.
                this.localization.LocaleButtonOthers = this.translator.Literal("AskForOthers");

                // All four arrays must be set, but only the album, composition and gift counts
                // pick the label; the print count is never read.
                if(oAlbumList!=null && oCompList!=null && oGiftList!=null && oPrintList!=null)
                {              
                    // A specific label appears only when exactly one of the three lists has items.
                    // For example, 3 albums, 0 compositions and 0 gifts give AskForAlbum, while 2
                    // albums with 1 composition, or all three empty, fall to AskForOthers.
                    if (oAlbumList.Length>0 && oCompList.Length==0 && oGiftList.Length==0)
                    {
                        this.localization.LocaleButtonOthers = this.translator.Literal("AskForAlbum");
                    }
                    else if (oAlbumList.Length == 0 && oCompList.Length > 0 && oGiftList.Length == 0)
                    {
                        this.localization.LocaleButtonOthers = this.translator.Literal("AskForComposition");
                    }
                    else if (oAlbumList.Length == 0 && oCompList.Length == 0 && oGiftList.Length > 0)
                    {
                        this.localization.LocaleButtonOthers = this.translator.Literal("AskForGift");
                    }
                    else
                    {
                        this.localization.LocaleButtonOthers = this.translator.Literal("AskForOthers");
                    }
                }

                // These fields are filled on every call, whatever the product arrays hold, though
                // Localize itself puts only the button texts on the view.
                this.localization.LocaleButtonCopias = this.translator.Literal("AskForCopies");
                this.localization.LocaleFenvavikRights = this.translator.Literal("FenvavikRights");
                this.localization.LocaleLanguageSelection = this.translator.Literal("LanguageSelection");
   
                this.localization.LocaleButtonLoadAlbum = this.translator.Literal("AskForLoadAlbum");
                this.localization.LocaleButtonLoadOrders = this.translator.Literal("AskForLoadOrders");
                this.localization.LocaleButtonGoBack = this.translator.Literal("AskForGoBack");
                // Locales nuevos	
                this.localization.LocaleNewOrder = this.translator.Literal("SelectModule_NewOrder");
                this.localization.LocaleInfo_NewCopies = this.translator.Literal("SelectModule_NewCopies");
                this.localization.LocaleInfo_NewCoposition = this.translator.Literal("SelectModule_NewCoposition");
                this.localization.LocaleInfo_OpenOrder = this.translator.Literal("SelectModule_OpenOrder");
                this.localization.LocaleInfo_BrowseOrders = this.translator.Literal("SelectModule_BrowseOrders");
                this.localization.LocaleInfo_GoBack = this.translator.Literal("SelectModule_GoBack");
                this.localization.LocaleInfo_SelectModule = this.translator.Literal("SelectModule_SelectModule");
                this.localization.LocaleInfo_PriceList = this.translator.Literal("DeskToolbar_PriceList");
                this.localization.LocaleInfo_OrderCart = this.translator.Literal("DeskToolbar_OrderCart");


            }
}
        #region "<< Constructor:: >>"
        
        /// <summary>
        /// The order matters. The translator is stored before Localize reads it, and the view and
        /// its toolbar are built and wired before Appearance writes to their controls.
        /// </summary>
        public iDeskSelectModuleControllerNew(string basePath, fenvavik.utils.MultiLanguage.DiccionarioPlus translator, iDeskSelectModuleAppearenceNew app, iDeskToolbarAppearance toolbarApp)
        {
            this.translator = translator;

            view = new iDeskSelectModuleControlNew();
            this.view.btnNewCopies.Click += new EventHandler(OnButtonNewCopies_Click);
            // Clicking a group box routes to the same handler as its button, so each option raises
            // one controller event from either control.
            this.view.uGrpBoxCopies.Click += new EventHandler(uGrpBoxCopies_Click);
            this.view.btnNewComposition.Click += new EventHandler(OnButtonNewCoposition_Click);
            this.view.uGrpBoxComposition.Click += new EventHandler(uGrpBoxComposition_Click);
            this.view.btnGoBack.Click += new EventHandler(OnButtonGoBack_Click);


            this.view.IDeskToolbar.ImagesBasePath = basePath;
            this.view.IDeskToolbar.Translator = translator;
            // The toolbar gets its own appearance object, separate from app, passed as
            // IAppearanceBase.
            this.view.IDeskToolbar.Appearance = (IAppearanceBase)toolbarApp;
            this.view.IDeskToolbar.OpenAlbum += new iDeskToolbarOpenAlbumEventHandler(IDeskToolbar_OpenAlbum);
            this.view.IDeskToolbar.ViewOrders += new iDeskToolbarViewOrdersClickEventHandler(IDeskToolbar_ViewOrders);
            this.view.IDeskToolbar.LanguageChanged += new iDeskToolbarLanguageChangedEventHandler(IDeskToolbar_LanguageChanged);
            this.view.IDeskToolbar.OrderCart += new iDeskToolbarOrderCartEventHandler(IDeskToolbar_OrderCart);
            this.view.IDeskToolbar.PriceList += new iDeskToolbarPriceListEventHandler(IDeskToolbar_PriceList);

                       
            this.imagesBasePath = basePath;
            

            #region Lo replico para no tener nada enganchado por los Framework Data Binding
            // The product arrays are still null at this point. So, when a translator exists, the
            // first Localize labels the composition button with AskForOthers.
            Appearance= app;
            Localize();
            #endregion
        }
        #endregion 

        #region Eventos
        /// <summary>
        /// Raised only through the forwarding handlers below, each after a null check, so raising
        /// with no subscriber does nothing.
        /// </summary>
        public event System.EventHandler CopiasButtonClick;
        public event System.EventHandler OthersButtonClick;
        /// <summary>
        /// Carries only the language taken from the toolbar's event args.
        /// </summary>
        public event OnLangChangeNew LangChanged;
        public event System.EventHandler OpenAlbumClick;
        public event System.EventHandler ViewOrdersClick;
        public event System.EventHandler ViewGoBackClick;
        public event System.EventHandler OpenCartClick;
        public event System.EventHandler OpenPriceListClick;        
        #endregion

        
        /// <summary>
        /// Write-only pass-throughs; the toolbar keeps the language list and the current language.
        /// </summary>
        public fenvavik.utils.MultiLanguage.LanguageDescription[] LanguageDescriptions
        { set { this.view.IDeskToolbar.LanguageDescriptions = value; } }

        public string CurrentLang
        { set { this.view.IDeskToolbar.CurrentLang = value; } }
        /// <summary>
        /// The product arrays are write-only and read only by LoadLocale; leaving any of them null
        /// keeps the label generic.
        /// </summary>
        public fenvavik.ProductModel.Products.Print[] Prints
        { set { oPrintList = value; } }
        fenvavik.ProductModel.Products.Print[] oPrintList = null;

        public fenvavik.ProductModel.Products.Album[] Albums
        { set { oAlbumList = value; } }
        fenvavik.ProductModel.Products.Album[] oAlbumList = null;

        public fenvavik.ProductModel.Products.Composition[] Compositions
        { set { oCompList = value; } }
        fenvavik.ProductModel.Products.Composition[] oCompList = null;

        public fenvavik.ProductModel.Products.Gift[] Gifts
        { set { oGiftList = value; } }
        fenvavik.ProductModel.Products.Gift[] oGiftList = null;

        #region "<< Metodos >>"

        public void Show()
        {
            this.view.Show();
        }
        private void CenterControls()
        {
            this.CenterPanels();
            this.CenterButtons();
        }
        private void CenterButtons()
        {
            if (view.btnNewCopies.Visible && !view.btnNewComposition.Visible)
            {
            }
            else
            {
                if (!view.btnNewCopies.Visible && view.btnNewComposition.Visible)
                {
                }
            }
        }
        private void CenterPanels()
        {
            
        }
        public void Hide()
        {
            this.view.Hide();
        }
        public void Dispose()
        {
            this.view.Dispose();
        }
        
        public bool Visible
        {
            get { return this.view.Visible; }
        }
        /// <summary>
        /// Passes straight through to the copies button's Enabled flag, so true enables the button
        /// and the getter reports whether it is enabled.
        /// </summary>
        public bool DisableCopias
        {
            get { return this.view.btnNewCopies.Enabled; }
            set { this.view.btnNewCopies.Enabled = value; }
        }
        /// <summary>
        /// Write-only. Toggles both choice buttons, both group boxes, the go-back button and the
        /// whole toolbar together. Setting it to true therefore re-enables the copies button even
        /// after DisableCopias was set to false.
        /// </summary>
        public bool Enabled
        {
            set
            {
                this.view.btnNewComposition.Enabled = value;
                this.view.uGrpBoxComposition.Enabled = value;
                this.view.uGrpBoxCopies.Enabled = value;
                this.view.btnNewCopies.Enabled = value;
                this.view.btnGoBack.Enabled = value;
                this.view.IDeskToolbar.Enabled = value;
            }
        }
        /// <summary>
        /// Hides the right holder panel as a whole and leaves the copies button's Enabled flag as
        /// it is.
        /// </summary>
        public bool VisibleCopias
        {
            get { return this.view.pnlHolderRight.Visible; }
            set { 
                this.view.pnlHolderRight.Visible = value;               
            }
        }
        /// <summary>
        /// Does the same for the left holder panel.
        /// </summary>
        public bool VisibleAlbums
        {
            get { return this.view.pnlHolderLeft.Visible; }
            set
            {
                this.view.pnlHolderLeft.Visible = value;
            }
        }

        /// <summary>
        /// These three flags live on the toolbar; the controller stores nothing for them.
        /// </summary>
        public bool VisibleLoadCart
        {
            get { return this.view.IDeskToolbar.IsOrderCartVisible; }
            set { this.view.IDeskToolbar.IsOrderCartVisible = value; }
        }
        public bool VisibleBrowseOrders
        {
            get { return this.view.IDeskToolbar.IsBrowseOrdersVisible; }
            set { this.view.IDeskToolbar.IsBrowseOrdersVisible = value; }
        }
        public bool VisibleLoadAlbum
        {
            get { return this.view.IDeskToolbar.IsLoadAlbumVisible; }
            set { this.view.IDeskToolbar.IsLoadAlbumVisible = value; }
        }
        /// <summary>
        /// The separator panel follows the go-back button, so no separator is left behind when the
        /// button is hidden.
        /// </summary>
        public bool VisibleGoBack
        {
            get { return this.view.btnGoBack.Visible; }
            set { 
                this.view.btnGoBack.Visible = value;
                this.view.pnlButtonSeparator1.Visible = value;
            }
        }     

        
        #endregion
        #region "<< Eventos >>"
        
        void OnButtonNewCopies_Click(object sender, System.EventArgs e)
        {
            if(CopiasButtonClick != null )
                CopiasButtonClick(sender, e);
        }

        void OnButtonNewCoposition_Click(object sender, System.EventArgs e)
        {
            if (OthersButtonClick != null)
                OthersButtonClick(sender, e);
        }
        /// <summary>
        /// Toolbar events are re-raised with a new empty EventArgs, so their iDeskToolbarEventArgs
        /// are not passed on; only the sender is forwarded.
        /// </summary>
        void IDeskToolbar_PriceList(object sender, iDeskToolbarEventArgs args)
        {
            if (this.OpenPriceListClick != null)
                this.OpenPriceListClick(sender, new EventArgs());
        }

        void IDeskToolbar_OrderCart(object sender, iDeskToolbarEventArgs args)
        {
            if (this.OpenCartClick != null)
                this.OpenCartClick(sender, new EventArgs());
        }        

        void IDeskToolbar_OpenAlbum(object sender, iDeskToolbarEventArgs args)
        {
            if (this.OpenAlbumClick != null)
                this.OpenAlbumClick(sender, new EventArgs());
        }
        void IDeskToolbar_ViewOrders(object sender, iDeskToolbarEventArgs args)
        {
            if (this.ViewOrdersClick != null)
                this.ViewOrdersClick(sender, new EventArgs());
        }
        void IDeskToolbar_LanguageChanged(object sender, iDeskToolbarLanguageChangedEventArgs args)
        {
            if (this.LangChanged != null)
                this.LangChanged(args.Language);
        }
        
        void OnButtonGoBack_Click(object sender, System.EventArgs e)
        {
            if (ViewGoBackClick != null)
                ViewGoBackClick(sender, e);
        }
        #endregion

        /// <summary>
        /// Forwards with a null sender and null args, so OthersButtonClick handlers must not rely
        /// on either when the group box was clicked.
        /// </summary>
        void uGrpBoxComposition_Click(object sender, EventArgs e)
        {
            this.OnButtonNewCoposition_Click(null, null);
        }

        /// <summary>
        /// The same null sender and args reach CopiasButtonClick handlers here.
        /// </summary>
        void uGrpBoxCopies_Click(object sender, EventArgs e)
        {
            this.OnButtonNewCopies_Click(null, null);
        }
    }
}
