/*
 * Builds a tab control with four tabs keyed IMAGES, CLIPARTS, TEXTURES and MASKS, each holding one
 * scrolling FlowLayoutPanel that receives the material tiles. LoadMaterial fills those panels.
 * Items gathers the tiles from every tab so that the parent form and the localization can be
 * passed on to each of them. The Can* setters hide or show tabs through UpdateTabs, and every
 * change of flags, tab or texts ends in UpdateButtons, which uses the active tab's key to decide
 * whether the add button shows and which size hint appears. The add button only raises
 * AddMaterialClick, so the subscriber performs the actual add.
 */
namespace fenvavik.iDesk.MaterialNavigator
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using fenvavik.OrderModel;
	using fenvavik.ProductModel.Material;
	using fenvavik.utils.Database;
	using fenvavik.utils.MultiLanguage;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinTabControl;

	/// <summary>
	/// The material palette: one tab per kind (IMAGES, CLIPARTS, TEXTURES for backgrounds, MASKS) with a
	/// tile (MaterialItemControl) per material of the laboratory, each downloading its package when
	/// asked; the add button raises AddMaterialClick for the active tab. The Can* flags show the tabs
	/// and the CanUser* flags the add button on them.
	/// </summary>
	public class iDeskMaterialNavigatorView : UserControl
	{
		public delegate void AddMaterialClickEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised with this view as sender whenever the add button is clicked, whatever tab is
		/// active.
		/// </summary>
		public event AddMaterialClickEventHandler AddMaterialClick;

		public UltraTabControl tcPaletaMaterial;
		public UltraButton btnClose;
		public UltraButton btnAddMaterial;
		private UltraLabel lbInfo;
		private Panel pnlBottom;

		/// <summary>
		/// bd, parent, ideskconfig, translator and messageBoxControl are kept only so they can be
		/// handed to each tile that LoadMaterial creates.
		/// </summary>
		private AccessDatabase bd;
		private iDeskMaterialNavigatorController parent;
		private iDeskMaterialNavigatorLocalization localization;
		private DiccionarioPlus translator;
		private Config ideskconfig;
		private iDeskMessageBoxControllerNew messageBoxControl;
		/// <summary>
		/// Stays null until TheParentForm is set. Tiles created before that get the form later
		/// through the setter.
		/// </summary>
		private Form theParentForm;

		/// <summary>
		/// All flags start true, so every tab and the add button are available until a caller turns
		/// them off.
		/// </summary>
		private bool canAddImages = true, canAddCliparts = true, canAddMasks = true, canAddBackgrounds = true, canAddLayouts = true;
		private bool canUserAddImages = true, canUserAddCliparts = true, canUserAddMasks = true, canUserAddBackgrounds = true, canUserAddLayouts = true;

		public iDeskMaterialNavigatorView(AccessDatabase bd, OrderWebServices.OrderWebServices wsOrders, CustomerWebServices.CustomerWebServices wsCustomers,
			iDeskMaterialNavigatorController parent, iDeskMaterialNavigatorAppearance appearance, iDeskMaterialNavigatorLocalization localization,
			DiccionarioPlus translator, Laboratory laboratory, UserConfig userconfig, Config ideskconfig, iDeskMessageBoxControllerNew messageBoxControl,
			IDeskSoftwareConfig softwareConfig)
		{
			this.bd = bd;
			this.parent = parent;
			this.localization = localization;
			this.translator = translator;
			this.ideskconfig = ideskconfig;
			this.messageBoxControl = messageBoxControl;

			this.Size = new Size(720, 520);
			this.BackColor = Color.White;
			this.tcPaletaMaterial = new UltraTabControl { Dock = DockStyle.Fill };
			// These key strings are the lookup keys used by Panel, UpdateTabs, UpdateButtons and
			// CurrentUIMaterialType. Localize later replaces only the visible tab text.
			foreach (string key in new string[] { "IMAGES", "CLIPARTS", "TEXTURES", "MASKS" })
			{
				UltraTab tab = this.tcPaletaMaterial.Tabs.Add(key, key);
				// Panel depends on this FlowLayoutPanel being the first control of the tab page.
				tab.TabPage.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Name = "pnl" + key });
			}
			this.btnClose = new UltraButton { Dock = DockStyle.Right, Width = 120 };
			this.btnAddMaterial = new UltraButton { Dock = DockStyle.Left, Width = 160 };
			this.lbInfo = new UltraLabel { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
			this.pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
			// lbInfo, first in the collection, is docked last, so it fills the gap between the add
			// button on the left and the close button on the right.
			this.pnlBottom.Controls.AddRange(new Control[] { this.lbInfo, this.btnAddMaterial, this.btnClose });
			this.Controls.Add(this.tcPaletaMaterial);
			// The bottom panel, added after the Fill tab control, is docked first, so the tabs
			// take the space above it.
			this.Controls.Add(this.pnlBottom);

			this.btnAddMaterial.Click += new EventHandler(this.OnButtonAddMaterial_Click);
			this.tcPaletaMaterial.SelectedTabChanged += delegate { this.UpdateButtons(); };
			// Localize reads localization without a null check, so a null localization fails here.
			// Both calls end in UpdateButtons.
			this.Localize();
			this.UpdateTabs();
		}

		public Form TheParentForm
		{
			set
			{
				this.theParentForm = value;
				// Passes the form to the tiles that already exist; tiles created later receive it
				// in their constructor.
				foreach (MaterialItemControl item in this.Items())
					item.TheParentForm = value;
			}
		}

		/// <summary>Opens the palette on the tab of that kind of material.</summary>
		public UIMaterialType CurrentUIMaterialType
		{
			set
			{
				// Images, Cliparts and Masks map to their own tabs, and any other value goes to
				// TEXTURES. If the target tab is hidden, the active tab stays as it was.
				string key = value == UIMaterialType.Images ? "IMAGES" : value == UIMaterialType.Cliparts ? "CLIPARTS" : value == UIMaterialType.Masks ? "MASKS" : "TEXTURES";
				UltraTab tab = this.tcPaletaMaterial.Tabs[key];
				if (tab != null && tab.Visible)
					this.tcPaletaMaterial.ActiveTab = tab;
				this.UpdateButtons();
			}
		}

		/// <summary>
		/// Each of these setters reapplies the tab or button visibility at once. The Layouts pair
		/// only stores its value.
		/// </summary>
		public bool CanAddImages { get { return this.canAddImages; } set { this.canAddImages = value; this.UpdateTabs(); } }
		public bool CanAddCliparts { get { return this.canAddCliparts; } set { this.canAddCliparts = value; this.UpdateTabs(); } }
		public bool CanAddMasks { get { return this.canAddMasks; } set { this.canAddMasks = value; this.UpdateTabs(); } }
		public bool CanAddBackgrounds { get { return this.canAddBackgrounds; } set { this.canAddBackgrounds = value; this.UpdateTabs(); } }
		public bool CanAddLayouts { get { return this.canAddLayouts; } set { this.canAddLayouts = value; } }
		public bool CanUserAddImages { get { return this.canUserAddImages; } set { this.canUserAddImages = value; this.UpdateButtons(); } }
		public bool CanUserAddCliparts { get { return this.canUserAddCliparts; } set { this.canUserAddCliparts = value; this.UpdateButtons(); } }
		public bool CanUserAddMasks { get { return this.canUserAddMasks; } set { this.canUserAddMasks = value; this.UpdateButtons(); } }
		public bool CanUserAddBackgrounds { get { return this.canUserAddBackgrounds; } set { this.canUserAddBackgrounds = value; this.UpdateButtons(); } }
		public bool CanUserAddLayouts { get { return this.canUserAddLayouts; } set { this.canUserAddLayouts = value; } }

		/// <summary>
		/// One tile per material on the tab of its kind: cliparts, masks, and backgrounds and textures
		/// together.
		/// </summary>
		public void LoadMaterial(Material[] materials)
		{
			// Items returns a separate list, so tiles can be disposed here without changing the
			// collection being looped over. Every tile on every tab is removed first, so a second
			// call does not duplicate tiles.
			foreach (MaterialItemControl old in this.Items())
			{
				old.RemoveItem();
				old.Dispose();
			}
			foreach (Material material in materials)
			{
				// Clipart goes to CLIPARTS, Mask to MASKS, and every other type, for example a
				// background, goes to TEXTURES. Nothing is placed on IMAGES from here.
				string key = material.MaterialType == enumMaterialType.Clipart ? "CLIPARTS" : material.MaterialType == enumMaterialType.Mask ? "MASKS" : "TEXTURES";
				// The tile receives theParentForm as it is now, which is null if TheParentForm has
				// not been set yet.
				MaterialItemControl item = new MaterialItemControl(this.theParentForm, this.bd, this.parent, material, this.ideskconfig, this.translator, this.messageBoxControl);
				item.LoadLocalization(this.localization);
				this.Panel(key).Controls.Add(item);
			}
		}

		/// <summary>
		/// Each time the dialog opens: the first tab the user may see is the active one.
		/// </summary>
		public void Initialize()
		{
			UltraTab active = this.tcPaletaMaterial.ActiveTab;
			// Hiding a tab does not move the selection. When no tab is active or the active one is
			// hidden, the first visible tab in order is chosen, and if every tab is hidden the
			// selection stays unchanged.
			if (active == null || !active.Visible)
				foreach (UltraTab tab in this.tcPaletaMaterial.Tabs)
					if (tab.Visible)
					{
						this.tcPaletaMaterial.ActiveTab = tab;
						break;
					}
			this.UpdateButtons();
		}

		public void Localize()
		{
			// With no translator the tab falls back to the fixed text "Images".
			this.tcPaletaMaterial.Tabs["IMAGES"].Text = this.translator != null ? this.translator.Literal("DownloadMaterial_Images") : "Images";
			this.tcPaletaMaterial.Tabs["CLIPARTS"].Text = this.localization.LocaleMaterialCliparts;
			this.tcPaletaMaterial.Tabs["TEXTURES"].Text = this.localization.LocaleMaterialBackgrounds;
			this.tcPaletaMaterial.Tabs["MASKS"].Text = this.localization.LocaleMaterialMasks;
			this.btnClose.Text = this.localization.LocaleClose;
			this.btnAddMaterial.Text = this.localization.LocaleAddFromMyPC;
			foreach (MaterialItemControl item in this.Items())
				item.LoadLocalization(this.localization);
			this.UpdateButtons();
		}

		private FlowLayoutPanel Panel(string key)
		{
			return (FlowLayoutPanel)this.tcPaletaMaterial.Tabs[key].TabPage.Controls[0];
		}

		private System.Collections.Generic.List<MaterialItemControl> Items()
		{
			System.Collections.Generic.List<MaterialItemControl> items = new System.Collections.Generic.List<MaterialItemControl>();
			// Hidden tabs are scanned too, so their tiles still receive the form and the
			// localization.
			foreach (UltraTab tab in this.tcPaletaMaterial.Tabs)
				foreach (Control control in this.Panel(tab.Key).Controls)
					if (control is MaterialItemControl)
						items.Add((MaterialItemControl)control);
			return items;
		}

		private void UpdateTabs()
		{
			this.tcPaletaMaterial.Tabs["IMAGES"].Visible = this.canAddImages;
			this.tcPaletaMaterial.Tabs["CLIPARTS"].Visible = this.canAddCliparts;
			this.tcPaletaMaterial.Tabs["TEXTURES"].Visible = this.canAddBackgrounds;
			this.tcPaletaMaterial.Tabs["MASKS"].Visible = this.canAddMasks;
			this.UpdateButtons();
		}

		/// <summary>
		/// The add button shows on the tabs the user may add to; the size hint on cliparts and
		/// backgrounds.
		/// </summary>
		private void UpdateButtons()
		{
			UltraTab active = this.tcPaletaMaterial.ActiveTab;
			string key = active != null ? active.Key : "";
			// For example, with TEXTURES active and canUserAddBackgrounds false the button hides.
			// With no active tab the key is "", so the button hides and the hint is cleared.
			this.btnAddMaterial.Visible = (key == "IMAGES" && this.canUserAddImages) || (key == "CLIPARTS" && this.canUserAddCliparts)
				|| (key == "TEXTURES" && this.canUserAddBackgrounds) || (key == "MASKS" && this.canUserAddMasks);
			this.lbInfo.Text = key == "CLIPARTS" ? this.localization.LocaleInfoMaxClipartsSize : key == "TEXTURES" ? this.localization.LocaleInfoMaxBackgroundsSize : "";
		}

		private void OnButtonAddMaterial_Click(object sender, EventArgs e)
		{
			// With no subscriber the click does nothing.
			if (this.AddMaterialClick != null)
				this.AddMaterialClick(this, e);
		}
	}
}
