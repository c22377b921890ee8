/*
 * Drives the screen where the user chooses how an order is output: burned to CD, saved to a folder
 * or sent by FTP. The constructor builds the iDeskOrderOutputNew view, wires its buttons to
 * private handlers, then applies appearance and localized texts. After that the host calls Show
 * and listens to the four public events. Each output click records the choice in OutputType before
 * raising its event. The folder choice also records SelectedPath and the target drive's free
 * space, so event handlers can read those properties at once.
 */
namespace fenvavik.iDesk
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;


	using fenvavik.utils.MultiLanguage;
	using fenvavik.iDesk.Common.Interfaces;
	using fenvavik.iDesk.Common;
	using fenvavik.OrderModel;
	using fenvavik.ViewInterfaces;

	public class iDeskOrderOutputControllerNew : IViewControlerBase, INavigable
	{

		#region Properties 

		/// <summary>
		/// Set this before Show, which reads the payment method to decide whether the FTP panel is
		/// visible; a later change has no effect until the next Show.
		/// </summary>
		public Order Order
		{
			get
			{
				return this.order;
			}
			set
			{
				this.order = value;
			}
		}
		
		/// <summary>
		/// Holds what CheckDiskSpace.GetDiskSpace returned for the root of the last confirmed
		/// folder; it stays 0 until a folder dialog is confirmed.
		/// </summary>
		public double DestinantioFreeSpace
		{
			get { return destFreeSpace; }
		}

		/// <summary>
		/// Setting this does not restyle ButtonRight2 by itself; LoadAppearance reads it only when
		/// Appearance is assigned.
		/// </summary>
		public string ImagesBasePath
		{
			get{ return imagesBasePath; }
			set{ imagesBasePath = value; }
		}
		
		/// <summary>
		/// Empty until the user confirms the folder dialog; a cancelled dialog keeps the previous
		/// value.
		/// </summary>
		public string SelectedPath
		{
			get{ return selectedpath; }
		}

		/// <summary>
		/// Proxies ButtonRight2, the cancel button, which the constructor hides; it must be made
		/// visible before CancelClick can ever be raised.
		/// </summary>
		public bool BtnCancelVisible
		{
			get{ return this.view.ButtonRight2.Visible; }
			set{ this.view.ButtonRight2.Visible = value; }
		}

		/// <summary>
		/// Starts as Folder before any click, so it is meaningful only once one of the output click
		/// events has fired.
		/// </summary>
		public OutputTypes OutputType
		{
			get{ return this.selected;}
		}
		#endregion
		#region Constructors
		public iDeskOrderOutputControllerNew(string basePath, DiccionarioPlus translator, 
			iDeskOrderOutputAppearanceNew appearance, Config ideskconfig)
		{
			this.ideskconfig = ideskconfig;
			this.translator = translator;
			// The view must exist before Appearance and Localize run below, since both write
			// straight into its controls.
			this.view = new iDeskOrderOutputNew();
			
			this.view.ButtonRight2.Visible = false;

			// The form and its main panel restore the default hint on hover, while MouseEnter on
			// each option button below shows that option's own hint.
			this.view.MouseHover += new EventHandler(OnControlDeskOrderOutput_MouseHover);
			this.view.pnlMainPanel.MouseHover += new EventHandler(OnControlDeskOrderOutput_MouseHover);
			this.view.ButtonRight2.Click += new EventHandler(OnButtonRight_Click);
			// Each option has an image button and a text button (the ...2 variant); both call the
			// same handler, so either one raises the same event.
			this.view.btnSaveToCD.Click += new EventHandler(OnImageCD_Click);
			this.view.btnSaveToCD2.Click += new EventHandler(OnImageCD_Click);
			this.view.btnSaveToFolder.Click += new EventHandler(OnImageFolder_Click);
			this.view.btnSaveToFolder2.Click += new EventHandler(OnImageFolder_Click);
			this.view.btnSendToFTP.Click += new EventHandler(OnSendToFTP_Click);
			this.view.btnSendToFTP2.Click += new EventHandler(OnSendToFTP_Click);
			
			this.view.btnSaveToCD.MouseEnter += new EventHandler(OnSaveToCD_MouseHover);
			this.view.btnSaveToCD2.MouseEnter += new EventHandler(OnSaveToCD_MouseHover);
			this.view.btnSaveToFolder.MouseEnter += new EventHandler(OnSaveToFolder_MouseHover);
			this.view.btnSaveToFolder2.MouseEnter += new EventHandler(OnSaveToFolder_MouseHover);
			this.view.btnSendToFTP.MouseEnter += new EventHandler(OnSendToFTP_MouseHover);
			this.view.btnSendToFTP2.MouseEnter += new EventHandler(OnSendToFTP_MouseHover);

			// imagesBasePath is stored before Appearance because the Appearance setter runs
			// LoadAppearance, which passes this path to ButtonRight2.LoadStyle.
			this.imagesBasePath = basePath;
			this.Appearance = appearance;
			// Localize runs last and creates the localization object that the hover handlers
			// dereference. Without it, the first hover would throw NullReferenceException.
			this.Localize();
		}
		#endregion

		#region Metodos Publicos

		public IAppearanceBase Appearance
		{
			get
			{
				return this.appearance;
			}
			set
			{
				// The cast throws InvalidCastException for any other IAppearanceBase. A null value
				// passes the cast, and LoadAppearance then returns without touching the view, so
				// the previous styling stays.
				this.appearance = (iDeskOrderOutputAppearanceNew)value;
				this.LoadAppearance();
			}
		}

		/// <summary>
		/// Calling this again rereads every literal from the translator into the same localization
		/// object and refreshes the labels. The info label starts with FormTitle, but hovering over
		/// the form later shows DefaultInfo instead.
		/// </summary>
		public void Localize()
		{
			this.LoadLocale();
			if ( this.view != null ) 
			{
				view.lbUserInfo.Text				= this.localization.FormTitle;
				view.btnSaveToCD2.Text				= this.localization.SaveToCDTitle;
				view.btnSaveToFolder2.Text			= this.localization.SaveToFolderTitle;
				view.ButtonRight2.Text				= this.localization.LocaleButtonRight2;
				view.btnSendToFTP2.Text				= this.localization.SendToFTP;
			}
		}

		public ContainerControl Control
		{
			get{ return this.view; }
		}

		public bool Visible
		{
			get{ return this.view.Visible; }
		}

		public void Show ()
		{
			// FTP availability is recomputed on every Show from the current Order, so an order
			// swapped between shows is honoured.
			this.view.pnlSendToFTP.Visible = GetCanSendByFTP();
			this.view.Show();
		}

		public void Hide ()
		{
			this.view.Hide();
		}

		/// <summary>
		/// None of these events carries the chosen data. Subscribers read OutputType, SelectedPath
		/// and DestinantioFreeSpace from the controller, and sender is the button that was clicked.
		/// </summary>
		public event EventHandler SaveFolderClick;

		public event EventHandler SaveCDClick;

		public event EventHandler SendFTPClick;

		/// <summary>
		/// Raised by ButtonRight2; it leaves OutputType, SelectedPath and the free space unchanged.
		/// </summary>
		public event EventHandler CancelClick;

		#endregion

		#region Manejo eventos internos

		private void OnControlDeskOrderOutput_MouseHover(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.localization.DefaultInfo;
		}

		private void OnSaveToFolder_MouseHover(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.localization.SaveToFolder;
		}

		private void OnSendToFTP_MouseHover(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.localization.SendToFTP;
		}

		private void OnSaveToCD_MouseHover(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.localization.SaveToCD;
		}

		private void OnButtonGoBack_MouseHover(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.localization.GoBack;
		}

		private void OnButtonRight_Click(object sender, EventArgs e)
		{
			if ( CancelClick != null )
				CancelClick(sender, e);
		}

		private void OnImageCD_Click(object sender, EventArgs e)
		{
			// selected is set before the event, so a SaveCDClick handler reading OutputType sees
			// CD.
			this.selected = OutputTypes.CD;
			if ( SaveCDClick != null )
				SaveCDClick(sender, e);
		}

		private void OnSendToFTP_Click(object sender, EventArgs e)
		{
			this.selected = OutputTypes.FTP;
			if ( this.SendFTPClick != null )
				SendFTPClick(sender, e);
		}

		private void OnImageFolder_Click(object sender, EventArgs e)
		{	
			// using disposes the dialog on every path, including a cancelled one.
			using ( FolderBrowserDialog fbd = new FolderBrowserDialog() )
			{
				String defaultSaveFolderPath = ideskconfig.DefaultSaveCDFolderPath;
				
				// The dialog opens at the configured DefaultSaveCDFolderPath.
				fbd.SelectedPath = defaultSaveFolderPath;
					
				// Cancelling or closing the dialog leaves selectedpath, destFreeSpace and selected
				// untouched and raises no event.
				if ( fbd.ShowDialog() == DialogResult.OK )
				{
					this.selectedpath = fbd.SelectedPath;

					//calcular el gigas libres
					DirectoryInfo root = new DirectoryInfo(selectedpath).Root;
					// Free space is measured on the root of the chosen path; for example, a folder
					// under D:\ is measured on D:\.
					fenvavik.utils.CheckRequeriments.Objects.CheckDiskSpace cds = new fenvavik.utils.CheckRequeriments.Objects.CheckDiskSpace();
					double freespace = cds.GetDiskSpace(root.FullName);
				
					this.destFreeSpace = freespace;

					// selected changes only after the dialog is confirmed and after the path and
					// free space are stored, so SaveFolderClick handlers see all three values in
					// step.
					this.selected = OutputTypes.Folder;

					if ( SaveFolderClick != null )
						SaveFolderClick(sender, e);
				}
			}
		}

		/// <summary>
		/// Returns true only when an order with a payment method is set and its type is Delegacion;
		/// a null order or a null payment method hides the FTP option.
		/// </summary>
		private bool GetCanSendByFTP()
		{
			if ( this.order != null && this.order.PaymentMethod != null )
			{
				if ( this.order.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.Delegacion )
				{
					return true;
				}
			}
			return false;
		}

		#endregion
		#region Metodos Privados
		
		/// <summary>
		/// Copies appearance values onto the view: bitmaps for the image buttons, and font plus
		/// normal and hover text colors for the ...2 text buttons. It runs on each Appearance
		/// assignment, so reassigning restyles the whole screen.
		/// </summary>
		private void LoadAppearance()
		{
			if (this.appearance == null)
				return;
			
			this.view.BackColor									= appearance.AppBackgroundColor.getColor();
			this.view.BottomPanel.BackgroundImage				= AppearanceManager.LoadResourceBitmap(appearance.AppBottomPanelTexture);
			this.view.AppTopPanelLeftImage						= AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelLeftImage);
			this.view.AppTopPanelTexture						= AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelTexture);
			this.view.AppTopPanelRightImage						= AppearanceManager.LoadResourceBitmap(appearance.AppTopPanelRightImage);
			this.view.pnlMainPanel.BackgroundImage				= AppearanceManager.LoadResourceBitmap(appearance.AppBackgroundImage);
			// The same line color is applied to both the top and the bottom rule.
			this.view.pnlHorizontalLineTop.BackColor			= appearance.HorizontalLineColor.getColor();
			this.view.pnlHorizontalLineBottom.BackColor			= appearance.HorizontalLineColor.getColor();
			this.view.pnlBtnSeparator1.BackgroundImage			= AppearanceManager.LoadResourceBitmap(appearance.AppButtonSeparatorImage);
			
			//Imagenes de boton Save To CD
			this.view.btnSaveToCD.Appearance.Image				= AppearanceManager.LoadResourceBitmap(appearance.SaveToCDFrontImage);
			this.view.btnSaveToCD.HotTrackAppearance.Image		= AppearanceManager.LoadResourceBitmap(appearance.SaveToCDHoverImage);
				
			//Boton Save To Folder
			this.view.btnSaveToFolder.Appearance.Image			= AppearanceManager.LoadResourceBitmap(appearance.SaveToFolderFrontImage);
			this.view.btnSaveToFolder.HotTrackAppearance.Image	= AppearanceManager.LoadResourceBitmap(appearance.SaveToFolderHoverImage);
	
			//Boton Send To FTP
			this.view.btnSendToFTP.Appearance.Image				= AppearanceManager.LoadResourceBitmap(appearance.SendToFTPFrontImage);
			this.view.btnSendToFTP.HotTrackAppearance.Image		= AppearanceManager.LoadResourceBitmap(appearance.SendToFTPHoverImage);

			//Texto informativo
			this.view.lbUserInfo.Font							= this.appearance.AppTextStyle1Font.getFont();
			this.view.lbUserInfo.ForeColor						= this.appearance.AppTextStyle1Color.getColor();

			//Texto Save To CD
			this.view.btnSaveToCD2.Font							= this.appearance.AppBtnStyle1Font.getFont();
			this.view.btnSaveToCD2.Appearance.ForeColor			= this.appearance.AppBtnStyle1TextColor.getColor();
			this.view.btnSaveToCD2.HotTrackAppearance.ForeColor	= this.appearance.AppBtnStyle1TextColorOver.getColor();
			
			//Texto Save To Folder
			this.view.btnSaveToFolder2.Font						= this.appearance.AppBtnStyle1Font.getFont();
			this.view.btnSaveToFolder2.Appearance.ForeColor		= this.appearance.AppBtnStyle1TextColor.getColor();
			this.view.btnSaveToFolder2.HotTrackAppearance.ForeColor			= this.appearance.AppBtnStyle1TextColorOver.getColor();
	
			//Texto Send To FTP
			this.view.btnSendToFTP2.Font						= this.appearance.AppBtnStyle1Font.getFont();
			this.view.btnSendToFTP2.Appearance.ForeColor		= this.appearance.AppBtnStyle1TextColor.getColor();
			this.view.btnSendToFTP2.HotTrackAppearance.ForeColor			= this.appearance.AppBtnStyle1TextColorOver.getColor();

			// ButtonRight2 is styled through its own members. LoadStyle runs first with the images
			// base path. The font data is then reset before FontText is set. Finally come the
			// cancel images for the normal and hot-track states and a fixed 40x24 image size.
			this.view.ButtonRight2.LoadStyle(this.imagesBasePath, 
				CommonControls.IDeskButtonStyleNew.SmallImage_Text,
				AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle1Image_NextRight));
			this.view.ButtonRight2.Appearance.FontData.Reset();
			this.view.ButtonRight2.FontText = this.appearance.AppBtnStyle1Font.getFont();
			this.view.ButtonRight2.AppearanceForeColor = this.appearance.AppBtnStyle1TextColor.getColor();
			this.view.ButtonRight2.AppearanceImagePath = this.appearance.AppBtnStyle1Image_Cancel;
			this.view.ButtonRight2.HotTrackAppearanceForeColor = this.appearance.AppBtnStyle1TextColorOver.getColor();
			this.view.ButtonRight2.HotTrackAppearanceImagePath = this.appearance.AppBtnStyle1Image_Cancel_ro;
			this.view.ButtonRight2.ImageSize = new Size( 40, 24 );
		}

		/// <summary>
		/// Without a translator, the localization keeps its built-in default texts. With one, every
		/// text is overwritten by the literal under the key shown: SendToFTP comes from key
		/// CartGenFormaPago2 and the cancel button from key cancel.
		/// </summary>
		private void LoadLocale()
		{
			if ( this.localization == null )
				this.localization = new iDeskOrderOutputLocalization();
			if ( this.translator != null )
				{
					this.localization.SaveToCDTitle			= this.translator.Literal("OrderOutputCDTitle");
					this.localization.SaveToFolderTitle		= this.translator.Literal("OrderOutputFolderTitle");
					this.localization.SaveToCD				= this.translator.Literal("OrderOutputCD");
					this.localization.SaveToFolder			= this.translator.Literal("OrderOutputFolder");
					this.localization.FormTitle				= this.translator.Literal("OrderOutputFormTitle");
					this.localization.DefaultInfo			= this.translator.Literal("OrderOutputDefaultInfo");
					this.localization.GoBack				= this.translator.Literal("OrderOutputGoBack");
					this.localization.FenvavikRight			= this.translator.Literal("FenvavikRights");
					this.localization.LocaleButtonRight2	= this.translator.Literal("cancel");
					this.localization.SendToFTP				= translator.Literal("CartGenFormaPago2");
				}
		}

		#endregion

		#region Metodos privados auxiliares

		/// <summary>
		/// Converts a byte count to mebibytes rounded to the given number of decimals. For example,
		/// 3,145,728 gives 3, and 1,572,864 with rounding 1 gives 1.5. Anything below 2^20,
		/// negatives included, returns 0.
		/// </summary>
		private double FormatSize( long amt, int rounding )
		{
			if ( amt >= System.Math.Pow( 2, 20 ) )
				return System.Math.Round( amt / System.Math.Pow( 2, 20 ), rounding );
			
			return 0;	
		}
		#endregion
		#region Campos
		private DiccionarioPlus translator = null;

		iDeskOrderOutputNew view;

		Order order;
		string imagesBasePath;
		iDeskOrderOutputAppearanceNew appearance;
		iDeskOrderOutputLocalization localization;
		
		private OutputTypes selected = OutputTypes.Folder;
		private string selectedpath = "";
		private Config ideskconfig;

		double destFreeSpace;
		#endregion
	}
}
