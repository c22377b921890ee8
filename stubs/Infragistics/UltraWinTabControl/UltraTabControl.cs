// Stand-in for the Infragistics library, written from our callers: UltraTabControl built on the Windows Forms
// TabControl, each UltraTab showing its UltraTabPageControl as a tab page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
	public class UltraTabPageControl : TabPage
	{
		public UltraTab Tab { get; internal set; }
	}

	/// <summary>Holds the controls meant for every tab; it is not shown as a tab.</summary>
	public class UltraTabSharedControlsPage : TabPage
	{
	}

	public class UltraTab : IKeyedItem
	{
		string text = "", key;
		bool visible = true;
		UltraTabPageControl page;

		public UltraTab() { }
		public UltraTab(bool createTabPage) { if (createTabPage) TabPage = new UltraTabPageControl(); }
		public UltraTab(string key, string text) : this(true) { this.key = key; Text = text; }

		internal UltraTabControl Control { get; set; }
		public string Key { get { return key ?? ""; } set { key = value; } }
		public string Text { get { return text; } set { text = value ?? ""; if (page != null) page.Text = text.Replace("&&", "&"); } }
		public UltraTabPageControl TabPage
		{
			get { return page; }
			set { page = value; if (page != null) { page.Tab = this; page.Text = text; page.ToolTipText = ToolTipText; } }
		}
		public bool Visible { get { return visible; } set { visible = value; if (Control != null) Control.SyncPages(); } }
		/// <summary>
		/// Only stored in this stub: a tab set to false can still be selected, unlike Infragistics,
		/// where a disabled tab cannot be.
		/// </summary>
		public bool Enabled { get; set; } = true;
		public int Index { get { return Control == null ? -1 : Control.Tabs.IndexOf(this); } }
		public string ToolTipText { get; set; }
		public object Tag { get; set; }
		public Appearance Appearance { get; set; }
		public Appearance ActiveAppearance { get; set; }
		public Appearance HotTrackAppearance { get; set; }
		public DefaultableInteger FixedWidth { get; set; }
		public DefaultableBoolean AllowMoving { get; set; }
		public bool Selected { get { return Control != null && Control.SelectedTab == this; } }
		public bool Active { get { return Selected; } }
	}

	public class UltraTabsCollection : KeyedItems<UltraTab>
	{
		readonly UltraTabControl owner;
		internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

		public UltraTab Add(string key, string text) { return Add(new UltraTab(key, text)); }
		public UltraTab Add(string key) { return Add(new UltraTab(key, key)); }
		protected override void OnAdded(UltraTab item) { item.Control = owner; }
		protected override void OnRemoved(UltraTab item) { item.Control = null; }
		protected override void OnChanged() { owner.SyncPages(); }
	}

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }
		public UltraTab Tab { get; private set; }
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class UltraTabControl : TabControl, ISupportInitialize
	{
		readonly UltraTabsCollection tabs;
		UltraTab selected;
		bool syncing;
		UltraTabSharedControlsPage shared;

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabControl() { tabs = new UltraTabsCollection(this); }

		public UltraTabsCollection Tabs { get { return tabs; } }
		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return shared; }
			// The shared page is only kept out of the tab pages, so its controls show on no tab in
			// this stub, unlike Infragistics, which shows them on every tab.
			set { shared = value; if (shared != null && TabPages.Contains(shared)) TabPages.Remove(shared); }
		}
		public new UltraTab SelectedTab
		{
			get { return selected; }
			set { if (value != null && value.TabPage != null && TabPages.Contains(value.TabPage)) base.SelectedTab = value.TabPage; }
		}
		public UltraTab ActiveTab { get { return SelectedTab; } set { SelectedTab = value; } }

		public Appearance Appearance { get; set; }
		public Appearance ActiveTabAppearance { get; set; }
		public Appearance ClientAreaAppearance { get; set; }
		public Appearance HotTrackAppearance { get; set; }
		/// <summary>
		/// Only Wizard changes anything here, by hiding the tab strip; the other styles draw as a
		/// plain Windows Forms tab control, unlike Infragistics, which draws each style its own
		/// way.
		/// </summary>
		public UltraTabControlStyle Style
		{
			get { return style; }
			set { style = value; PerformLayout(); }
		}
		UltraTabControlStyle style;
		/// <summary>The Wizard style shows no tab strip: the pages fill the control.</summary>
		public override Rectangle DisplayRectangle
		{
			get { return style == UltraTabControlStyle.Wizard ? ClientRectangle : base.DisplayRectangle; }
		}
		public ViewStyle ViewStyle { get; set; }
		public TabLayoutStyle TabLayoutStyle { get; set; }
		public TabOrientation TabOrientation
		{
			get { return orientation; }
			set { orientation = value; Alignment = value == TabOrientation.VerticalLeft ? TabAlignment.Left : TabAlignment.Top; }
		}
		TabOrientation orientation;
		public MultiRowSelectionStyle MultiRowSelectionStyle { get; set; }
		public DefaultableInteger InterRowSpacing { get; set; }
		public DefaultableInteger InterTabSpacing { get; set; }
		public DefaultableInteger SpaceAfterTabs { get; set; }
		public DefaultableInteger SpaceBeforeTabs { get; set; }
		public DefaultableInteger TabsPerRow { get; set; }
		public DefaultableInteger MaxVisibleTabRows { get; set; }
		public Size TabPadding { get; set; }
		public Size TabSize { get; set; }
		public Size ImageSize { get; set; }
		public EdgeMargins TabPageMargins { get; } = new EdgeMargins();
		public DefaultableBoolean ShowTabListButton { get; set; }
		public DefaultableBoolean ShowPartialTabs { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
		public ScaleImage ScaleImages { get; set; }
		public UIElementButtonStyle TabButtonStyle { get; set; }

		public void BeginInit() { }
		public void EndInit() { SyncPages(); }

		/// <summary>Shows the pages of the visible tabs in the order of the tabs.</summary>
		internal void SyncPages()
		{
			if (syncing) return;
			syncing = true;
			try
			{
				UltraTab keep = selected;
				int i = 0, fixedWidth = 0;
				foreach (UltraTab t in tabs)
				{
					// The widest FixedWidth of any tab sets one size for all tabs, as the Windows
					// Forms control has a single ItemSize, unlike Infragistics, where each tab
					// keeps its own width.
					fixedWidth = Math.Max(fixedWidth, t.FixedWidth.Value);
					if (t.TabPage == null) continue;
					if (!t.Visible) { if (TabPages.Contains(t.TabPage)) TabPages.Remove(t.TabPage); continue; }
					if (TabPages.IndexOf(t.TabPage) != i)
					{
						if (TabPages.Contains(t.TabPage)) TabPages.Remove(t.TabPage);
						TabPages.Insert(i, t.TabPage);
					}
					i++;
				}
				if (shared != null && TabPages.Contains(shared)) TabPages.Remove(shared);
				// tabs of a fixed width keep their size without a text (the library shows their image)
				if (fixedWidth > 0) { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(fixedWidth, Font.Height + 8); }
				if (keep != null && keep.TabPage != null && TabPages.Contains(keep.TabPage)) base.SelectedTab = keep.TabPage;
			}
			finally { syncing = false; }
			UpdateSelected();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!syncing) UpdateSelected();
		}

		void UpdateSelected()
		{
			UltraTabPageControl page = base.SelectedTab as UltraTabPageControl;
			UltraTab now = page != null ? page.Tab : null;
			if (now == selected) return;
			selected = now;
			if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(now));
		}
	}

}
