/*
 * Shows a small progress dialog for a catalog download run by the CatalogManager it receives. The
 * constructor subscribes to the manager's progress event before starting the full download. Each
 * progress report updates the bar and the title label, and appends to a details log. A report of
 * 100 marks the download ended and closes the form, while Cancel sets the manager's cancel flag
 * and disposes the form. Disposing unsubscribes the handler so the manager stops calling into the
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace fenvavik.Catalog
{
	/// <summary>
	/// Descripción breve de frmDownloading.
	/// </summary>
	public  class frmDownloading : System.Windows.Forms.Form
	{	
		private System.Windows.Forms.Label lblTitleAction;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressBar;
		private System.Windows.Forms.Button cmdCancelar;
		private System.Windows.Forms.Button cmdDetails;
		private System.Windows.Forms.TextBox txtDetails;
		private System.Windows.Forms.Panel pDetails;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		CatalogManager cm;
/// <summary>
/// Constructor
/// </summary>
/// <param name="cm">CatalogManager que realiza las descargas.</param>
		public frmDownloading(CatalogManager cm)
		{	
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			this.cm = cm;
			// Subscribing first means reports raised once the download starts reach the form.
			cm.OnDownloadProducts += new CatalogManager.OnDownloadProductsProgress(cm_OnDownloadProducts);
			this.cm.beginFullDownload();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(cm != null)
				{
					cm.OnDownloadProducts -= new CatalogManager.OnDownloadProductsProgress(cm_OnDownloadProducts);
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblTitleAction = new System.Windows.Forms.Label();
			this.uProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.cmdCancelar = new System.Windows.Forms.Button();
			this.cmdDetails = new System.Windows.Forms.Button();
			this.pDetails = new System.Windows.Forms.Panel();
			this.txtDetails = new System.Windows.Forms.TextBox();
			this.pDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitleAction
			// 
			this.lblTitleAction.Location = new System.Drawing.Point(32, 16);
			this.lblTitleAction.Name = "lblTitleAction";
			this.lblTitleAction.Size = new System.Drawing.Size(288, 23);
			this.lblTitleAction.TabIndex = 0;
			this.lblTitleAction.Text = "Descargando productos";
			// 
			// uProgressBar
			// 
			this.uProgressBar.Location = new System.Drawing.Point(24, 48);
			this.uProgressBar.Name = "uProgressBar";
			this.uProgressBar.Size = new System.Drawing.Size(384, 23);
			this.uProgressBar.TabIndex = 1;
			this.uProgressBar.Text = "[Formatted]";
			// 
			// cmdCancelar
			// 
			this.cmdCancelar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancelar.Location = new System.Drawing.Point(336, 80);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.TabIndex = 2;
			this.cmdCancelar.Text = "Cancelar";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// cmdDetails
			// 
			this.cmdDetails.Location = new System.Drawing.Point(24, 80);
			this.cmdDetails.Name = "cmdDetails";
			this.cmdDetails.TabIndex = 3;
			this.cmdDetails.Text = "Ver Detalles";
			this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
			// 
			// pDetails
			// 
			this.pDetails.Controls.Add(this.txtDetails);
			this.pDetails.Location = new System.Drawing.Point(8, 112);
			this.pDetails.Name = "pDetails";
			this.pDetails.Size = new System.Drawing.Size(424, 208);
			this.pDetails.TabIndex = 4;
			this.pDetails.Visible = false;
			// 
			// txtDetails
			// 
			this.txtDetails.Location = new System.Drawing.Point(16, 16);
			this.txtDetails.Multiline = true;
			this.txtDetails.Name = "txtDetails";
			this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDetails.Size = new System.Drawing.Size(392, 176);
			this.txtDetails.TabIndex = 0;
			this.txtDetails.Text = "";
			// 
			// frmDownloading
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(438, 112);
			this.ControlBox = false;
			this.Controls.Add(this.pDetails);
			this.Controls.Add(this.cmdDetails);
			this.Controls.Add(this.cmdCancelar);
			this.Controls.Add(this.uProgressBar);
			this.Controls.Add(this.lblTitleAction);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximumSize = new System.Drawing.Size(444, 360);
			this.Name = "frmDownloading";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Descargando productos";
			this.pDetails.ResumeLayout(false);
			this.ResumeLayout(false);

		}		

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			cm.CancelDownload = true;
			this.Dispose();
		}	

		public int startDownload()
		{		
			return 0;
		}

		private void cm_OnDownloadProducts(int iProgress, string strTitle, string strDetails)
		{
			// Values outside 1 to 100 are not applied to the bar, so a report of 0 leaves it
			// unchanged, but the title and details still update.
			if (iProgress > 0 && iProgress <= 100)
			{
				this.uProgressBar.Value = iProgress;
			}
			this.lblTitleAction.Text = strTitle;
			// Builds a carriage-return and line-feed pair so each details entry ends on its own
			// line.
			char[] arrChar = { (char)13, (char)10 };
			string strTemp = "";
			for (int i=0; i<arrChar.Length; i++)
			strTemp = strTemp + arrChar[i];
			this.txtDetails.Text = this.txtDetails.Text + strDetails + strTemp;
			if (iProgress == 100)
			{
				cm.EndDownload = true;
				this.Close();
			}

		}

		private void cmdDetails_Click(object sender, System.EventArgs e)
		{
			if (!this.pDetails.Visible)
			{
				this.pDetails.Visible = true;
				this.Size = new Size(446, 360);
				this.Refresh();
				this.Update();
			}
			else
			{
				this.Size = new Size(446, 136);
				this.pDetails.Visible = false;
				this.Refresh();
				this.Update();
			}
		}
	}
}
