/*
 * Defines the burn dialog and the default text set that localizes it. BurnFoldersLocalization
 * holds Spanish default strings, several of them format patterns. Assigning an instance to
 * BurnOptions.Locales copies the dialog's eleven strings into the form's Locale fields, then calls
 * Internationalization to put them on the controls. The controls are public fields, so code
 * outside the form can reach them. ChangeMode switches between a compact height and a taller one
 * that shows the progress group.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using GardeRio;

namespace iDeskBurn.Burning
{
    /// <summary>
    /// The defaults are Spanish field initializers. Change individual fields before assigning the
    /// object to a Locales property, because the setters copy the values only when the assignment
    /// happens.
    /// </summary>
    public class BurnFoldersLocalization
    {
        public string LocaleWaiting="Esperando...";
        public string LocaleCancel="Cancelar";
        public string LocaleInsertBlank="Inserte un CD o DVD en blanco";
        /// <summary>
        /// In this pattern and the next three, {0} receives actualType.ToString() from
        /// WaitController and WaitControllerNew.
        /// </summary>
        public string LocaleInsert="Inserte un {0} virgen...";
        public string LocaleNoBlank="El disco insertado no es virgen, por favor inserte un {0} virgen";
        public string LocaleIncorrectDisk="No se ha insertado el tipo de disco correcto, por favor inserte un {0} virgen";
        public string LocaleNoDisk="No ha insertado ningún disco, por favor inserte un {0} virgen";
        public string LocaleBurnOptions="Opciones de Grabación";
        public string LocaleDeleteAfterBurn="Borrar pedidos tras grabar";
        public string LocaleCheckData="Comprobar pedidos tras grabar";
        public string LocaleBurn="Grabar";
        public string LocaleSelectUnit="Seleccione unidad";
        public string LocaleDiskType="Tipo de Disco";
        /// <summary>
        /// The placeholders are the order count, the CD count and the DVD count, in that order. The
        /// designer text of numeroCDs uses the same three slots.
        /// </summary>
        public string LocaleWillBurn="Se grabarán {0} pedidos en {1} CDs o {2} DVDs";
        public string LocaleCreatingCompilation="Creando compilación";
        public string LocaleBurning="Grabando {0} {1}/{2}";
        /// <summary>
        /// [Formatted] is not a string.Format slot. It stays in the text as written and is passed
        /// to the progress bar's Text.
        /// </summary>
        public string LocaleBurnProgress="Grabado [Formatted]";
        public string LocaleChecking="Comprobando los archivos";
        public string LocaleErrorWhileBurning="Ha habido un error grabando el CD";
        public string LocaleErrorWhileBurning2="Pulse reintentar si quiere volver a grabar el CD";
        public string LocaleErrorWhileBurning3="Pulse cancelar si quiere guardar el pedido en el disco duro";
        public string LocaleCorrectFiles="Archivos correctos";
        public string LocaleDeletingFiles="Borrando pedidos";
        public string LocaleBurnOK="Grabación Finalizada con éxito";
        /// <summary>
        /// This pattern has six positional slots, {0} to {5}, so callers must pass six arguments or
        /// string.Format throws a FormatException.
        /// </summary>
        public string LocaleBurnFolder="Grabación {0}-{1}-{2}T{3}-{4}-{5}";
        public string LocaleCheckingProgress="Comprobado [Formatted]";
        public string LocaleDeletedProgress="Borrado [Formatted]";
        public string LocaleFinalize="Finalizando disco...";
        public string LocaleNoBurners="No hay grabadoras disponibles";
        public string LocaleTooBigForCD="Hay un pedido demasiado grande para ser grabado en un CD";
        public string LocaleTooBigForDVD="Hay un pedido demasiado grande para ser grabado en un DVD";
        public string LocaleRolloInicial="Seleccione la unidad y el tipo de disco para la grabación de su pedido y pulse el botón Grabar";
        public string LocaleGroupGrabar="Grabación";
        public string LocaleErrorWhileCheck="Por favor inserte el CD original para poder proceder a verificar los datos";

    }

    public class BurnOptions : Form
    {
        #region Elements
        public UltraButton btnBurn;
        public CheckBox checkBorrarTrasProcesar;
        public Label numeroCDs;
        public UltraButton btnCancel;
        public Label grabandoCD;
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar progresoGrabacion;
        public Label label1;
        public CheckBox checkData;
        public UltraGroupBox GroupGrabar;
        public ComboBox listaGrabadoras;
        public ComboBox CDDVD;
        public Label label2;
        public Label lblRolloInicial;
        #endregion

        /// <summary>
        /// Sets the static Cursor.Current, not this form's own Cursor property.
        /// </summary>
        public void SetCursor(Cursor cursor)
        {
            Cursor.Current = cursor;
        }

        #region properties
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

        private BurnFoldersLocalization locales;
        /// <summary>
        /// Setting this copies the strings and re-labels the controls at once. Later edits to the
        /// same object are not picked up until it is assigned again.
        /// </summary>
        public BurnFoldersLocalization Locales
        {
            get{return locales;}
            set
            {
                locales=value;
                LocaleBurnOptions=locales.LocaleBurnOptions;
                LocaleDeleteAfterBurn=locales.LocaleDeleteAfterBurn;
                LocaleCheckData=locales.LocaleCheckData;
                LocaleBurn=locales.LocaleBurn;
                LocaleCancel=locales.LocaleCancel;
                LocaleSelectUnit=locales.LocaleSelectUnit;
                LocaleDiskType=locales.LocaleDiskType;
                LocaleWillBurn=locales.LocaleWillBurn;
                LocaleRolloInicial=locales.LocaleRolloInicial;
                LocaleGroupGrabar=locales.LocaleGroupGrabar;
                LocaleBurnProgress=locales.LocaleBurnProgress;
                Internationalization();

            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Internationalization runs here before any Locales has been assigned, so the Locale
        /// fields still hold null. The localized text appears only once Locales is set.
        /// </summary>
        public BurnOptions()
        {
            InitializeComponent();
            Internationalization();

            // The form starts in the compact layout, the same size that ChangeMode(false) sets.
            this.Size=new Size(409,250);

        }
        /// <summary>
        /// Maps each of the eleven Locale fields onto one control text. label1 carries the drive
        /// prompt and label2 the disk-type caption.
        /// </summary>
        private void Internationalization()
        {
            this.Text=LocaleBurnOptions;
            this.checkBorrarTrasProcesar.Text=LocaleDeleteAfterBurn;
            this.checkData.Text=LocaleCheckData;
            this.btnBurn.Text=LocaleBurn;
            this.btnCancel.Text=LocaleCancel;
            this.label1.Text=LocaleSelectUnit;
            this.label2.Text=LocaleDiskType;
            this.numeroCDs.Text=LocaleWillBurn;
            this.lblRolloInicial.Text=LocaleRolloInicial;
            this.GroupGrabar.Text=LocaleGroupGrabar;
            this.progresoGrabacion.Text=LocaleBurnProgress;
        }
        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never creates components, so it stays null, and this check
                // keeps Dispose from calling a method on null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region public Methods
        //Change form mode
        //false:simple
        //true:advanced
        public void ChangeMode(bool mode)
        {
            // GroupGrabar sits at y 222 and is 112 tall, so its bottom edge is at 334. A height of
            // 250 cuts the group off near its top, while 376 leaves room for all of it plus the
            // window frame.
            if(mode)
                this.Size=new Size(409,376);
            else
                this.Size=new Size(409,250);
        }
        #endregion

        private System.ComponentModel.Container components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// CDDVD is filled with "CD" and then "DVD", so index 0 is CD and index 1 is DVD. Both
        /// combo boxes use DropDownList, so only listed items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BurnOptions));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.checkBorrarTrasProcesar = new System.Windows.Forms.CheckBox();
            this.numeroCDs = new System.Windows.Forms.Label();
            this.btnBurn = new Infragistics.Win.Misc.UltraButton();
            this.GroupGrabar = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.grabandoCD = new System.Windows.Forms.Label();
            this.progresoGrabacion = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.checkData = new System.Windows.Forms.CheckBox();
            this.listaGrabadoras = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CDDVD = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRolloInicial = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GroupGrabar)).BeginInit();
            this.GroupGrabar.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBorrarTrasProcesar
            // 
            this.checkBorrarTrasProcesar.Location = new System.Drawing.Point(116, 31);
            this.checkBorrarTrasProcesar.Name = "checkBorrarTrasProcesar";
            this.checkBorrarTrasProcesar.Size = new System.Drawing.Size(41, 16);
            this.checkBorrarTrasProcesar.TabIndex = 0;
            this.checkBorrarTrasProcesar.Text = "Delete orders after burning";
            // 
            // numeroCDs
            // 
            this.numeroCDs.Location = new System.Drawing.Point(16, 146);
            this.numeroCDs.Name = "numeroCDs";
            this.numeroCDs.Size = new System.Drawing.Size(344, 16);
            this.numeroCDs.TabIndex = 1;
            this.numeroCDs.Text = "{0} Orders will be saved in {1} CDs o {2} DVDs";
            // 
            // btnBurn
            // 
            this.btnBurn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundAlpha = Infragistics.Win.Alpha.Opaque;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnBurn.Appearance = appearance1;
            this.btnBurn.BackColor = System.Drawing.Color.Transparent;
            this.btnBurn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.btnBurn.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnBurn.HotTrackAppearance = appearance2;
            this.btnBurn.HotTracking = true;
            this.btnBurn.Location = new System.Drawing.Point(330, 12);
            this.btnBurn.Name = "btnBurn";
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.btnBurn.PressedAppearance = appearance3;
            this.btnBurn.ShowFocusRect = false;
            this.btnBurn.ShowOutline = false;
            this.btnBurn.Size = new System.Drawing.Size(64, 64);
            this.btnBurn.SupportThemes = false;
            this.btnBurn.TabIndex = 4;
            this.btnBurn.Text = "Grabar";
            // 
            // GroupGrabar
            // 
            this.GroupGrabar.Controls.Add(this.btnCancel);
            this.GroupGrabar.Controls.Add(this.grabandoCD);
            this.GroupGrabar.Controls.Add(this.progresoGrabacion);
            this.GroupGrabar.Location = new System.Drawing.Point(6, 222);
            this.GroupGrabar.Name = "GroupGrabar";
            this.GroupGrabar.Size = new System.Drawing.Size(384, 112);
            this.GroupGrabar.SupportThemes = false;
            this.GroupGrabar.TabIndex = 8;
            this.GroupGrabar.Text = "Grabación";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(16, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancelar";
            // 
            // grabandoCD
            // 
            this.grabandoCD.Location = new System.Drawing.Point(16, 24);
            this.grabandoCD.Name = "grabandoCD";
            this.grabandoCD.Size = new System.Drawing.Size(264, 16);
            this.grabandoCD.TabIndex = 9;
            this.grabandoCD.Text = "Grabando CD {0}/{1}";
            // 
            // progresoGrabacion
            // 
            this.progresoGrabacion.Location = new System.Drawing.Point(16, 48);
            this.progresoGrabacion.Name = "progresoGrabacion";
            this.progresoGrabacion.Size = new System.Drawing.Size(352, 23);
            this.progresoGrabacion.TabIndex = 8;
            this.progresoGrabacion.Text = "Grabado [Formatted]";
            // 
            // checkData
            // 
            this.checkData.Location = new System.Drawing.Point(16, 178);
            this.checkData.Name = "checkData";
            this.checkData.Size = new System.Drawing.Size(373, 16);
            this.checkData.TabIndex = 9;
            this.checkData.Text = "Check CD after burning (not for laptops)";
            // 
            // listaGrabadoras
            // 
            this.listaGrabadoras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listaGrabadoras.Location = new System.Drawing.Point(16, 114);
            this.listaGrabadoras.Name = "listaGrabadoras";
            this.listaGrabadoras.Size = new System.Drawing.Size(256, 21);
            this.listaGrabadoras.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 18);
            this.label1.TabIndex = 11;
            this.label1.Text = "Select Drive";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CDDVD
            // 
            this.CDDVD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CDDVD.Items.AddRange(new object[] {
                                                        "CD",
                                                        "DVD"});
            this.CDDVD.Location = new System.Drawing.Point(288, 114);
            this.CDDVD.Name = "CDDVD";
            this.CDDVD.Size = new System.Drawing.Size(88, 21);
            this.CDDVD.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(288, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Media type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRolloInicial
            // 
            this.lblRolloInicial.Location = new System.Drawing.Point(12, 21);
            this.lblRolloInicial.Name = "lblRolloInicial";
            this.lblRolloInicial.Size = new System.Drawing.Size(294, 46);
            this.lblRolloInicial.TabIndex = 14;
            this.lblRolloInicial.Text = "Seleccione unidad y tipo de disco para la grabación de su pedido y pulse el botón" +
                " Grabar";
            // 
            // BurnOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(403, 218);
            this.Controls.Add(this.lblRolloInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CDDVD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listaGrabadoras);
            this.Controls.Add(this.checkData);
            this.Controls.Add(this.GroupGrabar);
            this.Controls.Add(this.btnBurn);
            this.Controls.Add(this.numeroCDs);
            this.Controls.Add(this.checkBorrarTrasProcesar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BurnOptions";
            this.Text = "Opciones de Grabación";
            ((System.ComponentModel.ISupportInitialize)(this.GroupGrabar)).EndInit();
            this.GroupGrabar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
