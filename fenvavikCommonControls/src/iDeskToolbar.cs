/*
 * Implements a horizontal toolbar control with four action buttons (open album, browse orders,
 * price list, order cart) and a language picker. Each action button raises its own event carrying
 * the toolbar's parent. The picker raises LanguageChanged with the chosen language code after a
 * short delay. Each visibility property pairs a button with a separator picture box, and a
 * per-separator flag decides whether that separator may appear. The host supplies a translator,
 * language descriptions, the current language, an appearance object and an images base path;
 * captions, flags and skin images come from those. Transparency is handled by switching the
 * window's extended style and recreating the handle when the control moves, and a static captured
 * image can serve as the shared background.
 */
using fenvavik.utils.MultiLanguage;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using System.IO;
using Fenvavik.Util.Imagenes;
namespace fenvavik.CommonControls
{
public class iDeskToolbar : System.Windows.Forms.UserControl
{
	/// <summary>
	/// A new timer is created by OnComboLanguagesNew_VisibleChanged each time a language change is
	/// committed. Its Tick disables it before raising LanguageChanged, so it acts as a one-shot
	/// delay.
	/// </summary>
	private System.Windows.Forms.Timer timerChangeLanguage;
	/// <summary>
	/// Arranges the children of pnlFlow in a single row aligned to the far side, with a 3 px gap
	/// and no wrapping; set up in InitializeComponent.
	/// </summary>
	private UltraFlowLayoutManager ultraFlowLayoutManager1;
	/// <summary>
	/// Backing delegates for the five public events. Each stays null until someone subscribes,
	/// which is why every raising method checks for null first.
	/// </summary>
	private iDeskToolbarOrderCartEventHandler orderCartHandler;
	private iDeskToolbarPriceListEventHandler priceListHandler;
	private iDeskToolbarOpenAlbumEventHandler openAlbumHandler;
	private iDeskToolbarViewOrdersClickEventHandler viewOrdersHandler;
	private iDeskToolbarLanguageChangedEventHandler languageChangedHandler;
	/// <summary>
	/// Drives three behaviours: the extra extended style in CreateParams, skipping background
	/// painting, and recreating the handle in OnMove.
	/// </summary>
	private bool IsTransparent
	{
		get
		{
			return this.BackColor == Color.Transparent;
		}
	}
	/// <summary>
	/// Static, so one image is shared by every instance. CaptureBackground writes it and
	/// OnControlLoad reads it; it stays null until a capture succeeds.
	/// </summary>
	public static Image TheBackgroundImage = null;
	/// <summary>
	/// When null, TryLoadBitmap uses paths exactly as given, so relative paths resolve against the
	/// process's current directory.
	/// </summary>
	private string imagesBasePath;
	/// <summary>
	/// The code last passed to CurrentLang. LoadCurrentLanguage matches it against each item's
	/// DataValue.
	/// </summary>
	private string currentlang;
	/// <summary>
	/// Created on first use by LoadLocale rather than in the constructor.
	/// </summary>
	private iDeskToolbarLocalization localization;
	/// <summary>
	/// Stays null until the Appearance setter receives a value. LoadAppearance reads it without a
	/// check, so an appearance must be assigned before LoadAppearance is called.
	/// </summary>
	private iDeskToolbarAppearance appearance;
	private LanguageDescription[] languageDescription;
	/// <summary>
	/// These flags only permit a separator; its real visibility lives on the PictureBox itself.
	/// picBoxSeparator0 has no such flag.
	/// </summary>
	private bool picBoxSeparator1Visible;
	private bool picBoxSeparator2Visible;
	private bool picBoxSeparator3Visible;
	private bool picBoxSeparator4Visible;
	private DiccionarioPlus translator;
	/// <summary>
	/// Set by ValueChanged while that handler is attached, and consumed when the combo becomes
	/// hidden again.
	/// </summary>
	private bool languagechanged;
	private System.ComponentModel.IContainer components;
	private Panel pnlFlow;
	/// <summary>
	/// These controls are public, so a host can change their Visible directly; doing so skips the
	/// button and separator pairing done by the Is...Visible properties.
	/// </summary>
	public UltraButton btnBrowseOrders;
	public PictureBox picBoxSeparator2;
	public UltraButton btnOpenOrder;
	public PictureBox picBoxSeparator1;
	public UltraComboEditor ComboLanguagesNew;
	public UltraButton btnSeleccionarIdioma;
	public UltraButton btnOrderCart;
	public PictureBox picBoxSeparator3;
	public UltraButton btnPriceList;
	public PictureBox picBoxSeparator4;
	public PictureBox picBoxSeparator0;
	/// <summary>
	/// Each separator flag only allows its separator. Reassigning the button's current visibility
	/// reapplies the rule that a separator shows only when both its flag and its button are
	/// visible.
	/// </summary>
	public bool SeparatorLoadAlbumVisible
	{
		get
		{
			return this.picBoxSeparator1Visible;
		}
		set
		{
			this.picBoxSeparator1Visible = value;
			this.IsLoadAlbumVisible = this.btnOpenOrder.Visible;
		}
	}
	public bool SeparatorBrowseOrdersVisible
	{
		get
		{
			return this.picBoxSeparator2Visible;
		}
		set
		{
			this.picBoxSeparator2Visible = value;
			this.IsBrowseOrdersVisible = this.btnBrowseOrders.Visible;
		}
	}
	public bool SeparatorPriceListVisible
	{
		get
		{
			return this.picBoxSeparator3Visible;
		}
		set
		{
			this.picBoxSeparator3Visible = value;
			this.IsPriceListVisible = this.btnPriceList.Visible;
		}
	}
	public bool SeparatorOrderCartVisible
	{
		get
		{
			return this.picBoxSeparator4Visible;
		}
		set
		{
			this.picBoxSeparator4Visible = value;
			this.IsOrderCartVisible = this.btnOrderCart.Visible;
		}
	}
	/// <summary>
	/// Hiding a button also hides its separator. Showing it brings the separator back only if its
	/// Separator...Visible flag allows it.
	/// </summary>
	public bool IsOrderCartVisible
	{
		get
		{
			return this.btnOrderCart.Visible;
		}
		set
		{
			this.btnOrderCart.Visible = value;
			// Worked case: IsOrderCartVisible = true while SeparatorOrderCartVisible is false
			// shows the button but leaves picBoxSeparator4 hidden. Setting the flag to true later
			// runs this line again and shows it.
			this.picBoxSeparator4.Visible = (value && this.picBoxSeparator4Visible);
		}
	}
	public bool IsPriceListVisible
	{
		get
		{
			return this.btnPriceList.Visible;
		}
		set
		{
			this.btnPriceList.Visible = value;
			this.picBoxSeparator3.Visible = (value && this.picBoxSeparator3Visible);
		}
	}
	public bool IsLoadLanguageVisible
	{
		get
		{
			return this.btnSeleccionarIdioma.Visible;
		}
		// The combo is always hidden here, whatever the value, so it only appears after a click on
		// btnSeleccionarIdioma.
		set
		{
			this.btnSeleccionarIdioma.Visible = value;
			this.ComboLanguagesNew.Visible = false;
		}
	}
	public bool IsLoadAlbumVisible
	{
		get
		{
			return this.btnOpenOrder.Visible;
		}
		set
		{
			this.btnOpenOrder.Visible = value;
			this.picBoxSeparator1.Visible = (value && this.picBoxSeparator1Visible);
		}
	}
	public bool IsBrowseOrdersVisible
	{
		get
		{
			return this.btnBrowseOrders.Visible;
		}
		set
		{
			this.btnBrowseOrders.Visible = value;
			this.picBoxSeparator2.Visible = (value && this.picBoxSeparator2Visible);
		}
	}
	/// <summary>
	/// This hides Control.Enabled and does not change base.Enabled. The getter therefore reports
	/// the control's own state, not the buttons'.
	/// </summary>
	public new bool Enabled
	{
		get
		{
			return base.Enabled;
		}
		set
		{
            // Only these six child controls change; the separator picture boxes and pnlFlow keep
            // their state.
            this.btnOpenOrder.Enabled = value;
            this.btnBrowseOrders.Enabled = value;
            this.btnSeleccionarIdioma.Enabled = value;
            this.ComboLanguagesNew.Enabled = value;
            this.btnPriceList.Enabled = value;
            this.btnOrderCart.Enabled = value;
		}
	}
	public string ImagesBasePath
	{
		get
		{
			return this.imagesBasePath;
		}
		set
		{
			// Only stored here. Images already loaded keep their old source until LoadAppearance
			// or LanguageDescriptions runs again.
			this.imagesBasePath = value;
		}
	}
	public IAppearanceBase Appearance
	{
		get
		{
			return this.appearance;
		}
		// A null value is ignored and the current appearance is kept. A non-null value must be an
		// iDeskToolbarAppearance, or the cast throws.
		set
		{
			if (value != null)
			{
				this.appearance = (iDeskToolbarAppearance)value;
				this.LoadAppearance();
			}
		}
	}
	/// <summary>
	/// Write-only, and it takes effect only at the next Localize call, not immediately.
	/// </summary>
	public DiccionarioPlus Translator
	{
		set
		{
			this.translator = value;
		}
	}
	public string CurrentLang
	{
		set
		{
			// The match runs against whatever items the combo holds right now. A later
			// LanguageDescriptions assignment rebuilds the list without applying currentlang
			// again.
			this.currentlang = value;
			this.LoadCurrentLanguage();
		}
	}
	public LanguageDescription[] LanguageDescriptions
	{
		set
		{
			this.languageDescription = value;
			this.LoadLanguageDescription();
		}
	}
	public event iDeskToolbarOrderCartEventHandler OrderCart
	{
		// Add and remove lock the instance, so concurrent subscriptions do not lose handlers.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.orderCartHandler = (iDeskToolbarOrderCartEventHandler)Delegate.Combine(this.orderCartHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.orderCartHandler = (iDeskToolbarOrderCartEventHandler)Delegate.Remove(this.orderCartHandler, value);
		}
	}
	public event iDeskToolbarPriceListEventHandler PriceList
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.priceListHandler = (iDeskToolbarPriceListEventHandler)Delegate.Combine(this.priceListHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.priceListHandler = (iDeskToolbarPriceListEventHandler)Delegate.Remove(this.priceListHandler, value);
		}
	}
	public event iDeskToolbarOpenAlbumEventHandler OpenAlbum
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.openAlbumHandler = (iDeskToolbarOpenAlbumEventHandler)Delegate.Combine(this.openAlbumHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.openAlbumHandler = (iDeskToolbarOpenAlbumEventHandler)Delegate.Remove(this.openAlbumHandler, value);
		}
	}
	public event iDeskToolbarViewOrdersClickEventHandler ViewOrders
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.viewOrdersHandler = (iDeskToolbarViewOrdersClickEventHandler)Delegate.Combine(this.viewOrdersHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.viewOrdersHandler = (iDeskToolbarViewOrdersClickEventHandler)Delegate.Remove(this.viewOrdersHandler, value);
		}
	}
	public event iDeskToolbarLanguageChangedEventHandler LanguageChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.languageChangedHandler = (iDeskToolbarLanguageChangedEventHandler)Delegate.Combine(this.languageChangedHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.languageChangedHandler = (iDeskToolbarLanguageChangedEventHandler)Delegate.Remove(this.languageChangedHandler, value);
		}
	}
	/// <summary>
	/// Screen-captures the area of the parent and keeps the child's part in the static image shared
	/// by every toolbar. Any failure is swallowed and the previous image stays.
	/// </summary>
	public static void CaptureBackground(Control parent, Control child)
	{
		try
		{
			// The parent's client area is converted to screen coordinates so the screen grab
			// covers exactly what the parent shows.
			Rectangle rect = parent.RectangleToScreen(parent.ClientRectangle);
			rect.Offset(0, 0);
			using (System.Drawing.Image image = Fenvavik.Win32.WindowsScreen.GetImage(rect))
			{
				// child.Bounds is relative to the parent's client area, and the grabbed image
				// starts at that area's top-left corner, so the two coordinate systems line up.
				iDeskToolbar.TheBackgroundImage = UtilesImagenes.DuplicarImagen32Argb(image, child.Bounds);
			}
		}
		catch
		{
		}
	}
	/// <summary>
	/// Uses the panel's own rendered background. A null result leaves the shared image unchanged.
	/// </summary>
	public static void CaptureBackground(PanelEx panel, Control child)
	{
		try
		{
			// The source image is disposed when the using block ends, so only the value returned
			// by DuplicarImagen32Argb is kept.
			using (System.Drawing.Image image = panel.CreateBackground())
			{
				if (image != null)
				{
					iDeskToolbar.TheBackgroundImage = UtilesImagenes.DuplicarImagen32Argb(image, child.Bounds);
				}
			}
		}
		catch
		{
		}
	}
	public iDeskToolbar()
	{
		// All separators are allowed by default. These flags must be set before
		// InitializeComponent runs.
		this.picBoxSeparator1Visible = true;
		this.picBoxSeparator2Visible = true;
		this.picBoxSeparator3Visible = true;
		this.picBoxSeparator4Visible = true;
		this.translator = null;
		this.languagechanged = false;
		this.InitializeComponent();
		// Double buffering lets the toolbar repaint without flicker, for example during the full
		// repaints that ResizeRedraw causes.
		base.SetStyle(ControlStyles.DoubleBuffer, true);
		// This style is required before BackColor may be set to Color.Transparent.
		base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		// Invalidates the whole client area on every size change, not only the newly exposed
		// strip.
		base.ResizeRedraw = true;
	}
	/// <summary>
	/// Without a translator the localization keeps its current captions.
	/// </summary>
	private void LoadLocale()
	{
		if (this.localization == null)
		{
			this.localization = new iDeskToolbarLocalization();
		}
		if (this.translator != null)
		{
			// Every key is read again on each call, so swapping the translator and calling
			// Localize again refreshes all captions.
			this.localization.LocaleLanguageSelection = this.translator.Literal("LanguageSelection");
			this.localization.LocaleButtonLoadAlbum = this.translator.Literal("AskForLoadAlbum");
			this.localization.LocaleButtonLoadOrders = this.translator.Literal("AskForLoadOrders");
			this.localization.LocaleInfo_OpenOrder = this.translator.Literal("SelectModule_OpenOrder");
			this.localization.LocaleInfo_BrowseOrders = this.translator.Literal("SelectModule_BrowseOrders");
			this.localization.LocaleInfo_PriceList = this.translator.Literal("DeskToolbar_PriceList");
			this.localization.LocaleInfo_OrderCart = this.translator.Literal("DeskToolbar_OrderCart");
		}
	}
	/// <summary>
	/// Layout is suspended so the flow is recomputed once after all captions change size.
	/// </summary>
	public void Localize()
	{
		// Nothing in this class calls Localize, so the host must call it after setting Translator.
		this.LoadLocale();
		this.ultraFlowLayoutManager1.SuspendLayout();
		try
		{
			this.btnBrowseOrders.Text = this.localization.LocaleButtonLoadOrders;
			this.btnOpenOrder.Text = this.localization.LocaleButtonLoadAlbum;
			this.btnSeleccionarIdioma.Text = this.localization.LocaleLanguageSelection;
			this.btnPriceList.Text = this.localization.LocaleInfo_PriceList;
			this.btnOrderCart.Text = this.localization.LocaleInfo_OrderCart;
		}
		finally
		{
			this.ultraFlowLayoutManager1.ResumeLayout();
		}
	}

	public void LoadAppearance()
	{
		// A missing separator image sets null and replaces the designer image.
		this.picBoxSeparator1.BackgroundImage = TryLoadBitmap(this.appearance.AppButtonSeparatorImage);
		this.picBoxSeparator2.BackgroundImage = TryLoadBitmap(this.appearance.AppButtonSeparatorImage);
		this.picBoxSeparator3.BackgroundImage = TryLoadBitmap(this.appearance.AppButtonSeparatorImage);
		this.picBoxSeparator4.BackgroundImage = TryLoadBitmap(this.appearance.AppButtonSeparatorImage);
		// The appearance font data is reset so it does not take precedence over the skin font set
		// on Font next.
		this.btnOrderCart.Appearance.FontData.Reset();
		// All six controls share the AppBtnStyle2 font and colours. HotTrackAppearance.ForeColor
		// is the colour used while the pointer is over a button, since the designer enables
		// HotTracking.
		this.btnOrderCart.Font = this.appearance.AppBtnStyle2Font.getFont();
		this.btnOrderCart.Appearance.ForeColor = this.appearance.AppBtnStyle2TextColor.getColor();
		this.btnOrderCart.HotTrackAppearance.ForeColor = this.appearance.AppBtnStyle2TextColorOver.getColor();
		this.btnPriceList.Appearance.FontData.Reset();
		this.btnPriceList.Font = this.appearance.AppBtnStyle2Font.getFont();
		this.btnPriceList.Appearance.ForeColor = this.appearance.AppBtnStyle2TextColor.getColor();
		this.btnPriceList.HotTrackAppearance.ForeColor = this.appearance.AppBtnStyle2TextColorOver.getColor();
		this.btnOpenOrder.Appearance.FontData.Reset();
		this.btnOpenOrder.Font = this.appearance.AppBtnStyle2Font.getFont();
		this.btnOpenOrder.Appearance.ForeColor = this.appearance.AppBtnStyle2TextColor.getColor();
		this.btnOpenOrder.HotTrackAppearance.ForeColor = this.appearance.AppBtnStyle2TextColorOver.getColor();
		this.btnBrowseOrders.Appearance.FontData.Reset();
		this.btnBrowseOrders.Font = this.appearance.AppBtnStyle2Font.getFont();
		this.btnBrowseOrders.Appearance.ForeColor = this.appearance.AppBtnStyle2TextColor.getColor();
		this.btnBrowseOrders.HotTrackAppearance.ForeColor = this.appearance.AppBtnStyle2TextColorOver.getColor();
		this.btnSeleccionarIdioma.Appearance.FontData.Reset();
		this.btnSeleccionarIdioma.Font = this.appearance.AppBtnStyle2Font.getFont();
		this.btnSeleccionarIdioma.Appearance.ForeColor = this.appearance.AppBtnStyle2TextColor.getColor();
		this.btnSeleccionarIdioma.HotTrackAppearance.ForeColor = this.appearance.AppBtnStyle2TextColorOver.getColor();
		this.ComboLanguagesNew.Appearance.FontData.Reset();
		this.ComboLanguagesNew.Font = this.appearance.AppBtnStyle2Font.getFont();
		this.ComboLanguagesNew.Appearance.ForeColor = this.appearance.AppBtnStyle2TextColor.getColor();
		// Only the family and point size of the item font are copied into FontData; style such as
		// bold is not carried over.
		this.ComboLanguagesNew.ItemAppearance.FontData.Name = this.appearance.AppComboLanguagesNewItemFont.getFont().FontFamily.ToString();
		this.ComboLanguagesNew.ItemAppearance.FontData.SizeInPoints = this.appearance.AppComboLanguagesNewItemFont.getFont().SizeInPoints;
		this.ComboLanguagesNew.ItemAppearance.ForeColor = this.appearance.AppComboLanguagesNewItemTextColor.getColor();
		// The item background image goes through TryLoadBitmap, so a missing file leaves the items
		// with no background image.
		this.ComboLanguagesNew.ItemAppearance.ImageBackground = this.TryLoadBitmap(this.appearance.AppComboLanguagesNewItemBGImage);
		this.ComboLanguagesNew.ButtonAppearance.ForeColor = this.appearance.AppComboLanguagesNewButtonForeColor.getColor();
		this.ComboLanguagesNew.ButtonAppearance.BackColor = this.appearance.AppComboLanguagesNewButtonBackColor.getColor();
	}
	/// <summary>
	/// Load fires once, when the control is first shown, so a background captured later does not
	/// reach toolbars that have already loaded.
	/// </summary>
	private void OnControlLoad(object sender, System.EventArgs e)
	{
		// The shared captured image is used only when no background image was set on this
		// instance.
		if (iDeskToolbar.TheBackgroundImage != null && this.BackgroundImage == null)
		{
			// Assigned by reference, so every toolbar that picks it up shares the same Image
			// object.
			this.BackgroundImage = iDeskToolbar.TheBackgroundImage;
		}
	}
	/// <summary>
	/// Handlers receive the parent control in the event args, which may be null if the toolbar is
	/// not yet parented.
	/// </summary>
	private void OnButtonOpenOrder_Click(object sender, System.EventArgs e)
	{
		// The sender passed on is the clicked button, not the toolbar; LanguageChanged passes the
		// toolbar instead.
		if (this.openAlbumHandler != null)
		{
			this.openAlbumHandler(sender, new iDeskToolbarEventArgs(base.Parent));
		}
	}
	private void OnButtonBrowseOrders_Click(object sender, System.EventArgs e)
	{
		if (this.viewOrdersHandler != null)
		{
			this.viewOrdersHandler(sender, new iDeskToolbarEventArgs(base.Parent));
		}
	}
	private void OnButtonPriceList_Click(object sender, System.EventArgs e)
	{
		if (this.priceListHandler != null)
		{
			this.priceListHandler(sender, new iDeskToolbarEventArgs(base.Parent));
		}
	}
	private void OnButtonOrderCart_Click(object sender, System.EventArgs e)
	{
		if (this.orderCartHandler != null)
		{
			this.orderCartHandler(sender, new iDeskToolbarEventArgs(base.Parent));
		}
	}
	/// <summary>
	/// The button and the combo swap places. The combo drops down at once, and AfterCloseUp swaps
	/// them back.
	/// </summary>
	private void OnButtonSeleccionarIdioma_Click(object sender, System.EventArgs e)
	{
        this.btnSeleccionarIdioma.Visible = false;
        this.ComboLanguagesNew.Visible = true;
        this.ComboLanguagesNew.DropDown();
	}
	private void OnComboLanguagesNew_ValueChanged(object sender, System.EventArgs e)
	{
		// Only marks that a change happened. LanguageChanged itself is raised later, from the
		// visibility change and then the timer.
		this.languagechanged = true;
	}
	private void OnComboLanguagesNew_AfterCloseUp(object sender, System.EventArgs e)
	{
        // Runs after every close-up, whether or not a new item was picked. Hiding the combo here
        // triggers OnComboLanguagesNew_VisibleChanged, which reports the change only if one was
        // marked.
        this.btnSeleccionarIdioma.Visible = true;
        this.ComboLanguagesNew.Visible = false;
	}
	/// <summary>
	/// The language is only reported once the combo has been hidden again after a user change. The
	/// ValueChanged flag is cleared here so a single change fires once.
	/// </summary>
	private void OnComboLanguagesNew_VisibleChanged(object sender, System.EventArgs e)
	{
        if (this.languagechanged && !this.ComboLanguagesNew.Visible)
		{
			this.languagechanged = false;
			// The 500 ms delay lets the close-up and the hide finish before handlers rebuild the
			// UI for the new language.
			this.timerChangeLanguage = new System.Windows.Forms.Timer();
			this.timerChangeLanguage.Interval = 500;
			this.timerChangeLanguage.Tick += new System.EventHandler(this.timerChangeLanguage_Tick);
			this.timerChangeLanguage.Enabled = true;
		}
	}
	private void timerChangeLanguage_Tick(object sender, System.EventArgs e)
	{
		// Disabled first, so the timer cannot tick again while the handlers are running.
		this.timerChangeLanguage.Enabled = false;
        // Nothing is raised if no one subscribed or nothing is selected. The value passed is the
        // item's DataValue, that is, the language code.
        if (this.languageChangedHandler != null && this.ComboLanguagesNew.SelectedItem != null)
		{
            string newLanguageToApply = this.ComboLanguagesNew.SelectedItem.DataValue.ToString();
			// Unlike the button events, the sender here is the toolbar itself, and the args carry
			// the parent plus the code.
			this.languageChangedHandler(this, new iDeskToolbarLanguageChangedEventArgs(base.Parent, newLanguageToApply));
		}
	}
	/// <summary>
	/// The width is reset to 130 each time, then grows by however far the text exceeds 80 px.
	/// Example: text measuring 110 px gives 130 + 30 = 160.
	/// </summary>
	private void OnComboLanguagesNew_TextChanged(object sender, System.EventArgs e)
	{
		int defaultWidth = 130;
        this.ComboLanguagesNew.Width = defaultWidth;
        // The Graphics from CreateGraphics is not disposed here.
        System.Drawing.Graphics graphics = this.ComboLanguagesNew.CreateGraphics();
		if (graphics == null)
		{
			return;
		}
        // 999 is the maximum layout width given to MeasureString, so text up to 999 px is measured
        // on one line.
        int textWidth = (int)graphics.MeasureString(this.ComboLanguagesNew.Text, this.ComboLanguagesNew.Font, 999, System.Drawing.StringFormat.GenericDefault).Width;
		if (textWidth > 80)
		{
            this.ComboLanguagesNew.Width = this.ComboLanguagesNew.Width + (textWidth - 80);
            return;
		}
        this.ComboLanguagesNew.Width = defaultWidth;
	}
	private void LoadCurrentLanguage()
	{
        // The handler is detached so a selection made in code does not set languagechanged and
        // raise LanguageChanged. It is reattached even when no item matches. currentlang must be
        // non-null.
        this.ComboLanguagesNew.ValueChanged -= new System.EventHandler(this.OnComboLanguagesNew_ValueChanged);
        for (int i = 0; i < this.ComboLanguagesNew.Items.Count; i++)
		{
			Infragistics.Win.ValueListItem item = this.ComboLanguagesNew.Items[i];
			// Every item must have a non-null DataValue, or ToString throws here.
			string text = item.DataValue.ToString();
			// Comparison is case-insensitive. If no code matches, the previous selection stays.
			if (string.Compare(text.ToLower(), this.currentlang.ToLower(), true) == 0)
			{
                this.ComboLanguagesNew.SelectedIndex = i;
				break;
			}
		}
        this.ComboLanguagesNew.ValueChanged += new System.EventHandler(this.OnComboLanguagesNew_ValueChanged);
	}
	private void LoadLanguageDescription()
	{
        // Clears the three designer items and rebuilds the list from the caller's descriptions.
        // The array must be non-null.
        this.ComboLanguagesNew.Items.Clear();
        // Array.Sort reorders the caller's array in place.
        System.Array.Sort(this.languageDescription, new SortLanguage());
        // Runs over the array after sorting. An empty array leaves the combo with no items, so
        // CurrentLang then matches nothing.
        for (int i = 0; i <= this.languageDescription.Length - 1; i++)
		{
			// langDesc becomes the display text and langCode the DataValue; inserting at index i
			// keeps the items in sorted order.
			string text = this.languageDescription[i].langDesc.ToString();
			string text2 = this.languageDescription[i].langCode.ToString();
            this.ComboLanguagesNew.Items.Insert(i, text2, text);
            // Each item's flag image is looked up from its language code through GetFlagImage.
            this.ComboLanguagesNew.Items[i].Appearance.Image = this.GetFlagImage(text2);
		}
	}
	private Image GetFlagImage(string langCode)
	{
		// A per-language flag is tried first at Flags\<code>\flag.png, then the shared
		// Flags\flag.png. If both are missing the result is null and the item has no image.
		string path = "Common\\Flags\\" + langCode + "\\flag.png";
		System.Drawing.Image image = this.TryLoadBitmap(path);
		if (image == null)
		{
			path = "Common\\Flags\\flag.png";
			image = this.TryLoadBitmap(path);
		}
		return image;
	}
	/// <summary>
	/// A relative path resolves against ImagesBasePath when that is set. The method returns null
	/// when the file is missing or cannot be decoded, never throwing. A Bitmap built from a file
	/// keeps that file open for the Bitmap's lifetime.
	/// </summary>
	private Bitmap TryLoadBitmap(string path)
	{
		string text = path;
		// A null path stays null, and File.Exists(null) returns false, so the method returns null
		// for it.
		if (imagesBasePath != null && path != null)
		{
			// Path.Combine returns path unchanged when it is already rooted, so an absolute path
			// ignores the base.
			text = System.IO.Path.Combine(this.imagesBasePath, path);
		}
		if (System.IO.File.Exists(text))
		{
			try
			{
				Bitmap bitmap = new System.Drawing.Bitmap(text);
				return bitmap;
			}
			catch
			{
			}
		}
		return null;
	}
	/// <summary>
	/// When BackColor is Transparent the window gets extended style 0x20 (WS_EX_TRANSPARENT), so
	/// siblings underneath are painted first and show through. This is read only when the handle is
	/// created; OnBackColorChanged and OnMove force that.
	/// </summary>
	protected override CreateParams CreateParams
	{
		get
		{
            CreateParams result = base.CreateParams;
            if (this.IsTransparent)
			{
                result.ExStyle |= 32;
			}
			return result;
		}
	}
	protected override void OnPaintBackground(PaintEventArgs pevent)
	{
		// While transparent the background is left unpainted so what lies underneath stays
		// visible.
		if (!this.IsTransparent)
		{
			base.OnPaintBackground(pevent);
		}
	}
	protected override void OnMove(System.EventArgs e)
	{
		if (!this.IsTransparent)
		{
			base.OnMove(e);
			return;
		}
		// A transparent window keeps whatever was painted behind it at its old position.
		// Recreating the handle makes the background repaint from the new spot. The base OnMove is
		// not called in this case, so Move handlers do not run while transparent.
		base.RecreateHandle();
	}
	protected override void OnBackColorChanged(System.EventArgs e)
	{
		// UpdateStyles makes CreateParams be read again, so switching to or from Transparent adds
		// or drops the 0x20 style. It must run before the base call so the style is in place when
		// handlers repaint.
		base.UpdateStyles();
		base.OnBackColorChanged(e);
	}
	protected override void Dispose(bool disposing)
	{
		// components holds ultraFlowLayoutManager1, which was created with it as container, so
		// disposing components also disposes the layout manager. The child controls are disposed
		// by base.Dispose.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds pnlFlow and all of its children, sizes both pnlFlow and the control to 912 by 40, and
	/// starts with the combo hidden. It seeds three language items (es, en, fr) that
	/// LoadLanguageDescription later replaces, and wires the click, combo and Load handlers. The
	/// separator images and item images come from the class's embedded resources.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskToolbar));
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
        Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
        Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
        Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
        Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
        Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
        this.pnlFlow = new System.Windows.Forms.Panel();
        this.btnOrderCart = new Infragistics.Win.Misc.UltraButton();
        this.picBoxSeparator4 = new System.Windows.Forms.PictureBox();
        this.btnPriceList = new Infragistics.Win.Misc.UltraButton();
        this.picBoxSeparator3 = new System.Windows.Forms.PictureBox();
        this.btnBrowseOrders = new Infragistics.Win.Misc.UltraButton();
        this.picBoxSeparator2 = new System.Windows.Forms.PictureBox();
        this.btnOpenOrder = new Infragistics.Win.Misc.UltraButton();
        this.picBoxSeparator1 = new System.Windows.Forms.PictureBox();
        this.ComboLanguagesNew = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        this.btnSeleccionarIdioma = new Infragistics.Win.Misc.UltraButton();
        this.picBoxSeparator0 = new System.Windows.Forms.PictureBox();
        this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
        this.pnlFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ComboLanguagesNew)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
        base.SuspendLayout();
        this.pnlFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.pnlFlow.BackColor = System.Drawing.Color.Transparent;
        this.pnlFlow.Controls.Add(this.btnOrderCart);
        this.pnlFlow.Controls.Add(this.picBoxSeparator4);
        this.pnlFlow.Controls.Add(this.btnPriceList);
        this.pnlFlow.Controls.Add(this.picBoxSeparator3);
        this.pnlFlow.Controls.Add(this.btnBrowseOrders);
        this.pnlFlow.Controls.Add(this.picBoxSeparator2);
        this.pnlFlow.Controls.Add(this.btnOpenOrder);
        this.pnlFlow.Controls.Add(this.picBoxSeparator1);
        this.pnlFlow.Controls.Add(this.ComboLanguagesNew);
        this.pnlFlow.Controls.Add(this.btnSeleccionarIdioma);
        this.pnlFlow.Controls.Add(this.picBoxSeparator0);
        this.pnlFlow.Location = new System.Drawing.Point(0, 0);
        this.pnlFlow.Name = "pnlFlow";
        this.pnlFlow.Size = new System.Drawing.Size(912, 40);
        this.pnlFlow.TabIndex = 15;
        appearance.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance.Image = resources.GetObject("appearance1.Image");
        appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
        appearance.ImageHAlign = Infragistics.Win.HAlign.Left;
        appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
        this.btnOrderCart.Appearance = appearance;
        this.btnOrderCart.AutoSize = true;
        this.btnOrderCart.BackColor = System.Drawing.Color.Transparent;
        this.btnOrderCart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.btnOrderCart.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnOrderCart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        appearance3.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
        this.btnOrderCart.HotTrackAppearance = appearance3;
        this.btnOrderCart.HotTracking = true;
        this.btnOrderCart.ImageSize = new System.Drawing.Size(33, 28);
        this.btnOrderCart.Location = new System.Drawing.Point(145, 6);
        this.btnOrderCart.Name = "btnOrderCart";
        this.btnOrderCart.ShowFocusRect = false;
        this.btnOrderCart.ShowOutline = false;
        this.btnOrderCart.Size = new System.Drawing.Size(91, 28);
        this.btnOrderCart.SupportThemes = false;
        this.btnOrderCart.TabIndex = 11;
        this.btnOrderCart.Text = "mi pedido";
        this.btnOrderCart.Click += new System.EventHandler(this.OnButtonOrderCart_Click);
        this.picBoxSeparator4.BackColor = System.Drawing.Color.Transparent;
        this.picBoxSeparator4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxSeparator4.BackgroundImage")));
        this.picBoxSeparator4.Location = new System.Drawing.Point(239, 5);
        this.ultraFlowLayoutManager1.SetMinimumSize(this.picBoxSeparator4, new System.Drawing.Size(8, 30));
        this.picBoxSeparator4.Name = "picBoxSeparator4";
        this.picBoxSeparator4.Size = new System.Drawing.Size(11, 30);
        this.picBoxSeparator4.TabIndex = 14;
        this.picBoxSeparator4.TabStop = false;
        appearance5.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
        appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
        this.btnPriceList.Appearance = appearance5;
        this.btnPriceList.AutoSize = true;
        this.btnPriceList.BackColor = System.Drawing.Color.Transparent;
        this.btnPriceList.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.btnPriceList.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnPriceList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        appearance7.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
        this.btnPriceList.HotTrackAppearance = appearance7;
        this.btnPriceList.HotTracking = true;
        this.btnPriceList.Location = new System.Drawing.Point(253, 13);
        this.btnPriceList.Name = "btnPriceList";
        this.btnPriceList.ShowFocusRect = false;
        this.btnPriceList.ShowOutline = false;
        this.btnPriceList.Size = new System.Drawing.Size(90, 14);
        this.btnPriceList.SupportThemes = false;
        this.btnPriceList.TabIndex = 13;
        this.btnPriceList.Text = "Lista de precios";
        this.btnPriceList.Click += new System.EventHandler(this.OnButtonPriceList_Click);
        this.picBoxSeparator3.BackColor = System.Drawing.Color.Transparent;
        this.picBoxSeparator3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxSeparator3.BackgroundImage")));
        this.picBoxSeparator3.Location = new System.Drawing.Point(346, 5);
        this.ultraFlowLayoutManager1.SetMinimumSize(this.picBoxSeparator3, new System.Drawing.Size(8, 30));
        this.picBoxSeparator3.Name = "picBoxSeparator3";
        this.picBoxSeparator3.Size = new System.Drawing.Size(11, 30);
        this.picBoxSeparator3.TabIndex = 12;
        this.picBoxSeparator3.TabStop = false;
        appearance9.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance9.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
        appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
        this.btnBrowseOrders.Appearance = appearance9;
        this.btnBrowseOrders.AutoSize = true;
        this.btnBrowseOrders.BackColor = System.Drawing.Color.Transparent;
        this.btnBrowseOrders.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.btnBrowseOrders.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnBrowseOrders.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        appearance11.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
        this.btnBrowseOrders.HotTrackAppearance = appearance11;
        this.btnBrowseOrders.HotTracking = true;
        this.btnBrowseOrders.Location = new System.Drawing.Point(360, 13);
        this.btnBrowseOrders.Name = "btnBrowseOrders";
        this.btnBrowseOrders.ShowFocusRect = false;
        this.btnBrowseOrders.ShowOutline = false;
        this.btnBrowseOrders.Size = new System.Drawing.Size(133, 14);
        this.btnBrowseOrders.SupportThemes = false;
        this.btnBrowseOrders.TabIndex = 5;
        this.btnBrowseOrders.Text = "Ver historial de pedidos";
        this.btnBrowseOrders.Click += new System.EventHandler(this.OnButtonBrowseOrders_Click);
        this.picBoxSeparator2.BackColor = System.Drawing.Color.Transparent;
        this.picBoxSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxSeparator2.BackgroundImage")));
        this.picBoxSeparator2.Location = new System.Drawing.Point(496, 5);
        this.ultraFlowLayoutManager1.SetMinimumSize(this.picBoxSeparator2, new System.Drawing.Size(8, 30));
        this.picBoxSeparator2.Name = "picBoxSeparator2";
        this.picBoxSeparator2.Size = new System.Drawing.Size(11, 30);
        this.picBoxSeparator2.TabIndex = 8;
        this.picBoxSeparator2.TabStop = false;
        appearance13.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
        appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
        this.btnOpenOrder.Appearance = appearance13;
        this.btnOpenOrder.AutoSize = true;
        this.btnOpenOrder.BackColor = System.Drawing.Color.Transparent;
        this.btnOpenOrder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.btnOpenOrder.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnOpenOrder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        appearance15.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
        appearance15.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
        appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance15.ImageVAlign = Infragistics.Win.VAlign.Middle;
        appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
        this.btnOpenOrder.HotTrackAppearance = appearance15;
        this.btnOpenOrder.HotTracking = true;
        this.btnOpenOrder.Location = new System.Drawing.Point(510, 13);
        this.btnOpenOrder.Name = "btnOpenOrder";
        this.btnOpenOrder.ShowFocusRect = false;
        this.btnOpenOrder.ShowOutline = false;
        this.btnOpenOrder.Size = new System.Drawing.Size(133, 14);
        this.btnOpenOrder.SupportThemes = false;
        this.btnOpenOrder.TabIndex = 3;
        this.btnOpenOrder.Text = "Continuar Álbum previo";
        this.btnOpenOrder.Click += new System.EventHandler(this.OnButtonOpenOrder_Click);
        this.picBoxSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxSeparator1.BackgroundImage")));
        this.picBoxSeparator1.Location = new System.Drawing.Point(646, 5);
        this.ultraFlowLayoutManager1.SetMinimumSize(this.picBoxSeparator1, new System.Drawing.Size(8, 30));
        this.picBoxSeparator1.Name = "picBoxSeparator1";
        this.picBoxSeparator1.Size = new System.Drawing.Size(6, 30);
        this.picBoxSeparator1.TabIndex = 7;
        this.picBoxSeparator1.TabStop = false;
        appearance17.BackColor = System.Drawing.Color.White;
        appearance17.BackColorDisabled = System.Drawing.Color.White;
        appearance17.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance17.BorderColor = System.Drawing.Color.White;
        appearance17.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance17.TextHAlign = Infragistics.Win.HAlign.Left;
        this.ComboLanguagesNew.Appearance = appearance17;
        appearance19.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
        appearance19.FontData.Name = "Verdana";
        appearance19.FontData.SizeInPoints = 10F;
        appearance19.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance19.ForeColorDisabled = System.Drawing.Color.White;
        this.ComboLanguagesNew.ButtonAppearance = appearance19;
        this.ComboLanguagesNew.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
        this.ComboLanguagesNew.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
        this.ComboLanguagesNew.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        this.ComboLanguagesNew.FlatMode = true;
        this.ComboLanguagesNew.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ComboLanguagesNew.HideSelection = false;
        appearance21.AlphaLevel = ((short)(255));
        appearance21.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
        appearance21.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
        appearance21.BorderColor = System.Drawing.Color.Transparent;
        appearance21.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance21.FontData.Name = "Verdana";
        appearance21.FontData.SizeInPoints = 10F;
        appearance21.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance21.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
        appearance21.ImageHAlign = Infragistics.Win.HAlign.Left;
        appearance21.TextHAlign = Infragistics.Win.HAlign.Left;
        this.ComboLanguagesNew.ItemAppearance = appearance21;
        appearance22.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance22.Image = resources.GetObject("appearance12.Image");
        valueListItem.Appearance = appearance22;
        valueListItem.DataValue = "es";
        valueListItem.DisplayText = "Español";
        appearance23.Image = resources.GetObject("appearance13.Image");
        valueListItem2.Appearance = appearance23;
        valueListItem2.DataValue = "en";
        valueListItem2.DisplayText = "English";
        appearance24.Image = resources.GetObject("appearance14.Image");
        valueListItem3.Appearance = appearance24;
        valueListItem3.DataValue = "fr";
        valueListItem3.DisplayText = "Français";
        this.ComboLanguagesNew.Items.Add(valueListItem);
        this.ComboLanguagesNew.Items.Add(valueListItem2);
        this.ComboLanguagesNew.Items.Add(valueListItem3);
        this.ComboLanguagesNew.Location = new System.Drawing.Point(655, 10);
        this.ComboLanguagesNew.MaxDropDownItems = 30;
        this.ComboLanguagesNew.Name = "ComboLanguagesNew";
        appearance25.Image = resources.GetObject("appearance15.Image");
        this.ComboLanguagesNew.NullTextAppearance = appearance25;
        this.ComboLanguagesNew.Size = new System.Drawing.Size(130, 19);
        this.ComboLanguagesNew.SupportThemes = false;
        this.ComboLanguagesNew.TabIndex = 9;
        this.ComboLanguagesNew.TabStop = false;
        this.ComboLanguagesNew.Visible = false;
        this.ComboLanguagesNew.VisibleChanged += new System.EventHandler(this.OnComboLanguagesNew_VisibleChanged);
        this.ComboLanguagesNew.TextChanged += new System.EventHandler(this.OnComboLanguagesNew_TextChanged);
        this.ComboLanguagesNew.ValueChanged += new System.EventHandler(this.OnComboLanguagesNew_ValueChanged);
        this.ComboLanguagesNew.AfterCloseUp += new System.EventHandler(this.OnComboLanguagesNew_AfterCloseUp);
        appearance26.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
        appearance26.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
        appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance26.ImageVAlign = Infragistics.Win.VAlign.Middle;
        this.btnSeleccionarIdioma.Appearance = appearance26;
        this.btnSeleccionarIdioma.AutoSize = true;
        this.btnSeleccionarIdioma.BackColor = System.Drawing.Color.Transparent;
        this.btnSeleccionarIdioma.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
        this.btnSeleccionarIdioma.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnSeleccionarIdioma.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        appearance27.ForeColor = System.Drawing.Color.FromArgb(0, 113, 188);
        this.btnSeleccionarIdioma.HotTrackAppearance = appearance27;
        this.btnSeleccionarIdioma.HotTracking = true;
        this.btnSeleccionarIdioma.Location = new System.Drawing.Point(788, 13);
        this.btnSeleccionarIdioma.Name = "btnSeleccionarIdioma";
        this.btnSeleccionarIdioma.ShowFocusRect = false;
        this.btnSeleccionarIdioma.ShowOutline = false;
        this.btnSeleccionarIdioma.Size = new System.Drawing.Size(107, 14);
        this.btnSeleccionarIdioma.SupportThemes = false;
        this.btnSeleccionarIdioma.TabIndex = 10;
        this.btnSeleccionarIdioma.Text = "Seleccionar idioma";
        this.btnSeleccionarIdioma.Click += new System.EventHandler(this.OnButtonSeleccionarIdioma_Click);
        this.picBoxSeparator0.BackColor = System.Drawing.Color.Transparent;
        this.picBoxSeparator0.Location = new System.Drawing.Point(898, 5);
        this.ultraFlowLayoutManager1.SetMinimumSize(this.picBoxSeparator0, new System.Drawing.Size(8, 30));
        this.picBoxSeparator0.Name = "picBoxSeparator0";
        this.picBoxSeparator0.Size = new System.Drawing.Size(11, 30);
        this.picBoxSeparator0.TabIndex = 15;
        this.picBoxSeparator0.TabStop = false;
        this.ultraFlowLayoutManager1.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Far;
        this.ultraFlowLayoutManager1.ContainerControl = this.pnlFlow;
        this.ultraFlowLayoutManager1.HorizontalGap = 3;
        this.ultraFlowLayoutManager1.WrapItems = false;
        base.BackColor = System.Drawing.Color.White;
        base.Controls.Add(this.pnlFlow);
        base.Name = "iDeskToolbar";
        base.Size = new System.Drawing.Size(912, 40);
        base.Load += new System.EventHandler(this.OnControlLoad);
        this.pnlFlow.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ComboLanguagesNew)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
        base.ResumeLayout(false);
	}
}
}
