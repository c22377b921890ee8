// Stand-in for the Infragistics library, written from our callers: UltraFlowLayoutManager lays the controls of its
// container out in rows (or columns), UltraPopupControlContainer shows a control in a drop-down,
// UltraMessageBoxManager shows message boxes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
	public class UltraFlowLayoutManager : Component, ISupportInitialize
	{
		Control container;

		public UltraFlowLayoutManager() { }
		public UltraFlowLayoutManager(IContainer container) { container.Add(this); }

		public Control ContainerControl
		{
			get { return container; }
			set
			{
				if (container != null) container.Layout -= OnLayout;
				container = value;
				if (container != null) { container.Layout += OnLayout; container.PerformLayout(); }
			}
		}
		public FlowLayoutAlignment Alignment { get; set; }
		public int HorizontalGap { get; set; }
		public int VerticalGap { get; set; }
		public bool WrapItems { get; set; } = true;
		public Orientation Orientation { get; set; } = Orientation.Horizontal;
		public EdgeMargins Margins { get; } = new EdgeMargins();

		public void SuspendLayout() { if (container != null) container.SuspendLayout(); }
		public void ResumeLayout() { if (container != null) container.ResumeLayout(); }
		public void PerformLayout() { if (container != null) container.PerformLayout(); }
		public void SetMinimumSize(Control control, Size size) { control.MinimumSize = size; }

		public void BeginInit() { }
		public void EndInit() { if (container != null) container.PerformLayout(); }

		/// <summary>Places the container's controls in their order along lines, each line aligned as Alignment says
		/// and its controls centred across it.</summary>
		void OnLayout(object sender, LayoutEventArgs e)
		{
			Rectangle area = container.DisplayRectangle;
			area = new Rectangle(area.X + Margins.Left, area.Y + Margins.Top, area.Width - Margins.Left - Margins.Right, area.Height - Margins.Top - Margins.Bottom);
			bool horizontal = Orientation == Orientation.Horizontal;
			int gapAlong = horizontal ? HorizontalGap : VerticalGap, gapAcross = horizontal ? VerticalGap : HorizontalGap;
			int room = horizontal ? area.Width : area.Height;
			var lines = new List<List<Control>>();
			var line = new List<Control>();
			int pos = 0;
			foreach (Control c in container.Controls)
			{
				if (!c.Visible && container.Visible) continue;
				int size = horizontal ? c.Width : c.Height;
				if (WrapItems && line.Count > 0 && pos + size > room) { lines.Add(line); line = new List<Control>(); pos = 0; }
				line.Add(c);
				pos += size + gapAlong;
			}
			if (line.Count > 0) lines.Add(line);
			int across = 0;
			foreach (List<Control> l in lines)
			{
				int length = -gapAlong, thickness = 0;
				foreach (Control c in l) { length += (horizontal ? c.Width : c.Height) + gapAlong; thickness = Math.Max(thickness, horizontal ? c.Height : c.Width); }
				if (lines.Count == 1) thickness = Math.Max(thickness, horizontal ? area.Height : area.Width);
				int free = Math.Max(0, room - length);
				int at = Alignment == FlowLayoutAlignment.Center ? free / 2 : Alignment == FlowLayoutAlignment.Far ? free : 0;
				foreach (Control c in l)
				{
					int offset = (thickness - (horizontal ? c.Height : c.Width)) / 2;
					c.Location = horizontal ? new Point(area.X + at, area.Y + across + offset) : new Point(area.X + across + offset, area.Y + at);
					at += (horizontal ? c.Width : c.Height) + gapAlong;
				}
				across += thickness + gapAcross;
			}
		}
	}

	public class UltraPopupControlContainer : Component
	{
		ToolStripDropDown dropDown;
		Control popupControl;

		public UltraPopupControlContainer() { }
		public UltraPopupControlContainer(IContainer container) { container.Add(this); }

		public event CancelEventHandler Opening;
		public event EventHandler Closed;

		public Control PopupControl
		{
			get { return popupControl; }
			set
			{
				popupControl = value;
				if (dropDown != null) { dropDown.Dispose(); dropDown = null; }
			}
		}

		ToolStripDropDown DropDown
		{
			get
			{
				if (dropDown == null && popupControl != null)
				{
					dropDown = new ToolStripDropDown { Padding = Padding.Empty };
					var host = new ToolStripControlHost(popupControl) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = popupControl.Size };
					dropDown.Items.Add(host);
					dropDown.Closed += delegate { if (Closed != null) Closed(this, EventArgs.Empty); };
				}
				return dropDown;
			}
		}

		bool Open()
		{
			var e = new CancelEventArgs();
			if (Opening != null) Opening(this, e);
			return !e.Cancel && DropDown != null;
		}

		public void Show() { if (Open()) DropDown.Show(Cursor.Position); }
		public void Show(Control owner) { if (Open()) DropDown.Show(owner, new Point(0, owner.Height)); }
		public void Close() { if (dropDown != null) dropDown.Close(); }
		internal ToolStripDropDown GetDropDown() { return DropDown; }
	}

	/// <summary>
	/// Holds only the UseOsThemes setting, which nothing here reads; unlike Infragistics, whose
	/// manager shows themed message boxes through its own Show methods, this stub shows no message
	/// box at all.
	/// </summary>
	public class UltraMessageBoxManager : Component
	{
		public UltraMessageBoxManager() { }
		public UltraMessageBoxManager(IContainer container) { container.Add(this); }

		public DefaultableBoolean UseOsThemes { get; set; }
	}
}
