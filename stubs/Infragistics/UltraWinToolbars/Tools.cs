// Stand-in for the Infragistics library, written from our callers: the tools of the toolbars manager. The manager
// holds the root tools; toolbars and menus hold instances of them by key, which share the root's SharedProps.
// Each instance shows as a Windows Forms ToolStripItem.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public class AppearancesHolder
	{
		public Appearance Appearance { get; set; }
	}

	/// <summary>The properties every instance of a tool shares.</summary>
	public class SharedProps
	{
		internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
		string caption = "", toolTipText;
		bool visible = true, enabled = true;

		public string Caption { get { return caption; } set { caption = value ?? ""; Update(); } }
		public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Update(); } }
		public bool Visible { get { return visible; } set { visible = value; Update(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
		public string Category { get; set; }
		public string CustomizerCaption { get; set; }
		public ToolDisplayStyle DisplayStyle { get; set; }
		/// <summary>
		/// This shared width is stored but never read here, so only InstanceProps.Width sizes an
		/// item; in Infragistics, SharedProps.Width also sets the width of every instance of the
		/// tool.
		/// </summary>
		public int Width { get; set; }
		public object Tag { get; set; }
		public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
		public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();

		internal void Update()
		{
			foreach (ToolStripItem i in Items)
			{
				i.Text = caption;
				i.ToolTipText = toolTipText;
				i.Visible = visible;
				i.Enabled = enabled;
			}
		}
	}

	public class InstanceProps
	{
		public bool IsFirstInGroup { get; set; }
		public int Width { get; set; }
		/// <summary>
		/// InstanceProps.Caption is never read in this stub, so every item shows the shared
		/// Caption; in Infragistics an instance caption overrides the shared one for that instance.
		/// </summary>
		public string Caption { get; set; }
	}

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; private set; }
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolEventArgs : EventArgs
	{
		public ToolEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; private set; }
	}

	public delegate void ToolEventHandler(object sender, ToolEventArgs e);

	public abstract class ToolBase : IKeyedItem
	{
		readonly SharedProps ownShared = new SharedProps();

		protected ToolBase(string key) { Key = key; }

		public string Key { get; private set; }
		public object Tag { get; set; }
		public InstanceProps InstanceProps { get; } = new InstanceProps();
		/// <summary>The root tool's shared properties once the tool is in a manager.</summary>
		public SharedProps SharedProps { get { ToolBase r = Root; return r == this ? ownShared : r.SharedProps; } }

		/// <summary>The toolbar, menu or manager holding this tool.</summary>
		internal object Owner { get; set; }

		public UltraToolbarsManager ToolbarsManager
		{
			get
			{
				if (Owner is UltraToolbarsManager) return (UltraToolbarsManager)Owner;
				if (Owner is UltraToolbar) return ((UltraToolbar)Owner).ToolbarsManager;
				if (Owner is ToolBase) return ((ToolBase)Owner).ToolbarsManager;
				return null;
			}
		}

		internal ToolBase Root
		{
			get
			{
				UltraToolbarsManager m = ToolbarsManager;
				ToolBase r = m == null || Owner == m ? null : m.Tools.Find(Key);
				return r ?? this;
			}
		}

		/// <summary>Makes the item that shows this instance on a toolbar or in a menu.</summary>
		internal abstract ToolStripItem CreateItem(bool inMenu);

		internal ToolStripItem Register(ToolStripItem item, bool inMenu)
		{
			SharedProps sp = SharedProps;
			UltraToolbarsManager m = ToolbarsManager;
			bool large = !inMenu && m != null && m.UseLargeImagesOnToolbar;
			Appearance a = (large ? sp.AppearancesLarge.Appearance : sp.AppearancesSmall.Appearance)
				?? sp.AppearancesSmall.Appearance ?? sp.AppearancesLarge.Appearance;
			Image img = a == null ? null : a.GetImage();
			if (img != null) item.Image = img;
			ToolDisplayStyle style = sp.DisplayStyle != ToolDisplayStyle.Default ? sp.DisplayStyle
				: m != null ? m.ToolbarSettings.ToolDisplayStyle : ToolDisplayStyle.Default;
			if (!inMenu)
				item.DisplayStyle = style == ToolDisplayStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text
					: ToolStripItemDisplayStyle.ImageAndText;
			if (!inMenu && large) item.TextImageRelation = TextImageRelation.ImageAboveText;
			if (InstanceProps.Width > 0) { item.AutoSize = false; item.Width = InstanceProps.Width; }
			item.Tag = this;
			sp.Items.Add(item);
			item.Disposed += delegate { sp.Items.Remove(item); };
			sp.Update();
			return item;
		}

		internal void RaiseClick()
		{
			UltraToolbarsManager m = ToolbarsManager;
			if (m != null) m.OnToolClick(new ToolClickEventArgs(this));
		}

		/// <summary>Raised on the root tool when the value of any instance changes.</summary>
		public event ToolEventHandler ToolValueChanged;

		internal void RaiseValueChanged()
		{
			var e = new ToolEventArgs(this);
			ToolBase r = Root;
			if (r.ToolValueChanged != null) r.ToolValueChanged(r, e);
			UltraToolbarsManager m = ToolbarsManager;
			if (m != null) m.OnToolValueChanged(e);
		}
	}

	public class ToolsCollection : KeyedItems<ToolBase>
	{
		readonly object owner;
		internal ToolsCollection(object owner) { this.owner = owner; }

		protected override void OnAdded(ToolBase item) { item.Owner = owner; }
		protected override void OnChanged()
		{
			if (owner is UltraToolbar) ((UltraToolbar)owner).Rebuild();
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			item.Click += delegate { RaiseClick(); };
			return Register(item, inMenu);
		}
	}

	public class StateButtonTool : ButtonTool
	{
		bool isChecked;

		public StateButtonTool(string key) : base(key) { }
		public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }

		public string OptionSetKey { get; set; }
		public bool Checked
		{
			get { StateButtonTool r = Root as StateButtonTool; return r != null && r != this ? r.Checked : isChecked; }
			set
			{
				StateButtonTool r = Root as StateButtonTool;
				if (r != null && r != this) { r.Checked = value; return; }
				if (isChecked == value) return;
				isChecked = value;
				if (value && !string.IsNullOrEmpty(OptionSetKey) && ToolbarsManager != null)
					foreach (ToolBase t in ToolbarsManager.Tools)
					{
						StateButtonTool s = t as StateButtonTool;
						if (s != null && s != this && s.OptionSetKey == OptionSetKey) s.Checked = false;
					}
				foreach (ToolStripItem i in SharedProps.Items)
				{
					if (i is ToolStripButton) ((ToolStripButton)i).Checked = value;
					else if (i is ToolStripMenuItem) ((ToolStripMenuItem)i).Checked = value;
				}
			}
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem { Checked = Checked } : new ToolStripButton { Checked = Checked };
			item.Click += delegate
			{
				UltraToolbarsManager m = ToolbarsManager;
				OptionSet set = string.IsNullOrEmpty(OptionSetKey) || m == null ? null : m.OptionSets.Find(OptionSetKey);
				Checked = set != null && !set.AllowAllUp ? true : !Checked;
				RaiseClick();
			};
			return Register(item, inMenu);
		}
	}

	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this); }

		public ToolsCollection Tools { get; private set; }
		/// <summary>
		/// The popup appearance is only stored in this stub and is not applied to the menu, unlike
		/// Infragistics, which draws the popup with it.
		/// </summary>
		public Appearance PopupAppearance { get; set; }

		/// <summary>The tools shown in the menu: the root menu's.</summary>
		internal ToolsCollection MenuTools { get { PopupMenuTool r = Root as PopupMenuTool; return r != null && r.Tools.Count > 0 ? r.Tools : Tools; } }

		internal void Fill(ToolStripItemCollection items)
		{
			items.Clear();
			foreach (ToolBase t in MenuTools)
			{
				if (t.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
				items.Add(t.CreateItem(true));
			}
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			Fill(item.DropDownItems);
			item.DropDownOpening += delegate { Fill(item.DropDownItems); };
			return Register(item, inMenu);
		}

		public void ShowPopup() { ShowPopup(Cursor.Position); }
		public void ShowPopup(Point location)
		{
			var menu = new ContextMenuStrip();
			Fill(menu.Items);
			menu.Show(location);
		}
	}

	public class ComboBoxTool : ToolBase
	{
		ValueList valueList = new ValueList();
		int selectedIndex = -1;

		public ComboBoxTool(string key) : base(key) { }

		ComboBoxTool RootCombo { get { return (Root as ComboBoxTool) ?? this; } }

		public ValueList ValueList { get { return RootCombo.valueList; } set { RootCombo.valueList = value ?? new ValueList(); Refill(); } }
		public DropDownStyle DropDownStyle { get; set; }
		public int SelectedIndex
		{
			get { return RootCombo.selectedIndex; }
			set
			{
				ComboBoxTool r = RootCombo;
				if (r.selectedIndex == value) return;
				r.selectedIndex = value;
				foreach (ToolStripItem i in SharedProps.Items)
				{
					ToolStripComboBox c = i as ToolStripComboBox;
					if (c != null && c.SelectedIndex != value && value < c.Items.Count) c.SelectedIndex = value;
				}
				RaiseValueChanged();
			}
		}
		public ValueListItem SelectedItem
		{
			get { int i = SelectedIndex; return i >= 0 && i < ValueList.ValueListItems.Count ? ValueList.ValueListItems[i] : null; }
			set { SelectedIndex = ValueList.ValueListItems.IndexOf(value); }
		}
		public object Value
		{
			get { ValueListItem i = SelectedItem; return i == null ? null : i.DataValue; }
			set
			{
				for (int i = 0; i < ValueList.ValueListItems.Count; i++)
					if (Equals(ValueList.ValueListItems[i].DataValue, value)) { SelectedIndex = i; return; }
				SelectedIndex = -1;
			}
		}
		public string Text { get { ValueListItem i = SelectedItem; return i == null ? "" : i.DisplayText; } }

		void Refill()
		{
			foreach (ToolStripItem i in SharedProps.Items)
			{
				ToolStripComboBox c = i as ToolStripComboBox;
				if (c == null) continue;
				c.Items.Clear();
				foreach (ValueListItem v in ValueList.ValueListItems) c.Items.Add(v);
			}
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			// The combo is always a drop-down list here whatever DropDownStyle holds, so the user
			// can never type and Text only reports the selected item; the Infragistics
			// ComboBoxTool lets the user edit the text when DropDownStyle is DropDown.
			var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			foreach (ValueListItem v in ValueList.ValueListItems) combo.Items.Add(v);
			if (SelectedIndex < combo.Items.Count) combo.SelectedIndex = SelectedIndex;
			combo.DropDown += delegate { if (combo.Items.Count != ValueList.ValueListItems.Count) { Refill(); } };
			combo.SelectedIndexChanged += delegate { SelectedIndex = combo.SelectedIndex; };
			return Register(combo, inMenu);
		}
	}

	public class FontListTool : ToolBase
	{
		string text = "";

		public FontListTool(string key) : base(key) { }

		public string Text
		{
			get { FontListTool r = Root as FontListTool; return r != null && r != this ? r.Text : text; }
			set
			{
				FontListTool r = Root as FontListTool;
				if (r != null && r != this) { r.Text = value; return; }
				if (text == value) return;
				text = value ?? "";
				foreach (ToolStripItem i in SharedProps.Items) if (i.Text != text) i.Text = text;
				RaiseValueChanged();
			}
		}
		public object Value { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
		/// <summary>The place of the current font in the list of installed fonts, or -1.</summary>
		public int SelectedIndex
		{
			get { return Array.FindIndex(FontFamily.Families, f => string.Equals(f.Name, Text, StringComparison.OrdinalIgnoreCase)); }
			set { Text = value < 0 ? "" : FontFamily.Families[value].Name; }
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDown };
			foreach (FontFamily f in FontFamily.Families) combo.Items.Add(f.Name);
			ToolStripItem item = Register(combo, inMenu);
			combo.Text = Text;
			combo.SelectedIndexChanged += delegate { Text = combo.Text; };
			combo.Leave += delegate { Text = combo.Text; };
			return item;
		}
	}

	public class PopupControlContainerTool : ToolBase
	{
		public PopupControlContainerTool(string key) : base(key) { }

		Control control;
		public Control Control
		{
			get { PopupControlContainerTool r = Root as PopupControlContainerTool; return r != null && r != this ? r.Control : control; }
			set { PopupControlContainerTool r = Root as PopupControlContainerTool; if (r != null && r != this) r.Control = value; else control = value; }
		}

		public Appearance PopupAppearance { get; set; }

		public void ClosePopup()
		{
			foreach (ToolStripItem i in SharedProps.Items)
			{
				ToolStripDropDownItem d = i as ToolStripDropDownItem;
				if (d != null) d.HideDropDown();
			}
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			item.DropDown = new ToolStripDropDown { Padding = Padding.Empty };
			item.DropDownOpening += delegate
			{
				Control c = Control;
				item.DropDown.Items.Clear();
				if (c != null) item.DropDown.Items.Add(new ToolStripControlHost(c) { AutoSize = false, Size = c.Size, Margin = Padding.Empty, Padding = Padding.Empty });
			};
			return Register(item, inMenu);
		}
	}

	public class OptionSet : IKeyedItem
	{
		public OptionSet(string key) { Key = key; }
		public string Key { get; private set; }
		public bool AllowAllUp { get; set; }
	}

	public class OptionSetsCollection : KeyedItems<OptionSet>
	{
	}
}
