using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace fenvavik.iDesk.View.Controls
{
	/// <summary>
	/// Drop-down choice of the print screen (paper type, border): a button showing the choice made
	/// that opens, under it, a panel where the owner lays the choices (PrintProductCtrl tiles).
	/// </summary>
	public class PrintComboCtrl : System.Windows.Forms.UserControl
	{
		public Infragistics.Win.Misc.UltraDropDownButton dropdownPrint;
		public System.Windows.Forms.Panel pnlPrint;
		private Infragistics.Win.Misc.UltraPopupControlContainer popupPrint;

		public PrintComboCtrl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dropdownPrint = new Infragistics.Win.Misc.UltraDropDownButton();
			this.pnlPrint = new System.Windows.Forms.FlowLayoutPanel();
			this.popupPrint = new Infragistics.Win.Misc.UltraPopupControlContainer();
			this.SuspendLayout();
			// 
			// pnlPrint
			// 
			this.pnlPrint.AutoScroll = true;
			this.pnlPrint.BackColor = System.Drawing.Color.White;
			this.pnlPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPrint.Name = "pnlPrint";
			this.pnlPrint.Size = new System.Drawing.Size(200, 210);
			// 
			// popupPrint
			// 
			this.popupPrint.PopupControl = this.pnlPrint;
			// 
			// dropdownPrint
			// 
			this.dropdownPrint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dropdownPrint.Name = "dropdownPrint";
			this.dropdownPrint.PopupItem = this.popupPrint;
			this.dropdownPrint.TabIndex = 0;
			// 
			// PrintComboCtrl
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.dropdownPrint);
			this.Name = "PrintComboCtrl";
			this.Size = new System.Drawing.Size(126, 23);
			this.ResumeLayout(false);
		}
	}
}
