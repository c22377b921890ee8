using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Util;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using fenvavik.CommonControls;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaCliparts;
using Fenvavik.ImageAlbum.Controles.ListaMascaras;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Fenvavik.ImageAlbum.Controles.ListaTexturas;

namespace iDeskAlbum.Presentacion.Vistas
{
    public partial class VistaEditarAlbum
        : VistaEditarBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaEditarAlbum));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();

            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ctrlOrdenarLista1 = new iDeskAlbum.Controles.OrdenarLista.CtrlOrdenarLista();
            this.trackImageSize = new fenvavik.CommonControls.ImxTracker();
            this.pbZoomMas = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlMaterialBorderBottom = new System.Windows.Forms.Panel();
            this.buttonAddFiles = new Infragistics.Win.Misc.UltraButton();
            this.listaFotos = new Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.CtrlListaFotosAlbum();
            this.pbZoomMenos = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnAddCliparts = new Infragistics.Win.Misc.UltraButton();
            this.pnlMascaras = new Infragistics.Win.Misc.UltraGroupBox();
            this.expanderCliparts = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.listaCliparts = new Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts();
            this.comboCliparts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.expanderMascaras = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.comboMascaras = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.listaMascaras = new Fenvavik.ImageAlbum.Controles.ListaMascaras.CtrlListaMascaras();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.trackLayoutSize = new fenvavik.CommonControls.ImxTracker();
            this.pbZoomLayoutMas = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pbZoomLayoutMenos = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.listaDiseños = new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum();
            this.comboDiseños = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel12 = new System.Windows.Forms.Panel();
            this.comboFondos = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.botonPaletaColor = new iDeskAlbum.Presentacion.Controles.PaletaColor.CtrlBotonPaletaColor();
            this.btnAddBackgrounds = new Infragistics.Win.Misc.UltraButton();
            this.listaFondos = new Fenvavik.ImageAlbum.Controles.ListaTexturas.CtrlListaTexturas();
            this.buttonAddSheets = new Infragistics.Win.Misc.UltraButton();
            this.listaHojas = new Fenvavik.ImageAlbum.Controles.ListaHojasAlbum.CtrlListaHojasAlbum();
            this.buttonAddSheet = new Infragistics.Win.Misc.UltraButton();
            this.buttonRemoveSheet = new Infragistics.Win.Misc.UltraButton();
            this.btnMoveDown = new Infragistics.Win.Misc.UltraButton();
            this.btnMoveUp = new Infragistics.Win.Misc.UltraButton();
            this.labelPapel = new Infragistics.Win.Misc.UltraLabel();
            this.labelHojasMinimas = new Infragistics.Win.Misc.UltraLabel();
            this.labelHojasCreadas = new Infragistics.Win.Misc.UltraLabel();
            this.labelHojasMaximas = new Infragistics.Win.Misc.UltraLabel();
            this.labelFotosDisponibles = new Infragistics.Win.Misc.UltraLabel();
            this.labelFotosInsertadas = new Infragistics.Win.Misc.UltraLabel();
            this.labelFotosMinimas = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorComposicion = new Fenvavik.ImageAlbum.Controles.EditorComposicion.CtrlEditorComposicion();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelAlbum3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPrecio = new Infragistics.Win.Misc.UltraLabel();
            this.botonAnterior = new Infragistics.Win.Misc.UltraButton();
            this.labelPagina1 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPagina2 = new Infragistics.Win.Misc.UltraLabel();
            this.botonSiguiente = new Infragistics.Win.Misc.UltraButton();
            this.labelPagina3 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbxAlbumCommands = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbEditPages_Title = new Infragistics.Win.Misc.UltraLabel();
            this.comboVer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pbZoomHojaMas = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pbZoomHojaMenos = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.trackZoomHoja = new fenvavik.CommonControls.ImxTracker();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gbxMaterial = new Infragistics.Win.Misc.UltraGroupBox();
            this.tcPaletaMaterial = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.layoutMascaras = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.splitRightPanel = new fenvavik.CommonControls.ImxSplitter();
            this.splitBottomPanel = new fenvavik.CommonControls.ImxSplitter();
            this.tooltipManager = new System.Windows.Forms.ToolTip(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMascaras)).BeginInit();
            this.pnlMascaras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expanderCliparts)).BeginInit();
            this.expanderCliparts.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCliparts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expanderMascaras)).BeginInit();
            this.expanderMascaras.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboMascaras)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDiseños)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFondos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAlbumCommands)).BeginInit();
            this.gbxAlbumCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxMaterial)).BeginInit();
            this.gbxMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPaletaMaterial)).BeginInit();
            this.tcPaletaMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMascaras)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ctrlOrdenarLista1);
            this.ultraTabPageControl6.Controls.Add(this.trackImageSize);
            this.ultraTabPageControl6.Controls.Add(this.pbZoomMas);
            this.ultraTabPageControl6.Controls.Add(this.panel2);
            this.ultraTabPageControl6.Controls.Add(this.pnlMaterialBorderBottom);
            this.ultraTabPageControl6.Controls.Add(this.buttonAddFiles);
            this.ultraTabPageControl6.Controls.Add(this.listaFotos);
            this.ultraTabPageControl6.Controls.Add(this.pbZoomMenos);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(257, 645);
            // 
            // ctrlOrdenarLista1
            // 
            this.ctrlOrdenarLista1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ctrlOrdenarLista1.Location = new System.Drawing.Point(35, 612);
            this.ctrlOrdenarLista1.Name = "ctrlOrdenarLista1";
            this.ctrlOrdenarLista1.Size = new System.Drawing.Size(187, 20);
            this.ctrlOrdenarLista1.TabIndex = 85;
            this.ctrlOrdenarLista1.SortList += new iDeskAlbum.Controles.OrdenarLista.SortListEventHandler(this.ctrlOrdenarLista1_SortList);
            // 
            // trackImageSize
            // 
            this.trackImageSize.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.trackImageSize.AutoSize = true;
            this.trackImageSize.BackColor = System.Drawing.Color.White;
            this.trackImageSize.BorderColor = System.Drawing.Color.Transparent;
            this.trackImageSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackImageSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackImageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.trackImageSize.IndentHeight = 0;
            this.trackImageSize.IndentWidth = 1;
            this.trackImageSize.LargeChange = 20;
            this.trackImageSize.Location = new System.Drawing.Point(61, 582);
            this.trackImageSize.Maximum = 220;
            this.trackImageSize.Minimum = 20;
            this.trackImageSize.Name = "trackImageSize";
            this.trackImageSize.ShowFocus = false;
            this.trackImageSize.Size = new System.Drawing.Size(126, 20);
            this.trackImageSize.SmallChange = 10;
            this.trackImageSize.TabIndex = 87;
            this.trackImageSize.TabStop = false;
            this.trackImageSize.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.trackImageSize.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.trackImageSize.TickFrequency = 10;
            this.trackImageSize.TickHeight = 4;
            this.trackImageSize.TickOffset = 5;
            this.trackImageSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackImageSize.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.trackImageSize.TrackerImage = ((System.Drawing.Image)(resources.GetObject("trackImageSize.TrackerImage")));
            this.trackImageSize.TrackerSize = new System.Drawing.Size(9, 20);
            this.trackImageSize.TrackerStyle = fenvavik.CommonControls.TrackerStyle.TrackerBar;
            this.trackImageSize.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.trackImageSize.TrackLineHeight = 3;
            this.trackImageSize.Value = 85;
            this.trackImageSize.ValueChanged += new fenvavik.CommonControls.ValueChangedHandler(this.trackSize_ValueChanged);
            // 
            // pbZoomMas
            // 
            this.pbZoomMas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbZoomMas.BackColor = System.Drawing.Color.Transparent;
            this.pbZoomMas.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbZoomMas.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbZoomMas.FlatMode = true;
            this.pbZoomMas.Image = ((object)(resources.GetObject("pbZoomMas.Image")));
            this.pbZoomMas.Location = new System.Drawing.Point(193, 582);
            this.pbZoomMas.Name = "pbZoomMas";
            this.pbZoomMas.Size = new System.Drawing.Size(29, 28);
            this.pbZoomMas.TabIndex = 90;
            this.pbZoomMas.Click += new System.EventHandler(this.pbZoomMas_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel2.Location = new System.Drawing.Point(0, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(258, 1);
            this.panel2.TabIndex = 89;
            // 
            // pnlMaterialBorderBottom
            // 
            this.pnlMaterialBorderBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMaterialBorderBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlMaterialBorderBottom.Location = new System.Drawing.Point(0, 565);
            this.pnlMaterialBorderBottom.Name = "pnlMaterialBorderBottom";
            this.pnlMaterialBorderBottom.Size = new System.Drawing.Size(258, 1);
            this.pnlMaterialBorderBottom.TabIndex = 86;
            // 
            // buttonAddFiles
            // 
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 8F;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.buttonAddFiles.Appearance = appearance1;
            this.buttonAddFiles.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddFiles.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buttonAddFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddFiles.FlatMode = true;
            this.buttonAddFiles.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 8F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.buttonAddFiles.HotTrackAppearance = appearance2;
            this.buttonAddFiles.HotTracking = true;
            this.buttonAddFiles.ImageSize = new System.Drawing.Size(40, 24);
            this.buttonAddFiles.Location = new System.Drawing.Point(39, 8);
            this.buttonAddFiles.Name = "buttonAddFiles";
            this.buttonAddFiles.ShowFocusRect = false;
            this.buttonAddFiles.ShowOutline = false;
            this.buttonAddFiles.Size = new System.Drawing.Size(179, 28);
            this.buttonAddFiles.SupportThemes = false;
            this.buttonAddFiles.TabIndex = 0;
            this.buttonAddFiles.Text = "Agregar fotos ...";
            this.buttonAddFiles.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // listaFotos
            // 
            this.listaFotos.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listaFotos.AllowDrop = true;
            this.listaFotos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaFotos.BackColor = System.Drawing.Color.White;
            this.listaFotos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaFotos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaFotos.ForeColor = System.Drawing.Color.Gray;
            this.listaFotos.Location = new System.Drawing.Point(0, 53);
            this.listaFotos.MostrarInfoFoto = Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.TipoInfoFoto.Caption;
            this.listaFotos.Name = "listaFotos";
            this.listaFotos.PermitirArrastrar = true;
            this.listaFotos.Size = new System.Drawing.Size(257, 508);
            this.listaFotos.TabIndex = 29;
            this.listaFotos.TamañoMiniaturas = new System.Drawing.Size(100, 100);
            this.listaFotos.SeleccionModificada += new Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.ListaFotosSeleccionEventHandler(this.listaFotos_SeleccionModificada);
            this.listaFotos.DobleClickFoto += new Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.ListaFotosDobleClickFotoEventHandler(this.listaFotos_DobleClickFoto);
            // 
            // pbZoomMenos
            // 
            this.pbZoomMenos.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbZoomMenos.BackColor = System.Drawing.Color.Transparent;
            this.pbZoomMenos.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbZoomMenos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbZoomMenos.FlatMode = true;
            this.pbZoomMenos.Image = ((object)(resources.GetObject("pbZoomMenos.Image")));
            this.pbZoomMenos.Location = new System.Drawing.Point(35, 582);
            this.pbZoomMenos.Name = "pbZoomMenos";
            this.pbZoomMenos.Size = new System.Drawing.Size(22, 22);
            this.pbZoomMenos.TabIndex = 90;
            this.pbZoomMenos.Click += new System.EventHandler(this.pbZoomMenos_Click);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.btnAddCliparts);
            this.ultraTabPageControl7.Controls.Add(this.pnlMascaras);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(257, 645);
            // 
            // btnAddCliparts
            // 
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 8F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.btnAddCliparts.Appearance = appearance3;
            this.btnAddCliparts.BackColor = System.Drawing.Color.Transparent;
            this.btnAddCliparts.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnAddCliparts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddCliparts.FlatMode = true;
            this.btnAddCliparts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 8F;
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.btnAddCliparts.HotTrackAppearance = appearance4;
            this.btnAddCliparts.HotTracking = true;
            this.btnAddCliparts.ImageSize = new System.Drawing.Size(40, 24);
            this.btnAddCliparts.Location = new System.Drawing.Point(39, 8);
            this.btnAddCliparts.Name = "btnAddCliparts";
            this.btnAddCliparts.ShowFocusRect = false;
            this.btnAddCliparts.ShowOutline = false;
            this.btnAddCliparts.Size = new System.Drawing.Size(179, 28);
            this.btnAddCliparts.SupportThemes = false;
            this.btnAddCliparts.TabIndex = 8;
            this.btnAddCliparts.Text = "Agregar material ...";
            this.btnAddCliparts.Click += new System.EventHandler(this.OnButtonManageMaterial_Click);
            // 
            // pnlMascaras
            // 
            this.pnlMascaras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMascaras.BackColor = System.Drawing.Color.White;
            this.pnlMascaras.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            this.pnlMascaras.ContentAreaAppearance = appearance5;
            this.pnlMascaras.Controls.Add(this.expanderCliparts);
            this.pnlMascaras.Controls.Add(this.expanderMascaras);
            this.pnlMascaras.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMascaras.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pnlMascaras.Location = new System.Drawing.Point(3, 42);
            this.pnlMascaras.Name = "pnlMascaras";
            this.pnlMascaras.Size = new System.Drawing.Size(251, 600);
            this.pnlMascaras.SupportThemes = false;
            this.pnlMascaras.TabIndex = 7;
            // 
            // expanderCliparts
            // 
            this.expanderCliparts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderCliparts.BackColor = System.Drawing.Color.White;
            this.expanderCliparts.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.expanderCliparts.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Left;
            appearance6.BackColor = System.Drawing.Color.White;
            this.expanderCliparts.ContentAreaAppearance = appearance6;
            this.expanderCliparts.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.expanderCliparts.Expanded = false;
            this.expanderCliparts.ExpandedSize = new System.Drawing.Size(251, 275);
            this.expanderCliparts.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.ChevronUp;
            this.expanderCliparts.ExpansionIndicatorCollapsed = ((System.Drawing.Image)(resources.GetObject("expanderCliparts.ExpansionIndicatorCollapsed")));
            this.expanderCliparts.ExpansionIndicatorExpanded = ((System.Drawing.Image)(resources.GetObject("expanderCliparts.ExpansionIndicatorExpanded")));
            this.expanderCliparts.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.expanderCliparts.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Toggle;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance7.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance7.FontData.Name = "Arial";
            appearance7.FontData.SizeInPoints = 9F;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.expanderCliparts.HeaderCollapsedAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance8.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 9F;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.expanderCliparts.HeaderExpandedAppearance = appearance8;
            this.expanderCliparts.Location = new System.Drawing.Point(1, 3);
            this.expanderCliparts.Name = "expanderCliparts";
            this.expanderCliparts.ShowFocus = false;
            this.expanderCliparts.Size = new System.Drawing.Size(251, 20);
            this.expanderCliparts.SupportThemes = false;
            this.expanderCliparts.TabIndex = 5;
            this.expanderCliparts.Text = "Cliparts";
            this.expanderCliparts.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Enhanced;
            this.expanderCliparts.WrapText = false;
            this.expanderCliparts.ExpandedStateChanged += new System.EventHandler(this.expanderCliparts_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.listaCliparts);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.comboCliparts);
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(249, 254);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel2.Visible = false;
            // 
            // listaCliparts
            // 
            this.listaCliparts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaCliparts.BackColor = System.Drawing.Color.White;
            this.listaCliparts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaCliparts.ColorFondoImagen = System.Drawing.Color.Transparent;
            this.listaCliparts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaCliparts.ForeColor = System.Drawing.Color.Gray;
            this.listaCliparts.Location = new System.Drawing.Point(0, 37);
            this.listaCliparts.MultiSelect = false;
            this.listaCliparts.Name = "listaCliparts";
            this.listaCliparts.PermitirArrastrar = true;
            this.listaCliparts.Size = new System.Drawing.Size(249, 213);
            this.listaCliparts.TabIndex = 1;
            this.listaCliparts.TamañoMiniaturas = new System.Drawing.Size(88, 88);
            this.listaCliparts.DobleClickClipart += new Fenvavik.ImageAlbum.Controles.ListaCliparts.ListaClipartsDobleClickClipartEventHandler(this.listaCliparts_DobleClickClipart);
            // 
            // comboCliparts
            // 
            appearance9.FontData.Name = "Arial";
            appearance9.FontData.SizeInPoints = 8F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.comboCliparts.Appearance = appearance9;
            this.comboCliparts.AutoSize = false;
            this.comboCliparts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.comboCliparts.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.comboCliparts.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.comboCliparts.DropDownListWidth = 168;
            this.comboCliparts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboCliparts.FlatMode = true;
            this.comboCliparts.Location = new System.Drawing.Point(31, 6);
            this.comboCliparts.Name = "comboCliparts";
            this.comboCliparts.Size = new System.Drawing.Size(187, 20);
            this.comboCliparts.SupportThemes = false;
            this.comboCliparts.TabIndex = 2;
            this.comboCliparts.SelectionChanged += new System.EventHandler(this.comboCliparts_SelectionChanged);
            this.comboCliparts.SelectionChangeCommitted += new System.EventHandler(this.comboCliparts_SelectionChangeCommitted);
            // 
            // expanderMascaras
            // 
            this.expanderMascaras.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderMascaras.BackColor = System.Drawing.Color.White;
            this.expanderMascaras.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.expanderMascaras.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Left;
            appearance10.BackColor = System.Drawing.Color.White;
            this.expanderMascaras.ContentAreaAppearance = appearance10;
            this.expanderMascaras.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.expanderMascaras.Expanded = false;
            this.expanderMascaras.ExpandedSize = new System.Drawing.Size(251, 275);
            this.expanderMascaras.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.ChevronUp;
            this.expanderMascaras.ExpansionIndicatorCollapsed = ((System.Drawing.Image)(resources.GetObject("expanderMascaras.ExpansionIndicatorCollapsed")));
            this.expanderMascaras.ExpansionIndicatorExpanded = ((System.Drawing.Image)(resources.GetObject("expanderMascaras.ExpansionIndicatorExpanded")));
            this.expanderMascaras.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.expanderMascaras.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Toggle;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance11.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance11.FontData.Name = "Arial";
            appearance11.FontData.SizeInPoints = 9F;
            appearance11.ForeColor = System.Drawing.Color.White;
            this.expanderMascaras.HeaderCollapsedAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance12.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance12.FontData.Name = "Arial";
            appearance12.FontData.SizeInPoints = 9F;
            appearance12.ForeColor = System.Drawing.Color.White;
            this.expanderMascaras.HeaderExpandedAppearance = appearance12;
            this.expanderMascaras.Location = new System.Drawing.Point(1, 24);
            this.expanderMascaras.Name = "expanderMascaras";
            this.expanderMascaras.ShowFocus = false;
            this.expanderMascaras.Size = new System.Drawing.Size(251, 20);
            this.expanderMascaras.SupportThemes = false;
            this.expanderMascaras.TabIndex = 6;
            this.expanderMascaras.Text = "Máscaras";
            this.expanderMascaras.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Enhanced;
            this.expanderMascaras.WrapText = false;
            this.expanderMascaras.ExpandedStateChanged += new System.EventHandler(this.expanderMascaras_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.comboMascaras);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.listaMascaras);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(249, 254);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // comboMascaras
            // 
            appearance13.FontData.Name = "Arial";
            appearance13.FontData.SizeInPoints = 8F;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.comboMascaras.Appearance = appearance13;
            this.comboMascaras.AutoSize = false;
            this.comboMascaras.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.comboMascaras.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.comboMascaras.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.comboMascaras.DropDownListWidth = 168;
            this.comboMascaras.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboMascaras.FlatMode = true;
            this.comboMascaras.Location = new System.Drawing.Point(31, 6);
            this.comboMascaras.Name = "comboMascaras";
            this.comboMascaras.Size = new System.Drawing.Size(187, 20);
            this.comboMascaras.SupportThemes = false;
            this.comboMascaras.TabIndex = 2;
            this.comboMascaras.SelectionChanged += new System.EventHandler(this.comboMascaras_SelectionChanged);
            this.comboMascaras.SelectionChangeCommitted += new System.EventHandler(this.comboMascaras_SelectionChangeCommitted);
            // 
            // listaMascaras
            // 
            this.listaMascaras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaMascaras.BackColor = System.Drawing.Color.White;
            this.listaMascaras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaMascaras.ColorFondoImagen = System.Drawing.Color.Transparent;
            this.listaMascaras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaMascaras.ForeColor = System.Drawing.Color.Gray;
            this.listaMascaras.Location = new System.Drawing.Point(0, 38);
            this.listaMascaras.MultiSelect = false;
            this.listaMascaras.Name = "listaMascaras";
            this.listaMascaras.PermitirArrastrar = true;
            this.listaMascaras.Size = new System.Drawing.Size(249, 213);
            this.listaMascaras.TabIndex = 4;
            this.listaMascaras.TamañoMiniaturas = new System.Drawing.Size(88, 88);
            this.listaMascaras.DobleClickMascara += new Fenvavik.ImageAlbum.Controles.ListaMascaras.ListaMascarasDobleClickMascaraEventHandler(this.listaMascaras_DobleClickMascara);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.trackLayoutSize);
            this.ultraTabPageControl5.Controls.Add(this.pbZoomLayoutMas);
            this.ultraTabPageControl5.Controls.Add(this.pbZoomLayoutMenos);
            this.ultraTabPageControl5.Controls.Add(this.panel7);
            this.ultraTabPageControl5.Controls.Add(this.panel6);
            this.ultraTabPageControl5.Controls.Add(this.listaDiseños);
            this.ultraTabPageControl5.Controls.Add(this.comboDiseños);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(1, 51);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(257, 645);
            // 
            // trackLayoutSize
            // 
            this.trackLayoutSize.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.trackLayoutSize.AutoSize = true;
            this.trackLayoutSize.BackColor = System.Drawing.Color.White;
            this.trackLayoutSize.BorderColor = System.Drawing.Color.Transparent;
            this.trackLayoutSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackLayoutSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackLayoutSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.trackLayoutSize.IndentHeight = 0;
            this.trackLayoutSize.IndentWidth = 1;
            this.trackLayoutSize.LargeChange = 20;
            this.trackLayoutSize.Location = new System.Drawing.Point(61, 582);
            this.trackLayoutSize.Maximum = 250;
            this.trackLayoutSize.Minimum = 40;
            this.trackLayoutSize.Name = "trackLayoutSize";
            this.trackLayoutSize.ShowFocus = false;
            this.trackLayoutSize.Size = new System.Drawing.Size(126, 20);
            this.trackLayoutSize.SmallChange = 10;
            this.trackLayoutSize.TabIndex = 92;
            this.trackLayoutSize.TabStop = false;
            this.trackLayoutSize.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.trackLayoutSize.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.trackLayoutSize.TickFrequency = 10;
            this.trackLayoutSize.TickHeight = 4;
            this.trackLayoutSize.TickOffset = 5;
            this.trackLayoutSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackLayoutSize.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.trackLayoutSize.TrackerImage = ((System.Drawing.Image)(resources.GetObject("trackLayoutSize.TrackerImage")));
            this.trackLayoutSize.TrackerSize = new System.Drawing.Size(9, 20);
            this.trackLayoutSize.TrackerStyle = fenvavik.CommonControls.TrackerStyle.TrackerBar;
            this.trackLayoutSize.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.trackLayoutSize.TrackLineHeight = 3;
            this.trackLayoutSize.Value = 85;
            this.trackLayoutSize.ValueChanged += new fenvavik.CommonControls.ValueChangedHandler(this.trackSizeLayout_ValueChanged);
            // 
            // pbZoomLayoutMas
            // 
            this.pbZoomLayoutMas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbZoomLayoutMas.BackColor = System.Drawing.Color.Transparent;
            this.pbZoomLayoutMas.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbZoomLayoutMas.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbZoomLayoutMas.FlatMode = true;
            this.pbZoomLayoutMas.Image = ((object)(resources.GetObject("pbZoomLayoutMas.Image")));
            this.pbZoomLayoutMas.Location = new System.Drawing.Point(193, 582);
            this.pbZoomLayoutMas.Name = "pbZoomLayoutMas";
            this.pbZoomLayoutMas.Size = new System.Drawing.Size(29, 28);
            this.pbZoomLayoutMas.TabIndex = 94;
            this.pbZoomLayoutMas.Click += new System.EventHandler(this.pbZoomLayoutMas_Click);
            // 
            // pbZoomLayoutMenos
            // 
            this.pbZoomLayoutMenos.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbZoomLayoutMenos.BackColor = System.Drawing.Color.Transparent;
            this.pbZoomLayoutMenos.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbZoomLayoutMenos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbZoomLayoutMenos.FlatMode = true;
            this.pbZoomLayoutMenos.Image = ((object)(resources.GetObject("pbZoomLayoutMenos.Image")));
            this.pbZoomLayoutMenos.Location = new System.Drawing.Point(35, 582);
            this.pbZoomLayoutMenos.Name = "pbZoomLayoutMenos";
            this.pbZoomLayoutMenos.Size = new System.Drawing.Size(22, 22);
            this.pbZoomLayoutMenos.TabIndex = 93;
            this.pbZoomLayoutMenos.Click += new System.EventHandler(this.pbZoomLayoutMenos_Click);
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel7.Location = new System.Drawing.Point(0, 560);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(258, 1);
            this.panel7.TabIndex = 91;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel6.Location = new System.Drawing.Point(3, 45);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(258, 1);
            this.panel6.TabIndex = 90;
            // 
            // listaDiseños
            // 
            this.listaDiseños.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaDiseños.BackColor = System.Drawing.Color.White;
            this.listaDiseños.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaDiseños.ColorNoSeleccionado = System.Drawing.Color.White;
            this.listaDiseños.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listaDiseños.ForeColor = System.Drawing.Color.Gray;
            this.listaDiseños.Location = new System.Drawing.Point(2, 51);
            this.listaDiseños.MultiSelect = false;
            this.listaDiseños.Name = "listaDiseños";
            this.listaDiseños.PermitirArrastrar = true;
            this.listaDiseños.Size = new System.Drawing.Size(253, 508);
            this.listaDiseños.TabIndex = 1;
            this.listaDiseños.TamañoMiniaturas = new System.Drawing.Size(88, 88);
            this.listaDiseños.DobleClickPlantilla += new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.ListaPlantillasDobleClickPlantillaEventHandler(this.listaDiseños_DobleClickPlantilla);
            // 
            // comboDiseños
            // 
            appearance14.FontData.Name = "Arial";
            appearance14.FontData.SizeInPoints = 8F;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.comboDiseños.Appearance = appearance14;
            this.comboDiseños.AutoSize = false;
            this.comboDiseños.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.comboDiseños.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.comboDiseños.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.comboDiseños.DropDownListWidth = 168;
            this.comboDiseños.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboDiseños.FlatMode = true;
            this.comboDiseños.Location = new System.Drawing.Point(34, 13);
            this.comboDiseños.Name = "comboDiseños";
            this.comboDiseños.Size = new System.Drawing.Size(187, 20);
            this.comboDiseños.SupportThemes = false;
            this.comboDiseños.TabIndex = 3;
            this.comboDiseños.Visible = false;
            this.comboDiseños.SelectionChanged += new System.EventHandler(this.comboDiseños_SelectionChanged);
            this.comboDiseños.SelectionChangeCommitted += new System.EventHandler(this.comboDiseños_SelectionChangeCommitted);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.panel12);
            this.ultraTabPageControl4.Controls.Add(this.comboFondos);
            this.ultraTabPageControl4.Controls.Add(this.botonPaletaColor);
            this.ultraTabPageControl4.Controls.Add(this.btnAddBackgrounds);
            this.ultraTabPageControl4.Controls.Add(this.listaFondos);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(257, 645);
            // 
            // panel12
            // 
            this.panel12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel12.Location = new System.Drawing.Point(3, 45);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(258, 1);
            this.panel12.TabIndex = 91;
            // 
            // comboFondos
            // 
            appearance15.FontData.Name = "Arial";
            appearance15.FontData.SizeInPoints = 8F;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance15.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.comboFondos.Appearance = appearance15;
            this.comboFondos.AutoSize = false;
            this.comboFondos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.comboFondos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.comboFondos.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.comboFondos.DropDownListWidth = 168;
            this.comboFondos.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboFondos.FlatMode = true;
            this.comboFondos.Location = new System.Drawing.Point(35, 57);
            this.comboFondos.Name = "comboFondos";
            this.comboFondos.Size = new System.Drawing.Size(187, 20);
            this.comboFondos.SupportThemes = false;
            this.comboFondos.TabIndex = 7;
            this.comboFondos.SelectionChangeCommitted += new System.EventHandler(this.comboFondos_SelectionChangeCommitted);
            // 
            // botonPaletaColor
            // 
            this.botonPaletaColor.ColorSeleccionado = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.botonPaletaColor.Location = new System.Drawing.Point(207, 7);
            this.botonPaletaColor.Name = "botonPaletaColor";
            this.botonPaletaColor.Size = new System.Drawing.Size(30, 30);
            this.botonPaletaColor.TabIndex = 6;
            this.botonPaletaColor.AlSeleccionarColor += new System.EventHandler(this.paletaColor_AlSeleccionarColor);
            this.botonPaletaColor.AlBorrarFondo += new System.EventHandler(this.paletaColor_AlBorrarFondo);
            // 
            // btnAddBackgrounds
            // 
            appearance16.FontData.Name = "Verdana";
            appearance16.FontData.SizeInPoints = 8F;
            appearance16.ForeColor = System.Drawing.Color.White;
            appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.btnAddBackgrounds.Appearance = appearance16;
            this.btnAddBackgrounds.BackColor = System.Drawing.Color.Transparent;
            this.btnAddBackgrounds.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnAddBackgrounds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddBackgrounds.FlatMode = true;
            this.btnAddBackgrounds.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance17.FontData.Name = "Verdana";
            appearance17.FontData.SizeInPoints = 8F;
            appearance17.ForeColor = System.Drawing.Color.White;
            appearance17.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance17.ImageBackground")));
            this.btnAddBackgrounds.HotTrackAppearance = appearance17;
            this.btnAddBackgrounds.HotTracking = true;
            this.btnAddBackgrounds.ImageSize = new System.Drawing.Size(40, 24);
            this.btnAddBackgrounds.Location = new System.Drawing.Point(20, 8);
            this.btnAddBackgrounds.Name = "btnAddBackgrounds";
            this.btnAddBackgrounds.ShowFocusRect = false;
            this.btnAddBackgrounds.ShowOutline = false;
            this.btnAddBackgrounds.Size = new System.Drawing.Size(179, 28);
            this.btnAddBackgrounds.SupportThemes = false;
            this.btnAddBackgrounds.TabIndex = 5;
            this.btnAddBackgrounds.Text = "Agregar fondos ...";
            this.btnAddBackgrounds.Click += new System.EventHandler(this.OnButtonManageMaterial_Click);
            // 
            // listaFondos
            // 
            this.listaFondos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaFondos.BackColor = System.Drawing.Color.White;
            this.listaFondos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaFondos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaFondos.ForeColor = System.Drawing.Color.Gray;
            this.listaFondos.Location = new System.Drawing.Point(0, 91);
            this.listaFondos.MultiSelect = false;
            this.listaFondos.Name = "listaFondos";
            this.listaFondos.PermitirArrastrar = true;
            this.listaFondos.Size = new System.Drawing.Size(257, 551);
            this.listaFondos.TabIndex = 0;
            this.listaFondos.TamañoMiniaturas = new System.Drawing.Size(88, 88);
            this.listaFondos.DobleClickTextura += new Fenvavik.ImageAlbum.Controles.ListaTexturas.ListaTexturasDobleClickTexturaEventHandler(this.listaFondos_DobleClickTextura);
            // 
            // buttonAddSheets
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColor2 = System.Drawing.Color.White;
            appearance18.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance18.BackColorDisabled = System.Drawing.Color.White;
            appearance18.BackColorDisabled2 = System.Drawing.Color.White;
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance18.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.buttonAddSheets.Appearance = appearance18;
            this.buttonAddSheets.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buttonAddSheets.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddSheets.FlatMode = true;
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            this.buttonAddSheets.HotTrackAppearance = appearance19;
            this.buttonAddSheets.HotTracking = true;
            this.buttonAddSheets.ImageSize = new System.Drawing.Size(31, 31);
            this.buttonAddSheets.Location = new System.Drawing.Point(11, 38);
            this.buttonAddSheets.Name = "buttonAddSheets";
            this.buttonAddSheets.ShowFocusRect = false;
            this.buttonAddSheets.ShowOutline = false;
            this.buttonAddSheets.Size = new System.Drawing.Size(31, 31);
            this.buttonAddSheets.SupportThemes = false;
            this.buttonAddSheets.TabIndex = 1;
            this.buttonAddSheets.WrapText = false;
            this.buttonAddSheets.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // listaHojas
            // 
            this.listaHojas.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.listaHojas.AllowDrop = true;
            this.listaHojas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaHojas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaHojas.ColorNoSeleccionado = System.Drawing.Color.White;
            this.listaHojas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaHojas.ForeColor = System.Drawing.Color.Gray;
            this.listaHojas.Location = new System.Drawing.Point(7, 6);
            this.listaHojas.MultiSelect = false;
            this.listaHojas.Name = "listaHojas";
            this.listaHojas.Size = new System.Drawing.Size(490, 142);
            this.listaHojas.TabIndex = 0;
            this.listaHojas.TamañoMiniaturas = new System.Drawing.Size(100, 100);
            this.listaHojas.SeleccionModificada += new Fenvavik.ImageAlbum.Controles.ListaHojasAlbum.ListaHojasSeleccionModificadaEventHandler(this.listaHojas_SeleccionModificada);
            // 
            // buttonAddSheet
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColor2 = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.BackColorDisabled2 = System.Drawing.Color.White;
            appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance20.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.buttonAddSheet.Appearance = appearance20;
            this.buttonAddSheet.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buttonAddSheet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddSheet.FlatMode = true;
            appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
            this.buttonAddSheet.HotTrackAppearance = appearance21;
            this.buttonAddSheet.HotTracking = true;
            this.buttonAddSheet.ImageSize = new System.Drawing.Size(31, 31);
            this.buttonAddSheet.Location = new System.Drawing.Point(45, 38);
            this.buttonAddSheet.Name = "buttonAddSheet";
            this.buttonAddSheet.ShowFocusRect = false;
            this.buttonAddSheet.ShowOutline = false;
            this.buttonAddSheet.Size = new System.Drawing.Size(31, 31);
            this.buttonAddSheet.SupportThemes = false;
            this.buttonAddSheet.TabIndex = 1;
            this.buttonAddSheet.WrapText = false;
            this.buttonAddSheet.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // buttonRemoveSheet
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColor2 = System.Drawing.Color.White;
            appearance22.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.BackColorDisabled2 = System.Drawing.Color.White;
            appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
            appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.buttonRemoveSheet.Appearance = appearance22;
            this.buttonRemoveSheet.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buttonRemoveSheet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRemoveSheet.FlatMode = true;
            appearance23.Image = ((object)(resources.GetObject("appearance23.Image")));
            this.buttonRemoveSheet.HotTrackAppearance = appearance23;
            this.buttonRemoveSheet.HotTracking = true;
            this.buttonRemoveSheet.ImageSize = new System.Drawing.Size(31, 31);
            this.buttonRemoveSheet.Location = new System.Drawing.Point(147, 38);
            this.buttonRemoveSheet.Name = "buttonRemoveSheet";
            this.buttonRemoveSheet.ShowFocusRect = false;
            this.buttonRemoveSheet.ShowOutline = false;
            this.buttonRemoveSheet.Size = new System.Drawing.Size(31, 31);
            this.buttonRemoveSheet.SupportThemes = false;
            this.buttonRemoveSheet.TabIndex = 1;
            this.buttonRemoveSheet.WrapText = false;
            this.buttonRemoveSheet.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // btnMoveDown
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColor2 = System.Drawing.Color.White;
            appearance24.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance24.BackColorDisabled = System.Drawing.Color.White;
            appearance24.BackColorDisabled2 = System.Drawing.Color.White;
            appearance24.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance24.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnMoveDown.Appearance = appearance24;
            this.btnMoveDown.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoveDown.FlatMode = true;
            appearance25.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnMoveDown.HotTrackAppearance = appearance25;
            this.btnMoveDown.HotTracking = true;
            this.btnMoveDown.ImageSize = new System.Drawing.Size(31, 31);
            this.btnMoveDown.Location = new System.Drawing.Point(113, 38);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ShowFocusRect = false;
            this.btnMoveDown.ShowOutline = false;
            this.btnMoveDown.Size = new System.Drawing.Size(31, 31);
            this.btnMoveDown.SupportThemes = false;
            this.btnMoveDown.TabIndex = 1;
            this.btnMoveDown.WrapText = false;
            this.btnMoveDown.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // btnMoveUp
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.White;
            appearance26.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance26.BackColorDisabled = System.Drawing.Color.White;
            appearance26.BackColorDisabled2 = System.Drawing.Color.White;
            appearance26.Image = ((object)(resources.GetObject("appearance26.Image")));
            appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance26.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnMoveUp.Appearance = appearance26;
            this.btnMoveUp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoveUp.FlatMode = true;
            appearance27.Image = ((object)(resources.GetObject("appearance27.Image")));
            this.btnMoveUp.HotTrackAppearance = appearance27;
            this.btnMoveUp.HotTracking = true;
            this.btnMoveUp.ImageSize = new System.Drawing.Size(31, 31);
            this.btnMoveUp.Location = new System.Drawing.Point(79, 38);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ShowFocusRect = false;
            this.btnMoveUp.ShowOutline = false;
            this.btnMoveUp.Size = new System.Drawing.Size(31, 31);
            this.btnMoveUp.SupportThemes = false;
            this.btnMoveUp.TabIndex = 1;
            this.btnMoveUp.WrapText = false;
            this.btnMoveUp.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // labelPapel
            // 
            this.labelPapel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.BorderColor = System.Drawing.Color.Transparent;
            appearance28.FontData.Name = "Verdana";
            appearance28.FontData.SizeInPoints = 8F;
            appearance28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance28.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance28.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPapel.Appearance = appearance28;
            this.labelPapel.BackColor = System.Drawing.Color.Transparent;
            this.labelPapel.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPapel.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPapel.Location = new System.Drawing.Point(232, 37);
            this.labelPapel.Name = "labelPapel";
            this.labelPapel.Size = new System.Drawing.Size(144, 18);
            this.labelPapel.TabIndex = 60;
            this.labelPapel.Text = "Papel";
            // 
            // labelHojasMinimas
            // 
            this.labelHojasMinimas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.BorderColor = System.Drawing.Color.Transparent;
            appearance29.FontData.Name = "Verdana";
            appearance29.FontData.SizeInPoints = 8F;
            appearance29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance29.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance29.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelHojasMinimas.Appearance = appearance29;
            this.labelHojasMinimas.BackColor = System.Drawing.Color.Transparent;
            this.labelHojasMinimas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelHojasMinimas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelHojasMinimas.Location = new System.Drawing.Point(-112, 37);
            this.labelHojasMinimas.Name = "labelHojasMinimas";
            this.labelHojasMinimas.Size = new System.Drawing.Size(46, 18);
            this.labelHojasMinimas.TabIndex = 58;
            this.labelHojasMinimas.Text = "0";
            // 
            // labelHojasCreadas
            // 
            this.labelHojasCreadas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.BorderColor = System.Drawing.Color.Transparent;
            appearance30.FontData.Name = "Verdana";
            appearance30.FontData.SizeInPoints = 8F;
            appearance30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance30.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance30.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelHojasCreadas.Appearance = appearance30;
            this.labelHojasCreadas.BackColor = System.Drawing.Color.Transparent;
            this.labelHojasCreadas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelHojasCreadas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelHojasCreadas.Location = new System.Drawing.Point(-112, 73);
            this.labelHojasCreadas.Name = "labelHojasCreadas";
            this.labelHojasCreadas.Size = new System.Drawing.Size(46, 18);
            this.labelHojasCreadas.TabIndex = 57;
            this.labelHojasCreadas.Text = "0";
            // 
            // labelHojasMaximas
            // 
            this.labelHojasMaximas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance31.BackColor = System.Drawing.Color.Transparent;
            appearance31.BorderColor = System.Drawing.Color.Transparent;
            appearance31.FontData.Name = "Verdana";
            appearance31.FontData.SizeInPoints = 8F;
            appearance31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance31.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance31.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelHojasMaximas.Appearance = appearance31;
            this.labelHojasMaximas.BackColor = System.Drawing.Color.Transparent;
            this.labelHojasMaximas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelHojasMaximas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelHojasMaximas.Location = new System.Drawing.Point(-112, 55);
            this.labelHojasMaximas.Name = "labelHojasMaximas";
            this.labelHojasMaximas.Size = new System.Drawing.Size(46, 18);
            this.labelHojasMaximas.TabIndex = 56;
            this.labelHojasMaximas.Text = "0";
            // 
            // labelFotosDisponibles
            // 
            this.labelFotosDisponibles.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.BorderColor = System.Drawing.Color.Transparent;
            appearance32.FontData.Name = "Verdana";
            appearance32.FontData.SizeInPoints = 8F;
            appearance32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance32.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance32.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelFotosDisponibles.Appearance = appearance32;
            this.labelFotosDisponibles.BackColor = System.Drawing.Color.Transparent;
            this.labelFotosDisponibles.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosDisponibles.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosDisponibles.Location = new System.Drawing.Point(88, 55);
            this.labelFotosDisponibles.Name = "labelFotosDisponibles";
            this.labelFotosDisponibles.Size = new System.Drawing.Size(46, 18);
            this.labelFotosDisponibles.TabIndex = 54;
            this.labelFotosDisponibles.Text = "0";
            // 
            // labelFotosInsertadas
            // 
            this.labelFotosInsertadas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.BorderColor = System.Drawing.Color.Transparent;
            appearance33.FontData.Name = "Verdana";
            appearance33.FontData.SizeInPoints = 8F;
            appearance33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance33.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance33.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelFotosInsertadas.Appearance = appearance33;
            this.labelFotosInsertadas.BackColor = System.Drawing.Color.Transparent;
            this.labelFotosInsertadas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosInsertadas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosInsertadas.Location = new System.Drawing.Point(88, 73);
            this.labelFotosInsertadas.Name = "labelFotosInsertadas";
            this.labelFotosInsertadas.Size = new System.Drawing.Size(46, 18);
            this.labelFotosInsertadas.TabIndex = 52;
            this.labelFotosInsertadas.Text = "0";
            // 
            // labelFotosMinimas
            // 
            this.labelFotosMinimas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.BorderColor = System.Drawing.Color.Transparent;
            appearance34.FontData.Name = "Verdana";
            appearance34.FontData.SizeInPoints = 8F;
            appearance34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance34.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance34.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelFotosMinimas.Appearance = appearance34;
            this.labelFotosMinimas.BackColor = System.Drawing.Color.Transparent;
            this.labelFotosMinimas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosMinimas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosMinimas.Location = new System.Drawing.Point(88, 37);
            this.labelFotosMinimas.Name = "labelFotosMinimas";
            this.labelFotosMinimas.Size = new System.Drawing.Size(46, 18);
            this.labelFotosMinimas.TabIndex = 55;
            this.labelFotosMinimas.Text = "0";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.BorderColor = System.Drawing.Color.Transparent;
            appearance35.FontData.Name = "Verdana";
            appearance35.FontData.SizeInPoints = 8F;
            appearance35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance35.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance35.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel8.Appearance = appearance35;
            this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.Location = new System.Drawing.Point(144, 38);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(80, 16);
            this.ultraLabel8.TabIndex = 45;
            this.ultraLabel8.Text = "Tamaño";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.BorderColor = System.Drawing.Color.Transparent;
            appearance36.FontData.Name = "Verdana";
            appearance36.FontData.SizeInPoints = 8F;
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance36.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance36.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel11.Appearance = appearance36;
            this.ultraLabel11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel11.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel11.Location = new System.Drawing.Point(-256, 73);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(136, 18);
            this.ultraLabel11.TabIndex = 48;
            this.ultraLabel11.Text = "Hojas creadas";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.BorderColor = System.Drawing.Color.Transparent;
            appearance37.FontData.Name = "Verdana";
            appearance37.FontData.SizeInPoints = 8F;
            appearance37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance37.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance37.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel9.Appearance = appearance37;
            this.ultraLabel9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel9.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel9.Location = new System.Drawing.Point(-256, 37);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(136, 18);
            this.ultraLabel9.TabIndex = 46;
            this.ultraLabel9.Text = "Hojas mínimas";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.BorderColor = System.Drawing.Color.Transparent;
            appearance38.FontData.Name = "Verdana";
            appearance38.FontData.SizeInPoints = 8F;
            appearance38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance38.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance38.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel10.Appearance = appearance38;
            this.ultraLabel10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel10.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel10.Location = new System.Drawing.Point(-256, 55);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(136, 18);
            this.ultraLabel10.TabIndex = 47;
            this.ultraLabel10.Text = "Hojas máximas";
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.BorderColor = System.Drawing.Color.Transparent;
            appearance39.FontData.Name = "Verdana";
            appearance39.FontData.SizeInPoints = 8F;
            appearance39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance39.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance39.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel24.Appearance = appearance39;
            this.ultraLabel24.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel24.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel24.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel24.Location = new System.Drawing.Point(-56, 55);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(136, 18);
            this.ultraLabel24.TabIndex = 51;
            this.ultraLabel24.Text = "Fotos disponibles";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance40.BackColor = System.Drawing.Color.Transparent;
            appearance40.BorderColor = System.Drawing.Color.Transparent;
            appearance40.FontData.Name = "Verdana";
            appearance40.FontData.SizeInPoints = 8F;
            appearance40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance40.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance40.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel13.Appearance = appearance40;
            this.ultraLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel13.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel13.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel13.Location = new System.Drawing.Point(-56, 73);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(136, 18);
            this.ultraLabel13.TabIndex = 50;
            this.ultraLabel13.Text = "Fotos insertadas";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.BorderColor = System.Drawing.Color.Transparent;
            appearance41.FontData.Name = "Verdana";
            appearance41.FontData.SizeInPoints = 8F;
            appearance41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance41.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance41.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel12.Appearance = appearance41;
            this.ultraLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel12.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel12.Location = new System.Drawing.Point(-56, 37);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(136, 18);
            this.ultraLabel12.TabIndex = 49;
            this.ultraLabel12.Text = "Fotos mínimas";
            // 
            // ultraGroupBox1
            // 
            appearance42.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ultraGroupBox1.Appearance = appearance42;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.editorComposicion);
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox4);
            this.ultraGroupBox1.Controls.Add(this.botonAnterior);
            this.ultraGroupBox1.Controls.Add(this.labelPagina1);
            this.ultraGroupBox1.Controls.Add(this.labelPagina2);
            this.ultraGroupBox1.Controls.Add(this.botonSiguiente);
            this.ultraGroupBox1.Controls.Add(this.labelPagina3);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(272, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(708, 540);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // editorComposicion
            // 
            this.editorComposicion.AllowDrop = true;
            this.editorComposicion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.editorComposicion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorComposicion.Location = new System.Drawing.Point(1, 2);
            this.editorComposicion.Name = "editorComposicion";
            this.editorComposicion.Size = new System.Drawing.Size(706, 537);
            this.editorComposicion.TabIndex = 29;
            this.editorComposicion.AlModificarSeleccion += new System.EventHandler(this.editorComposicion_AlModificarSeleccion);
            this.editorComposicion.AlModificarDiseño += new System.EventHandler(this.editorComposicion_AlModificarDiseño);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.panel14);
            this.panel1.Location = new System.Drawing.Point(616, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(188, 383);
            this.panel1.TabIndex = 77;
            this.panel1.Visible = false;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel14.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel14.Location = new System.Drawing.Point(187, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(1, 383);
            this.panel14.TabIndex = 80;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance43.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ultraGroupBox4.ContentAreaAppearance = appearance43;
            this.ultraGroupBox4.Controls.Add(this.panel11);
            this.ultraGroupBox4.Controls.Add(this.panel3);
            this.ultraGroupBox4.Controls.Add(this.panel4);
            this.ultraGroupBox4.Controls.Add(this.labelAlbum3);
            this.ultraGroupBox4.Controls.Add(this.labelHojasMinimas);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox4.Controls.Add(this.labelHojasMaximas);
            this.ultraGroupBox4.Controls.Add(this.labelHojasCreadas);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox4.Controls.Add(this.labelFotosMinimas);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox4.Controls.Add(this.labelFotosDisponibles);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox4.Controls.Add(this.labelFotosInsertadas);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox4.Controls.Add(this.labelPapel);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox4.Controls.Add(this.labelPrecio);
            this.ultraGroupBox4.Location = new System.Drawing.Point(36, 28);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(236, 140);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 76;
            this.ultraGroupBox4.Visible = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel11.Location = new System.Drawing.Point(234, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1, 136);
            this.panel11.TabIndex = 80;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(2, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(233, 1);
            this.panel3.TabIndex = 79;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(1, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 137);
            this.panel4.TabIndex = 78;
            // 
            // labelAlbum3
            // 
            this.labelAlbum3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.BorderColor = System.Drawing.Color.Transparent;
            appearance44.FontData.Name = "Verdana";
            appearance44.FontData.SizeInPoints = 12F;
            appearance44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance44.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance44.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAlbum3.Appearance = appearance44;
            this.labelAlbum3.BackColor = System.Drawing.Color.Transparent;
            this.labelAlbum3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelAlbum3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelAlbum3.Location = new System.Drawing.Point(34, 10);
            this.labelAlbum3.Name = "labelAlbum3";
            this.labelAlbum3.Size = new System.Drawing.Size(235, 18);
            this.labelAlbum3.TabIndex = 72;
            this.labelAlbum3.Text = "nombre";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.BorderColor = System.Drawing.Color.Transparent;
            appearance45.FontData.Name = "Verdana";
            appearance45.FontData.SizeInPoints = 8F;
            appearance45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance45.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance45.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel22.Appearance = appearance45;
            this.ultraLabel22.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel22.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel22.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel22.Location = new System.Drawing.Point(-33, 108);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel22.TabIndex = 66;
            this.ultraLabel22.Text = "Precio";
            // 
            // labelPrecio
            // 
            this.labelPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.BorderColor = System.Drawing.Color.Transparent;
            appearance46.FontData.Name = "Verdana";
            appearance46.FontData.SizeInPoints = 8F;
            appearance46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance46.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance46.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPrecio.Appearance = appearance46;
            this.labelPrecio.BackColor = System.Drawing.Color.Transparent;
            this.labelPrecio.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPrecio.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPrecio.Location = new System.Drawing.Point(39, 104);
            this.labelPrecio.Name = "labelPrecio";
            this.labelPrecio.Size = new System.Drawing.Size(64, 23);
            this.labelPrecio.TabIndex = 67;
            this.labelPrecio.Text = "0";
            // 
            // botonAnterior
            // 
            this.botonAnterior.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance47.FontData.Name = "Verdana";
            appearance47.FontData.SizeInPoints = 8F;
            appearance47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance47.Image = ((object)(resources.GetObject("appearance47.Image")));
            appearance47.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance47.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.botonAnterior.Appearance = appearance47;
            this.botonAnterior.BackColor = System.Drawing.Color.Transparent;
            this.botonAnterior.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.botonAnterior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botonAnterior.FlatMode = true;
            this.botonAnterior.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.botonAnterior.HotTracking = true;
            this.botonAnterior.ImageSize = new System.Drawing.Size(23, 23);
            this.botonAnterior.Location = new System.Drawing.Point(52, 415);
            this.botonAnterior.Name = "botonAnterior";
            this.botonAnterior.ShowFocusRect = false;
            this.botonAnterior.ShowOutline = false;
            this.botonAnterior.Size = new System.Drawing.Size(23, 23);
            this.botonAnterior.SupportThemes = false;
            this.botonAnterior.TabIndex = 78;
            this.botonAnterior.Tag = "ANTERIOR";
            this.botonAnterior.Visible = false;
            this.botonAnterior.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // labelPagina1
            // 
            appearance48.FontData.Name = "Verdana";
            appearance48.FontData.SizeInPoints = 8F;
            appearance48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance48.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance48.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPagina1.Appearance = appearance48;
            this.labelPagina1.BackColor = System.Drawing.Color.Transparent;
            this.labelPagina1.Location = new System.Drawing.Point(56, 396);
            this.labelPagina1.Name = "labelPagina1";
            this.labelPagina1.Size = new System.Drawing.Size(27, 17);
            this.labelPagina1.TabIndex = 35;
            this.labelPagina1.Text = "1/1";
            this.labelPagina1.Visible = false;
            // 
            // labelPagina2
            // 
            appearance49.FontData.Name = "Verdana";
            appearance49.FontData.SizeInPoints = 10F;
            appearance49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance49.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance49.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPagina2.Appearance = appearance49;
            this.labelPagina2.BackColor = System.Drawing.Color.Transparent;
            this.labelPagina2.Location = new System.Drawing.Point(44, 448);
            this.labelPagina2.Name = "labelPagina2";
            this.labelPagina2.Size = new System.Drawing.Size(34, 17);
            this.labelPagina2.TabIndex = 34;
            this.labelPagina2.Text = "1/1";
            this.labelPagina2.Visible = false;
            // 
            // botonSiguiente
            // 
            this.botonSiguiente.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance50.FontData.Name = "Verdana";
            appearance50.FontData.SizeInPoints = 8F;
            appearance50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance50.Image = ((object)(resources.GetObject("appearance50.Image")));
            this.botonSiguiente.Appearance = appearance50;
            this.botonSiguiente.BackColor = System.Drawing.Color.Transparent;
            this.botonSiguiente.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.botonSiguiente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.botonSiguiente.FlatMode = true;
            this.botonSiguiente.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.botonSiguiente.HotTracking = true;
            this.botonSiguiente.ImageSize = new System.Drawing.Size(23, 23);
            this.botonSiguiente.Location = new System.Drawing.Point(35, 415);
            this.botonSiguiente.Name = "botonSiguiente";
            this.botonSiguiente.ShowFocusRect = false;
            this.botonSiguiente.ShowOutline = false;
            this.botonSiguiente.Size = new System.Drawing.Size(26, 30);
            this.botonSiguiente.SupportThemes = false;
            this.botonSiguiente.TabIndex = 78;
            this.botonSiguiente.Tag = "SIGUIENTE";
            this.botonSiguiente.Visible = false;
            this.botonSiguiente.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // labelPagina3
            // 
            this.labelPagina3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance51.FontData.Name = "Verdana";
            appearance51.FontData.SizeInPoints = 8F;
            appearance51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance51.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance51.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPagina3.Appearance = appearance51;
            this.labelPagina3.BackColor = System.Drawing.Color.Transparent;
            this.labelPagina3.Location = new System.Drawing.Point(31, 400);
            this.labelPagina3.Name = "labelPagina3";
            this.labelPagina3.Size = new System.Drawing.Size(29, 17);
            this.labelPagina3.TabIndex = 36;
            this.labelPagina3.Text = "1/1";
            this.labelPagina3.Visible = false;
            // 
            // pnlBottom
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.pnlBottom.Appearance = appearance52;
            this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance53.BorderColor = System.Drawing.Color.Transparent;
            this.pnlBottom.ContentAreaAppearance = appearance53;
            this.pnlBottom.Controls.Add(this.gbxAlbumCommands);
            this.pnlBottom.Controls.Add(this.listaHojas);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(272, 550);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(708, 153);
            this.pnlBottom.SupportThemes = false;
            this.pnlBottom.TabIndex = 78;
            this.pnlBottom.SizeChanged += new System.EventHandler(this.pnlBottom_SizeChanged);
            // 
            // gbxAlbumCommands
            // 
            this.gbxAlbumCommands.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance54.BackColor = System.Drawing.Color.Transparent;
            this.gbxAlbumCommands.Appearance = appearance54;
            appearance55.BackColor = System.Drawing.Color.White;
            appearance55.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(149)))), ((int)(((byte)(158)))));
            this.gbxAlbumCommands.ContentAreaAppearance = appearance55;
            this.gbxAlbumCommands.Controls.Add(this.lbEditPages_Title);
            this.gbxAlbumCommands.Controls.Add(this.comboVer);
            this.gbxAlbumCommands.Controls.Add(this.buttonAddSheets);
            this.gbxAlbumCommands.Controls.Add(this.buttonAddSheet);
            this.gbxAlbumCommands.Controls.Add(this.buttonRemoveSheet);
            this.gbxAlbumCommands.Controls.Add(this.btnMoveDown);
            this.gbxAlbumCommands.Controls.Add(this.btnMoveUp);
            this.gbxAlbumCommands.Controls.Add(this.pbZoomHojaMas);
            this.gbxAlbumCommands.Controls.Add(this.pbZoomHojaMenos);
            this.gbxAlbumCommands.Controls.Add(this.trackZoomHoja);
            this.gbxAlbumCommands.Location = new System.Drawing.Point(511, 9);
            this.gbxAlbumCommands.Name = "gbxAlbumCommands";
            this.gbxAlbumCommands.Size = new System.Drawing.Size(187, 141);
            this.gbxAlbumCommands.SupportThemes = false;
            this.gbxAlbumCommands.TabIndex = 84;
            // 
            // lbEditPages_Title
            // 
            this.lbEditPages_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance56.FontData.Name = "Arial";
            appearance56.FontData.SizeInPoints = 8F;
            appearance56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance56.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance56.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbEditPages_Title.Appearance = appearance56;
            this.lbEditPages_Title.Location = new System.Drawing.Point(11, 14);
            this.lbEditPages_Title.Name = "lbEditPages_Title";
            this.lbEditPages_Title.Size = new System.Drawing.Size(166, 19);
            this.lbEditPages_Title.TabIndex = 84;
            this.lbEditPages_Title.Text = "Opciones de página";
            // 
            // comboVer
            // 
            appearance57.FontData.Name = "Arial";
            appearance57.FontData.SizeInPoints = 8F;
            appearance57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance57.Image = ((object)(resources.GetObject("appearance57.Image")));
            appearance57.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance57.ImageBackground")));
            appearance57.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance57.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.comboVer.Appearance = appearance57;
            this.comboVer.AutoSize = false;
            this.comboVer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.comboVer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.comboVer.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.comboVer.DropDownListWidth = 168;
            this.comboVer.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboVer.FlatMode = true;
            this.comboVer.Location = new System.Drawing.Point(11, 76);
            this.comboVer.Name = "comboVer";
            this.comboVer.Size = new System.Drawing.Size(166, 20);
            this.comboVer.SupportThemes = false;
            this.comboVer.TabIndex = 83;
            // 
            // pbZoomHojaMas
            // 
            this.pbZoomHojaMas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbZoomHojaMas.BackColor = System.Drawing.Color.Transparent;
            this.pbZoomHojaMas.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbZoomHojaMas.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbZoomHojaMas.FlatMode = true;
            this.pbZoomHojaMas.Image = ((object)(resources.GetObject("pbZoomHojaMas.Image")));
            this.pbZoomHojaMas.Location = new System.Drawing.Point(156, 106);
            this.pbZoomHojaMas.Name = "pbZoomHojaMas";
            this.pbZoomHojaMas.Size = new System.Drawing.Size(29, 28);
            this.pbZoomHojaMas.TabIndex = 92;
            this.pbZoomHojaMas.Click += new System.EventHandler(this.pbZoomHojaMas_Click);
            // 
            // pbZoomHojaMenos
            // 
            this.pbZoomHojaMenos.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbZoomHojaMenos.BackColor = System.Drawing.Color.Transparent;
            this.pbZoomHojaMenos.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbZoomHojaMenos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.pbZoomHojaMenos.FlatMode = true;
            this.pbZoomHojaMenos.Image = ((object)(resources.GetObject("pbZoomHojaMenos.Image")));
            this.pbZoomHojaMenos.Location = new System.Drawing.Point(5, 106);
            this.pbZoomHojaMenos.Name = "pbZoomHojaMenos";
            this.pbZoomHojaMenos.Size = new System.Drawing.Size(22, 22);
            this.pbZoomHojaMenos.TabIndex = 91;
            this.pbZoomHojaMenos.Click += new System.EventHandler(this.pbZoomHojaMenos_Click);
            // 
            // trackZoomHoja
            // 
            this.trackZoomHoja.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.trackZoomHoja.AutoSize = true;
            this.trackZoomHoja.BackColor = System.Drawing.Color.White;
            this.trackZoomHoja.BorderColor = System.Drawing.Color.Transparent;
            this.trackZoomHoja.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackZoomHoja.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trackZoomHoja.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.trackZoomHoja.IndentHeight = 0;
            this.trackZoomHoja.IndentWidth = 1;
            this.trackZoomHoja.LargeChange = 25;
            this.trackZoomHoja.Location = new System.Drawing.Point(32, 104);
            this.trackZoomHoja.Maximum = 200;
            this.trackZoomHoja.Minimum = 25;
            this.trackZoomHoja.Name = "trackZoomHoja";
            this.trackZoomHoja.ShowFocus = false;
            this.trackZoomHoja.Size = new System.Drawing.Size(121, 20);
            this.trackZoomHoja.SmallChange = 10;
            this.trackZoomHoja.TabIndex = 87;
            this.trackZoomHoja.TabStop = false;
            this.trackZoomHoja.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.trackZoomHoja.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.trackZoomHoja.TickFrequency = 10;
            this.trackZoomHoja.TickHeight = 4;
            this.trackZoomHoja.TickOffset = 5;
            this.trackZoomHoja.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackZoomHoja.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.trackZoomHoja.TrackerImage = ((System.Drawing.Image)(resources.GetObject("trackZoomHoja.TrackerImage")));
            this.trackZoomHoja.TrackerSize = new System.Drawing.Size(9, 20);
            this.trackZoomHoja.TrackerStyle = fenvavik.CommonControls.TrackerStyle.TrackerBar;
            this.trackZoomHoja.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.trackZoomHoja.TrackLineHeight = 3;
            this.trackZoomHoja.Value = 100;
            this.trackZoomHoja.ValueChanged += new fenvavik.CommonControls.ValueChangedHandler(this.trackZoomHoja_ValueChanged);
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(980, 1);
            this.panel5.TabIndex = 83;
            // 
            // gbxMaterial
            // 
            this.gbxMaterial.BackColor = System.Drawing.Color.White;
            this.gbxMaterial.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance58.BorderColor = System.Drawing.Color.Transparent;
            this.gbxMaterial.ContentAreaAppearance = appearance58;
            this.gbxMaterial.Controls.Add(this.tcPaletaMaterial);
            this.gbxMaterial.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxMaterial.Location = new System.Drawing.Point(0, 0);
            this.gbxMaterial.Name = "gbxMaterial";
            this.gbxMaterial.Size = new System.Drawing.Size(262, 703);
            this.gbxMaterial.SupportThemes = false;
            this.gbxMaterial.TabIndex = 82;
            // 
            // tcPaletaMaterial
            // 
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance59.FontData.BoldAsString = "True";
            appearance59.FontData.Name = "Arial";
            appearance59.FontData.SizeInPoints = 10F;
            appearance59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.tcPaletaMaterial.ActiveTabAppearance = appearance59;
            this.tcPaletaMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance60.FontData.Name = "Arial";
            appearance60.FontData.SizeInPoints = 10F;
            appearance60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance60.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance60.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.tcPaletaMaterial.Appearance = appearance60;
            this.tcPaletaMaterial.BackColor = System.Drawing.Color.White;
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.tcPaletaMaterial.ClientAreaAppearance = appearance61;
            this.tcPaletaMaterial.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcPaletaMaterial.Controls.Add(this.ultraTabPageControl4);
            this.tcPaletaMaterial.Controls.Add(this.ultraTabPageControl5);
            this.tcPaletaMaterial.Controls.Add(this.ultraTabPageControl6);
            this.tcPaletaMaterial.Controls.Add(this.ultraTabPageControl7);
            this.tcPaletaMaterial.FlatMode = true;
            this.tcPaletaMaterial.ImageSize = new System.Drawing.Size(30, 24);
            this.tcPaletaMaterial.InterRowSpacing = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.InterTabSpacing = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.Location = new System.Drawing.Point(2, 5);
            this.tcPaletaMaterial.MultiRowSelectionStyle = Infragistics.Win.UltraWinTabs.MultiRowSelectionStyle.Higlight;
            this.tcPaletaMaterial.Name = "tcPaletaMaterial";
            this.tcPaletaMaterial.ScaleImages = Infragistics.Win.ScaleImage.Never;
            this.tcPaletaMaterial.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcPaletaMaterial.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcPaletaMaterial.Size = new System.Drawing.Size(259, 697);
            this.tcPaletaMaterial.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
            this.tcPaletaMaterial.SupportThemes = false;
            this.tcPaletaMaterial.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.tcPaletaMaterial.TabIndex = 81;
            this.tcPaletaMaterial.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.Normalized;
            this.tcPaletaMaterial.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.VerticalLeft;
            this.tcPaletaMaterial.TabPadding = new System.Drawing.Size(0, 2);
            this.tcPaletaMaterial.TabPageMargins.Bottom = 0;
            this.tcPaletaMaterial.TabPageMargins.Left = 0;
            this.tcPaletaMaterial.TabPageMargins.Right = 0;
            this.tcPaletaMaterial.TabPageMargins.Top = 0;
            ultraTab2.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance62.Image = ((object)(resources.GetObject("appearance62.Image")));
            appearance62.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance62.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance62.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance62.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraTab2.Appearance = appearance62;
            ultraTab2.FixedWidth = 115;
            ultraTab2.Key = "Imagenes";
            ultraTab2.TabPage = this.ultraTabPageControl6;
            ultraTab2.Text = "Imagenes";
            ultraTab2.ToolTipText = "Imagenes";
            ultraTab4.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            appearance63.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance63.Image = ((object)(resources.GetObject("appearance63.Image")));
            appearance63.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance63.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance63.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance63.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraTab4.Appearance = appearance63;
            ultraTab4.FixedWidth = 48;
            ultraTab4.Key = "Cliparts";
            ultraTab4.TabPage = this.ultraTabPageControl7;
            ultraTab4.Text = "Cliparts";
            ultraTab4.ToolTipText = "Cliparts";
            ultraTab3.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            appearance64.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance64.Image = ((object)(resources.GetObject("appearance64.Image")));
            appearance64.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance64.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance64.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance64.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraTab3.Appearance = appearance64;
            ultraTab3.FixedWidth = 48;
            ultraTab3.Key = "Diseños";
            ultraTab3.TabPage = this.ultraTabPageControl5;
            ultraTab3.Text = "Diseños";
            ultraTab3.ToolTipText = "Diseños";
            ultraTab1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            appearance65.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance65.Image = ((object)(resources.GetObject("appearance65.Image")));
            appearance65.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance65.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance65.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance65.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraTab1.Appearance = appearance65;
            ultraTab1.FixedWidth = 48;
            ultraTab1.Key = "Fondos";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "Fondos";
            ultraTab1.ToolTipText = "Fondos";
            this.tcPaletaMaterial.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab4,
            ultraTab3,
            ultraTab1});
            this.tcPaletaMaterial.TabSize = new System.Drawing.Size(0, 50);
            this.tcPaletaMaterial.TabsPerRow = 1;
            this.tcPaletaMaterial.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcPaletaMaterial_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(257, 645);
            // 
            // layoutMascaras
            // 
            this.layoutMascaras.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Near;
            this.layoutMascaras.ContainerControl = this.pnlMascaras;
            this.layoutMascaras.HorizontalGap = 0;
            this.layoutMascaras.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.layoutMascaras.VerticalGap = 1;
            this.layoutMascaras.WrapItems = false;
            // 
            // splitRightPanel
            // 
            this.splitRightPanel.AllowCollapse = true;
            this.splitRightPanel.AnimationDelay = 5;
            this.splitRightPanel.AnimationStep = 30;
            this.splitRightPanel.BackColor = System.Drawing.Color.White;
            this.splitRightPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitRightPanel.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.splitRightPanel.BorderVisible = true;
            this.splitRightPanel.ControlToHide = this.gbxMaterial;
            this.splitRightPanel.ExpandParentForm = false;
            this.splitRightPanel.GripColor = System.Drawing.Color.White;
            this.splitRightPanel.GripColorAsBackground = false;
            this.splitRightPanel.GripHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.splitRightPanel.GripWidth = 10;
            this.splitRightPanel.Location = new System.Drawing.Point(262, 0);
            this.splitRightPanel.MaxSize = -1;
            this.splitRightPanel.MinSize = 262;
            this.splitRightPanel.Name = "splitRightPanel";
            this.splitRightPanel.TabIndex = 0;
            this.splitRightPanel.TabStop = false;
            this.splitRightPanel.UseAnimations = false;
            this.splitRightPanel.UseSmallCollapse = true;
            this.splitRightPanel.VisualStyle = fenvavik.CommonControls.VisualStyles.Office2010;
            this.splitRightPanel.ClickCollapse += new fenvavik.CommonControls.ImxSplitter.ClickCollapseEventHandler(this.splitRightPanel_ClickCollapse);
            // 
            // splitBottomPanel
            // 
            this.splitBottomPanel.AllowCollapse = true;
            this.splitBottomPanel.AnimationDelay = 5;
            this.splitBottomPanel.AnimationStep = 30;
            this.splitBottomPanel.BackColor = System.Drawing.Color.White;
            this.splitBottomPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitBottomPanel.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.splitBottomPanel.BorderVisible = true;
            this.splitBottomPanel.ControlToHide = this.pnlBottom;
            this.splitBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitBottomPanel.ExpandParentForm = false;
            this.splitBottomPanel.GripColor = System.Drawing.Color.White;
            this.splitBottomPanel.GripColorAsBackground = false;
            this.splitBottomPanel.GripHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.splitBottomPanel.GripWidth = 10;
            this.splitBottomPanel.Location = new System.Drawing.Point(272, 540);
            this.splitBottomPanel.MaxSize = 300;
            this.splitBottomPanel.MinSize = 160;
            this.splitBottomPanel.Name = "splitBottomPanel";
            this.splitBottomPanel.TabIndex = 0;
            this.splitBottomPanel.TabStop = false;
            this.splitBottomPanel.UseAnimations = false;
            this.splitBottomPanel.UseSmallCollapse = true;
            this.splitBottomPanel.VisualStyle = fenvavik.CommonControls.VisualStyles.Office2010;
            this.splitBottomPanel.ClickCollapse += new fenvavik.CommonControls.ImxSplitter.ClickCollapseEventHandler(this.splitBottomPanel_ClickCollapse);
            // 
            // VistaEditarAlbum
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.splitBottomPanel);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.splitRightPanel);
            this.Controls.Add(this.gbxMaterial);
            this.Name = "VistaEditarAlbum";
            this.Size = new System.Drawing.Size(980, 703);
            this.SizeChanged += new System.EventHandler(this.VistaEditarAlbum_SizeChanged);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMascaras)).EndInit();
            this.pnlMascaras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expanderCliparts)).EndInit();
            this.expanderCliparts.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboCliparts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expanderMascaras)).EndInit();
            this.expanderMascaras.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboMascaras)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDiseños)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboFondos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAlbumCommands)).EndInit();
            this.gbxAlbumCommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxMaterial)).EndInit();
            this.gbxMaterial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPaletaMaterial)).EndInit();
            this.tcPaletaMaterial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMascaras)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
