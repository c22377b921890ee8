// Stand-in for the Infragistics library, written from our callers: group boxes built on the Windows Forms GroupBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		readonly AppearanceHost host;

		public UltraGroupBox() { host = new AppearanceHost(this); }

		public Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public Appearance ContentAreaAppearance { get { return host.Content; } set { host.Content = value; } }
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance HotTrackAppearance { get; set; }
		public GroupBoxBorderStyle BorderStyle { get; set; }
		public UIElementBorderStyle HeaderBorderStyle { get; set; }
		public GroupBoxViewStyle ViewStyle { get; set; }
		public GroupBoxCaptionAlignment CaptionAlignment { get; set; }
		public GroupBoxHeaderPosition HeaderPosition { get; set; }
		public bool SupportThemes { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public bool WrapText { get; set; }
		/// <summary>The space inside the border, set one side at a time (onto the box's Padding).</summary>
		public GroupBoxPadding ContentPadding { get { return new GroupBoxPadding(this); } }
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>Without a border style the box shows only its caption.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Only the border style changes the drawing here; HeaderPosition, CaptionAlignment,
			// ViewStyle and the header appearance are kept but not drawn, while Infragistics draws
			// by them.
			if (BorderStyle != GroupBoxBorderStyle.None) { base.OnPaint(e); return; }
			if (Text.Length > 0) TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), ForeColor);
		}
	}

	public class GroupBoxPadding
	{
		readonly Control owner;

		internal GroupBoxPadding(Control owner) { this.owner = owner; }

		public int Left { get { return owner.Padding.Left; } set { Padding p = owner.Padding; p.Left = value; owner.Padding = p; } }
		public int Top { get { return owner.Padding.Top; } set { Padding p = owner.Padding; p.Top = value; owner.Padding = p; } }
		public int Right { get { return owner.Padding.Right; } set { Padding p = owner.Padding; p.Right = value; owner.Padding = p; } }
		public int Bottom { get { return owner.Padding.Bottom; } set { Padding p = owner.Padding; p.Bottom = value; owner.Padding = p; } }
	}

	/// <summary>The content of an expandable box: it fills the box's content area (a designer keeps a collapsed one off-screen).</summary>
	public class UltraExpandableGroupBoxPanel : Panel
	{
		public UltraExpandableGroupBoxPanel() { Dock = DockStyle.Fill; }
	}

	public class UltraExpandableGroupBox : UltraGroupBox
	{
		bool expanded = true;
		Size expandedSize;

		public event EventHandler ExpandedStateChanged;

		/// <summary>
		/// A click anywhere on the box toggles it here; Infragistics toggles only on a click in the
		/// header.
		/// </summary>
		public UltraExpandableGroupBox() { Click += delegate { if (HeaderClickAction == GroupBoxHeaderClickAction.Toggle) Expanded = !Expanded; }; }

		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (expanded == value) return;
				if (expanded) expandedSize = Size;
				expanded = value;
				Size = expanded ? expandedSize : new Size(Width, Font.Height + 8);
				foreach (Control c in Controls) c.Visible = expanded;
				if (ExpandedStateChanged != null) ExpandedStateChanged(this, EventArgs.Empty);
			}
		}
		public Size ExpandedSize { get { return expanded ? Size : expandedSize; } set { expandedSize = value; if (expanded) Size = value; } }
		public GroupBoxHeaderClickAction HeaderClickAction { get; set; }
		public bool ShowFocus { get; set; }
		public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
		public Image ExpansionIndicatorExpanded { get; set; }
		public Image ExpansionIndicatorCollapsed { get; set; }
		public Appearance HeaderExpandedAppearance { get; set; }
		public Appearance HeaderCollapsedAppearance { get; set; }
	}
}
