/*
 * Drives a folder-picking screen: the constructor builds one view, hooks its buttons, folder tree,
 * picture grid and toolbar to handlers here, then applies the look and the translated texts to it.
 * When the tree reports a new folder, the matching files are handed to the picture grid, whose
 * progress and all-loaded events then drive the progress bar and the select-all button. The
 * continue button first checks that the selected pictures still exist on disk, and only then
 * raises OnRight1Click. Toolbar clicks are raised again as this class's own events. The
 * constructor's order matters: the view, the images base path and the translator must exist before
 * Appearance and Localize run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using fenvavik;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.ViewInterfaces;
using fenvavik.CommonControls;
using fenvavik.CommonControls.ImageBrowser.FileBrowser;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.Image;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;


namespace fenvavik.utils
{
	/// <summary>
	/// Every member reaches the UI through the single view built in the constructor, which is never
	/// replaced afterwards.
	/// </summary>
	public class SelectFolderControllerNew : IViewControlerBase,iDesk.Common.Interfaces.INavigable
	{
		#region Renderer Members
		/// <summary>
		/// Created once in the constructor and handed to the host through Control. Every button,
		/// tree, grid and toolbar handler below goes through it.
		/// </summary>
		private SelectFolderControlNew view;
		#endregion

		#region Locale variables
		/// <summary>
		/// Filled from Environment.GetFolderPath at construction. That call gives an empty string
		/// when the folder is not defined on the machine.
		/// </summary>
		private string myPicsPath;
		private string myMusicPath;
		/// <summary>
		/// An empty Hashtable created in the constructor.
		/// </summary>
		private Hashtable units;
		private UltraTreeNode mouseUpNode;
		/// <summary>
		/// Copied from localization by Localize, and only when the view exists.
		/// </summary>
		private string LocaleDesktop;
		private string LocaleMyPC;
		private string LocaleMyDocuments;
		#endregion
		/// <summary>
		/// Created lazily by LoadLocale and then reused, so a later call overwrites its texts in
		/// place instead of building a new object.
		/// </summary>
		private SelectFolderLocalizationNew localization;

        /// <summary>
        /// Each tree icon is set by the Appearance setter. It comes from the appearance first and
        /// falls back to a PNG embedded in this assembly.
        /// </summary>
        private Bitmap  AppTreeDesktopIcon;
        private Bitmap  AppTreeMyPC;
        private Bitmap  AppTreeMyDocuments;
        private Bitmap  AppTreeMyPictures;
        private Bitmap  AppTreeMyMusic;
        private Bitmap  AppTreeFolderIcon;
        private Bitmap  AppTreeExpandedFolderIcon;
        private Bitmap  AppTreeRemovableUnit;
        private Bitmap  AppTreeLocalDisk;
        private Bitmap  AppTreeCDUnit;
        private Bitmap  AppTreeNetworkUnit;

		/// <summary>
		/// Stays null until the constructor assigns it through the Appearance setter.
		/// </summary>
		private SelectFolderAppearanceNew appearance=null;

		/// <summary>
		/// Holds "*.ext" patterns built by the Extensions setter. When it is null, GetFiles applies
		/// no filter at all.
		/// </summary>
		private string[] extensions;
		/// <summary>
		/// Written by InitialPath, by tree selection changes and by ReloadDesktop. Show selects
		/// this folder again each time the screen is displayed.
		/// </summary>
		private string lastSelectedPath=null;

		/// <summary>
		/// Recibe los cambios de idioma en la UI siempre que se produzcan por el usuario
		/// </summary>
		public delegate void OnLangChangeNew(string newLangCode);

		/// <summary>
		/// Makes sure localization exists, then fills every text by looking up its key in the
		/// translator. With no translator, the texts stay as they were before, or as a new
		/// localization object holds them on the first call.
		/// </summary>
		private void LoadLocale()
		{
			if (localization == null)
			{
				localization = new SelectFolderLocalizationNew();
			}
			// Translater
			if (translator != null)
			{
                localization.LocaleButtonLeft1 = translator.Literal("allPictures");
                localization.LocaleButtonLeft2 = translator.Literal("nonePictures");
                localization.LocaleButtonLeft3 = translator.Literal("noneAcumulatedPictures");
                localization.LocaleButtonRight1 = translator.Literal("next");
                localization.LocaleButtonRight2 = translator.Literal("prev");
                localization.LocaleDesktop = translator.Literal("SelectFolderGenDesktop");
                localization.LocaleDirectoryTree = translator.Literal("SelectFolderGenSelectPictures");
                localization.LocaleFenvavikRights = translator.Literal("FenvavikRights");
                localization.LocaleInfoPanelContent = translator.Literal("SelectFolderGenSelectInfo");
                localization.LocaleInfoPanelTitle = translator.Literal("info"); 
                localization.LocaleMyPC = translator.Literal("SelectFolderGenMyPC");
                localization.LocaleSelectedPictures = translator.Literal("SelectFolderGenSelectedPictures");
                localization.LocaleWindowTitle = translator.Literal("SelectFolderGenWindowTitle");
				localization.LocaleCargando = translator.Literal("SelectFolderCargando");
				localization.LocaleMyDocuments = translator.Literal("SelectFolderGenMyDocuments");
				localization.LocalePanelInfoTitle = translator.Literal("SelectFolderPanelInfoTitle");
				localization.LocalePanelSelectedImagesTitle = translator.Literal("SelectFolderPanelSelectedImagesTitle");
				localization.LocalePanelCurrentImagesTitle = translator.Literal("SelectFolderPanelCurrentImagesTitle");
				localization.LocalePanelBorwseImagesTitle = translator.Literal("SelectFolderPanelBorwseImagesTitle");
				localization.LocaleAllImagesInvalid = translator.Literal("SelectFolderAllImagesInvalid");
				localization.LocaleAnyImagesInvalid = translator.Literal("SelectFolderAnyImagesInvalid");
				localization.LocaleViewerTitle = translator.Literal("SelectFolderViewerTitle");
				localization.LocaleTreeTitle = translator.Literal("SelectFolderTreeTitle");
				localization.LocaleSelectedTitle = translator.Literal("SelectFolderSelectedTitle");
                localization.LocaleButtonLoadOrders = translator.Literal("AskForLoadOrders");
                localization.LocaleButtonLoadAlbum = translator.Literal("AskForLoadAlbum");
                localization.LocaleLanguageSelection = translator.Literal("LanguageSelection");
                localization.LocaleInfo_PriceList = translator.Literal("DeskToolbar_PriceList");
                localization.LocaleInfo_OrderCart = translator.Literal("DeskToolbar_OrderCart");
			}
		}

		/// <summary>
		/// LoadLocale runs first so that localization is never null below. The texts are pushed to
		/// the view only when the view exists, so this can be called again later to relabel the
		/// screen.
		/// </summary>
		public void Localize()
		{
			LoadLocale();
			if (view != null)
			{
				// Kept in fields so that tree captions can use the current language.
				LocaleDesktop = localization.LocaleDesktop;
				LocaleMyPC = localization.LocaleMyPC;
                LocaleMyDocuments = localization.LocaleMyDocuments;
				
				view.LocaleButtonLeft1 = localization.LocaleButtonLeft1;
				view.LocaleButtonLeft2 = localization.LocaleButtonLeft2;
                view.LocaleButtonLeft3 = localization.LocaleButtonLeft3;
				view.LocaleButtonRight1 = localization.LocaleButtonRight1;
				view.LocaleButtonRight2 = localization.LocaleButtonRight2;
				view.LocaleFenvavikRights = localization.LocaleFenvavikRights;
				view.LocaleWindowTitle = localization.LocaleWindowTitle;
				view.selectPicturesImageList1.label1.Text = localization.LocaleSelectedPictures;
				view.lbLoadImagesProgress.Text = localization.LocaleCargando;
				view.lbInfo.Text = localization.LocaleInfoPanelContent;
				view.pnlImages.Title = localization.LocalePanelCurrentImagesTitle;

				view.lblViewerTitle.Text = localization.LocaleViewerTitle;
				view.lblTreeTitle.Text = localization.LocaleTreeTitle;
				view.lblSelectedTitle.Text = localization.LocaleSelectedTitle;

                // The toolbar translates its own texts, using the translator given to it in the
                // constructor.
                view.IDeskToolbar.Localize();

				RefreshTree();
			}
		}
		
		#region Methods
		/// <summary>
		/// The cursor is set on the whole view, so it shows over every child control that does not
		/// set its own cursor.
		/// </summary>
		public void SetWaitCursor()
		{
			view.Cursor = Cursors.WaitCursor;
		}

		public void SetNormalCursor()
		{
			view.Cursor = Cursors.Default;
		}
		#endregion

		#region Properties

		#region IViewControlerBase

        /// <summary>
        /// Holds the screen's look. Assigning it restyles the whole view at once.
        /// </summary>
        public IAppearanceBase Appearance
		{
			get
			{
				return appearance;
			}
			set
			{
				// Any IAppearanceBase that is not a SelectFolderAppearanceNew throws
				// InvalidCastException here. A null value gets past the cast but fails at the
				// first member access below.
				appearance = (SelectFolderAppearanceNew)value;

				// Layout is suspended so that the many size, font and image changes below cause a
				// single layout pass at ResumeLayout.
				view.SuspendLayout();
				
				view.BackColor = appearance.AppBackgroundColor.getColor();

                view.pnlMain.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppBackgroundImage);
                view.TopPanel.BackgroundImage = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelTexture);
                view.TopPanelLeftLogo.Image = AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelLeftImage);
                view.AppBottomPanelTexture = AppearanceManager.LoadResourceBitmap(appearance.AppBottomPanelTexture);

				view.lblTreeTitle.Font = appearance.AppSectionTitleFont.getFont();
				view.lblTreeTitle.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();

                view.lblSelectedTitle.Font = appearance.AppSectionTitleFont.getFont();
                view.lblSelectedTitle.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();

                view.lblViewerTitle.Font = appearance.AppSectionTitleFont.getFont();
                view.lblViewerTitle.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();

                view.lbInfo.Font = appearance.AppTextStyle1Font.getFont();
                view.lbInfo.Appearance.ForeColor = appearance.AppTextStyle1Color.getColor();

                view.lbLoadImagesProgress.Font = appearance.AppTextStyle1Font.getFont();
                view.lbLoadImagesProgress.ForeColor = appearance.AppTextStyle1Color.getColor();
				
				// LoadStyle needs imagesBasePath, which is why the constructor assigns that field
				// before it sets Appearance.
				view.ButtonRight1.LoadStyle(imagesBasePath, IDeskButtonStyleNew.RightNext, AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextRight));
				view.ButtonRight1.Appearance.FontData.Reset();
				view.ButtonRight1.FontText = appearance.AppBtnStyle1Font.getFont();
				view.ButtonRight1.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				view.ButtonRight1.AppearanceImagePath = appearance.AppBtnStyle1Image_NextRight;

				view.ButtonRight1.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				view.ButtonRight1.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_NextRight_ro;

				// Both navigation buttons use the same 40 by 24 image size.
				view.ButtonRight1.ImageSize = new Size(40, 24);
				view.ButtonRight1.ButtonStyle = (UIElementButtonStyle)9;
				//// BOTON SIGUIENTE /////////////////////////////////////////////////////////////////////////////////////

				view.ButtonRight2.LoadStyle(imagesBasePath, IDeskButtonStyleNew.LeftPrevious, AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_PreviousLeft));
				view.ButtonRight2.Appearance.FontData.Reset();
				view.ButtonRight2.FontText = appearance.AppBtnStyle1Font.getFont();
				view.ButtonRight2.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				view.ButtonRight2.AppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft;

				view.ButtonRight2.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				view.ButtonRight2.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft_ro;

				view.ButtonRight2.ImageSize = new Size(40, 24);
				view.ButtonRight2.ButtonStyle = (UIElementButtonStyle)9;
				//// BOTON VOLVER /////////////////////////////////////////////////////////////////////////////////////

				view.buttonLeft1.LoadAppearance(	appearance.AppBtnStyle3Font.getFont(),
                                                    appearance.AppBtnStyle3TextColor.getColor(),
                                                    appearance.AppBtnStyle3TextColorOver.getColor(),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_AddAllToSelected),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage_ro));
				
				// The two left buttons share one style: the same font, colours and background with
				// its hover image, and they differ only in their icon.
				view.buttonLeft2.LoadAppearance(	appearance.AppBtnStyle3Font.getFont(),
                                                    appearance.AppBtnStyle3TextColor.getColor(),
                                                    appearance.AppBtnStyle3TextColorOver.getColor(),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_RemoveAll),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                                                    AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage_ro));
                
				// One line colour is reused for every separator panel and for the borders of the
				// three section group boxes.
				view.pnlHorizontalLineTop.BackColor = appearance.HorizontalLineColor.getColor();
                view.pnlHorizontalLineBottom.BackColor = appearance.HorizontalLineColor.getColor();
                view.splitLeftPanel.BackColor = appearance.HorizontalLineColor.getColor();
                view.splitBottomPanel.BackColor = appearance.HorizontalLineColor.getColor();
                view.pnlVerticalRight.BackColor = appearance.HorizontalLineColor.getColor();
                view.pnlHorizontalViewer.BackColor = appearance.HorizontalLineColor.getColor();
                view.gbSelectedTitle.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
                view.gbViewerTitle.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
                view.bgTreeTitle.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
                                
                // The bottom button strip has a transparent border and a two-colour gradient
                // background.
                view.gbBottomButtons.ContentAreaAppearance.BorderColor = System.Drawing.Color.Transparent;
                view.gbBottomButtons.ContentAreaAppearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
                view.gbBottomButtons.ContentAreaAppearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();

                view.pnlButtonSeparator1.BackgroundImage = AppearanceManager.LoadResourceBitmap( appearance.AppButtonSeparatorImage );
                view.pnlButtonSeparator2.BackgroundImage = AppearanceManager.LoadResourceBitmap( appearance.AppButtonSeparatorImage );

                //Apariencia del arbol.

                AppTreeDesktopIcon = AppearanceManager.LoadResourceBitmap(appearance.AppTreeDesktopIcon);
                // Fallback pattern used for every tree icon: when the appearance yields no bitmap,
                // the default PNG is read from this assembly's manifest resources under its
                // namespace-qualified name.
                if (AppTreeDesktopIcon == null)
                {
                    AppTreeDesktopIcon = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.desktop.png"));
                }

                AppTreeMyPC = AppearanceManager.LoadResourceBitmap(appearance.AppTreeMyPc);
                if (AppTreeMyPC == null)
                {
                    AppTreeMyPC = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.MyPc.png"));
                }

                AppTreeFolderIcon = AppearanceManager.LoadResourceBitmap(appearance.AppTreeFolderIcon);
                if (AppTreeFolderIcon == null)
                {
                    AppTreeFolderIcon = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.folder.png"));
                }

                AppTreeExpandedFolderIcon = AppearanceManager.LoadResourceBitmap(appearance.AppTreeExpandedFolderIcon);
                if (AppTreeExpandedFolderIcon == null)
                {
                    AppTreeExpandedFolderIcon = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.openFolder.png"));
                }

                AppTreeRemovableUnit = AppearanceManager.LoadResourceBitmap(appearance.AppTreeRemovableUnit);
                if (AppTreeRemovableUnit == null)
                {
                    AppTreeRemovableUnit = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.removableDisk.png"));
                }

                AppTreeLocalDisk = AppearanceManager.LoadResourceBitmap(appearance.AppTreeLocalDisk);
                if (AppTreeLocalDisk == null)
                {
                    AppTreeLocalDisk = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.harddisk.png"));
                }

                AppTreeCDUnit = AppearanceManager.LoadResourceBitmap(appearance.AppTreeCDUnit);
                if (AppTreeCDUnit == null)
                {
                    AppTreeCDUnit = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.cdrom.png"));
                }

                AppTreeNetworkUnit = AppearanceManager.LoadResourceBitmap(appearance.AppTreeNetworkUnit);
                if (AppTreeNetworkUnit == null)
                {
                    AppTreeNetworkUnit = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.uncDisk.png"));
                }

                AppTreeMyDocuments = AppearanceManager.LoadResourceBitmap(appearance.AppTreeMyDocuments);
                if (AppTreeMyDocuments == null)
                {
                    AppTreeMyDocuments = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mydocs.png"));
                }

                AppTreeMyPictures = AppearanceManager.LoadResourceBitmap(appearance.AppTreeMyPictures);
                if (AppTreeMyPictures == null)
                {
                    AppTreeMyPictures = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mypics.png"));
                }

                AppTreeMyMusic = AppearanceManager.LoadResourceBitmap(appearance.AppTreeMyMusic);
                if (AppTreeMyMusic == null)
                {
                    AppTreeMyMusic = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.mymusic.png"));
                }

                // Colours for the picture grid, all taken from the appearance in one pass.
                view.selectPicturesViewControl1.BackColor = appearance.AppSelectPicturesBackColor.getColor();
                view.selectPicturesViewControl1.BackColor2 = appearance.AppSelectPicturesBackColor2.getColor();
                view.selectPicturesViewControl1.AppBackSelectionColor = appearance.AppSelectPicturesBackSelectionColor.getColor();
                view.selectPicturesViewControl1.AppInfoTextColor = appearance.AppSelectPicturesInfoTextColor.getColor();
                view.selectPicturesViewControl1.AppLineSelectionColor = appearance.AppSelectPicturesLineSelectionColor.getColor();
                view.selectPicturesViewControl1.AppNoPictureTextColor = appearance.AppSelectPicturesNoPictureTextColor.getColor();
                view.selectPicturesViewControl1.AppNormalPictureLineColor = appearance.AppSelectPicturesNormalPictureLineColor.getColor();
                view.selectPicturesViewControl1.AppSelectedBackColor1 = appearance.AppSelectPicturesSelectedBackColor1.getColor();
                view.selectPicturesViewControl1.AppSelectedBackColor2 = appearance.AppSelectPicturesSelectedBackColor1.getColor();
                view.selectPicturesViewControl1.AppSelectedBackTextColor = appearance.AppSelectPicturesSelectedBackTextColor.getColor();
                view.selectPicturesViewControl1.AppSelectedLineColor = appearance.AppSelectPicturesSelectedLineColor.getColor();

                // label1 is the caption whose text Localize sets. label2 gets a larger font and
                // its own colour.
                view.selectPicturesImageList1.label1.Font = appearance.AppBtnStyle1Font.getFont();
				view.selectPicturesImageList1.label1.ForeColor = appearance.AppSectionTitleTextColor.getColor();

                view.selectPicturesImageList1.label2.Font = appearance.AppSectionTitleXLargeFont.getFont();
                view.selectPicturesImageList1.label2.ForeColor = appearance.AppPictureListNumberOfPicturesColor.getColor();
                // Margin and LimitPixels of the selected-pictures list come straight from the
                // appearance values.
                view.selectPicturesImageList1.Margin = appearance.AppPictureListMargin;
                view.selectPicturesImageList1.LimitPixels = appearance.AppPictureListMinPixels;
                
                view.selectPicturesImageList1.gbBottomGradient.ContentAreaAppearance.BorderColor = appearance.HorizontalLineColor.getColor();
                view.selectPicturesImageList1.gbBottomGradient.ContentAreaAppearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
                view.selectPicturesImageList1.gbBottomGradient.ContentAreaAppearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();

                view.SelectPicturesBackColor = appearance.SelectPicturesBackSerializableColor.getColor();

				view.ResumeLayout();
			}
		}
		#endregion

		#region SelectFolderController properties

		/// <summary>
		/// Turns bare extensions into search patterns, so {"jpg","png"} becomes {"*.jpg","*.png"}.
		/// A null value leaves the current array unchanged, which stays null in the constructor and
		/// means no filter. An empty array gives an empty pattern list, and then GetFiles finds
		/// nothing.
		/// </summary>
		public string [] Extensions
		{
			set
			{
				if (value != null)
				{
					extensions = new string[value.Length];
					int cont = 0;
					foreach (string s in value)
					{
						extensions[cont] = string.Format("*.{0}", s);
						cont++;
					}
				}
			}
			get
			{
				return this.extensions;
			}
		}

		/// <summary>
		/// The path is always recorded, so a value set while the view cannot take focus is still
		/// selected by the next Show.
		/// </summary>
		public string InitialPath
		{
			set
			{
                lastSelectedPath = value;
				//El CanFocus me asegura un ventana valida para ser redraw al hacer un SelectPath
				if (view.CanFocus)
		        	SelectPath(value);
			}
		}

		/// <summary>
		/// The folder last selected in the tree, the last InitialPath, or the folder last loaded by
		/// ReloadDesktop, whichever happened most recently.
		/// </summary>
		public string LastSelectedPath
		{
			get
			{
				return lastSelectedPath;
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// The field initializer gives "" before the constructor body runs. The constructor then
		/// overwrites it before Appearance uses it.
		/// </summary>
		string imagesBasePath = "";

		#region Constructor

		/// <summary>
		/// May be null. LoadLocale then skips every lookup.
		/// </summary>
		private MultiLanguage.DiccionarioPlus translator = null;

		/// <summary>
		/// Order matters here. The translator and the base path are stored first, then the view is
		/// built and wired, and only then do the Appearance setter and Localize run, since both
		/// touch the view.
		/// </summary>
		public SelectFolderControllerNew(	string imagesBasePath,
                                            MultiLanguage.DiccionarioPlus translator, 
                                            ImageProcessing improc,
                                            SelectFolderAppearanceNew sfapp,
                                            SelectPicturesSelectionMode mode,
                                            string [] allowedExtensionList,
                                            iDeskToolbarAppearance toolbarApp		)
		{
            this.translator = translator;
            this.imagesBasePath = imagesBasePath;
            // Goes through the setter, so the raw extensions are stored as "*.ext" patterns.
            this.Extensions = allowedExtensionList;

			this.myPicsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            this.myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic); ;

			units = new Hashtable();

			// Must be created before any line below, since they all dereference view.
			view= new SelectFolderControlNew();

			view.ImProc = improc;

            view.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);


			//Eventos botones
			view.OnButtonLeft1Click = new EventHandler(SelectAll);
			// Both of these buttons use the ClearAll overload that takes event arguments. That
			// overload clears the selection but not the cache.
			view.OnButtonLeft2Click = new EventHandler(ClearAll);
            view.OnButtonLeft3Click = new EventHandler(ClearAll);
			// Navigation clicks go through private handlers, which run checks and then raise
			// OnRight1Click or OnRight2Click.
			view.OnButtonRight1Click = new EventHandler(this.Right1Click);
			view.OnButtonRight2Click = new EventHandler(this.Right2Click);

			// Tree selection changes are what load pictures. The grid's events then feed the
			// selected list, the progress bar and the select-all button.
			view.treeControl.SelectedFolderChanged +=new SelectedFolderChangedEventHandler(treeControl_SelectedFolderChanged);
			view.selectPicturesViewControl1.OnSelectedChanged +=new SelectedChanged(selectPicturesViewControl1_OnSelectedChanged);
			view.selectPicturesViewControl1.OnProgress +=new Progress(selectPicturesViewControl1_OnProgress);
			view.selectPicturesViewControl1.OnAllPicturesLoaded +=new EventHandler(selectPicturesViewControl1_OnAllPicturesLoaded);

            // The toolbar gets the same base path and translator, and its clicks are forwarded as
            // this class's public events.
            view.IDeskToolbar.ImagesBasePath = imagesBasePath;
            view.IDeskToolbar.Translator = translator;
            view.IDeskToolbar.Appearance = toolbarApp;
            view.IDeskToolbar.OpenAlbum += new iDeskToolbarOpenAlbumEventHandler(IDeskToolbar_OpenAlbum);
            view.IDeskToolbar.ViewOrders += new iDeskToolbarViewOrdersClickEventHandler(IDeskToolbar_ViewOrders);
            view.IDeskToolbar.LanguageChanged += new iDeskToolbarLanguageChangedEventHandler(IDeskToolbar_LanguageChanged);
            view.IDeskToolbar.OrderCart += new iDeskToolbarOrderCartEventHandler(IDeskToolbar_OrderCart);
            view.IDeskToolbar.PriceList += new iDeskToolbarPriceListEventHandler(IDeskToolbar_PriceList);

            view.SelectionMode = mode;
			
			// Runs the full Appearance setter, which needs view and imagesBasePath set above.
			this.Appearance = sfapp;
            Localize();
		}

		#endregion

		#region Destructor

		/// <summary>
		/// When the object is collected, this calls Reset, which stops the view's loading and
		/// clears its selection.
		/// </summary>
		~SelectFolderControllerNew()
		{
			this.Reset();
		}

		#endregion

		#region Button events
		/// <summary>
		/// Asks the view to select every picture in the current folder.
		/// </summary>
		public void SelectAll(object sender, EventArgs e) 
		{
				view.SelectAll();
		}

        public void UnSelectAll(object sender, EventArgs e)
        {
            view.UnSelectAll();
        }

		public void ClearAll(object sender, EventArgs e) 
		{ 
				view.ClearAllSelected(); 
		}

		/// <summary>
		/// Unlike the event-handler overload, this one also clears the view's cache.
		/// </summary>
		public void ClearAll() 
		{
			view.ClearAllSelected();
			view.ClearCache();
		}


        /// <summary>
        /// Along with stopping the load, it hides the progress label and bar, which otherwise stay
        /// visible until a progress of 100 arrives.
        /// </summary>
        public void StopLoading()
        {
			view.StopLoadThread();
			view.lbLoadImagesProgress.Visible = false;
			view.pbLoadImagesProgress.Visible = false;
        }

		#region Get imagenes

		/// <summary>
		/// Uses two passes over the selected keys: the first counts the files that still exist so
		/// the array gets exactly that size, and the second fills it. For example, with 3 selected
		/// and 1 deleted, the array has length 2. The order is Hashtable key order, not the order
		/// in which the user picked the pictures.
		/// </summary>
		public void GetSelectedPaths (out string[] paths)
		{
            Hashtable ht = view.selectPicturesViewControl1.SelectedPics;
			
			int numPathsValidos = 0;
			foreach (string path in ht.Keys)
			{
				if (File.Exists(path)) {numPathsValidos++;}
			}
			
			paths = new string[numPathsValidos];

			int pos = 0;
			foreach (string path in ht.Keys)
			{
				if (File.Exists(path))
				{paths[pos] = path; pos++;}
			}
		}

        //Introduce en paths un CLON de las imagenes con las que se llama este método el paths INSOLVENTE y el bitmaps SOLVENTE desde el punto de vista del st_encoding
		public void GetSelectedPathsAndBitmaps (out string[] paths, out Bitmap[] bitmaps)
		{
			// Same two-pass scheme as GetSelectedPaths. Each stored bitmap is cloned, so the
			// caller gets its own Bitmap objects, apart from the ones the grid holds.
			Hashtable ht = view.selectPicturesViewControl1.SelectedPics;
			
			int numPathsValidos = 0;
			foreach (string path in ht.Keys)
			{
				if (File.Exists(path)) {numPathsValidos++;}
			}
			
			paths = new string[numPathsValidos];
            bitmaps = new Bitmap[numPathsValidos];

			int pos = 0;
			foreach (string path in ht.Keys)
			{
				if (File.Exists(path))
				{paths[pos] = path; 
				    bitmaps[pos] = (Bitmap)((Bitmap)ht[path]).Clone();
				    pos++;
				}
			}				
		}
		#endregion
		#endregion

		#region Functions

		/// <summary>
		/// Stops any picture loading, then empties the selection.
		/// </summary>
		public void Reset()
		{
		    view.StopLoadThread();
			view.ClearAllSelected();
		}

		public bool Visible
		{
			get
			{
				return view.Visible;
			}
		}

		public void Hide()
		{
		    view.Hide();
		}

		/// <summary>
		/// The path is read before showing, so the folder selected afterwards is the one recorded
		/// beforehand, even if events raised while the view appears change lastSelectedPath. Both
		/// navigation buttons are enabled again each time the screen is shown.
		/// </summary>
		public void Show()
		{
            string tmpLastPath = lastSelectedPath;
			view.ModalMode = false;
			this.EnableContinue = true;
			this.EnableGoBack = true;
			view.Visible = true;
			view.BringToFront();

			view.Show();
            
            if (tmpLastPath != null)
            {
                SelectPath(tmpLastPath);
            }
		}

		public void Dispose()
		{
			view.Dispose();
		}
		#endregion

		#region Enable Actions

		// Cualquier acción
		public bool EnableAction
		{
			// Enables or disables the navigation buttons, the two left buttons, the grid, the
			// selected list, the tree and the toolbar together.
			set
			{
				view.ButtonRight1.Enabled = value;
				view.ButtonRight2.Enabled = value;
				view.buttonLeft1.Enabled = value;
				view.buttonLeft2.Enabled = value;
                view.selectPicturesViewControl1.Enabled = value;
				view.selectPicturesImageList1.Enabled = value;
				view.treeControl.Enabled = value;
                
                view.IDeskToolbar.Enabled = value;
			}
		}
		/// <summary>
		/// Reads and writes the continue button's Enabled state directly, so Show and EnableAction
		/// both affect what it returns.
		/// </summary>
		public bool EnableContinue
		{
			get
			{
				return view.ButtonRight1.Enabled;
			}
			set
			{
				view.ButtonRight1.Enabled = value;
			}
		}
		public bool EnableGoBack
		{
			get
			{
				return view.ButtonRight2.Enabled;
			}
			set
			{
				view.ButtonRight2.Enabled = value;
			}
		}

        /// <summary>
        /// Passed straight through to the toolbar's order-cart visibility.
        /// </summary>
        public bool VisibleLoadCart
        {
            get
            {
                return this.view.IDeskToolbar.IsOrderCartVisible;
            }

            set
            {
                this.view.IDeskToolbar.IsOrderCartVisible = value;
            }
        }

        public void RefreshTree()
		{
		    
		}
		#endregion

        /// <summary>
        /// Asks the folder tree to re-read the drive list.
        /// </summary>
        public void CheckForNewUnits()
        {
            view.treeControl.RefreshUnits();
        }

		/// <summary>
		/// Adds a child only when root has no node with this Key, and returns null when one already
		/// exists. A new node gets the key root.Key + Key and keeps the plain Key as its Tag, so
		/// root "Desktop" and Key "MyPC" give key "DesktopMyPC" with tag "MyPC". One icon is used
		/// for the normal, selected, expanded and hot-tracked looks.
		/// </summary>
		private UltraTreeNode AddAndPersonalizeNode(UltraTreeNode root, string Key, string Text, Bitmap NodeIcon, bool Expanded)
		{
			if (!root.Nodes.Exists(Key))
			{
				UltraTreeNode nodeToShow = null;
				try
				{
					int index = root.Nodes.IndexOf(Key);
					if (index != -1)
					{
						nodeToShow = (UltraTreeNode)root.Nodes[index];
					}
					if (nodeToShow == null)
					{	
						nodeToShow = root.Nodes.Add(
							root.Key + Key,
							Text);
						nodeToShow.Tag = Key;
					}
				}
				catch(Exception e)
				{
                    e.ToString();
				}
				if (nodeToShow != null)
				{
					nodeToShow.Override.NodeAppearance.Image = NodeIcon;
					nodeToShow.Override.SelectedNodeAppearance.Image = NodeIcon;
					nodeToShow.Override.ExpandedNodeAppearance.Image = NodeIcon;
					nodeToShow.Override.HotTrackingNodeAppearance.Image = NodeIcon;
					
					nodeToShow.Expanded = Expanded;
				}
				return nodeToShow;
			}
			return null;
		}

		/// <summary>
		/// Lists the files in one folder, without subfolders, that match the allowed patterns. With
		/// no patterns set, every file is returned. Any I/O or access error gives an empty array,
		/// so an unreadable folder just shows no pictures. A file that matches two patterns is
		/// listed twice. The extension's case doesn't count, as on Windows (Mono's own pattern
		/// search is case-sensitive).
		/// </summary>
		private string[] GetFiles(string path)
		{
			try
			{
				if (extensions == null)
				{
					return Directory.GetFiles (path);
				}
				ArrayList files = new ArrayList();
				foreach (string ext in extensions)
				{
					// Substring(1) drops the leading "*", so "*.jpg" becomes ".jpg" and
					// "photo.JPG" matches. The folder is listed again for every pattern.
					string[] files1 = Array.FindAll(Directory.GetFiles(path), f => f.EndsWith(ext.Substring(1), StringComparison.OrdinalIgnoreCase));
					if (files1.Length > 0)
						files.AddRange(files1);
				}
				
				return (string[])files.ToArray(typeof (string));
			}
			catch
			{
				return new string[0];
			}
		}

		#region Events

		/// <summary>
		/// Raised with the language code reported by the toolbar.
		/// </summary>
		public event OnLangChangeNew LangChanged;

		public event EventHandler OpenAlbumClick;
        public event EventHandler ViewOrdersClick;
		public event EventHandler OpenCartClick;
        public event EventHandler OpenPriceListClick;

        /// <summary>
        /// Each toolbar handler forwards the toolbar as the sender with fresh empty EventArgs, so
        /// the toolbar's own event arguments do not reach listeners.
        /// </summary>
        private void IDeskToolbar_PriceList(object sender, iDeskToolbarEventArgs args)
        {
            if (this.OpenPriceListClick != null)
            {
                this.OpenPriceListClick(sender, new EventArgs());
            }
        }
        private void IDeskToolbar_OrderCart(object sender, iDeskToolbarEventArgs args)
        {
            if (this.OpenCartClick != null)
            {
                this.OpenCartClick(sender, new EventArgs());
            }
        }
        private void IDeskToolbar_OpenAlbum(object sender, iDeskToolbarEventArgs args)
        {
            if (this.OpenAlbumClick != null)
            {
                this.OpenAlbumClick(sender, new EventArgs());
            }
        }
        private void IDeskToolbar_ViewOrders(object sender, iDeskToolbarEventArgs args)
        {
            if (this.ViewOrdersClick != null)
            {
                this.ViewOrdersClick(sender, new EventArgs());
            }
        }
        private void IDeskToolbar_LanguageChanged(object sender, iDeskToolbarLanguageChangedEventArgs args)
        {
            if (this.LangChanged != null)
            {
                // Only the language code is passed on. This class does not relabel itself here.
                this.LangChanged(args.Language);
            }
        }

        public event EventHandler OnRight1Click;
		public event EventHandler OnRight2Click;
		

		/// <summary>
		/// With a non-empty selection, it gathers the paths that still exist. If none exist, it
		/// shows an error and stops. If only some exist, it asks Yes or No, and No stops. For
		/// example, with 5 selected and 2 deleted, the user is asked and Yes continues. With a null
		/// or empty selection, the checks are skipped and the event is raised anyway.
		/// </summary>
		private void Right1Click(object sender, EventArgs e)
		{
			Hashtable ht = view.selectPicturesViewControl1.SelectedPics;
			if (ht != null && ht.Count > 0)
			{
			  ArrayList validStringPaths = new ArrayList();
			  foreach (string path in ht.Keys)
			  {
					if (File.Exists(path))
					{
					   validStringPaths.Add(path);
					}
			   }
			   if (validStringPaths == null || validStringPaths.Count == 0)
				{
					MessageBox.Show(null, localization.LocaleAllImagesInvalid, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				if ((validStringPaths.Count != ht.Count) && (DialogResult.No == MessageBox.Show(null, localization.LocaleAnyImagesInvalid, "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error)))
				{
					return;
				}
			}

			if (OnRight1Click != null)
				OnRight1Click(sender, e);
		}

		/// <summary>
		/// No checks here; it only forwards the click.
		/// </summary>
		private void Right2Click(object sender, EventArgs e)
		{
			if (OnRight2Click != null)
				OnRight2Click(sender, e);
		}
		#endregion

		#region Treeview
		/// <summary>
		/// Non-string or null tags give "", so the tag comparisons in ReloadDesktop can run on any
		/// node.
		/// </summary>
		private string GetNodeTag(UltraTreeNode node)
		{
			if (node.Tag is string)
				return node.Tag as string;
			return "";
		}

		/// <summary>
		/// Removes every child except those tagged MyPC or MyDocuments, then adds one child per
		/// subdirectory of dir: its key is desktop.Key plus the full path, its text is the folder
		/// name, and its tag is the full path. An unreadable or missing dir makes
		/// Directory.GetDirectories throw before anything changes, and nothing here catches it.
		/// </summary>
		private void ReloadDesktop(UltraTreeNode desktop, string dir)
		{
			string[] nodes = Directory.GetDirectories(dir);
			ArrayList remove = new ArrayList();
			foreach (UltraTreeNode n in desktop.Nodes)
			{
				if (GetNodeTag(n) != "MyPC" && GetNodeTag(n) != "MyDocuments")
					remove.Add(n);
			}
			foreach (UltraTreeNode n in remove)
				desktop.Nodes.Remove(n);
			
			foreach (string node in nodes)
			{
				if (!desktop.Nodes.Exists(node))
				{
					UltraTreeNode nodeToShow = desktop.Nodes.Add(
						desktop.Key + node, Path.GetFileName (node));
					nodeToShow.Tag = node;
				}
			}					

			// Expanded only when there is at least one subfolder to show.
			if (nodes.Length > 0)
				desktop.Expanded = true;

			this.lastSelectedPath = dir;
		}

		#endregion

		/// <summary>
		/// Records the folder, hides any old progress, and disables select-all until
		/// OnAllPicturesLoaded enables it again. It then gives the grid the folder's files,
		/// filtered by extension.
		/// </summary>
		private void treeControl_SelectedFolderChanged(object sender, SelectedFolderChangedEventArgs e)
		{
            this.lastSelectedPath = e.Path;
            
			view.lbLoadImagesProgress.Visible = false;
			view.pbLoadImagesProgress.Visible = false;
            view.buttonLeft1.Enabled = false;

            view.selectPicturesViewControl1.Paths = GetFiles(e.Path);
		}

		/// <summary>
		/// The comparison ignores case. If the tree already shows this folder, the file list is
		/// reloaded directly. Otherwise the tree is asked to select the path, and loading then goes
		/// through treeControl_SelectedFolderChanged when the tree raises it.
		/// </summary>
		private void SelectPath(string path)
		{
			try
			{
				bool expand = false;
				try
				{
					expand = view.treeControl.SelectedPath.ToLower() == path.ToLower();
				}
				catch
				{}
				if (expand)
				{
					view.selectPicturesViewControl1.Paths = GetFiles(path);
				}
				else
				{
					view.treeControl.SelectPath (path, true);
				}
			}
			catch
			{}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the selected-pictures list in step with the grid's current selection.
		/// </summary>
		private void selectPicturesViewControl1_OnSelectedChanged(Bitmap[] images)
		{
			view.selectPicturesImageList1.SelectedPics = images;
		}

		/// <summary>
		/// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so an
		/// out-of-range percent skips the value. The visibility below is still updated: for
		/// example, 120 leaves the bar where it was but shows it.
		/// </summary>
		private void selectPicturesViewControl1_OnProgress(int percent)
		{
			// MUY MUY IMPORTANTE EL SIGUIENTE IF!!!
			if ( view.pbLoadImagesProgress.Minimum <= percent && view.pbLoadImagesProgress.Maximum >= percent )
			{
				view.pbLoadImagesProgress.Value = percent;
			}

			// Exactly 100 hides the label and bar. Any other percent shows them.
			if ( 100 == percent )
			{
			    view.lbLoadImagesProgress.Visible = false;
				view.pbLoadImagesProgress.Visible = false;
			}
			else
			{
				view.lbLoadImagesProgress.Visible = true;
				view.pbLoadImagesProgress.Visible = true;
			}
		}

		/// <summary>
		/// Enables select-all again, the button that treeControl_SelectedFolderChanged disabled at
		/// the start of the load.
		/// </summary>
		private void selectPicturesViewControl1_OnAllPicturesLoaded(object sender, EventArgs e)
		{
            view.buttonLeft1.Enabled = true;
		}

		/// <summary>
		/// The host places this view in its own layout.
		/// </summary>
		public System.Windows.Forms.ContainerControl Control
		{
			get
			{
				return this.view;
			}
		}

		/// <summary>
		/// The setter only changes the field. Button styles already loaded by Appearance and the
		/// toolbar's base path keep the old value until they are set again.
		/// </summary>
		public string ImagesBasePath
		{
			get
			{
				return this.imagesBasePath;
			}
			set
			{
				this.imagesBasePath = value;
			}
		}

	}
}
