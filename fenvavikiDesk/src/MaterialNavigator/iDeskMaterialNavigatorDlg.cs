/*
 * Modal frame that hosts the controller's shared navigator view. The main constructor docks the
 * view into a panel, sizes the form around it and wires the view's close button. Load calls the
 * view's Initialize. Dispose unhooks and detaches the view before the form is disposed, so the
 * view outlives the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fenvavik.iDesk.MaterialNavigator;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.MaterialNavigator
{
	public class iDeskMaterialNavigatorDlg : fenvavik.CommonControls.fenvavikForm
	{
		private System.Windows.Forms.Panel pnlContainer;

		private iDeskMaterialNavigatorView view;
		private iDeskMaterialNavigatorLocalization localization;
		private iDeskMaterialNavigatorAppearance appearance;
		private DiccionarioPlus translator;
		private iDeskMessageBoxControllerNew oMessageBoxControl;
		private IDeskSoftwareConfig softwareConfig;

		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Leaves view null, so Load skips Initialize and Dispose skips the detach step.
		/// </summary>
		public iDeskMaterialNavigatorDlg()
		{
			InitializeComponent();
		}

		public iDeskMaterialNavigatorDlg(iDeskMaterialNavigatorView view, iDeskMaterialNavigatorLocalization localization, iDeskMaterialNavigatorAppearance appearance, DiccionarioPlus translator, iDeskMessageBoxControllerNew idmbc, IDeskSoftwareConfig softwareConfig)
		{
			this.components = null;

			this.view = view;
			this.appearance = appearance;
			this.localization = localization;
			this.translator = translator;

			this.oMessageBoxControl = idmbc;
			this.softwareConfig = softwareConfig;

			InitializeComponent();

			//Seteamos las fuentes.
			this.AllowMaxRestoreWindow = true; //TRUE: Maximizable.
			this.SuspendLayout();

			this.lblFormCaption.Font = appearance.AppWindowTitleBarFont.getFont();
			this.lblFormCaption.ForeColor = appearance.AppWindowTitleBarTextColor.getColor();

			// Adds the frame around the view. Example: a 600x400 view with a 30-pixel top panel
			// gives a 608x434 form.
			this.Size = new Size(this.view.Size.Width + 8, this.view.Size.Height + this.pnlFormTop.Height + 4);

			view.Location = new Point(0,0);
			view.Dock = DockStyle.Fill;
			view.TheParentForm = this;
			view.Visible = true;

			
			// This subscription is undone in Dispose, so a reused view does not keep closing old
			// dialogs.
			this.view.btnClose.Click += new EventHandler(btnClose_Click);

			this.pnlContainer.Controls.Add(this.view);

			this.ResumeLayout(false);

			// Runs after InitializeComponent, whose designer value for Text would otherwise
			// overwrite the localized title.
			this.Localize();
		}

		private void Localize() 
		{
			this.Text = this.localization.LocaleMaterialNavigatorTitle;
		}

		private void OnFormLoad(object sender, EventArgs e) 
		{
			if (this.view != null) 
				this.view.Initialize();
		}
		private void OnFormClosing(object sender, CancelEventArgs e) 
		{
			//no hace falta nada
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// OK is what ShowDialog returns to the controller's Show.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (this.view != null)
			{
				// A new delegate instance removes the earlier one, because delegates compare by
				// target and method. Removing the view from the panel keeps base.Dispose from
				// disposing it with the form's children.
				this.view.btnClose.Click -= new EventHandler(btnClose_Click);
				this.pnlContainer.Controls.Remove(this.view);
				this.view.Parent = null;
			}
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskMaterialNavigatorDlg));
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlFormTop
            // 
            this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(292, 30);
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(139, 16);
            this.lblFormCaption.Text = "iDeskMaterialNavigatorDlg";
            // 
            // btnCloseForm
            // 
            this.btnCloseForm.Name = "btnCloseForm";
            // 
            // btnMaxForm
            // 
            this.btnMaxForm.Name = "btnMaxForm";
            // 
            // btnRestoreForm
            // 
            this.btnRestoreForm.Name = "btnRestoreForm";
            // 
            // btnMinimizeForm
            // 
            this.btnMinimizeForm.Location = new System.Drawing.Point(46, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            // 
            // pnlContainer
            // 
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(4, 30);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(292, 266);
            this.pnlContainer.TabIndex = 17;
            // 
            // iDeskMaterialNavigatorDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.pnlContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "iDeskMaterialNavigatorDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "iDeskMaterialNavigatorDlg";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
