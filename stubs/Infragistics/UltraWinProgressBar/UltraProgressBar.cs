// Stand-in for the Infragistics library, written from our callers: UltraProgressBar built on the Windows Forms ProgressBar.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	public class PercentSetting
	{
		public decimal Percent { get; set; }
		public Appearance Appearance { get; set; }
		public Appearance FillAppearance { get; set; }
	}

	public class UltraProgressBar : ProgressBar
	{
		readonly AppearanceHost host;
		Appearance fill;
		ProgressBarStyle style;

		public UltraProgressBar() { host = new AppearanceHost(this); }

		public Appearance Appearance { get { return host.Normal; } set { host.Normal = value; } }
		public Appearance FillAppearance
		{
			get { return fill ?? (FillAppearance = new Appearance()); }
			set { Appearance.Bind(ref fill, value, delegate { if (!fill.BackColor.IsEmpty) ForeColor = fill.BackColor; }); }
		}
		public new ProgressBarStyle Style
		{
			get { return style; }
			set { style = value; base.Style = value == ProgressBarStyle.Continuous ? System.Windows.Forms.ProgressBarStyle.Continuous : System.Windows.Forms.ProgressBarStyle.Blocks; }
		}
		public new int Value { get { return base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
		/// <summary>
		/// BorderStyle, SegmentWidth, PercentSettings, TextVisible, SupportThemes and FlatMode are
		/// only stored in this stub, unlike Infragistics, which uses them when drawing the bar.
		/// </summary>
		public UIElementBorderStyle BorderStyle { get; set; }
		public int SegmentWidth { get; set; }
		public List<PercentSetting> PercentSettings { get; } = new List<PercentSetting>();
		public bool TextVisible { get; set; }
		public bool SupportThemes { get; set; }
		public bool FlatMode { get; set; }
	}
}
