/*
 * Shows a pick-point searcher control inside a fixed-size dialog with no control box, centered on
 * its parent. The constructor stores the localization, builds the control, then initializes the
 * searcher and sets its button captions from that localization. The searcher's accept and cancel
 * events close the dialog: accept returns OK, while cancel sets no result.
 */
namespace fenvavik.iDesk
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class iDeskCartPickPointSearch : System.Windows.Forms.Form
    {
    	public PickpointSearcher Searcher;
        #region Param locales
        private iDeskCartLocalization locales;
        public iDeskCartLocalization Locales
        {
            set { locales = value; }
            get { return locales; }
        }
        #endregion

        private System.ComponentModel.Container components = null;

        public iDeskCartPickPointSearch(iDeskCartLocalization pLocales)
        {
        	locales = pLocales;
        	InitializeComponent();
        	// This call must follow InitializeComponent, because that method creates the Searcher
        	// instance.
        	Searcher.init(pLocales);
        	Searcher.CancelarClick += new System.EventHandler(Searcher_CancelarClick);
        	Searcher.AceptarClick += new System.EventHandler(Searcher_AceptarClick);
        	Searcher.cmdAccept.Text = locales.LocaleButtonRight1;
        	Searcher.cmdCancel.Text = locales.LocaleButtonRight2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    	#region Windows Form Designer generated code
        private void InitializeComponent()
        {
        	this.Searcher = new PickpointSearcher();
        	this.SuspendLayout();
    		// 
    		// Searcher
    		// 
    		this.Searcher.Dock = System.Windows.Forms.DockStyle.Fill;
    		this.Searcher.ListaTiendas = null;
    		this.Searcher.Locales = null;
    		this.Searcher.Location = new System.Drawing.Point(0, 0);
    		this.Searcher.Name = "Searcher";
    		this.Searcher.PickPointList = null;
    		this.Searcher.SelectedPickPoint = null;
    		this.Searcher.Size = new System.Drawing.Size(924, 596);
    		this.Searcher.TabIndex = 0;
    		this.Searcher.Load += new System.EventHandler(this.pickpointSearcher1_Load);
    		// 
    		// iDeskCartPickPointSearch
    		// 
    		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    		this.ClientSize = new System.Drawing.Size(924, 596);
    		this.ControlBox = false;
    		this.Controls.Add(this.Searcher);
    		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    		this.MaximumSize = new System.Drawing.Size(926, 598);
    		this.MinimumSize = new System.Drawing.Size(926, 598);
    		this.Name = "iDeskCartPickPointSearch";
    		this.ShowInTaskbar = false;
    		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    		this.Text = "iDeskCartPickPointSearch";
    		this.ResumeLayout(false);
        }
        #endregion
        private void Searcher_CancelarClick(object sender, EventArgs e)
        {
        	// No DialogResult is set here, so a caller using ShowDialog gets Cancel.
        	this.Close();
        }
        
        private void Searcher_AceptarClick(object sender, EventArgs e)
        {
        	// OK lets a modal caller tell acceptance apart from cancellation.
        	this.DialogResult = DialogResult.OK;
        	this.Close();
        }
        
        private void pickpointSearcher1_Load(object sender, EventArgs e) {

        }
    }
}
