/*
 * Lays out a small print-element toolbar: four hover-tracked buttons and two clickable icons
 * inside a white panel that fills the control. A read-only copy counter, txtCopias, sits in the
 * same panel. Setting Localization copies its strings into the tooltips of btnEditar, btnEncajar,
 * btnRecortar and btnDescartar. The two icon click handlers step the counter by parsing its text,
 * changing it, and writing it back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fenvavik.CommonControls;
namespace fenvavik.iDesk
{
	public class iDeskPrintElementNewControls : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Assigning this public field directly skips the tooltip update that the Localization
        /// setter performs.
        /// </summary>
        public iDeskPrintLocalization localization;
        public iDeskPrintLocalization Localization
        {
            // Copies the strings into the tooltips at once, so a null value throws here. Later
            // edits to the object show only after it is assigned again.
            set
            {
                this.localization = value;
                this.toolTip1.SetToolTip(this.btnEditar, this.localization.LocaleEdit);
                this.toolTip1.SetToolTip(this.btnEncajar, this.localization.LocaleEncajar);
                this.toolTip1.SetToolTip(this.btnRecortar, this.localization.LocaleRecortar);
                this.toolTip1.SetToolTip(this.btnDescartar, this.localization.LocaleEliminar);
            }
            get
            {
                return localization;
            }

        }
        public   PanelEx pnlInnerBorder;
        public   ButtonIDeskNew btnEditar;
        public   ButtonIDeskNew btnRecortar;
        public   ButtonIDeskNew btnEncajar;
        public   imaxIco imaxAñadir;
        public   imaxIco imaxQuitar;
        public   Infragistics.Win.UltraWinEditors.UltraTextEditor txtCopias;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCopiasmalo;
        public ButtonIDeskNew btnDescartar;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;


        public iDeskPrintElementNewControls()
        {
            // Must run before Localization is assigned, because that setter uses toolTip1 and the
            // buttons created here.
            this.InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                // This also disposes toolTip1, which was created inside components.
                components.Dispose();
            }

            base.Dispose( disposing );
        }

		#region " Component Designer generated code "

		/// <summary>
		/// Creates toolTip1 inside components so that Dispose releases it. txtCopias starts hidden
		/// with the text "0".
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskPrintElementNewControls));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pnlInnerBorder = new fenvavik.CommonControls.PanelEx();
            this.btnDescartar = new fenvavik.CommonControls.ButtonIDeskNew();
            this.txtCopias = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imaxAñadir = new fenvavik.CommonControls.imaxIco();
            this.imaxQuitar = new fenvavik.CommonControls.imaxIco();
            this.btnEditar = new fenvavik.CommonControls.ButtonIDeskNew();
            this.btnRecortar = new fenvavik.CommonControls.ButtonIDeskNew();
            this.btnEncajar = new fenvavik.CommonControls.ButtonIDeskNew();
            this.txtCopiasmalo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlInnerBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCopias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCopiasmalo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInnerBorder
            // 
            this.pnlInnerBorder.BackColor = System.Drawing.Color.White;
            this.pnlInnerBorder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlInnerBorder.BackgroundImage")));
            this.pnlInnerBorder.Controls.Add(this.btnDescartar);
            this.pnlInnerBorder.Controls.Add(this.txtCopias);
            this.pnlInnerBorder.Controls.Add(this.imaxAñadir);
            this.pnlInnerBorder.Controls.Add(this.imaxQuitar);
            this.pnlInnerBorder.Controls.Add(this.btnEditar);
            this.pnlInnerBorder.Controls.Add(this.btnRecortar);
            this.pnlInnerBorder.Controls.Add(this.btnEncajar);
            this.pnlInnerBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInnerBorder.DockPadding.All = 5;
            this.pnlInnerBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlInnerBorder.Name = "pnlInnerBorder";
            this.pnlInnerBorder.Size = new System.Drawing.Size(141, 30);
            this.pnlInnerBorder.TabIndex = 22;
            // 
            // btnDescartar
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Top;
            this.btnDescartar.Appearance = appearance1;
            this.btnDescartar.AppearanceForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            this.btnDescartar.BackColor = System.Drawing.Color.Transparent;
            this.btnDescartar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnDescartar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDescartar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.btnDescartar.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance2.ForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.btnDescartar.HotTrackAppearance = appearance2;
            this.btnDescartar.HotTrackAppearanceForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            this.btnDescartar.HotTracking = true;
            this.btnDescartar.ImageSize = new System.Drawing.Size(35, 29);
            this.btnDescartar.Location = new System.Drawing.Point(123, 8);
            this.btnDescartar.Name = "btnDescartar";
            this.btnDescartar.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnDescartar.ShowFocusRect = false;
            this.btnDescartar.ShowOutline = false;
            this.btnDescartar.Size = new System.Drawing.Size(17, 18);
            this.btnDescartar.SupportThemes = false;
            this.btnDescartar.TabIndex = 42;
            this.btnDescartar.Tag = "";
            this.btnDescartar.WrapText = false;
            // 
            // txtCopias
            // 
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(77, 95, 102);
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.txtCopias.Appearance = appearance3;
            this.txtCopias.AutoSize = false;
            this.txtCopias.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtCopias.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCopias.Location = new System.Drawing.Point(133, 0);
            this.txtCopias.Name = "txtCopias";
            this.txtCopias.ReadOnly = true;
            this.txtCopias.Size = new System.Drawing.Size(19, 28);
            this.txtCopias.TabIndex = 41;
            this.txtCopias.Text = "0";
            this.txtCopias.Visible = false;
            // 
            // imaxAñadir
            // 
            this.imaxAñadir.BackColor = System.Drawing.Color.Transparent;
            this.imaxAñadir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imaxAñadir.BackgroundImage")));
            this.imaxAñadir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imaxAñadir.ForeColor = System.Drawing.Color.Black;
            this.imaxAñadir.HotTrakImage = ((System.Drawing.Image)(resources.GetObject("imaxAñadir.HotTrakImage")));
            this.imaxAñadir.Location = new System.Drawing.Point(2, 2);
            this.imaxAñadir.Name = "imaxAñadir";
            this.imaxAñadir.Size = new System.Drawing.Size(13, 13);
            this.imaxAñadir.TabIndex = 40;
            this.imaxAñadir.Text = "imaxIco1";
            this.imaxAñadir.TextBackColor = System.Drawing.Color.Transparent;
            this.imaxAñadir.TextLocation = new System.Drawing.Point(-70, 66);
            this.imaxAñadir.Click += new System.EventHandler(this.imaxAñadir_Click);
            // 
            // imaxQuitar
            // 
            this.imaxQuitar.BackColor = System.Drawing.Color.Transparent;
            this.imaxQuitar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imaxQuitar.BackgroundImage")));
            this.imaxQuitar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imaxQuitar.ForeColor = System.Drawing.Color.Black;
            this.imaxQuitar.HotTrakImage = ((System.Drawing.Image)(resources.GetObject("imaxQuitar.HotTrakImage")));
            this.imaxQuitar.Location = new System.Drawing.Point(2, 16);
            this.imaxQuitar.Name = "imaxQuitar";
            this.imaxQuitar.Size = new System.Drawing.Size(13, 13);
            this.imaxQuitar.TabIndex = 39;
            this.imaxQuitar.Text = "imaxIco1";
            this.imaxQuitar.TextBackColor = System.Drawing.Color.Transparent;
            this.imaxQuitar.TextLocation = new System.Drawing.Point(-70, 66);
            this.imaxQuitar.Click += new System.EventHandler(this.imaxQuitar_Click);
            // 
            // btnEditar
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Top;
            this.btnEditar.Appearance = appearance4;
            this.btnEditar.AppearanceForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            this.btnEditar.BackColor = System.Drawing.Color.Transparent;
            this.btnEditar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnEditar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.btnEditar.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance5.ForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.btnEditar.HotTrackAppearance = appearance5;
            this.btnEditar.HotTrackAppearanceForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            this.btnEditar.HotTracking = true;
            this.btnEditar.ImageSize = new System.Drawing.Size(35, 29);
            this.btnEditar.Location = new System.Drawing.Point(26, 5);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.ShowFocusRect = false;
            this.btnEditar.ShowOutline = false;
            this.btnEditar.Size = new System.Drawing.Size(25, 20);
            this.btnEditar.SupportThemes = false;
            this.btnEditar.TabIndex = 36;
            this.btnEditar.Tag = "";
            this.btnEditar.MouseHover += new System.EventHandler(this.btnEditar_MouseHover);
            // 
            // btnRecortar
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Top;
            this.btnRecortar.Appearance = appearance6;
            this.btnRecortar.AppearanceForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            this.btnRecortar.BackColor = System.Drawing.Color.Transparent;
            this.btnRecortar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnRecortar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecortar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.btnRecortar.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance7.ForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.btnRecortar.HotTrackAppearance = appearance7;
            this.btnRecortar.HotTrackAppearanceForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            this.btnRecortar.HotTracking = true;
            this.btnRecortar.ImageSize = new System.Drawing.Size(35, 29);
            this.btnRecortar.Location = new System.Drawing.Point(55, 5);
            this.btnRecortar.Name = "btnRecortar";
            this.btnRecortar.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnRecortar.ShowFocusRect = false;
            this.btnRecortar.ShowOutline = false;
            this.btnRecortar.Size = new System.Drawing.Size(25, 20);
            this.btnRecortar.SupportThemes = false;
            this.btnRecortar.TabIndex = 36;
            this.btnRecortar.Tag = "";
            this.btnRecortar.WrapText = false;
            // 
            // btnEncajar
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Top;
            this.btnEncajar.Appearance = appearance8;
            this.btnEncajar.AppearanceForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            this.btnEncajar.BackColor = System.Drawing.Color.Transparent;
            this.btnEncajar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnEncajar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEncajar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.btnEncajar.FontText = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            appearance9.ForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.btnEncajar.HotTrackAppearance = appearance9;
            this.btnEncajar.HotTrackAppearanceForeColor = System.Drawing.Color.FromArgb(111, 136, 150);
            this.btnEncajar.HotTracking = true;
            this.btnEncajar.ImageSize = new System.Drawing.Size(35, 29);
            this.btnEncajar.Location = new System.Drawing.Point(86, 5);
            this.btnEncajar.Name = "btnEncajar";
            this.btnEncajar.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.btnEncajar.ShowFocusRect = false;
            this.btnEncajar.ShowOutline = false;
            this.btnEncajar.Size = new System.Drawing.Size(25, 20);
            this.btnEncajar.SupportThemes = false;
            this.btnEncajar.TabIndex = 36;
            this.btnEncajar.Tag = "";
            this.btnEncajar.WrapText = false;
            // 
            // txtCopiasmalo
            // 
            this.txtCopiasmalo.Location = new System.Drawing.Point(0, 0);
            this.txtCopiasmalo.Name = "txtCopiasmalo";
            this.txtCopiasmalo.Size = new System.Drawing.Size(100, 21);
            this.txtCopiasmalo.TabIndex = 0;
            // 
            // iDeskPrintElementNewControls
            // 
            this.Controls.Add(this.pnlInnerBorder);
            this.Name = "iDeskPrintElementNewControls";
            this.Size = new System.Drawing.Size(141, 30);
            this.pnlInnerBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCopias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCopiasmalo)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Raises the copy count by one, capped at 99. txtCopias.Text must parse as an integer or
        /// int.Parse throws; it starts at "0" and is read-only to the user.
        /// </summary>
        private void imaxAñadir_Click(object sender, System.EventArgs e)
        {
            // At "98" the check passes and the text becomes "99"; at "99" the text is left
            // unchanged.
            if (int.Parse(txtCopias.Text) < 99)
            {
                txtCopias.Text = (int.Parse(txtCopias.Text) + 1).ToString();
            }
        }

        /// <summary>
        /// Lowers the count by one, never below 0.
        /// </summary>
        private void imaxQuitar_Click(object sender, System.EventArgs e)
        {
            // At "1" the text becomes "0"; at "0" nothing happens.
            if (int.Parse(txtCopias.Text) > 0)
            {
                txtCopias.Text = (int.Parse(txtCopias.Text) - 1).ToString();
            }
        }

        private void btnEditar_MouseHover(object sender, EventArgs e)
        {
        }

    }
}
