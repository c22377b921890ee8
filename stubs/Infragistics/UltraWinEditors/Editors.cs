// Stand-in for the Infragistics library, written from our callers: the editors built on the Windows Forms TextBox,
// ComboBox, CheckBox, NumericUpDown and PictureBox, and an option set of radio buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		readonly AppearanceHost host;
		public UltraTextEditor() { host = new AppearanceHost(this); }
		public void BeginInit() { }
		public void EndInit() { }

		public Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public new UIElementBorderStyle BorderStyle
		{
			get { return border; }
			set { border = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		UIElementBorderStyle border;
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
		/// <summary>
		/// NullText is kept but never shown here; Infragistics shows it while the editor holds no
		/// value.
		/// </summary>
		public string NullText { get; set; }
		public object Value { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
	}

	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		readonly AppearanceHost host;
		readonly ValueListItemsCollection items;
		ValueList valueList;

		public event EventHandler ValueChanged;
		public event EventHandler SelectionChanged;
		public event EventHandler AfterCloseUp;

		public UltraComboEditor()
		{
			host = new AppearanceHost(this);
			items = new ValueListItemsCollection(base.Items);
			base.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public new ValueListItemsCollection Items { get { return items; } }
		public new ValueListItem SelectedItem
		{
			get { return base.SelectedItem as ValueListItem; }
			set { base.SelectedItem = value; }
		}
		public object Value
		{
			get { ValueListItem i = SelectedItem; return i != null ? i.DataValue : (DropDownStyle == DropDownStyle.DropDown ? (object)Text : null); }
			set
			{
				foreach (ValueListItem i in items) if (Equals(i.DataValue, value)) { SelectedItem = i; return; }
				SelectedIndex = -1;
			}
		}
		public ValueList ValueList
		{
			get { return valueList; }
			set { valueList = value; items.Clear(); if (value != null) foreach (ValueListItem i in value.ValueListItems) items.Add(i); }
		}
		public new DropDownStyle DropDownStyle
		{
			get { return style; }
			set { style = value; base.DropDownStyle = value == DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
		}
		DropDownStyle style = DropDownStyle.DropDownList;
		public Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public Appearance ItemAppearance { get; set; } = new Appearance();
		public Appearance ButtonAppearance { get; set; } = new Appearance();
		public Appearance NullTextAppearance { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		/// <summary>
		/// SortStyle is kept but the items are not sorted here, unlike Infragistics, which orders
		/// them by it.
		/// </summary>
		public ValueListSortStyle SortStyle { get; set; }
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
		public bool HideSelection { get; set; }
		public string NullText { get; set; }
		public new bool AutoSize { get; set; }
		public int DropDownListWidth { get { return DropDownWidth; } set { if (value > 0) DropDownWidth = value; } }
		public void DropDown() { DroppedDown = true; }
		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectionChanged != null) SelectionChanged(this, e);
			if (ValueChanged != null) ValueChanged(this, e);
		}

		protected override void OnDropDownClosed(EventArgs e)
		{
			base.OnDropDownClosed(e);
			if (AfterCloseUp != null) AfterCloseUp(this, e);
		}
	}

	public class UltraCheckEditor : CheckBox
	{
		readonly AppearanceHost host;
		Appearance checkedAppearance;

		public event EventHandler CheckedValueChanged;

		public UltraCheckEditor() { host = new AppearanceHost(this); }

		public new Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public Appearance HotTrackingAppearance { get { return host.Hot; } set { host.Hot = value; } }
		public Appearance CheckedAppearance { get { return checkedAppearance; } set { checkedAppearance = value; ApplyChecked(); } }
		/// <summary>
		/// Style is kept but not drawn here, so the box always looks like a check box; Infragistics
		/// can draw it as a button.
		/// </summary>
		public EditCheckStyle Style { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
		public Color ImageTransparentColor { get; set; }

		protected override void OnCheckedChanged(EventArgs e)
		{
			ApplyChecked();
			base.OnCheckedChanged(e);
			if (CheckedValueChanged != null) CheckedValueChanged(this, e);
		}

		Color uncheckedBack = Color.Empty, uncheckedFore;
		bool showsChecked;

		void ApplyChecked()
		{
			bool show = Checked && checkedAppearance != null;
			if (show == showsChecked) return;
			showsChecked = show;
			if (show) { uncheckedBack = BackColor; uncheckedFore = ForeColor; checkedAppearance.ApplyTo(this); }
			else { try { BackColor = uncheckedBack; } catch (ArgumentException) { } ForeColor = uncheckedFore; }
		}
	}

	/// <summary>A set of radio buttons, one per item.</summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		readonly ValueListItemsCollection items;
		readonly AppearanceHost host;
		int checkedIndex = -1;

		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			items = new ValueListItemsCollection(new NotifyingList(Rebuild));
			host = new AppearanceHost(this);
			ItemSpacingVertical = 4;
		}

		public ValueListItemsCollection Items { get { return items; } }
		public void BeginInit() { }
		public void EndInit() { }
		public int CheckedIndex
		{
			get { return checkedIndex; }
			set
			{
				if (value == checkedIndex) return;
				checkedIndex = value;
				for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}
		public ValueListItem CheckedItem
		{
			get { return checkedIndex >= 0 && checkedIndex < items.Count ? items[checkedIndex] : null; }
			set { CheckedIndex = items.IndexOf(value); }
		}
		public object Value { get { return CheckedItem == null ? null : CheckedItem.DataValue; } }
		public Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public Appearance ItemAppearance { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public int ItemSpacingVertical { get; set; }
		public int ItemSpacingHorizontal { get; set; }
		public Point ItemOrigin { get; set; }
		public int TextIndentation { get; set; }
		public bool FlatMode { get; set; }

		/// <summary>Shows item texts changed since the buttons were made.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			for (int i = 0; i < items.Count && i < Controls.Count; i++)
				if (Controls[i].Text != items[i].DisplayText) Controls[i].Text = items[i].DisplayText;
			base.OnPaint(e);
		}

		void Rebuild()
		{
			Controls.Clear();
			// ItemOrigin and ItemSpacingVertical are read only when the items change, so setting
			// them later moves no button, and ItemSpacingHorizontal and TextIndentation are not
			// used; Infragistics lays out its items by all four.
			int y = ItemOrigin.Y;
			for (int i = 0; i < items.Count; i++)
			{
				int index = i;
				var rb = new RadioButton { Text = items[i].DisplayText, AutoSize = true, Location = new Point(ItemOrigin.X, y), Checked = i == checkedIndex };
				rb.CheckedChanged += delegate { if (rb.Checked) CheckedIndex = index; };
				Controls.Add(rb);
				y += rb.Height + ItemSpacingVertical;
			}
		}

		/// <summary>A list that calls back after every change.</summary>
		class NotifyingList : System.Collections.CollectionBase
		{
			readonly Action changed;
			public NotifyingList(Action changed) { this.changed = changed; }
			protected override void OnInsertComplete(int index, object value) { changed(); }
			protected override void OnRemoveComplete(int index, object value) { changed(); }
			protected override void OnClearComplete() { changed(); }
		}
	}

	public class UltraNumericEditor : NumericUpDown
	{
		readonly AppearanceHost host;

		public UltraNumericEditor() { host = new AppearanceHost(this); Minimum = int.MinValue; Maximum = int.MaxValue; }

		public new object Value
		{
			get { return (int)base.Value; }
			set { decimal d = value == null ? 0 : Convert.ToDecimal(value); base.Value = Math.Max(Minimum, Math.Min(Maximum, d)); }
		}
		public object MinValue { get { return (int)Minimum; } set { Minimum = Convert.ToDecimal(value); } }
		public object MaxValue { get { return (int)Maximum; } set { Maximum = Convert.ToDecimal(value); } }
		public Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		/// <summary>
		/// MaskInput and PromptChar are kept but not applied here; Infragistics formats and checks
		/// the input by the mask.
		/// </summary>
		public string MaskInput { get; set; }
		public char PromptChar { get; set; }
		public MaskMode MaskDisplayMode { get; set; }
		public MaskedEditTabNavigation TabNavigation { get; set; }
		public ShowInkButton ShowInkButton { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public string NullText { get; set; }
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
		public bool AlwaysInEditMode { get; set; }
		public new bool AutoSize { get; set; }
	}

	public class UltraPictureBox : PictureBox
	{
		readonly AppearanceHost host;
		ScaleImage scale;

		public UltraPictureBox() { host = new AppearanceHost(this); SizeMode = PictureBoxSizeMode.Zoom; }

		public Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public new object Image { get { return base.Image ?? DefaultImage; } set { base.Image = value as Image; } }
		public Image DefaultImage { get; set; }
		public ScaleImage ScaleImage
		{
			get { return scale; }
			// OnlyWhenNeeded maps to Zoom here, which also enlarges a small image; Infragistics
			// only shrinks an image that does not fit.
			set { scale = value; SizeMode = value == ScaleImage.Never ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom; }
		}
		public new UIElementBorderStyle BorderStyle { get; set; }
		public Color BorderShadowColor { get; set; }
		public bool DrawBorderShadow { get; set; }
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
	}
}
