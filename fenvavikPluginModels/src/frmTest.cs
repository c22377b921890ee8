/*
 * Test form that drives ModelPDF against a local Access database. The constructor creates one
 * ModelPDF, which both buttons share. Processing parses the text box as an order number and calls
 * ProcessOrder; configuration calls Config. Each handler builds its own AccessDatabase and shows
 * any exception in a message box.
 */
using fenvavik.utils.Database;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fenvavik;
namespace fenvavik.PluginModels {
	public class frmTest : System.Windows.Forms.Form {

		private System.Windows.Forms.Button cmbMake;
		private System.Windows.Forms.Button cmdConfig;
		private System.Windows.Forms.TextBox txtJob;
		private fenvavik.PluginModels.ModelPDF pdf;

		[STAThread]
		private static void Main()
		{
			System.Windows.Forms.Application.Run(new frmTest());
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		public frmTest() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			pdf = new ModelPDF();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		 
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.cmbMake = new System.Windows.Forms.Button();
			this.cmdConfig = new System.Windows.Forms.Button();
			this.txtJob = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// cmbMake
			// 
			this.cmbMake.Location = new System.Drawing.Point(168, 32);
			this.cmbMake.Name = "cmbMake";
			this.cmbMake.Size = new System.Drawing.Size(96, 24);
			this.cmbMake.TabIndex = 0;
			this.cmbMake.Text = "Procesar";
			this.cmbMake.Click += new System.EventHandler(this.cmbMake_Click);
			// 
			// cmdConfig
			// 
			this.cmdConfig.Location = new System.Drawing.Point(168, 88);
			this.cmdConfig.Name = "cmdConfig";
			this.cmdConfig.Size = new System.Drawing.Size(96, 32);
			this.cmdConfig.TabIndex = 1;
			this.cmdConfig.Text = "Configuración";
			this.cmdConfig.Click += new System.EventHandler(this.cmdConfig_Click);
			// 
			// txtJob
			// 
			this.txtJob.Location = new System.Drawing.Point(16, 32);
			this.txtJob.Name = "txtJob";
			this.txtJob.Size = new System.Drawing.Size(128, 20);
			this.txtJob.TabIndex = 2;
			this.txtJob.Text = "";
			// 
			// frmTest
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.txtJob);
			this.Controls.Add(this.cmdConfig);
			this.Controls.Add(this.cmbMake);
			this.Name = "frmTest";
			this.Text = "frmTest";
			this.ResumeLayout(false);

		}
		#endregion

		private void cmbMake_Click(object sender, System.EventArgs e)
		{
			string mensaje = "";
			int OrderId = 0;
			try
			{

				// Convert.ToInt32 throws on empty or non-numeric text and on values outside the
				// Int32 range, so such input reaches the catch below.
				OrderId = Convert.ToInt32(this.txtJob.Text);
				AccessDatabase database = new AccessDatabase("Data Source=" + Application.StartupPath + "\\Data\\iDesk.mdb;Provider=\"Microsoft.Jet.OLEDB.4.0\";User ID=Admin;");
				// Only a return of 0 counts as success; otherwise mensaje, which starts empty,
				// carries the explanation.
				if (this.pdf.ProcessOrder(OrderId, ref mensaje, database) == 0)
					MessageBox.Show("Correcto");
				else
					MessageBox.Show("Incorrecto. " + mensaje);


			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void cmdConfig_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same connection string as the process button: iDesk.mdb in the Data folder under
				// the startup path.
				AccessDatabase database = new AccessDatabase("Data Source=" + Application.StartupPath + "\\Data\\iDesk.mdb;Provider=\"Microsoft.Jet.OLEDB.4.0\";User ID=Admin;");
				this.pdf.Config(database);

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

				
	}
}
