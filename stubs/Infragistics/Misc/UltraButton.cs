// Stand-in for the Infragistics library, written from our callers: UltraButton, UltraLabel and UltraDropDownButton
// built on the Windows Forms Button and Label.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		readonly AppearanceHost host;
		UIElementButtonStyle buttonStyle;

		public UltraButton() { host = new AppearanceHost(this); }

		public new Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public Appearance HotTrackAppearance { get { return host.Hot; } set { host.Hot = value; } }
		public Appearance PressedAppearance { get; set; }
		bool applying;
		/// <summary>The appearance's colours stay over the control's own (the designer sets the control's after the appearance).</summary>
		public override Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				base.BackColor = value;
				if (host == null || applying) return;
				applying = true;
				try { host.Apply(); } finally { applying = false; }
			}
		}
		public UIElementButtonStyle ButtonStyle
		{
			get { return buttonStyle; }
			set
			{
				buttonStyle = value;
				bool flat = value == UIElementButtonStyle.Borderless || value == UIElementButtonStyle.FlatBorderless || value == UIElementButtonStyle.Flat
					|| value == UIElementButtonStyle.PopupSoftBorderless;
				FlatStyle = flat ? FlatStyle.Flat : FlatStyle.Standard;
				FlatAppearance.BorderSize = value == UIElementButtonStyle.Flat ? 1 : 0;
			}
		}
		/// <summary>Mono draws no text on a button barely higher than its text (21 pixels for a 9-point font): such a
		/// button's text is drawn here, Mono painting the rest without it.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			textless = Text.Length > 0 && ClientSize.Height - 8 < Font.Height + 2;
			try { base.OnPaint(e); } finally { textless = false; }
			if (Text.Length > 0 && ClientSize.Height - 8 < Font.Height + 2)
				TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}
		bool textless;
		public override string Text { get { return textless ? "" : base.Text; } set { base.Text = value; } }
		public bool ShowFocusRect { get; set; }
		public bool ShowOutline { get; set; }
		public bool SupportThemes { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		/// <summary>Infragistics gives a button's padding as a Size (the same space left and right, and above and below); some screens give a Padding.</summary>
		public new ButtonPadding Padding { get { return new ButtonPadding(base.Padding); } set { base.Padding = value.Value; } }
		public Size ImageSize { get; set; }
		public new bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }
		public bool WrapText { get; set; }
		public object ImageList { get; set; }
		public bool FlatMode { get; set; }
		public bool HotTracking { get; set; }
		public Color ImageTransparentColor { get; set; }
		/// <summary>The outline image of a shaped button; the button stays rectangular.</summary>
		public Image ShapeImage { get; set; }
	}

	public struct ButtonPadding
	{
		public readonly Padding Value;

		public ButtonPadding(Padding value) { Value = value; }

		public static implicit operator ButtonPadding(Padding value) { return new ButtonPadding(value); }
		public static implicit operator ButtonPadding(Size value) { return new ButtonPadding(new Padding(value.Width, value.Height, value.Width, value.Height)); }
	}

	public class UltraDropDownButton : UltraButton
	{
		public object PopupItem { get; set; }
		public bool ShowFocus { get; set; }
		public object Style { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			DropDown();
		}

		public void DropDown()
		{
			UltraPopupControlContainer popup = PopupItem as UltraPopupControlContainer;
			if (popup != null) popup.Show(this);
		}

		public void CloseUp()
		{
			UltraPopupControlContainer popup = PopupItem as UltraPopupControlContainer;
			if (popup != null) popup.Close();
		}
	}

	public class UltraLabel : Label
	{
		readonly AppearanceHost host;

		public UltraLabel() { host = new AppearanceHost(this); }
		/// <summary>Infragistics gives the label's padding as a Size: the same space left and right, and above and below.</summary>
		public new Size Padding
		{
			get { return new Size(base.Padding.Left, base.Padding.Top); }
			set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
		}

		public new Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public Appearance HotTrackAppearance { get { return host.Hot; } set { host.Hot = value; } }
		public UIElementBorderStyle BorderStyleOuter
		{
			get { return outer; }
			set { outer = value; BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		UIElementBorderStyle outer;
		public UIElementBorderStyle BorderStyleInner { get; set; }
		public Size ImageSize { get; set; }
		public bool WrapText { get; set; }
		public bool FlatMode { get; set; }
		public bool HotTracking { get; set; }
		public Color ImageTransparentColor { get; set; }
		public bool SupportThemes { get; set; }
	}
}
