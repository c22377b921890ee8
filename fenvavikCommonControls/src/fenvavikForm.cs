/*
 * Provides a borderless window that draws its own caption bar above everything added to the form,
 * with the caption text copied from the form's Text. Dragging the bar or its label moves the
 * window by the mouse's screen offset. A double click toggles maximise, and the caption buttons
 * set WindowState. UpdateCaptionButtons recomputes which buttons are visible after each flag or
 * state change made here, from the two flags and whether the window is maximised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Base of the iDesk windows: a borderless form with its own caption bar (pnlFormTop with
	/// lblFormCaption) that moves the window when dragged, and its minimise, maximise, restore and
	/// close buttons. ShowCaptionCloseButton shows or hides them all; AllowMaxRestoreWindow the
	/// maximise and restore ones (and maximise/restore on double click).
	/// </summary>
	public class fenvavikForm : Form
	{
		public System.Windows.Forms.Panel pnlFormTop;
		public System.Windows.Forms.Label lblFormCaption;
		public System.Windows.Forms.Button btnCloseForm;
		public System.Windows.Forms.Button btnMaxForm;
		public System.Windows.Forms.Button btnRestoreForm;
		public System.Windows.Forms.Button btnMinimizeForm;
		private bool showCaptionCloseButton = true;
		private bool allowMaxRestoreWindow = true;
		/// <summary>
		/// Screen position of the mouse at the last drag step; it means something only while the
		/// left button is held on the caption bar.
		/// </summary>
		private Point dragStart;

		public fenvavikForm()
		{
			this.pnlFormTop = new System.Windows.Forms.Panel();
			this.lblFormCaption = new System.Windows.Forms.Label();
			this.pnlFormTop.SuspendLayout();
			this.SuspendLayout();

			this.lblFormCaption.BackColor = Color.Transparent;
			this.lblFormCaption.Dock = DockStyle.Fill;
			this.lblFormCaption.Name = "lblFormCaption";
			this.lblFormCaption.TextAlign = ContentAlignment.MiddleLeft;

			this.pnlFormTop.Controls.Add(this.lblFormCaption);
			// Right docking is laid out from the last-added control back, so close ends rightmost,
			// followed by maximise, restore and minimise. The label, added first with Fill, takes
			// the rest of the bar.
			this.btnMinimizeForm = CaptionButton("btnMinimizeForm", "_", delegate { this.WindowState = FormWindowState.Minimized; });
			this.btnRestoreForm = CaptionButton("btnRestoreForm", "o", delegate { this.WindowState = FormWindowState.Normal; UpdateCaptionButtons(); });
			this.btnMaxForm = CaptionButton("btnMaxForm", "O", delegate { this.WindowState = FormWindowState.Maximized; UpdateCaptionButtons(); });
			this.btnCloseForm = CaptionButton("btnCloseForm", "X", delegate { this.Close(); });
			this.pnlFormTop.Dock = DockStyle.Top;
			this.pnlFormTop.Height = 24;
			this.pnlFormTop.Name = "pnlFormTop";

			foreach (Control bar in new Control[] { this.pnlFormTop, this.lblFormCaption })
			{
				bar.MouseDown += new MouseEventHandler(OnCaptionMouseDown);
				bar.MouseMove += new MouseEventHandler(OnCaptionMouseMove);
				bar.DoubleClick += new EventHandler(OnCaptionDoubleClick);
			}

			this.Controls.Add(this.pnlFormTop);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "fenvavikForm";
			// With both flags at their defaults and a normal window, this shows minimise, maximise
			// and close and hides restore.
			UpdateCaptionButtons();
			this.pnlFormTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows or hides the close button of the caption bar.
		/// </summary>
		[Category("Caption"), DefaultValue(true)]
		public bool ShowCaptionCloseButton
		{
			get { return this.showCaptionCloseButton; }
			set { this.showCaptionCloseButton = value; UpdateCaptionButtons(); }
		}

		/// <summary>
		/// Whether a double click on the caption bar maximises and restores the window.
		/// </summary>
		[Category("Caption"), DefaultValue(true)]
		public bool AllowMaxRestoreWindow
		{
			get { return this.allowMaxRestoreWindow; }
			set { this.allowMaxRestoreWindow = value; UpdateCaptionButtons(); }
		}

		private System.Windows.Forms.Button CaptionButton(string name, string text, EventHandler click)
		{
			System.Windows.Forms.Button button = new System.Windows.Forms.Button();
			button.Name = name;
			button.Text = text;
			button.FlatStyle = FlatStyle.Flat;
			button.FlatAppearance.BorderSize = 0;
			button.BackColor = Color.Transparent;
			button.Dock = DockStyle.Right;
			button.Width = 24;
			button.TabStop = false;
			button.Click += click;
			this.pnlFormTop.Controls.Add(button);
			return button;
		}

		private void UpdateCaptionButtons()
		{
			bool maximized = this.WindowState == FormWindowState.Maximized;
			this.btnCloseForm.Visible = this.showCaptionCloseButton;
			this.btnMinimizeForm.Visible = this.showCaptionCloseButton;
			// For example, with both flags true and the window maximised, maximise is hidden and
			// restore shown. Clearing showCaptionCloseButton hides all four buttons whatever the
			// state.
			this.btnMaxForm.Visible = this.showCaptionCloseButton && this.allowMaxRestoreWindow && !maximized;
			this.btnRestoreForm.Visible = this.showCaptionCloseButton && this.allowMaxRestoreWindow && maximized;
		}

		/// <summary>
		/// The caption bar is docked before what the window adds later, so a filling view sits below it.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// Moving the bar to the last index makes docking place it first, so it keeps the top
			// strip even when a Fill control is added after it. This also runs when the bar itself
			// is added.
			this.Controls.SetChildIndex(this.pnlFormTop, this.Controls.Count - 1);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.lblFormCaption.Text = this.Text;
		}

		private void OnCaptionMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				dragStart = Control.MousePosition;
		}

		private void OnCaptionMouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || this.WindowState == FormWindowState.Maximized)
				return;
			Point now = Control.MousePosition;
			// Moves by the screen delta since the previous event, then resets the reference. For
			// example, going from (100,100) to (110,95) moves the form 10 right and 5 up. Screen
			// coordinates keep the reference steady while the form moves under the mouse.
			this.Location = new Point(this.Left + now.X - dragStart.X, this.Top + now.Y - dragStart.Y);
			dragStart = now;
		}

		private void OnCaptionDoubleClick(object sender, EventArgs e)
		{
			if (!this.allowMaxRestoreWindow)
				return;
			this.WindowState = (this.WindowState == FormWindowState.Maximized) ? FormWindowState.Normal : FormWindowState.Maximized;
			UpdateCaptionButtons();
		}
	}
}
