/*
 * Wraps an iDeskPrintEditorMainViewControl in a controller that creates the view, skins it and
 * localizes it, then keeps it in step through forwarding properties. The constructor needs the
 * software config, message box, appearance and translator, and must create the view before any
 * property that writes to it runs. The view's AnteriorClick and SiguienteClick events are
 * re-raised as the controller's own events, carrying the element currently being edited. Assigning
 * Element pushes that element, the stored work and order paths, and its copy count into the view.
 * iDeskPrintEditorLocalization holds default texts that LoadLocale replaces from the translator.
 * iDeskPrintEditorAppearance holds the skin settings that the Appearance setter applies to the
 * view.
 */
using System;
using fenvavik.ViewInterfaces;
using System.Diagnostics;
using System.Windows.Forms;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.ProfessionalAlbumModel;
using System.ComponentModel;
using System.Drawing;
using Leadtools.ImageProcessing.Color;
using Leadtools;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Controller that owns one view instance and acts as the IViewControlerBase and INavigable
    /// face of the print editor; callers talk to it rather than to the view directly.
    /// </summary>
    public class iDeskPrintEditorControlerNew : IViewControlerBase, INavigable
    {
        /// <summary>
        /// Signature of the handlers for OnAnteriorClick: they get the element being edited, not
        /// the view's sender and EventArgs.
        /// </summary>
        public delegate void AnteriorClick(PrintElementCtrl element);
        /// <summary>
        /// Raised from view_AnteriorClick whenever the view fires its AnteriorClick event; the
        /// argument is whatever Element last held, or null if Element was never assigned.
        /// </summary>
        public event AnteriorClick OnAnteriorClick;

        /// <summary>
        /// Signature of the handlers for OnSiguienteClick, which likewise get the current element.
        /// </summary>
        public delegate void SiguienteClick(PrintElementCtrl element);
        /// <summary>
        /// Raised from view_SiguienteClick when the view fires SiguienteClick, with the same
        /// element argument as OnAnteriorClick.
        /// </summary>
        public event SiguienteClick OnSiguienteClick;
        /// <summary>
        /// Stored only on the controller and starts at 0; unlike the properties below, the setter
        /// does not pass the value on to the view.
        /// </summary>
        public int EditMode
        {
            get { return (editMode); }
            set { this.editMode = value; }
        }

        /// <summary>
        /// Overwritten with element.idi each time Element is assigned, so a value set by hand lasts
        /// only until the next element is loaded.
        /// </summary>
        public ImageDisplayInfo Idi
        {
            get { return(idi); }
            set { idi = value; }
        }

        /// <summary>
        /// Write-only; the count goes straight to the view and the controller keeps no copy of it.
        /// </summary>
        public int NumImagenes
        {
            set { view.NumImagenes = value; }
        }

        /// <summary>
        /// Read back from the view, so it returns the count as the user has changed it there, not
        /// element.Copias as it was when the element was loaded.
        /// </summary>
        public int NumCopias
        {
            get { return view.NumCopias; }
        }

        public iDeskPrintEditorMainViewControl TheView
        {
            get { return view; }
        }

        /// <summary>
        /// The element currently in the editor; its setter also syncs the view, and
        /// view_AnteriorClick and view_SiguienteClick pass it to their handlers.
        /// </summary>
        public PrintElementCtrl Element
        {
            get { return (element); }
            // The value must not be null, because element.idi is read straight away. WorkPath and
            // OrderPath are copied to the view before view.Element is set, so they have to be set
            // on the controller first; changing them later does not reach the view until Element
            // is assigned again.
            set 
            { 
                element = value;

                this.Idi = element.idi;

                this.view.WorkPath = WorkPath;
                this.view.OrderPath = OrderPath;

                view.Element = value;
                // Seeds the view's copy counter from the element after the view has taken the
                // element; NumCopias reads the counter back from the view.
                this.view.NumCopias = element.Copias;
            }
        }

        /// <summary>
        /// The getter returns the controller's cached value, while the setter keeps the view's
        /// value the same.
        /// </summary>
        public bool AllowUserManualAdjust
        {
            get
            {
                return (allowUserManualAdjust);
            }
            set
            {
                allowUserManualAdjust = value;
                this.view.AllowUserManualAdjust = value;
            }
        }

        /// <summary>
        /// Cached here and forwarded to the view on each set, like AllowUserManualAdjust.
        /// </summary>
        public String DefaultPrintAdjustMode
        {
            get
            {
                return (defaultPrintAdjustMode);
            }
            set
            {
                defaultPrintAdjustMode = value;
                this.view.DefaultPrintAdjustMode = value;
            }
        }

        /// <summary>
        /// The constructor already pushes the default (false) to the view, so this setter is what
        /// turns advanced colour on after construction.
        /// </summary>
        public bool AdvancedColor
        {
            get
            {
                return bAdvancedColor;
            }
            set
            {
                bAdvancedColor = value;
                this.view.AdvancedColor = value;
            }
        }


        /// <summary>
        /// Kept only on the controller; it reaches the view only inside the Element setter.
        /// </summary>
        public string WorkPath
        {
            get { return workPath; }
            set { workPath = value; }
        }

        /// <summary>
        /// Same as WorkPath: it is copied to the view only when Element is assigned.
        /// </summary>
        public string OrderPath
        {
            get { return orderPath; }
            set { orderPath = value; }
        }
        #region IViewControlerBase Members

        /// <summary>
        /// The setter casts the value to iDeskPrintEditorAppearance. If the value is of another
        /// type, the InvalidCastException is caught and traced, and both the field and the view
        /// stay as they were.
        /// </summary>
        public IAppearanceBase Appearance
        {
            set
            {
                // Each step writes to the view as it goes, so if a bitmap load or getColor throws
                // partway through, the earlier steps stay applied and the later ones are skipped;
                // the exception is only traced.
                try
                {
                    this.appearance = (iDeskPrintEditorAppearance)value;
                    this.view.BackColor = this.appearance.AppBackgroundColor.getColor();
                    this.view.MainBackPanel.BackgroundImage = AppearanceManager.LoadResourceBitmap(this.appearance.AppBackgroundImage);

                    //top panel
                    this.view.TopPanel.BackgroundImage = AppearanceManager.LoadResourceBitmap(this.appearance.AppTopPanelTexture);
                    this.view.TopPanelLeftLogo.Image = AppearanceManager.LoadResourceBitmap(this.appearance.AppTopPanelLeftImage);
                    this.view.TopPanelPictureRight.Image = AppearanceManager.LoadResourceBitmap(this.appearance.AppTopPanelRightImage);

                    // The copy buttons get a normal image and a hot-track image taken from the _ro
                    // settings, but no pressed image.
                    this.view.cmdMas.Appearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_IncrementCopies);
                    this.view.cmdMas.HotTrackAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_IncrementCopies_ro);
                    this.view.cmdMenos.Appearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_DecrementCopies);
                    this.view.cmdMenos.HotTrackAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_DecrementCopies_ro);
                    this.view.cmdPrev.Appearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_MoveLeft);
                    this.view.cmdPrev.HotTrackAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_MoveLeft_ro);
                    // The move buttons reuse the _ro image for their pressed state as well as for
                    // hot-track.
                    this.view.cmdPrev.PressedAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_MoveLeft_ro);
                    this.view.cmdNext.Appearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_MoveRight);
                    this.view.cmdNext.HotTrackAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_MoveRight_ro);
                    this.view.cmdNext.PressedAppearance.ImageBackground = AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnImage_MoveRight_ro);

                    //red rect
                    this.view.PaperColor = this.appearance.AppPrintViewer_PaperColor.getColor();
                    this.view.PaperBorderColor = this.appearance.AppPrintViewer_PaperBorderColor.getColor();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.ToString());
                }
            }
            // Returns the last appearance that cast successfully, or null if none has.
            get { return (appearance); }
        }

        /// <summary>
        /// Exposes the view as the container control that the host places on screen.
        /// </summary>
        public ContainerControl Control
        {
            get { return (view); }
        }

        #endregion

        /// <summary>
        /// Created lazily by LoadLocale and reused afterwards, so the texts survive between
        /// Localize calls.
        /// </summary>
        private iDeskPrintEditorLocalization localization;
        /// <summary>
        /// Creates the localization object once. When a translator exists, every field is
        /// overwritten with translator.Literal for its key; when the translator is null, the
        /// built-in defaults of iDeskPrintEditorLocalization stay in place.
        /// </summary>
        private void LoadLocale()
        {
            if (this.localization == null)
                localization = new iDeskPrintEditorLocalization();

            if (this.translator != null)
            {
                localization.LocaleButtonRight1 = this.translator.Literal("accept");
                localization.LocaleButtonRight2 = this.translator.Literal("cancel");
                localization.LocaleAskSaveChanges = this.translator.Literal("PrintEditor_AskSaveChanges");
                localization.LocaleAcceptButton = this.translator.Literal("LocaleYes");
                localization.LocaleCancelButton = this.translator.Literal("LocaleNon");
                localization.LocaleLoadingImage = this.translator.Literal("PrintEditor_Cargando");

                localization.LocaleCerrar = this.translator.Literal("SelectModule_GoBack");
                localization.LocaleAutomaticAdjust = this.translator.Literal("PrintEditor_AutomaticAdjust");
                localization.LocaleRedEyes = this.translator.Literal("PrintEditor_RedEyes");
                localization.LocaleManualAdjust = this.translator.Literal("PrintEditor_ManualAdjust");
                localization.LocaleManualCrop = this.translator.Literal("PrintEditor_ManualCrop");
                localization.LocaleRotate = this.translator.Literal("PrintEditor_Rotate");
                localization.LocaleSepia = this.translator.Literal("PrintEditor_Sepia");
                localization.LocaleBlackAndWhite = this.translator.Literal("PrintEditor_BlackAndWhite");
                localization.LocaleOriginalImage = this.translator.Literal("PrintEditor_OriginalImage");
                localization.LocaleCancel = this.translator.Literal("PrintEditor_Cancel");
                localization.LocaleSaveChanges = this.translator.Literal("PrintEditor_SaveChanges");
                localization.LocaleImage = this.translator.Literal("PrintEditor_Image");
                localization.LocaleCopies = this.translator.Literal("PrintEditor_Copies");
                localization.LocalePrintEditor = this.translator.Literal("PrintEditor_PrintEditor");
                // The BESTFIT and FILL keys are shared keys, not PrintEditor_ ones; Localize shows
                // these two texts on both the crop-mode and the manual-mode button pairs.
                localization.LocaleEncajar = this.translator.Literal("BESTFIT");
                localization.LocaleRecortar = this.translator.Literal("FILL");
                localization.LocaleEnfocar = this.translator.Literal("PrintEditor_Enfocar");
                localization.LocaleDesenfocar = this.translator.Literal("PrintEditor_Desenfocar");
                localization.LocaleBrillo = this.translator.Literal("PrintEditor_Brillo");
                localization.LocaleContraste = this.translator.Literal("PrintEditor_Contraste");
                localization.LocaleIntensidad = this.translator.Literal("PrintEditor_Intensidad");

                localization.LocaleCannotCrop = this.translator.Literal("PrintEditor_CannotCrop");
            }

        }

        /// <summary>
        /// Always reloads the texts first, then copies them into the view's labels, buttons and
        /// LITERAL_ fields, so calling it again after the translator's language changes refreshes
        /// the whole screen. If view is null, only the texts are loaded.
        /// </summary>
        public void Localize()
        {
            this.LoadLocale();
            if (this.view != null)
            {
                // The LITERAL_ fields are strings that the view itself uses for its confirmation,
                // loading and cannot-crop messages, not for control captions.
                view.LITERAL_SAVE_CHANGES = localization.LocaleAskSaveChanges;
                view.LITERAL_ACCEPT_CHANGES = localization.LocaleAcceptButton;
                view.LITERAL_CANCEL_CHANGES = localization.LocaleCancelButton;
                view.LITERAL_LOADINGIMAGE = localization.LocaleLoadingImage;
                view.LITERAL_CANNOT_CROP = localization.LocaleCannotCrop;

                view.cmdCerrar.Text = localization.LocaleCerrar;
                view.cmdAjusteAutomatico.Text = localization.LocaleAutomaticAdjust;
                view.cmdRedEyes.Text = localization.LocaleRedEyes;
                view.cmdAjusteManual.Text = localization.LocaleManualAdjust;
                view.cmdRecorteManual.Text = localization.LocaleManualCrop;
                view.cmdRotate.Text = localization.LocaleRotate;
                view.cmdSepia.Text = localization.LocaleSepia;
                view.cmdBlancoNegro.Text = localization.LocaleBlackAndWhite;
                view.cmdImagenOriginal.Text = localization.LocaleOriginalImage;

                view.cmdVolver.Text = localization.LocaleCancel;
                view.cmdGuardar.Text = localization.LocaleSaveChanges;
                view.lbImages.Text = localization.LocaleImage;
                view.lbCopies.Text = localization.LocaleCopies;
                view.lbTitle.Text = localization.LocalePrintEditor;

                // The rotate button on the crop panel reuses the main rotate text, not a key of
                // its own.
                view.btnRotateCrop.Text = localization.LocaleRotate;
                view.cmdEncajar.Text = localization.LocaleEncajar;
                view.cmdRecortar.Text = localization.LocaleRecortar;

                // These adjustment controls expose Title rather than Text, so their captions are
                // set through that property.
                view.cmdEnfocar.Title = localization.LocaleEnfocar;
                view.cmdDesenfocar.Title = localization.LocaleDesenfocar;
                view.cmdBrillo.Title = localization.LocaleBrillo;
                view.cmdContraste.Title = localization.LocaleContraste;
                view.cmdIntensidad.Title = localization.LocaleIntensidad;

                view.cmdEncajarManual.Text = localization.LocaleEncajar;
                view.cmdRecortarManual.Text = localization.LocaleRecortar;

            }
        }

        // Translator
        private fenvavik.utils.MultiLanguage.DiccionarioPlus translator = null;

        #region Members
        private int editMode = 0;
        private bool bAdvancedColor = false;

        private string workPath = string.Empty;
        private string orderPath = string.Empty;
        #endregion

        /// <summary>
        /// The order matters: the view is created before Appearance and Localize are called,
        /// because both write to it. The config and message box are handed to the view before the
        /// events are wired. The appearance goes through the property, so a failing cast or bitmap
        /// load is traced instead of thrown.
        /// </summary>
        public iDeskPrintEditorControlerNew(string basePath, fenvavik.utils.MultiLanguage.DiccionarioPlus translator, iDeskPrintEditorAppearance app, iDeskMessageBoxControllerNew idmbc, IDeskSoftwareConfig softwareConfig)
        {
            this.softwareConfig = softwareConfig;
            this.translator = translator;
            this.imagesBasePath = basePath;

            this.Message = idmbc;
            this.view = new iDeskPrintEditorMainViewControl();

            this.view.IDeskSoftwareConfig = this.softwareConfig;
            this.view.MessageBoxControl = this.Message;
            // At this point bAdvancedColor still holds its initializer, so this always sends
            // false.
            this.view.AdvancedColor = this.AdvancedColor;

            // These two subscriptions are the only link from the view's navigation buttons to
            // OnAnteriorClick and OnSiguienteClick.
            this.view.AnteriorClick += new EventHandler(view_AnteriorClick);
            this.view.SiguienteClick += new EventHandler(view_SiguienteClick);
            
            this.Appearance = app;

            this.Localize();
        }

        #region IViewControlerBase Members

        /// <summary>
        /// Reads the view's own visibility, so it also reflects Show and Hide calls made on the
        /// view directly.
        /// </summary>
        public bool Visible
        {
            get
            {
                return (this.view.Visible);
            }
        }

        public void Show()
        {
            this.view.Show();

        }

        public void Hide()
        {
            this.view.Hide();

        }

        #endregion

        /// <summary>
        /// The null check keeps a click with no subscribers from throwing; the current element is
        /// passed even if it is null.
        /// </summary>
        private void view_AnteriorClick(object sender, EventArgs e)
        {
            if (this.OnAnteriorClick != null)
                OnAnteriorClick(element);
        }

        /// <summary>
        /// Mirrors view_AnteriorClick for the other navigation event.
        /// </summary>
        private void view_SiguienteClick(object sender, EventArgs e)
        {
            if (this.OnSiguienteClick != null)
                OnSiguienteClick(element);
        }

        #region Members
        private iDeskPrintEditorAppearance appearance;

        /// <summary>
        /// Set from the constructor's basePath argument and exposed through ImagesBasePath.
        /// </summary>
        private string imagesBasePath;

        private PrintElementCtrl element;

        private ImageDisplayInfo idi;

        private bool allowUserManualAdjust;

        private String defaultPrintAdjustMode;

        #endregion
        #region
        /// <summary>
        /// Public, but every forwarding property writes to this field, so replacing it after
        /// construction leaves the old instance's event wiring, skin and texts behind.
        /// </summary>
        public iDeskPrintEditorMainViewControl view;

        /// <summary>
        /// Message box controller handed to the view in the constructor.
        /// </summary>
        private iDeskMessageBoxControllerNew Message;


        private IDeskSoftwareConfig softwareConfig;

        /// <summary>
        /// Only stores the path; setting it does not touch the view.
        /// </summary>
        public string ImagesBasePath
        {
            get { return imagesBasePath; }
            set { imagesBasePath = value; }
        }

        /// <summary>
        /// Replacing the config here does not update the view, which keeps the instance it received
        /// in the constructor.
        /// </summary>
        public IDeskSoftwareConfig IDeskSoftwareConfig
        {
            get { return softwareConfig; }
            set { softwareConfig = value; }
        }

        #endregion
    }

    /// <summary>
    /// Plain holder of display texts. The field initializers are the texts shown when there is no
    /// translator, and LoadLocale overwrites each field by key when there is one.
    /// </summary>
    public class iDeskPrintEditorLocalization
    {
        public String LocaleButtonRight1 = "Siguiente";
        public String LocaleButtonRight2 = "Anterior";

        public String LocaleAcceptButton = "Aceptar";
        public String LocaleCancelButton = "Cancelar";

        /// <summary>
        /// Read by Localize into view.LITERAL_SAVE_CHANGES, together with the accept and cancel
        /// texts just above.
        /// </summary>
        public String LocaleAskSaveChanges = "¿Quiere guardar los cambios?";

        public String LocaleLoadingImage = "Loading ...";

        public String LocaleCerrar = "Volver";
        public String LocaleAutomaticAdjust = "Ajuste automático";
        public String LocaleRedEyes = "Ojos rojos";
        public String LocaleManualAdjust = "Ajuste manual";
        public String LocaleManualCrop = "Recorte manual";
        public String LocaleRotate = "Rotar";
        public String LocaleSepia = "Sepia";
        public String LocaleBlackAndWhite = "Blanco y negro";
        public String LocaleOriginalImage = "Imagen original";
        public String LocaleCancel = "Volver sin guardar";
        public String LocaleSaveChanges = "Guardar cambios";

        public String LocaleImage = "Imagen";
        public String LocaleCopies = "Copias";
        public String LocalePrintEditor = "Editor de copias";

        public String LocaleEncajar = "Encajar";
        public String LocaleRecortar = "Recortar";

        public string LocaleEnfocar = "Enfocar";
        public string LocaleDesenfocar = "Desenfocar";
        public string LocaleBrillo = "Brillo";
        public string LocaleContraste = "Contraste";
        public string LocaleIntensidad = "Intensidad";

        /// <summary>
        /// Passed to the view as LITERAL_CANNOT_CROP, which the view uses for its own message.
        /// </summary>
        public string LocaleCannotCrop = "No se puede recortar esa imagen porqué no tiene resolución suficiente";
    }

    #region
    #region -- iDeskPrintEditorAppearance ----------------------------------------------------------
    /// <summary>
    /// Skin settings for the print editor, added on top of the common appearance. The attributes
    /// group each property under a category, with a description, for property-grid editing; colours
    /// use the serializable colour editor and image settings use the relative file name editor.
    /// </summary>
    public class iDeskPrintEditorAppearance : fenvavik.CommonControls.iDeskCommonAppearance
    {
        #region Print Copias
        /// <summary>
        /// Both paper colours start as an opaque RGB(255, 0, 0) and are turned into Color values by
        /// getColor in the controller's Appearance setter.
        /// </summary>
        private fenvavik.utils.SerializableColor appPrintViewer_PaperColor = new fenvavik.utils.SerializableColor(Color.FromArgb(255, 0, 0));
        [CategoryAttribute("Print Copia"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Color del papel en el PrintViewer")]
        [EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public fenvavik.utils.SerializableColor AppPrintViewer_PaperColor
        {
            get
            {
                return this.appPrintViewer_PaperColor;
            }
            set
            {
                this.appPrintViewer_PaperColor = value;
            }
        }

        private fenvavik.utils.SerializableColor appPrintViewer_PaperBorderColor = new fenvavik.utils.SerializableColor(Color.FromArgb(255, 0, 0));
        [CategoryAttribute("Print Copia"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Color del borde del papel en el PrintViewer")]
        [EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public fenvavik.utils.SerializableColor AppPrintViewer_PaperBorderColor
        {
            get
            {
                return this.appPrintViewer_PaperBorderColor;
            }
            set
            {
                this.appPrintViewer_PaperBorderColor = value;
            }
        }

        #endregion

        #region -- Barra Inferior ----------------------------------------------------------
        /// <summary>
        /// Another colour that starts as RGB(255, 0, 0); the controller's Appearance setter does
        /// not read it.
        /// </summary>
        private fenvavik.utils.SerializableColor appPrintElementBorderColor = new fenvavik.utils.SerializableColor(Color.FromArgb(255, 0, 0));

        [CategoryAttribute("Barra Inferior"),
        BrowsableAttribute(true),
        BindableAttribute(true)]
        [Description("Color de Fenvavik Rights")]
        [EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public fenvavik.utils.SerializableColor AppPrintElementBorderColor
        {
            get
            {
                return this.appPrintElementBorderColor;
            }
            set
            {
                this.appPrintElementBorderColor = value;
            }
        }
        #endregion

        #region -- Botonera ----------------------------------------------------------
        /// <summary>
        /// Every image setting defaults to an empty name, which the Appearance setter passes as-is
        /// to AppearanceManager.LoadResourceBitmap.
        /// </summary>
        private string appBtnImage_IncrementCopies = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_IncrementCopies
        {
            get { return appBtnImage_IncrementCopies; }
            set { appBtnImage_IncrementCopies = value; }
        }

        /// <summary>
        /// The _ro images are used as the hot-track state of the copy buttons and as both the
        /// hot-track and pressed states of the move buttons.
        /// </summary>
        private string appBtnImage_IncrementCopies_ro = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_IncrementCopies_ro
        {
            get { return appBtnImage_IncrementCopies_ro; }
            set { appBtnImage_IncrementCopies_ro = value; }
        }

        private string appBtnImage_DecrementCopies = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_DecrementCopies
        {
            get { return appBtnImage_DecrementCopies; }
            set { appBtnImage_DecrementCopies = value; }
        }

        private string appBtnImage_DecrementCopies_ro = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_DecrementCopies_ro
        {
            get { return appBtnImage_DecrementCopies_ro; }
            set { appBtnImage_DecrementCopies_ro = value; }
        }

        private string appBtnImage_MoveLeft = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_MoveLeft
        {
            get { return appBtnImage_MoveLeft; }
            set { appBtnImage_MoveLeft = value; }
        }

        private string appBtnImage_MoveLeft_ro = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_MoveLeft_ro
        {
            get { return appBtnImage_MoveLeft_ro; }
            set { appBtnImage_MoveLeft_ro = value; }
        }

        private string appBtnImage_MoveRight = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_MoveRight
        {
            get { return appBtnImage_MoveRight; }
            set { appBtnImage_MoveRight = value; }
        }
        private string appBtnImage_MoveRight_ro = string.Empty;
        [CategoryAttribute("Print Copias"), BrowsableAttribute(true), BindableAttribute(true)]
        [Description("Print element button Images")]
        [EditorAttribute(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBtnImage_MoveRight_ro
        {
            get { return appBtnImage_MoveRight_ro; }
            set { appBtnImage_MoveRight_ro = value; }
        }


        #endregion
    }
    #endregion -- iDeskPrintEditorAppearance -------------------------------------------------------
    #endregion

}
