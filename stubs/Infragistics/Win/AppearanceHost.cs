// Stand-in for the Infragistics library, written from our callers: keeps a control's appearances applied to it,
// the hot-tracking one while the mouse is over it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	internal class AppearanceHost
	{
		readonly Control control;
		Appearance normal, content, hot;
		bool over;
		Color plainBack, plainFore;
		Image plainImage;

		public AppearanceHost(Control control)
		{
			this.control = control;
			control.MouseEnter += delegate { if (hot != null && !over) { over = true; Save(); hot.ApplyTo(control); } };
			control.MouseLeave += delegate { if (over) { over = false; Restore(); } };
		}

		public Appearance Normal { get { return normal ?? (Normal = new Appearance()); } set { Appearance.Bind(ref normal, value, Changed); } }
		/// <summary>Applied over the normal appearance (a group box's content area).</summary>
		public Appearance Content { get { return content ?? (Content = new Appearance()); } set { Appearance.Bind(ref content, value, Changed); } }
		public Appearance Hot { get { return hot ?? (Hot = new Appearance()); } set { Appearance.Bind(ref hot, value, HotChanged); } }

		void Changed(object sender, EventArgs e)
		{
			((Appearance)sender).ApplyTo(control);
			if (over && hot != null) { Save(); hot.ApplyTo(control); }
		}

		void HotChanged(object sender, EventArgs e)
		{
			if (over) ((Appearance)sender).ApplyTo(control);
		}

		void Save()
		{
			plainBack = control.BackColor;
			plainFore = control.ForeColor;
			plainImage = control is ButtonBase ? ((ButtonBase)control).Image : control is Label ? ((Label)control).Image : null;
		}

		void Restore()
		{
			try { control.BackColor = plainBack; } catch (ArgumentException) { }
			control.ForeColor = plainFore;
			if (control is ButtonBase) ((ButtonBase)control).Image = plainImage;
			else if (control is Label) ((Label)control).Image = plainImage;
		}

		/// <summary>Applies the appearances again (after a state change of the control).</summary>
		public void Apply()
		{
			if (normal != null) normal.ApplyTo(control);
			if (content != null) content.ApplyTo(control);
			if (over && hot != null) hot.ApplyTo(control);
		}
	}
}
