/*
 * Provides a burn-options dialog where the user picks a drive and a CD or DVD media type, sets the
 * delete-after-burn and verify options, and starts a burn. Every control is a public field, and
 * this class attaches no event handlers, so outside code fills the drive list, reads the choices
 * and handles the buttons. Captions come from a BurnFoldersLocalization assigned through Locales,
 * which copies its strings into the Locale fields and pushes them onto the controls. ChangeMode
 * switches between the collapsed layout and the expanded layout, which shows the progress group.
 */
namespace iDeskBurn.Burning
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using fenvavik.CommonControls;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinProgressBar;

    /// <summary>
    /// The base form supplies pnlFormTop, lblFormCaption and the window buttons that
    /// InitializeComponent positions.
    /// </summary>
    public class BurnOptionsNew : fenvavikForm
    {
        public iDeskInfraButtonStyle3 btnBurn;
        public CheckBox checkBorrarTrasProcesar;
        /// <summary>
        /// The designer text is a template with three placeholders, but Internationalization
        /// replaces it with LocaleWillBurn.
        /// </summary>
        public Label numeroCDs;
        public iDeskInfraButtonStyle3 btnCancel;
        /// <summary>
        /// Internationalization does not touch this label, so it keeps its designer text with two
        /// placeholders.
        /// </summary>
        public Label grabandoCD;
        public UltraProgressBar progresoGrabacion;
        public Label label1;
        public CheckBox checkData;
        /// <summary>
        /// This group holds btnCancel, grabandoCD and progresoGrabacion, and it starts hidden.
        /// </summary>
        public UltraGroupBox GroupGrabar;
        /// <summary>
        /// The list starts empty, and DropDownList stops free typing, so the user can choose only
        /// items that callers add.
        /// </summary>
        public ComboBox listaGrabadoras;
        /// <summary>
        /// The list holds two fixed items: index 0 is "CD" and index 1 is "DVD".
        /// </summary>
        public ComboBox CDDVD;
        public Label label2;
        public Infragistics.Win.Misc.UltraLabel lblRolloInicial;
        public Panel pnlTop;
        public Panel pnlHorizontalLineTop;
        public UltraGroupBox grpBoxBottom;
        public UltraGroupBox grpBoxImage;
        public UltraGroupBox grpBoxLogo;
        public UltraGroupBox grpBoxButtonContainer;
        public UltraPictureBox PicBoxCdIcon;
        public Panel pnlHorizontalLineBottom;

        private IContainer components = null;
        /// <summary>
        /// Changing these fields directly does not update the controls, because only the Locales
        /// setter calls Internationalization.
        /// </summary>
        public string LocaleBurnOptions;
        public string LocaleDeleteAfterBurn;
        public string LocaleCheckData;
        public string LocaleBurn;
        public string LocaleCancel;
        public string LocaleSelectUnit;
        public string LocaleDiskType;
        public string LocaleWillBurn;
        public string LocaleRolloInicial;
        public string LocaleGroupGrabar;
        public string LocaleBurnProgress;
        
        /// <summary>
        /// Stays null until Locales is first assigned, so the getter returns null before then.
        /// </summary>
        private BurnFoldersLocalization locales;

        /// <summary>
        /// Cursor.Current is application-wide, and WinForms resets it when messages are next
        /// processed, so it only holds during blocking work.
        /// </summary>
        public void SetCursor(Cursor cursor)
        {
            Cursor.Current = cursor;
        }
        /// <summary>
        /// Construction leaves the dialog collapsed, with the progress group hidden, even though
        /// InitializeComponent sizes it to the expanded height.
        /// </summary>
        public BurnOptionsNew()
        {
            InitializeComponent();
            // The Locale fields are still null here, so this replaces the designer texts with
            // empty captions until Locales is assigned.
            this.Internationalization();
            // A height of 496 is the collapsed size, which ChangeMode(false) also uses.
            this.ClientSize = new Size(648, 496);
        }

        public BurnFoldersLocalization Locales
        {
            get
            {
                return this.locales;
            }
            // Assigning null throws on the first field copy. Each assignment copies every string
            // and then reapplies them all to the controls.
            set
            {
                this.locales = value;
                this.LocaleBurnOptions = this.locales.LocaleBurnOptions;
                this.LocaleDeleteAfterBurn = this.locales.LocaleDeleteAfterBurn;
                this.LocaleCheckData = this.locales.LocaleCheckData;
                this.LocaleBurn = this.locales.LocaleBurn;
                this.LocaleCancel = this.locales.LocaleCancel;
                this.LocaleSelectUnit = this.locales.LocaleSelectUnit;
                this.LocaleDiskType = this.locales.LocaleDiskType;
                this.LocaleWillBurn = this.locales.LocaleWillBurn;
                this.LocaleRolloInicial = this.locales.LocaleRolloInicial;
                this.LocaleGroupGrabar = this.locales.LocaleGroupGrabar;
                this.LocaleBurnProgress = this.locales.LocaleBurnProgress;
                this.Internationalization();
            }
        }

        /// <summary>
        /// Labels are overwritten in place, so any text set on them before this call is lost.
        /// </summary>
        private void Internationalization()
        {
            this.Text = this.LocaleBurnOptions;
            this.checkBorrarTrasProcesar.Text = this.LocaleDeleteAfterBurn;
            this.checkData.Text = this.LocaleCheckData;
            this.btnBurn.Text = this.LocaleBurn;
            this.btnCancel.Text = this.LocaleCancel;
            this.label1.Text = this.LocaleSelectUnit;
            this.label2.Text = this.LocaleDiskType;
            this.numeroCDs.Text = this.LocaleWillBurn;
            this.lblRolloInicial.Text = this.LocaleRolloInicial;
            this.progresoGrabacion.Text = this.LocaleBurnProgress;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is null only if InitializeComponent did not run.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Passing true adds 120 px of height (496 to 616) and shows the write progress group with
        /// its cancel button. Passing false restores the collapsed layout.
        /// </summary>
        public void ChangeMode(bool mode)
        {
            if (mode)
            {
                // A width of 648 is 0x288, the same width that InitializeComponent uses.
                this.ClientSize = new Size(648, 616);
                this.GroupGrabar.Visible = true;
            }
            else
            {
                // grpBoxBottom is anchored to the bottom, so shrinking by 120 moves it from y 496
                // up to 376, over the area the hidden group used.
                this.ClientSize = new Size(648, 496);
                this.GroupGrabar.Visible = false;
            }
        }

        /// <summary>
        /// Each SetChildIndex call moves its control to index 0, so the last one called,
        /// grpBoxImage, ends up at the front of the z-order. Images and the icon are loaded from
        /// the form's resources by key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ResourceManager manager = new ResourceManager(typeof(BurnOptionsNew));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            checkBorrarTrasProcesar = new CheckBox();
            numeroCDs = new Label();
            btnBurn = new iDeskInfraButtonStyle3(components);
            GroupGrabar = new UltraGroupBox();
            btnCancel = new iDeskInfraButtonStyle3(components);
            grabandoCD = new Label();
            progresoGrabacion = new UltraProgressBar();
            checkData = new CheckBox();
            listaGrabadoras = new ComboBox();
            label1 = new Label();
            CDDVD = new ComboBox();
            label2 = new Label();
            lblRolloInicial = new UltraLabel();
            pnlTop = new Panel();
            pnlHorizontalLineTop = new Panel();
            grpBoxLogo = new UltraGroupBox();
            grpBoxBottom = new UltraGroupBox();
            pnlHorizontalLineBottom = new Panel();
            grpBoxImage = new UltraGroupBox();
            grpBoxButtonContainer = new UltraGroupBox();
            PicBoxCdIcon = new UltraPictureBox();
            ((ISupportInitialize) GroupGrabar).BeginInit();
            GroupGrabar.SuspendLayout();
            pnlTop.SuspendLayout();
            ((ISupportInitialize) grpBoxLogo).BeginInit();
            ((ISupportInitialize) grpBoxBottom).BeginInit();
            grpBoxBottom.SuspendLayout();
            ((ISupportInitialize) grpBoxImage).BeginInit();
            grpBoxImage.SuspendLayout();
            ((ISupportInitialize) grpBoxButtonContainer).BeginInit();
            base.SuspendLayout();
            this.pnlFormTop.Location = new Point(4, 0);
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new Size(640, 30);
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new Size(0x80, 0x10);
            this.lblFormCaption.Text = "Opciones de Grabación";
            this.btnCloseForm.Name = "btnCloseForm";
            this.btnMaxForm.Name = "btnMaxForm";
            this.btnRestoreForm.Name = "btnRestoreForm";
            this.btnMinimizeForm.Location = new Point(40, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            this.checkBorrarTrasProcesar.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.checkBorrarTrasProcesar.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            this.checkBorrarTrasProcesar.Location = new Point(0x20, 0x148);
            this.checkBorrarTrasProcesar.Name = "checkBorrarTrasProcesar";
            this.checkBorrarTrasProcesar.Size = new Size(0x29, 0x10);
            this.checkBorrarTrasProcesar.TabIndex = 0;
            this.checkBorrarTrasProcesar.Text = "Delete orders after burning";
            this.numeroCDs.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.numeroCDs.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            this.numeroCDs.Location = new Point(0x1d, 0x128);
            this.numeroCDs.Name = "numeroCDs";
            this.numeroCDs.Size = new Size(0x15d, 0x10);
            this.numeroCDs.TabIndex = 1;
            this.numeroCDs.Text = "{0} Orders will be saved in {1} CDs o {2} DVDs";
            this.btnBurn.Anchor = AnchorStyles.Top;
            appearance.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            appearance.ImageBackgroundAlpha = Alpha.Transparent;
            appearance.TextHAlign = HAlign.Center;
            appearance.TextVAlign = VAlign.Middle;
            this.btnBurn.Appearance = appearance;
            this.btnBurn.BackColor = Color.Transparent;
            this.btnBurn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.btnBurn.Cursor = Cursors.Hand;
            appearance2.ForeColor = Color.White;
            appearance2.TextHAlign = HAlign.Center;
            appearance2.TextVAlign = VAlign.Middle;
            this.btnBurn.HotTrackAppearance = appearance2;
            this.btnBurn.HotTracking = true;
            this.btnBurn.ImageSize = new Size(0x21, 0x1c);
            this.btnBurn.Location = new Point(13, 0xb8);
            this.btnBurn.Name = "btnBurn";
            this.btnBurn.ShapeImage = (Image) manager.GetObject("btnBurn.ShapeImage");
            this.btnBurn.ShowFocusRect = false;
            this.btnBurn.ShowOutline = false;
            this.btnBurn.Size = new Size(0xc1, 0x19);
            this.btnBurn.SupportThemes = false;
            this.btnBurn.TabIndex = 4;
            this.btnBurn.Text = "Grabar";
            appearance3.BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.GroupGrabar.ContentAreaAppearance = appearance3;
            this.GroupGrabar.Controls.Add(this.btnCancel);
            this.GroupGrabar.Controls.Add(this.grabandoCD);
            this.GroupGrabar.Controls.Add(this.progresoGrabacion);
            this.GroupGrabar.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            this.GroupGrabar.Location = new Point(20, 0x17a);
            this.GroupGrabar.Name = "GroupGrabar";
            this.GroupGrabar.Size = new Size(0x260, 0x70);
            this.GroupGrabar.SupportThemes = false;
            this.GroupGrabar.TabIndex = 8;
            this.GroupGrabar.Visible = false;
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            appearance4.BorderColor = Color.Transparent;
            this.btnCancel.Appearance = appearance4;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCancel.Cursor = Cursors.Hand;
            appearance5.BorderColor = Color.Transparent;
            this.btnCancel.HotTrackAppearance = appearance5;
            this.btnCancel.HotTracking = true;
            this.btnCancel.ImageSize = new Size(0x21, 0x1c);
            this.btnCancel.Location = new Point(0xd4, 0x48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShapeImage = (Image) manager.GetObject("btnCancel.ShapeImage");
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.ShowOutline = false;
            this.btnCancel.Size = new Size(0xb8, 0x1c);
            this.btnCancel.SupportThemes = false;
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancelar";
            this.grabandoCD.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.grabandoCD.Location = new Point(0x10, 0x12);
            this.grabandoCD.Name = "grabandoCD";
            this.grabandoCD.Size = new Size(0x108, 0x10);
            this.grabandoCD.TabIndex = 9;
            this.grabandoCD.Text = "Grabando CD {0}/{1}";
            this.progresoGrabacion.Location = new Point(0x10, 0x27);
            this.progresoGrabacion.Name = "progresoGrabacion";
            this.progresoGrabacion.Size = new Size(0x243, 0x17);
            this.progresoGrabacion.TabIndex = 8;
            this.progresoGrabacion.Text = "Grabado [Formatted]";
            this.checkData.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.checkData.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            this.checkData.Location = new Point(0x21, 260);
            this.checkData.Name = "checkData";
            this.checkData.Size = new Size(0x159, 0x10);
            this.checkData.TabIndex = 9;
            this.checkData.Text = "Check CD after burning (not for laptops)";
            this.listaGrabadoras.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listaGrabadoras.Location = new Point(0x1d, 170);
            this.listaGrabadoras.Name = "listaGrabadoras";
            this.listaGrabadoras.Size = new Size(0x100, 0x15);
            this.listaGrabadoras.TabIndex = 10;
            this.label1.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            this.label1.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new Point(0x1d, 0x93);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xf7, 0x12);
            this.label1.TabIndex = 11;
            this.label1.Text = "Select Drive";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.CDDVD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CDDVD.Items.AddRange(new object[] { "CD", "DVD" });
            this.CDDVD.Location = new Point(0x1d, 0xdf);
            this.CDDVD.Name = "CDDVD";
            this.CDDVD.Size = new Size(0xff, 0x15);
            this.CDDVD.TabIndex = 12;
            this.label2.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.label2.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            this.label2.Location = new Point(0x1d, 0xca);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xf6, 0x10);
            this.label2.TabIndex = 13;
            this.label2.Text = "Media type";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRolloInicial.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            appearance6.BackColor = Color.Transparent;
            appearance6.BackColor2 = Color.Transparent;
            appearance6.TextHAlign = HAlign.Center;
            appearance6.TextVAlign = VAlign.Middle;
            this.lblRolloInicial.Appearance = appearance6;
            this.lblRolloInicial.BackColor = Color.Transparent;
            this.lblRolloInicial.Font = new Font("Arial", 8f, FontStyle.Bold);
            this.lblRolloInicial.ForeColor = Color.FromArgb(0x4d, 0x5f, 0x69);
            this.lblRolloInicial.Location = new Point(0x22, 11);
            this.lblRolloInicial.Name = "lblRolloInicial";
            this.lblRolloInicial.Size = new Size(0x23c, 0x63);
            this.lblRolloInicial.TabIndex = 14;
            this.lblRolloInicial.Text = "Seleccione unidad y tipo de disco para la grabación de su pedido y pulse el botón Grabar";
            this.pnlTop.Controls.Add(this.pnlHorizontalLineTop);
            this.pnlTop.Controls.Add(this.grpBoxLogo);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(4, 30);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(640, 0x6c);
            this.pnlTop.TabIndex = 15;
            this.pnlHorizontalLineTop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlHorizontalLineTop.BackColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.pnlHorizontalLineTop.Location = new Point(0, 0x6b);
            this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
            this.pnlHorizontalLineTop.Size = new Size(0x2b3, 1);
            this.pnlHorizontalLineTop.TabIndex = 1;
            appearance7.ImageBackground = (Image) manager.GetObject("appearance7.ImageBackground");
            this.grpBoxLogo.Appearance = appearance7;
            this.grpBoxLogo.BackColor = Color.Transparent;
            appearance8.BorderAlpha = Alpha.Opaque;
            this.grpBoxLogo.ContentAreaAppearance = appearance8;
            this.grpBoxLogo.Location = new Point(0, 0);
            this.grpBoxLogo.Name = "grpBoxLogo";
            this.grpBoxLogo.Size = new Size(400, 0x6c);
            this.grpBoxLogo.SupportThemes = false;
            this.grpBoxLogo.TabIndex = 2;
            this.grpBoxBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            appearance9.BackColor = Color.FromArgb(230, 230, 230);
            appearance9.BackColor2 = Color.White;
            appearance9.BackGradientStyle = GradientStyle.Vertical;
            appearance9.BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.grpBoxBottom.Appearance = appearance9;
            this.grpBoxBottom.BorderStyle = GroupBoxBorderStyle.Header;
            appearance10.BorderAlpha = Alpha.Opaque;
            this.grpBoxBottom.ContentAreaAppearance = appearance10;
            this.grpBoxBottom.Controls.Add(this.pnlHorizontalLineBottom);
            this.grpBoxBottom.Controls.Add(this.lblRolloInicial);
            this.grpBoxBottom.Location = new Point(4, 0x1f0);
            this.grpBoxBottom.Name = "grpBoxBottom";
            this.grpBoxBottom.Size = new Size(0x27d, 0x70);
            this.grpBoxBottom.SupportThemes = false;
            this.grpBoxBottom.TabIndex = 0x11;
            this.pnlHorizontalLineBottom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlHorizontalLineBottom.Location = new Point(0, 0);
            this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
            this.pnlHorizontalLineBottom.Size = new Size(0x311, 1);
            this.pnlHorizontalLineBottom.TabIndex = 15;
            appearance11.ImageBackground = (Image) manager.GetObject("appearance11.ImageBackground");
            this.grpBoxImage.Appearance = appearance11;
            appearance12.BackColor = Color.White;
            appearance12.BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.grpBoxImage.ContentAreaAppearance = appearance12;
            this.grpBoxImage.Controls.Add(this.btnBurn);
            this.grpBoxImage.Controls.Add(this.grpBoxButtonContainer);
            this.grpBoxImage.Controls.Add(this.PicBoxCdIcon);
            this.grpBoxImage.Location = new Point(410, 140);
            this.grpBoxImage.Name = "grpBoxImage";
            this.grpBoxImage.Size = new Size(0xda, 0xeb);
            this.grpBoxImage.SupportThemes = false;
            this.grpBoxImage.TabIndex = 0x12;
            appearance13.BackColor = Color.FromArgb(230, 230, 230);
            appearance13.BackColor2 = Color.White;
            appearance13.BackGradientStyle = GradientStyle.Vertical;
            this.grpBoxButtonContainer.Appearance = appearance13;
            this.grpBoxButtonContainer.BorderStyle = GroupBoxBorderStyle.Rounded4;
            appearance14.BackColor = Color.Transparent;
            this.grpBoxButtonContainer.ContentAreaAppearance = appearance14;
            this.grpBoxButtonContainer.Location = new Point(2, 0xa8);
            this.grpBoxButtonContainer.Name = "grpBoxButtonContainer";
            this.grpBoxButtonContainer.Size = new Size(214, 0x3f);
            this.grpBoxButtonContainer.SupportThemes = false;
            this.grpBoxButtonContainer.TabIndex = 0x13;
            this.PicBoxCdIcon.BorderShadowColor = Color.Empty;
            this.PicBoxCdIcon.Image = (Image) manager.GetObject("PicBoxCdIcon.Image");
            this.PicBoxCdIcon.Location = new Point(20, 8);
            this.PicBoxCdIcon.Name = "PicBoxCdIcon";
            this.PicBoxCdIcon.Size = new Size(180, 160);
            this.PicBoxCdIcon.TabIndex = 20;
            base.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x288, 616);
            base.Controls.Add(this.grpBoxImage);
            base.Controls.Add(this.pnlTop);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.CDDVD);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.listaGrabadoras);
            base.Controls.Add(this.checkData);
            base.Controls.Add(this.numeroCDs);
            base.Controls.Add(this.checkBorrarTrasProcesar);
            base.Controls.Add(this.grpBoxBottom);
            base.Controls.Add(this.GroupGrabar);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MinimumSize = new Size(0x281, 0x1c0);
            base.Name = "BurnOptionsNew";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Opciones de Grabación";
            base.Controls.SetChildIndex(this.GroupGrabar, 0);
            base.Controls.SetChildIndex(this.grpBoxBottom, 0);
            base.Controls.SetChildIndex(this.pnlFormTop, 0);
            base.Controls.SetChildIndex(this.checkBorrarTrasProcesar, 0);
            base.Controls.SetChildIndex(this.numeroCDs, 0);
            base.Controls.SetChildIndex(this.checkData, 0);
            base.Controls.SetChildIndex(this.listaGrabadoras, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.CDDVD, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.pnlTop, 0);
            base.Controls.SetChildIndex(this.grpBoxImage, 0);
            ((ISupportInitialize) this.GroupGrabar).EndInit();
            this.GroupGrabar.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((ISupportInitialize) this.grpBoxLogo).EndInit();
            ((ISupportInitialize) this.grpBoxBottom).EndInit();
            this.grpBoxBottom.ResumeLayout(false);
            ((ISupportInitialize) this.grpBoxImage).EndInit();
            this.grpBoxImage.ResumeLayout(false);
            ((ISupportInitialize) this.grpBoxButtonContainer).EndInit();
            base.ResumeLayout(false);
        }
    }
}
