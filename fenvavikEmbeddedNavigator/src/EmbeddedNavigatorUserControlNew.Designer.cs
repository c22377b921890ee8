namespace fenvavik.EmbeddedNavigator
{
    partial class EmbeddedNavigatorUserControlNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmbeddedNavigatorUserControlNew));
            this.webBrowserNavigator = new AxSHDocVw.AxWebBrowser();
            this.pnlUserInfo = new fenvavik.CommonControls.PanelPersonalInfoNewVersion();
            this.lbUserInfoText = new Infragistics.Win.Misc.UltraLabel();
            this.button2 = new fenvavik.CommonControls.DeskButtonNew();
            this.button1 = new fenvavik.CommonControls.DeskButtonNew();
            this.ultraMessageBox = new Infragistics.Win.Misc.UltraMessageBoxManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserNavigator)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowserNavigator
            // 
            this.webBrowserNavigator.ContainingControl = this;
            this.webBrowserNavigator.Dock = System.Windows.Forms.DockStyle.Top;
            this.webBrowserNavigator.Enabled = true;
            this.webBrowserNavigator.Location = new System.Drawing.Point(0, 0);
            this.webBrowserNavigator.Name = "webBrowserNavigator";
            this.webBrowserNavigator.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("webBrowserNavigator.OcxState")));
            this.webBrowserNavigator.Size = new System.Drawing.Size(467, 386);
            this.webBrowserNavigator.TabIndex = 0;
            // 
            // pnlUserInfo
            // 
            this.pnlUserInfo.BackColor = System.Drawing.Color.Transparent;
            this.pnlUserInfo.Controls.Add(this.lbUserInfoText);
            this.pnlUserInfo.Controls.Add(this.button2);
            this.pnlUserInfo.Location = new System.Drawing.Point(0, 389);
            this.pnlUserInfo.Name = "pnlUserInfo";
            this.pnlUserInfo.PathToImagesFolder = null;
            this.pnlUserInfo.Size = new System.Drawing.Size(467, 91);
            this.pnlUserInfo.TabIndex = 5;
            // 
            // lbUserInfoText
            // 
            this.lbUserInfoText.Location = new System.Drawing.Point(10, 45);
            this.lbUserInfoText.Name = "lbUserInfoText";
            this.lbUserInfoText.Size = new System.Drawing.Size(447, 40);
            this.lbUserInfoText.TabIndex = 4;
            // 
            // button2
            // 
            this.button2.AppearanceName = null;
            this.button2.FontText = null;
            this.button2.Location = new System.Drawing.Point(10, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(111, 25);
            this.button2.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(124, 61);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(133, 33);
            this.button1.TabIndex = 1;
            // 
            // ultraMessageBox
            // 
            this.ultraMessageBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // EmbeddedNavigatorUserControlNew
            // 
            this.Controls.Add(this.pnlUserInfo);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.webBrowserNavigator);
            this.Name = "EmbeddedNavigatorUserControlNew";
            this.Size = new System.Drawing.Size(467, 480);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserNavigator)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxSHDocVw.AxWebBrowser webBrowserNavigator;
        public fenvavik.CommonControls.DeskButtonNew button1;
        private Infragistics.Win.Misc.UltraMessageBoxManager ultraMessageBox;
        public fenvavik.CommonControls.PanelPersonalInfoNewVersion pnlUserInfo;
        public Infragistics.Win.Misc.UltraLabel lbUserInfoText;
        public fenvavik.CommonControls.DeskButtonNew button2;
    }
}
