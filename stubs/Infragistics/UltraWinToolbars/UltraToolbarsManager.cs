// Stand-in for the Infragistics library, written from our callers: the toolbars manager shows each UltraToolbar as a
// Windows Forms ToolStrip in the dock area of its position and raises ToolClick and ToolValueChanged for the tools.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean FillEntireRow { get; set; }
		public TextPlacement CaptionPlacement { get; set; }
		public GrabHandleStyle GrabHandleStyle { get; set; }
		public ToolDisplayStyle ToolDisplayStyle { get; set; }
	}

	public class UltraToolbar : IKeyedItem
	{
		bool visible = true;
		DockedPosition dockedPosition = DockedPosition.Top;

		public UltraToolbar(string key) { Key = key; Tools = new ToolsCollection(this); }

		public string Key { get; private set; }
		public string Text { get; set; }
		public ToolsCollection Tools { get; private set; }
		public UltraToolbarsManager ToolbarsManager { get; internal set; }
		public DockedPosition DockedPosition { get { return dockedPosition; } set { dockedPosition = value; if (ToolbarsManager != null) ToolbarsManager.Build(); } }
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public bool ShowInToolbarList { get; set; }
		public ToolbarSettings Settings { get; } = new ToolbarSettings();
		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Strip != null) { Strip.Visible = value; ToolbarsManager.Arrange(); } }
		}

		/// <summary>The strip showing the toolbar while its manager shows it.</summary>
		internal ToolStrip Strip { get; set; }

		internal void Rebuild()
		{
			if (Strip == null) return;
			Strip.SuspendLayout();
			foreach (ToolStripItem i in new List<ToolStripItem>(EnumerateItems(Strip.Items))) i.Dispose();
			Strip.Items.Clear();
			foreach (ToolBase t in Tools)
			{
				if (t.InstanceProps.IsFirstInGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
				Strip.Items.Add(t.CreateItem(false));
			}
			Strip.ResumeLayout();
		}

		static IEnumerable<ToolStripItem> EnumerateItems(ToolStripItemCollection items)
		{
			foreach (ToolStripItem i in items) yield return i;
		}
	}

	public class ToolbarsCollection : KeyedItems<UltraToolbar>
	{
		readonly UltraToolbarsManager owner;
		internal ToolbarsCollection(UltraToolbarsManager owner) { this.owner = owner; }
		protected override void OnAdded(UltraToolbar item) { item.ToolbarsManager = owner; }
		protected override void OnChanged() { owner.Build(); }
	}

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		readonly List<UltraToolbarsDockArea> areas = new List<UltraToolbarsDockArea>();
		readonly List<ToolStrip> strips = new List<ToolStrip>();
		bool initializing;
		Control dockWithin;

		public event ToolClickEventHandler ToolClick;
		public event ToolEventHandler ToolValueChanged;

		public UltraToolbarsManager() { Tools = new ToolsCollection(this); Toolbars = new ToolbarsCollection(this); }
		public UltraToolbarsManager(IContainer container) : this() { container.Add(this); }

		public ToolsCollection Tools { get; private set; }
		public ToolbarsCollection Toolbars { get; private set; }
		public OptionSetsCollection OptionSets { get; } = new OptionSetsCollection();
		public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
		public Control DockWithinContainer { get { return dockWithin; } set { dockWithin = value; Build(); } }
		public Appearance Appearance { get; set; }
		public Appearance DockAreaAppearance { get; set; }
		public Appearance DockAreaVerticalAppearance { get; set; }
		public Size ImageSizeLarge { get; set; }
		public bool UseLargeImagesOnToolbar { get; set; }
		/// <summary>
		/// AlwaysShowFullMenus, FlatMode, LockToolbars, MdiMergeable, SupportThemes and Style are
		/// only stored in this stub and change nothing shown, whereas Infragistics uses them to
		/// shape how toolbars look and behave.
		/// </summary>
		public bool AlwaysShowFullMenus { get; set; }
		public int DesignerFlags { get; set; }
		public bool FlatMode { get; set; }
		public bool LockToolbars { get; set; }
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public bool ShowQuickCustomizeButton { get; set; }
		public bool SupportThemes { get; set; }
		public bool MdiMergeable { get; set; }
		public ToolbarStyle Style { get; set; }

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Build(); }

		/// <summary>Gives the control a context menu showing the popup menu tool of that key.</summary>
		public void SetContextMenuUltra(Control control, string menuKey)
		{
			PopupMenuTool menu = Tools.Find(menuKey) as PopupMenuTool;
			if (control == null || menu == null) return;
			var strip = new ContextMenuStrip();
			menu.Fill(strip.Items);
			strip.Opening += delegate { menu.Fill(strip.Items); };
			control.ContextMenuStrip = strip;
		}

		internal void AddDockArea(UltraToolbarsDockArea area) { if (!areas.Contains(area)) areas.Add(area); Build(); }

		internal void OnToolClick(ToolClickEventArgs e) { if (ToolClick != null) ToolClick(this, e); }
		internal void OnToolValueChanged(ToolEventArgs e) { if (ToolValueChanged != null) ToolValueChanged(this, e); }

		/// <summary>Makes the strips of the toolbars and puts each in its dock area.</summary>
		internal void Build()
		{
			if (initializing) return;
			foreach (ToolStrip s in strips) { if (s.Parent != null) s.Parent.Controls.Remove(s); s.Dispose(); }
			strips.Clear();
			foreach (UltraToolbar tb in Toolbars) tb.Strip = null;
			if (areas.Count == 0 && dockWithin == null) return;
			var ordered = new List<UltraToolbar>(Toolbars);
			ordered.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			// controls docked later sit nearer the edge: add the last row first
			for (int n = ordered.Count - 1; n >= 0; n--)
			{
				UltraToolbar tb = ordered[n];
				// Floating toolbars get no strip and stay unseen in this stub, whereas
				// Infragistics shows them in a floating window at FloatingLocation and
				// FloatingSize.
				if (tb.DockedPosition == DockedPosition.Floating) continue;
				DockedPosition pos = tb.DockedPosition == DockedPosition.Default ? DockedPosition.Top : tb.DockedPosition;
				bool vertical = pos == DockedPosition.Left || pos == DockedPosition.Right;
				// Grips are hidden on every strip here, whatever GrabHandleStyle holds;
				// Infragistics shows a grab handle by default.
				var strip = new ToolStrip
				{
					GripStyle = ToolStripGripStyle.Hidden,
					Dock = pos == DockedPosition.Bottom ? DockStyle.Bottom : pos == DockedPosition.Left ? DockStyle.Left : pos == DockedPosition.Right ? DockStyle.Right : DockStyle.Top,
					LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow,
					Text = tb.Text,
					Visible = tb.Visible,
					Tag = tb,
				};
				if (UseLargeImagesOnToolbar && !ImageSizeLarge.IsEmpty) strip.ImageScalingSize = ImageSizeLarge;
				UltraToolbarsDockArea area = areas.Find(a => a.DockedPosition == pos);
				Control parent = (Control)area ?? dockWithin;
				if (parent == null) continue;
				if (area != null) { strip.BackColor = area.BackColor; strip.ForeColor = area.ForeColor; }
				tb.Strip = strip;
				tb.Rebuild();
				parent.Controls.Add(strip);
				strips.Add(strip);
			}
			Arrange();
		}

		/// <summary>Sizes the dock areas to the strips they show.</summary>
		internal void Arrange()
		{
			foreach (UltraToolbarsDockArea area in areas)
			{
				int size = 0;
				bool vertical = area.DockedPosition == DockedPosition.Left || area.DockedPosition == DockedPosition.Right;
				foreach (Control c in area.Controls)
				{
					UltraToolbar tb = c.Tag as UltraToolbar;
					if (tb != null ? tb.Visible : c.Visible) size += vertical ? c.Width : c.Height;
				}
				if (vertical) area.Width = size; else area.Height = size;
			}
		}
	}

	/// <summary>The strip of a form edge where the manager docks toolbars.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		DockedPosition position;
		UltraToolbarsManager manager;

		public DockedPosition DockedPosition
		{
			get { return position; }
			set
			{
				position = value;
				Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return manager; }
			set { manager = value; if (manager != null) manager.AddDockArea(this); }
		}
	}
}
