/*
 * Builds the terms-of-use screen and connects it to the rest of the application. The constructor
 * creates the view, routes its two button clicks to this object's public events, styles the view
 * from an appearance object and fills its texts from a translator. Assigning Appearance pushes
 * images, colors, fonts and offsets into the view in one pass, while Localize looks up five text
 * keys and pushes the resulting strings. The remaining members pass the terms text, the acceptance
 * checkbox and visibility straight through to the view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.utils;
using fenvavik.iDesk.Common;
using fenvavik.CommonControls;
using fenvavik.ViewInterfaces;
using fenvavik.iDesk.Common.Interfaces;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Control que presenta el formulario, en el se aceptan los terminos del servicio
    /// desde varios puntos, tanto del comprador, del editor y/o del panel de control
    /// </summary>
    public class iDeskTermsOfUseControllerNew : IViewControlerBase, INavigable
    {
        #region Atributos Locales

        /// <summary>
        /// Created on the first LoadLocale call and reused after that, so repeated Localize calls
        /// refill the same object.
        /// </summary>
        iDeskTermsOfUseLocalization localization;
        iDeskTermsOfUseAppearanceNew appearance;
        /// <summary>
        /// Created once in the constructor and never replaced. Every other member reaches the
        /// screen through it.
        /// </summary>
        iDeskTermsOfUseControlNew view;

        /// <summary>
        /// Base folder handed to the buttons' LoadStyle. It is read only while Appearance is being
        /// assigned, so changing ImagesBasePath later takes effect only when Appearance is set
        /// again.
        /// </summary>
        string imagesBasePath;

        #endregion

        #region Iniciales

        /// <summary>
        /// May be null, in which case LoadLocale leaves the localization strings untouched.
        /// </summary>
        fenvavik.utils.MultiLanguage.DiccionarioPlus translator = null;
        /// <summary>
        /// The order matters here. The view must exist before Appearance is assigned because the
        /// setter writes straight into it, and Localize runs last so the texts land on an already
        /// styled view.
        /// </summary>
        public iDeskTermsOfUseControllerNew(string basePath, fenvavik.utils.MultiLanguage.DiccionarioPlus translator, iDeskTermsOfUseAppearanceNew app)
        {
            this.translator = translator;
            imagesBasePath = basePath;

            // Crear una nueva vista
            view = new iDeskTermsOfUseControlNew();

            // The view calls these handlers, which re-raise ButtonRight1 and ButtonRight2, so
            // listeners subscribe to this controller rather than to the view.
            view.OnButtonRight1Click = new System.EventHandler(buttonRight1);

            view.OnButtonRight2Click = new System.EventHandler(buttonRight2);
         
      

            this.Appearance = app;
            this.Localize();
                }

        private void LoadLocale()
        {
            if (localization == null)
                localization = new iDeskTermsOfUseLocalization();

            // Without a translator the strings keep whatever values the localization object
            // already holds.
            if(translator != null)
            {
                // Right1 gets the key "next" and Right2 the key "prev", matching the Right and
                // Left button styles set in the Appearance setter.
                localization.LocaleButtonRight1 = translator.Literal("next");
                localization.LocaleButtonRight2 = translator.Literal("prev");
                localization.LocaleFenvavikRights = translator.Literal("FenvavikRights");
                localization.LocaleTitleTermsOfUse = translator.Literal("TermsOfUseGenTitle");
                // The key TermsOfUseSkipPage fills LocaleAcceptTermsOfUse, which Localize then
                // copies into the view's LocaleSkipTermsOfUse.
                localization.LocaleAcceptTermsOfUse = translator.Literal("TermsOfUseSkipPage");
            }
        }

        /// <summary>
        /// Each call re-reads all five keys and overwrites the view's texts.
        /// </summary>
        public void Localize()
        {
            this.LoadLocale();

            if (view != null)
            {
                view.LocaleButtonRight1 = localization.LocaleButtonRight1;
                view.LocaleButtonRight2 = localization.LocaleButtonRight2;
                view.LocaleFenvavikRights = localization.LocaleFenvavikRights;
                view.LocaleTitleTermsOfUse = localization.LocaleTitleTermsOfUse;
                view.LocaleSkipTermsOfUse = localization.LocaleAcceptTermsOfUse;
            }
        }
        #endregion

        #region IViewListeners Members

        public IAppearanceBase Appearance
        {
            get
            {
                return appearance;
            }

            set
            {
                // Any other appearance type throws InvalidCastException here. A null passes the
                // cast but then throws NullReferenceException on the next line.
                this.appearance = (iDeskTermsOfUseAppearanceNew)value;

                // Every image path goes through AppearanceManager.LoadResourceBitmap. Members read
                // here that iDeskTermsOfUseAppearanceNew does not declare, such as
                // AppTopPanelTexture, are inherited from iDeskCommonAppearance.
                view.AppTopPanelTexture = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelTexture);
                view.AppBackMainPanelTexture = AppearanceManager.LoadResourceBitmap(appearance.AppBackgroundImage);

                view.AppBottomPanelTexture = AppearanceManager.LoadResourceBitmap(appearance.AppBottomPanelTexture);
                view.AppTopPanelLeftImage = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelLeftImage);
                view.AppTopPanelRightImage = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelRightImage);
                view.AppPanelTermsBackColor = appearance.AppBackgroundColor.getColor();
                view.AppPanelTermsContentFont = appearance.AppTextStyle1Font.getFont();
                view.AppPanelTermsContentColor = (appearance.AppTextStyle1Color.getColor());

                view.lblTitle.Font = appearance.AppSectionTitleFont.getFont();
                view.lblTitle.Appearance.ForeColor = (appearance.AppSectionTitleTextColor.getColor());

                // HorizontalLineColor is shared by the three separator lines and the group box
                // border.
                view.pnlHorizontalLineTitle.BackColor =appearance.HorizontalLineColor.getColor();
                view.pnlHorizontalLineTop.BackColor =appearance.HorizontalLineColor.getColor();
                view.pnlHorizontalLineBottom.BackColor =appearance.HorizontalLineColor.getColor();

                view.grpBxBorder.ContentAreaAppearance.BorderColor =appearance.HorizontalLineColor.getColor() ;

                view.AppPanelTermsLogoOffsetX = appearance.AppPanelTermsLogoOffsetX;
                view.AppPanelTermsLogoOffsetY = appearance.AppPanelTermsLogoOffsetY;
                view.AppPanelTermsStringsRectOffsetBottom = appearance.AppPanelTermsStringsRectOffsetBottom;
                view.AppPanelTermsStringsRectOffsetLeft = appearance.AppPanelTermsStringsRectOffsetLeft;
                view.AppPanelTermsStringsRectOffsetRight = appearance.AppPanelTermsStringsRectOffsetRight;
                view.AppPanelTermsStringsRectOffsetTop = (appearance.AppPanelTermsStringsRectOffsetTop);
                view.AppTextColor = (appearance.AppTextColor.getColor());
                view.AppTextFont = (appearance.AppTextFont.getFont());

       
                // Right1 takes the right-pointing style with the next image, and Right2 the
                // left-pointing style with the previous image, both resolved under imagesBasePath.
                view.ButtonRight1.LoadStyle(imagesBasePath, IDeskButtonStyleNew.Right, AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextRight));
                view.ButtonRight2.LoadStyle(imagesBasePath, IDeskButtonStyleNew.Left, AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_PreviousLeft));



                
                // Clears the font data held by each button's own appearance before the view's
                // button font properties are set just below.
                view.ButtonRight1.Appearance.FontData.Reset();
                view.ButtonRight2.Appearance.FontData.Reset();

                // Both buttons take AppBtnStyle1Font and the same two text colors, so after this
                // setter runs they look alike.
                view.AppButtonRight1Font = appearance.AppBtnStyle1Font.getFont() ;
                view.AppButtonRight1TextColor= appearance.AppBtnStyle1TextColor.getColor() ;
                view.AppButtonRight1TextColorOver = appearance.AppBtnStyle1TextColorOver.getColor() ;

                view.AppButtonRight2Font = appearance.AppBtnStyle1Font.getFont() ;
                view.AppButtonRight2TextColor = appearance.AppBtnStyle1TextColor.getColor() ;
                view.AppButtonRight2TextColorOver = appearance.AppBtnStyle1TextColorOver.getColor() ;

                // Each separator panel gets its own bitmap from the same path, through one
                // LoadResourceBitmap call each.
                view.pnlButtonSeparator1.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppButtonSeparatorImage);
                view.pnlButtonSeparator2.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppButtonSeparatorImage);
            }
        }

        /// <summary>
        /// Returns the view created in the constructor, the same object on every call.
        /// </summary>
        public ContainerControl Control
        {
            // Obtener el control principal de este controlador
            // es la vista principal
            get
            {
                return view;
            }
        }

        public string ImagesBasePath
        {
            set
            {
                imagesBasePath = value;
            }

            get
            {
                return imagesBasePath;
            }
        }

        /// <summary>
        /// Reads and writes the terms text directly on the view. This controller keeps no copy of
        /// it.
        /// </summary>
        public string TermsOfUse
        {
            set
            {
                view.TermsOfUse = value;
            }

            get
            {
                return view.TermsOfUse;
            }
        }

        public bool ShowPreAcceptCheck
        {
            set
            {
                view.chkPreAccept.Visible = true;
            }

            get
            {
                return view.chkPreAccept.Visible;
            }
        }

        /// <summary>
        /// Maps acceptance to the checked state of chkPreAccept in both directions.
        /// </summary>
        public bool TermsOfUseAccepted
        {
            set
            {
                view.chkPreAccept.Checked = value;
            }

            get
            {
                return view.chkPreAccept.Checked;
            }
        }

        #endregion

        #region Eventos Exportados

        // Evento notificable para el boton Right1
        public event EventHandler ButtonRight1;

        // Evento notificable para el boton Right2
        public event EventHandler ButtonRight2;

        #endregion

        #region Eventos Locales

        /// <summary>
        /// Forwards the view's click with the original sender and args. With no subscribers the
        /// click goes nowhere.
        /// </summary>
        void buttonRight1(object sender, EventArgs args)
        {
            if(this.ButtonRight1 != null)
                this.ButtonRight1(sender, args);
        }

        void buttonRight2(object sender, EventArgs args)
        {
            if (this.ButtonRight2 != null)
                this.ButtonRight2(sender, args);
        }
        #endregion

        #region INavigable Members

        /// <summary>
        /// Show, Hide and Visible act directly on the view.
        /// </summary>
        public void Show()
        {
            view.Show();
        }

        public void Hide()
        {
            view.Hide();
        }

        public bool Visible
        {
            get { return view.Visible; }
        }

        #endregion
    }
}
