/*
 * Runs the order-output screen. The constructor builds an iDeskOrderOutputNew view, wires its
 * click and hover events to private handlers, applies the appearance and then localizes the texts.
 * Choosing CD or folder output stores the choice in selected before raising SaveCDClick or
 * SaveFolderClick. A folder choice also stores the path and the free space of its drive root, so
 * handlers can read SelectedPath and DestinantioFreeSpace. Back and cancel clicks are only
 * forwarded. Hovering changes the info label's hint.
 */
using fenvavik.ViewInterfaces;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.utils.MultiLanguage;
using System;
using System.Windows.Forms;
using System.Drawing;
using fenvavik.CommonControls;
using Infragistics.Win.Misc;
using fenvavik.utils.CheckRequeriments.Objects;

namespace fenvavik.iDesk
{
	public class iDeskOrderOutputControllerNew: IViewControlerBase, INavigable
	{
		#region Locale

		/// <summary>
		/// Created by the first LoadLocale call and reused afterwards. The hover handlers read it,
		/// so it must exist before the view gets mouse events.
		/// </summary>
		private iDeskOrderOutputLocalization localization;
		/// <summary>
		/// When null, LoadLocale keeps the default texts from iDeskOrderOutputLocalization.
		/// </summary>
		private DiccionarioPlus translator=null;

		#endregion

		#region Controles locales
		private iDeskOrderOutputNew view;
		#endregion


		#region "Controlador de Salidas"
		/// <summary>
		/// Public and defaults to Folder, so a caller reading it before any click sees Folder. A
		/// cancelled folder dialog leaves it unchanged.
		/// </summary>
		public OutputTypes selected=OutputTypes.Folder;
		/// <summary>
		/// Stays empty until a folder is confirmed in the dialog, and keeps the last confirmed path
		/// afterwards.
		/// </summary>
		private string selectedpath="";
		#endregion

		/// <summary>
		/// Fills every text field of the localization object from the translator's literals.
		/// Calling it again overwrites the same object rather than making a new one.
		/// </summary>
		private void LoadLocale()
		{
			if (localization==null)
				localization = new iDeskOrderOutputLocalization();

			if (translator!=null)
			{
				localization.SaveToCDTitle = translator.Literal("OrderOutputCDTitle");
				localization.SaveToFolderTitle = translator.Literal("OrderOutputFolderTitle");
				localization.SaveToCD = translator.Literal ("OrderOutputCD");
				localization.SaveToFolder = translator.Literal("OrderOutputFolder");
				localization.FormTitle = translator.Literal("OrderOutputFormTitle");
				localization.DefaultInfo = translator.Literal ("OrderOutputDefaultInfo");
				localization.GoBack = translator.Literal ("OrderOutputGoBack");
				localization.FenvavikRight = translator.Literal("FenvavikRights");
				// The cancel button's text comes from the generic "cancel" literal, not an
				// OrderOutput-specific key.
				localization.LocaleButtonRight2 = translator.Literal("cancel");
				
			}

		}

		/// <summary>
		/// Copies the texts onto the view. The info label gets FormTitle here, and the hover
		/// handlers replace it later.
		/// </summary>
		public void Localize()
		{
			LoadLocale();

			if (view!=null)
			{
				view.lbUserInfo.Text = localization.FormTitle;
				view.btnGoBack.Text = localization.GoBack;
				view.btnSaveToCD2.Text = localization.SaveToCDTitle;
				view.btnSaveToFolder2.Text = localization.SaveToFolderTitle;
				view.ButtonRight2.Text = localization.LocaleButtonRight2;
				
			}
		}

		#region Eventos
		public event EventHandler SaveFolderClick;
		public event EventHandler SaveCDClick;
		public event EventHandler GoBackClick;
		public event EventHandler CancelClick;

		#endregion

		#region Variables privadas
		/// <summary>
		/// Zero until a folder is confirmed; afterwards it holds the value measured for the last
		/// chosen folder.
		/// </summary>
		private double destFreeSpace;
		private iDeskOrderOutputAppearanceNew appearance;
		private string imagesBasePath;
		#endregion

		#region Propiedades
		public double DestinantioFreeSpace
		{
			get
			{
				return destFreeSpace;
			}
		}
		#endregion

		/// <summary>
		/// The order matters here. Events are wired first, imagesBasePath must be set before
		/// Appearance because the setter passes it to ButtonRight2.LoadStyle, and Localize runs
		/// last to create the localization object.
		/// </summary>
		public iDeskOrderOutputControllerNew(string basePath,DiccionarioPlus translator, iDeskOrderOutputAppearanceNew appearance)
		{
			this.translator = translator;
			this.view = new iDeskOrderOutputNew();

			// The cancel button starts hidden and only appears after setBtnCancelVisible(true).
			this.view.ButtonRight2.Visible = false;

			this.view.MouseHover += new EventHandler(OnControlDeskOrderOutput_MouseHover);
			this.view.pnlMainPanel.MouseHover += new EventHandler(OnControlDeskOrderOutput_MouseHover);
			this.view.btnGoBack.Click += new EventHandler(OnButtonGoBack_Click);
			this.view.ButtonRight2.Click += new EventHandler(OnButtonRight_Click);
			// Each action has an image button and a text button. Both share one handler, so either
			// raises the same event and sets the same state.
			this.view.btnSaveToCD.Click += new EventHandler(OnImageCD_Click);
			this.view.btnSaveToCD2.Click += new EventHandler(OnImageCD_Click);
			this.view.btnSaveToFolder.Click += new EventHandler(OnImageFolder_Click);
			this.view.btnSaveToFolder2.Click += new EventHandler(OnImageFolder_Click);
			// The buttons use MouseEnter, which fires as soon as the pointer enters, while the
			// view and main panel use MouseHover, which fires after the pointer rests.
			this.view.btnSaveToCD.MouseEnter += new EventHandler(OnSaveToCD_MouseHover);
			this.view.btnSaveToCD2.MouseEnter += new EventHandler(OnSaveToCD_MouseHover);
			this.view.btnSaveToFolder.MouseEnter += new EventHandler(OnSaveToFolder_MouseHover);
			this.view.btnSaveToFolder2.MouseEnter += new EventHandler(OnSaveToFolder_MouseHover);

			this.imagesBasePath = basePath;

			this.Appearance = appearance;
			this.Localize();
		}
		#region Implementación de la ionterfaz IController

		/// <summary>
		/// The setter casts to iDeskOrderOutputAppearanceNew, so any other IAppearanceBase throws
		/// InvalidCastException. A null value passes the cast but fails on the first member access.
		/// Every colour, font and bitmap is reloaded on each set.
		/// </summary>
		public IAppearanceBase Appearance
		{
			get{return this.appearance;}
			set
			{
				this.appearance = (iDeskOrderOutputAppearanceNew)value;
				this.view.BackColor = this.appearance.AppBackgroundColor.getColor();
				this.view.BottomPanel.BackgroundImage = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.AppBottomPanelTexture);
				this.view.AppTopPanelLeftImage = Common.AppearanceManager.LoadResourceBitmap(this.appearance.AppTopPanelLeftImage);
				this.view.AppTopPanelTexture = Common.AppearanceManager.LoadResourceBitmap(this.appearance.AppTopPanelTexture);
				this.view.AppTopPanelRightImage = Common.AppearanceManager.LoadResourceBitmap(this.appearance.AppTopPanelRightImage);
				this.view.pnlMainPanel.BackgroundImage = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.AppBackgroundImage);
				this.view.pnlHorizontalLineTop.BackColor = this.appearance.HorizontalLineColor.getColor();
				this.view.pnlHorizontalLineBottom.BackColor = this.appearance.HorizontalLineColor.getColor();
				this.view.pnlBtnSeparator1.BackgroundImage = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.AppButtonSeparatorImage);
				// The CD and disc group boxes share the same two-colour gradient.
				this.view.grpBoxCD.Appearance.BackColor = this.appearance.AppGradientStyle1_Colour1.getColor();
				this.view.grpBoxCD.Appearance.BackColor2 = this.appearance.AppGradientStyle1_Colour2.getColor();
				this.view.grpBoxDisc.Appearance.BackColor = this.appearance.AppGradientStyle1_Colour1.getColor();
				this.view.grpBoxDisc.Appearance.BackColor2 = this.appearance.AppGradientStyle1_Colour2.getColor();
				// Each front/hover pair maps onto Appearance and HotTrackAppearance, so the hover
				// image shows while the pointer tracks over the button.
				this.view.btnSaveToCD.Appearance.ImageBackground = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.SaveToCDFrontImage);
				this.view.btnSaveToCD.HotTrackAppearance.ImageBackground = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.SaveToCDHoverImage);
				this.view.btnSaveToFolder.Appearance.ImageBackground = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.SaveToFolderFrontImage);
				this.view.btnSaveToFolder.HotTrackAppearance.ImageBackground = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.SaveToFolderHoverImage);
				this.view.btnGoBack.Appearance.ImageBackground = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.ButtonGoBackImage);
				this.view.btnGoBack.HotTrackAppearance.ImageBackground = (Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.ButtonGoBackHoverImage);
				this.view.lbUserInfo.Font = this.appearance.AppTextStyle1Font.getFont();
				this.view.lbUserInfo.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				this.view.btnSaveToCD2.Font = this.appearance.AppBtnStyle1Font.getFont();
				this.view.btnSaveToCD2.Appearance.ForeColor = this.appearance.AppBtnStyle1TextColor.getColor();
				this.view.btnSaveToCD2.HotTrackAppearance.ForeColor = this.appearance.AppBtnStyle1TextColor.getColor();
				this.view.btnSaveToFolder2.Font = this.appearance.AppBtnStyle1Font.getFont();
				this.view.btnSaveToFolder2.Appearance.ForeColor = this.appearance.AppBtnStyle1TextColor.getColor();
				this.view.btnSaveToFolder2.HotTrackAppearance.ForeColor = this.appearance.AppBtnStyle1TextColor.getColor();


				// botones de la derecha
				//esquinas redondas, de la derecha
				this.view.ButtonRight2.LoadStyle(imagesBasePath,IDeskButtonStyleNew.SmallRound, 
					(Image)Common.AppearanceManager.LoadResourceBitmap(this.appearance.AppBtnStyle1Image_NextRight));
				
				this.view.ButtonRight2.Appearance.FontData.Reset();
				this.view.ButtonRight2.FontText = this.appearance.AppBtnStyle1Font.getFont();
				this.view.ButtonRight2.AppearanceForeColor = this.appearance.AppBtnStyle1TextColor.getColor();
				// Unlike the buttons above, the cancel button receives image paths rather than
				// loaded bitmaps.
				this.view.ButtonRight2.AppearanceImagePath = this.appearance.AppBtnStyle1Image_Cancel;
				this.view.ButtonRight2.HotTrackAppearanceForeColor = this.appearance.AppBtnStyle1TextColorOver.getColor();
				this.view.ButtonRight2.HotTrackAppearanceImagePath = this.appearance.AppBtnStyle1Image_Cancel_ro;
				this.view.ButtonRight2.ImageSize = new System.Drawing.Size(40,24);
			}
		}
		#endregion

		#region Eventos
		/// <summary>
		/// Resets the info label to the default hint when the pointer rests on the view or its main
		/// panel.
		/// </summary>
		private void OnControlDeskOrderOutput_MouseHover(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = localization.DefaultInfo;
		}
		private void OnSaveToFolder_MouseHover(object sender,System.EventArgs e)
		{
			this.view.lbUserInfo.Text = localization.SaveToFolder;
		}
		private void OnSaveToCD_MouseHover(object sender, System.EventArgs e)
		{
			this.view.lbUserInfo.Text = localization.SaveToCD;
		}
		private void OnButtonGoBack_MouseHover(object sender, System.EventArgs e)
		{
			this.view.lbUserInfo.Text = localization.GoBack;
		}

		
		/// <summary>
		/// The null check means a click with no subscribers does nothing.
		/// </summary>
		private void OnButtonRight_Click(object sender, System.EventArgs e)
		{
			//mensajero que indica que se ha pulsado el control que lo llamó.
			if (CancelClick != null)
				this.CancelClick(sender, e);
		}

		private void OnButtonGoBack_Click(object sender, System.EventArgs e)
		{
			//mensajero que indica que se ha pulsado el control que lo llamó.
			if (GoBackClick != null)
				this.GoBackClick(sender, e);
		}

		private void OnImageCD_Click(object sender, System.EventArgs e)
		{
			// Sets selected before raising the event, so SaveCDClick handlers already see CD.
			this.selected = OutputTypes.CD;

			//mensajero que indica que se ha pulsado el control que lo llamó.
			if (SaveCDClick != null)
				this.SaveCDClick(sender, e);
		
		}

		private void OnImageFolder_Click(object sender, System.EventArgs e)
		{

			
			FolderBrowserDialog browse_dialog = new FolderBrowserDialog();

			// If the user cancels, selectedpath, destFreeSpace and selected are left as they were
			// and no event is raised.
			if(browse_dialog.ShowDialog()==DialogResult.OK)
			{
				this.selectedpath = browse_dialog.SelectedPath;
				System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(selectedpath);

				// The space is measured on the drive root, not the chosen folder. For example,
				// "D:\orders\out" gives a root of "D:\", which is passed to GetDiskSpace.
				System.IO.DirectoryInfo info = d.Root;
				CheckDiskSpace f = new CheckDiskSpace();
				double space = f.GetDiskSpace(info.FullName);
				
				// Stored before SaveFolderClick is raised, so handlers reading
				// DestinantioFreeSpace get the value for this folder.
				destFreeSpace = space;
				
				this.selected = OutputTypes.Folder;
		
				//mensajero que indica que se ha pulsado el control que lo llamó.
				if (this.SaveFolderClick != null)
					this.SaveFolderClick(sender, e);

			}
			
		}

		private double FormatSize(long amt, int rounding)
		{
			double ret_val;

			if (amt >= (long) Math.Pow(2, 20))
			{
				ret_val = Math.Round(amt/Math.Pow(2, 20), rounding);
			}
			else
			{
				ret_val = 0;
			}

			return ret_val;
		}

		#endregion
		
		public string SelectedPath
		{
			get
			{
				return this.selectedpath;
			}
		}
		/// <summary>
		/// Shows or hides the go-back button; it is visible unless hidden here.
		/// </summary>
		public void setBtnGoBackVisible(bool bVisible)
		{
			this.view.btnGoBack.Visible = bVisible;
		}

		public void setBtnCancelVisible(bool bVisible)
		{
			this.view.ButtonRight2.Visible = bVisible;
		}

		/// <summary>
		/// Exposes the view so a host can place it in its own layout.
		/// </summary>
		public System.Windows.Forms.ContainerControl Control
		{
			get{return this.view;}
		}
		public bool Visible
		{
			get {return this.view.Visible;}
		}
		public void Show()
		{
			this.view.Show();
		}
		public void Hide()
		{
			this.view.Hide();
		}
		/// <summary>
		/// Disposes only the view; the appearance and translator objects are left alone.
		/// </summary>
		public void Dispose()
		{
			this.view.Dispose();
		}
		/// <summary>
		/// A new path only takes effect on the next Appearance set, which is when LoadStyle reads
		/// it.
		/// </summary>
		public string ImagesBasePath
		{
			get{return this.imagesBasePath;}
			set{this.imagesBasePath = value;}
		}
	}
}
