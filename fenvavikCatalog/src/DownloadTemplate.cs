/*
 * Modal progress window for a template download. It follows XmlCatalogManager's template events:
 * the bar and label update on each file, and the window closes with OK or Cancel when the manager
 * reports the end. The Cancel button asks the manager to stop and closes the window with Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using fenvavik.ProductModel;
using fenvavik.ProductModel.Progress;
using fenvavik.ProductModel.Resources;
using fenvavik.ProductModel.Products;
using Infragistics.Win.UltraWinProgressBar;


namespace fenvavik.Catalog
{
	public class DownloadTemplate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Event source for the progress and end handlers, and the target of CancelProgress when
		/// the user cancels.
		/// </summary>
		private XmlCatalogManager myCatalog;
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressBar;
		public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button btnCancel;
		private int iProgress;

		private System.ComponentModel.Container components = null;

		public DownloadTemplate(XmlCatalogManager pmyCatalog)
		{
			InitializeComponent();
			this.myCatalog = pmyCatalog;

			myCatalog.OnDownloadTemplateFile += new XmlCatalogManager.OnDownloadTemplate(myCatalog_OnDownloadTemplateFile);
            myCatalog.OnDownloadTemplateEnd += new XmlCatalogManager.OnDownloadTemplateEnded(myCatalog_OnDownloadTemplateEnd);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uProgressBar
			// 
			this.uProgressBar.Location = new System.Drawing.Point(8, 24);
			this.uProgressBar.Name = "uProgressBar";
			this.uProgressBar.Size = new System.Drawing.Size(464, 23);
			this.uProgressBar.TabIndex = 2;
			this.uProgressBar.Text = "[Formatted]";
			this.uProgressBar.TextVisible = false;
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.uProgressBar);
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(488, 56);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 3;
			this.ultraGroupBox1.Text = "Descargando plantilla de diseño";
			this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(456, 16);
			this.label1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(408, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancelar";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// DownloadTemplate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(488, 112);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ultraGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DownloadTemplate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

public void setProgress(int iProgress)
{
	uProgressBar.Value = iProgress;
}

public void CancelProgress()
{
	}

public void setLength(string strFile)
{
	label1.Text =  strFile;
}	

/// <summary>
/// Resets a completed value of 100 before storing the new one, then shows the percentage on the bar
/// and the file name in the label.
/// </summary>
private void myCatalog_OnDownloadTemplateFile(int iProgress, string strFile)
{
	if (this.iProgress==100) this.iProgress=0;
	this.iProgress=iProgress;
	setProgress(this.iProgress);
	setLength(strFile);
}

/// <summary>
/// An error flag gives DialogResult.Cancel, otherwise OK; the product argument is ignored. Closing
/// ends the modal wait.
/// </summary>
private void myCatalog_OnDownloadTemplateEnd(bool error, Product prod)
{
  if (error)
    DialogResult = DialogResult.Cancel;
  else
    DialogResult = DialogResult.OK;
  Close();
}
/// <summary>
/// The manager is told to cancel before the window closes, so the caller receives Cancel after the
/// stop request has been made.
/// </summary>
private void btnCancel_Click(object sender, System.EventArgs e)
{
  myCatalog.CancelProgress();
  DialogResult = DialogResult.Cancel;
  Close();
}	
}
}
