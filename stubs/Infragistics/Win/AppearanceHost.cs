// Stand-in for the Infragistics library, written from our callers: keeps a control's normal and hot-tracking
// appearances applied to it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	internal class AppearanceHost
	{
		readonly Control control;
		Appearance normal, hot;
		bool over;
		Color plainBack, plainFore;
		Image plainImage;
		bool saved;

		public AppearanceHost(Control control)
		{
			this.control = control;
			control.MouseEnter += delegate { over = true; if (hot != null) Apply(); };
			control.MouseLeave += delegate { over = false; if (hot != null) Apply(); };
		}

		public Appearance Normal { get { return normal ?? (Normal = new Appearance()); } set { normal = Appearance.Bind(normal, value, Changed); } }
		public Appearance Hot { get { return hot ?? (Hot = new Appearance()); } set { hot = Appearance.Bind(hot, value, Changed); } }

		void Changed(object sender, EventArgs e) { Apply(); }

		public void Apply()
		{
			if (!saved) { saved = true; plainBack = control.BackColor; plainFore = control.ForeColor; plainImage = GetImage(); }
			else { try { control.BackColor = plainBack; } catch (ArgumentException) { } control.ForeColor = plainFore; SetImage(plainImage); }
			if (normal != null) normal.ApplyTo(control);
			if (over && hot != null) hot.ApplyTo(control);
		}

		Image GetImage()
		{
			if (control is ButtonBase) return ((ButtonBase)control).Image;
			if (control is Label) return ((Label)control).Image;
			return null;
		}

		void SetImage(Image img)
		{
			if (control is ButtonBase) ((ButtonBase)control).Image = img;
			else if (control is Label) ((Label)control).Image = img;
		}
	}
}
