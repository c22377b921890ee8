// Stand-in for the Infragistics library, written from our callers: UltraFlowLayoutManager lays the controls of its
// container out in rows (or columns), UltraPopupControlContainer shows a control in a drop-down,
// UltraMessageBoxManager shows message boxes.
using System;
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
		public FlowLayoutAlignment VerticalAlignment { get; set; }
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

		void OnLayout(object sender, LayoutEventArgs e)
		{
			Rectangle area = container.DisplayRectangle;
			area = new Rectangle(area.X + Margins.Left, area.Y + Margins.Top, area.Width - Margins.Left - Margins.Right, area.Height - Margins.Top - Margins.Bottom);
			bool horizontal = Orientation == Orientation.Horizontal;
			int lineStart = 0, pos = 0, across = 0, lineSize = 0;
			var line = new System.Collections.Generic.List<Control>();
			Action flush = delegate
			{
				int used = pos - (horizontal ? HorizontalGap : VerticalGap);
				int room = (horizontal ? area.Width : area.Height) - used;
				int shift = Alignment == FlowLayoutAlignment.Center ? room / 2 : Alignment == FlowLayoutAlignment.Far ? room : 0;
				if (shift < 0) shift = 0;
				foreach (Control c in line)
					c.Location = horizontal ? new Point(c.Left + shift, c.Top) : new Point(c.Left, c.Top + shift);
				line.Clear();
			};
			for (int i = container.Controls.Count - 1; i >= 0; i--)
			{
				Control c = container.Controls[i];
				if (!c.Visible && container.Visible) continue;
				int size = horizontal ? c.Width : c.Height;
				if (WrapItems && line.Count > 0 && pos + size > (horizontal ? area.Width : area.Height))
				{
					flush();
					across += lineSize + (horizontal ? VerticalGap : HorizontalGap);
					pos = 0; lineSize = 0;
				}
				c.Location = horizontal ? new Point(area.X + pos, area.Y + across) : new Point(area.X + across, area.Y + pos);
				line.Add(c);
				pos += size + (horizontal ? HorizontalGap : VerticalGap);
				lineSize = Math.Max(lineSize, horizontal ? c.Height : c.Width);
			}
			flush();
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
		public void Show(Point location) { if (Open()) DropDown.Show(location); }
		public void Close() { if (dropDown != null) dropDown.Close(); }
		internal ToolStripDropDown GetDropDown() { return DropDown; }
	}

	public class UltraMessageBoxManager : Component
	{
		public UltraMessageBoxManager() { }
		public UltraMessageBoxManager(IContainer container) { container.Add(this); }

		public DefaultableBoolean UseOsThemes { get; set; }
	}
}
