// Stand-in for the Infragistics library, written from our callers: UltraScrollBar shows a Windows Forms horizontal or
// vertical scroll bar as its ScrollBarInfo says; ScrollBarLook holds the grid's scroll bar appearance.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	public class ScrollBarLook
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance AppearanceVertical { get; set; } = new Appearance();
		public Appearance ButtonAppearance { get; set; }
	}

	public class ScrollBarInfo
	{
		readonly UltraScrollBar owner;
		internal ScrollBarInfo(UltraScrollBar owner) { this.owner = owner; }

		public bool Enabled { get { return owner.Enabled; } set { owner.Enabled = value; } }
		public Orientation Orientation { get { return owner.Orientation; } set { owner.Orientation = value; } }
		/// <summary>
		/// Only stored in this stub, which does not act on it when the bar is clicked, unlike
		/// Infragistics.
		/// </summary>
		public bool SetFocusOnClick { get; set; }
		public int Value { get { return owner.Value; } set { owner.Value = value; } }
	}

	public class UltraScrollBar : UserControl
	{
		readonly ScrollBar vertical = new VScrollBar { Dock = DockStyle.Fill };
		readonly ScrollBar horizontal = new HScrollBar { Dock = DockStyle.Fill, Visible = false };
		Orientation orientation = Orientation.Vertical;

		public event ScrollEventHandler Scroll;
		public event EventHandler ValueChanged;

		public UltraScrollBar()
		{
			ScrollBarInfo = new ScrollBarInfo(this);
			foreach (ScrollBar b in new[] { vertical, horizontal })
			{
				b.Scroll += (s, e) => { if (Scroll != null) Scroll(this, e); };
				b.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
				Controls.Add(b);
			}
		}

		ScrollBar Bar { get { return orientation == Orientation.Vertical ? vertical : horizontal; } }

		public ScrollBarInfo ScrollBarInfo { get; private set; }
		public Orientation Orientation
		{
			get { return orientation; }
			set
			{
				ScrollBar old = Bar;
				orientation = value;
				Bar.Minimum = old.Minimum; Bar.Maximum = old.Maximum; Bar.Value = old.Value;
				Bar.SmallChange = old.SmallChange; Bar.LargeChange = old.LargeChange;
				vertical.Visible = value == Orientation.Vertical;
				horizontal.Visible = value == Orientation.Horizontal;
			}
		}
		public int Value { get { return Bar.Value; } set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, value)); } }
		public int Minimum { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
		public int Maximum { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
		public int SmallChange { get { return Bar.SmallChange; } set { Bar.SmallChange = value; } }
		public int LargeChange { get { return Bar.LargeChange; } set { Bar.LargeChange = Math.Max(1, value); } }
		/// <summary>
		/// NonAutoSize, SupportThemes and ScrollBarLook are only stored here and change nothing on
		/// screen, unlike Infragistics, which draws the bar with them.
		/// </summary>
		public Size NonAutoSize { get; set; }
		public bool SupportThemes { get; set; }
		public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
	}
}
