#region Using directives

using System;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win;
using fenvavik.CommonControls;
using Fenvavik;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;

#endregion

namespace iDeskAlbum.Presentacion.Vistas
{
    partial class VistaEditarGift
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaEditarGift));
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.trackImageSize = new fenvavik.CommonControls.ImxTracker();
            this.pbZoomMas = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pbZoomMenos = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pnlMaterialBorderBottom = new System.Windows.Forms.Panel();
            this.buttonAddFiles = new Infragistics.Win.Misc.UltraButton();
            this.ctrlOrdenarLista1 = new iDeskAlbum.Controles.OrdenarLista.CtrlOrdenarLista();
            this.listaFotos = new Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.CtrlListaFotosAlbum();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboCliparts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnAddCliparts = new Infragistics.Win.Misc.UltraButton();
            this.listaCliparts = new Fenvavik.ImageAlbum.Controles.ListaCliparts.CtrlListaCliparts();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.listaDiseños = new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ctrlListaPlantillasAlbum1 = new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.CtrlListaPlantillasAlbum();
            this.trackLayoutSize = new fenvavik.CommonControls.ImxTracker();
            this.pbZoomLayoutMas = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pbZoomLayoutMenos = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.comboDiseños = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.editorComposicion = new Fenvavik.ImageAlbum.Controles.EditorComposicion.CtrlEditorComposicion();
            this.splitRightPanel = new fenvavik.CommonControls.ImxSplitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tcPaletaMaterial = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelAlbum2 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPrecio = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.labelFotosMinimas = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.labelFotosMaximas = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.labelFotosInsertadas = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.labelPapel = new Infragistics.Win.Misc.UltraLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCliparts)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDiseños)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPaletaMaterial)).BeginInit();
            this.tcPaletaMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(257, 643);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.trackImageSize);
            this.panel1.Controls.Add(this.pbZoomMas);
            this.panel1.Controls.Add(this.pbZoomMenos);
            this.panel1.Controls.Add(this.pnlMaterialBorderBottom);
            this.panel1.Controls.Add(this.buttonAddFiles);
            this.panel1.Controls.Add(this.ctrlOrdenarLista1);
            this.panel1.Controls.Add(this.listaFotos);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 643);
            this.panel1.TabIndex = 80;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel4.Location = new System.Drawing.Point(0, 45);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(259, 1);
            this.panel4.TabIndex = 102;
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
            this.trackImageSize.TabIndex = 99;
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
            this.trackImageSize.TrackerStyle = fenvavik.CommonControls.TrackerStyle.Image;
            this.trackImageSize.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
            this.trackImageSize.TrackLineHeight = 3;
            this.trackImageSize.Value = 66;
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
            this.pbZoomMas.TabIndex = 101;
            this.pbZoomMas.Click += new System.EventHandler(this.pbZoomMas_Click);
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
            this.pbZoomMenos.TabIndex = 100;
            this.pbZoomMenos.Click += new System.EventHandler(this.pbZoomMenos_Click);
            // 
            // pnlMaterialBorderBottom
            // 
            this.pnlMaterialBorderBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMaterialBorderBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlMaterialBorderBottom.Location = new System.Drawing.Point(0, 565);
            this.pnlMaterialBorderBottom.Name = "pnlMaterialBorderBottom";
            this.pnlMaterialBorderBottom.Size = new System.Drawing.Size(259, 1);
            this.pnlMaterialBorderBottom.TabIndex = 98;
            // 
            // buttonAddFiles
            // 
            this.buttonAddFiles.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 8F;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.buttonAddFiles.Appearance = appearance1;
            this.buttonAddFiles.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddFiles.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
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
            this.buttonAddFiles.TabIndex = 80;
            this.buttonAddFiles.Text = "Agregar fotos ...";
            this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);

            // 
            // ctrlOrdenarLista1
            // 
            this.ctrlOrdenarLista1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ctrlOrdenarLista1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ctrlOrdenarLista1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.ctrlOrdenarLista1.Location = new System.Drawing.Point(35, 612);
            this.ctrlOrdenarLista1.Name = "ctrlOrdenarLista1";
            this.ctrlOrdenarLista1.Size = new System.Drawing.Size(188, 20);
            this.ctrlOrdenarLista1.TabIndex = 79;
            this.ctrlOrdenarLista1.SortList += new iDeskAlbum.Controles.OrdenarLista.SortListEventHandler(this.ctrlOrdenarLista1_SortList);
            // 
            // listaFotos
            // 
            this.listaFotos.AllowDrop = true;
            this.listaFotos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listaFotos.BackColor = System.Drawing.Color.White;
            this.listaFotos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaFotos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.listaFotos.ForeColor = System.Drawing.Color.Gray;
            this.listaFotos.Location = new System.Drawing.Point(7, 52);
            this.listaFotos.MostrarInfoFoto = Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.TipoInfoFoto.Nombre;
            this.listaFotos.Name = "listaFotos";
            this.listaFotos.PermitirArrastrar = true;
            this.listaFotos.Size = new System.Drawing.Size(244, 507);
            this.listaFotos.TabIndex = 29;
            this.listaFotos.TamañoMiniaturas = new System.Drawing.Size(100, 100);
            this.listaFotos.DobleClickFoto += new Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.ListaFotosDobleClickFotoEventHandler(this.listaFotos_DobleClickFoto);

            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.panel6);
            this.ultraTabPageControl3.Controls.Add(this.comboCliparts);
            this.ultraTabPageControl3.Controls.Add(this.btnAddCliparts);
            this.ultraTabPageControl3.Controls.Add(this.listaCliparts);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(257, 643);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel6.Location = new System.Drawing.Point(0, 45);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(257, 1);
            this.panel6.TabIndex = 99;
            // 
            // comboCliparts
            // 
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 8F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.comboCliparts.Appearance = appearance3;
            this.comboCliparts.AutoSize = false;
            this.comboCliparts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.comboCliparts.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.comboCliparts.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.comboCliparts.DropDownListWidth = 168;
            this.comboCliparts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboCliparts.FlatMode = true;
            this.comboCliparts.Location = new System.Drawing.Point(35, 57);
            this.comboCliparts.Name = "comboCliparts";
            this.comboCliparts.Size = new System.Drawing.Size(187, 20);
            this.comboCliparts.SupportThemes = false;
            this.comboCliparts.TabIndex = 93;
            this.comboCliparts.SelectionChanged += new System.EventHandler(this.comboCliparts_SelectionChanged);
            this.comboCliparts.SelectionChangeCommitted += new System.EventHandler(this.comboCliparts_SelectionChangeCommitted);
            // 
            // btnAddCliparts
            // 
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 8F;
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.btnAddCliparts.Appearance = appearance4;
            this.btnAddCliparts.BackColor = System.Drawing.Color.Transparent;
            this.btnAddCliparts.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.btnAddCliparts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddCliparts.FlatMode = true;
            this.btnAddCliparts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 8F;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.btnAddCliparts.HotTrackAppearance = appearance5;
            this.btnAddCliparts.HotTracking = true;
            this.btnAddCliparts.ImageSize = new System.Drawing.Size(40, 24);
            this.btnAddCliparts.Location = new System.Drawing.Point(39, 8);
            this.btnAddCliparts.Name = "btnAddCliparts";
            this.btnAddCliparts.ShowFocusRect = false;
            this.btnAddCliparts.ShowOutline = false;
            this.btnAddCliparts.Size = new System.Drawing.Size(179, 28);
            this.btnAddCliparts.SupportThemes = false;
            this.btnAddCliparts.TabIndex = 79;
            this.btnAddCliparts.Text = "Agregar material ...";
            this.btnAddCliparts.Click += new System.EventHandler(this.OnButtonManageMaterial_Click);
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
            this.listaCliparts.Location = new System.Drawing.Point(4, 89);
            this.listaCliparts.MultiSelect = false;
            this.listaCliparts.Name = "listaCliparts";
            this.listaCliparts.PermitirArrastrar = true;
            this.listaCliparts.Size = new System.Drawing.Size(249, 550);
            this.listaCliparts.TabIndex = 8;
            this.listaCliparts.TamañoMiniaturas = new System.Drawing.Size(88, 88);
            this.listaCliparts.DobleClickClipart += new Fenvavik.ImageAlbum.Controles.ListaCliparts.ListaClipartsDobleClickClipartEventHandler(this.listaCliparts_DobleClickClipart);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.listaDiseños);
            this.ultraTabPageControl4.Controls.Add(this.panel9);
            this.ultraTabPageControl4.Controls.Add(this.ctrlListaPlantillasAlbum1);
            this.ultraTabPageControl4.Controls.Add(this.trackLayoutSize);
            this.ultraTabPageControl4.Controls.Add(this.pbZoomLayoutMas);
            this.ultraTabPageControl4.Controls.Add(this.pbZoomLayoutMenos);
            this.ultraTabPageControl4.Controls.Add(this.panel8);
            this.ultraTabPageControl4.Controls.Add(this.comboDiseños);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 51);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(257, 643);
            // 
            // listaDiseños
            // 
            this.listaDiseños.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                        | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listaDiseños.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listaDiseños.ColorNoSeleccionado = System.Drawing.Color.Gainsboro;
            this.listaDiseños.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listaDiseños.ForeColor = System.Drawing.Color.Gray;
            this.listaDiseños.Location = new System.Drawing.Point(2, 51);
            this.listaDiseños.MultiSelect = false;
            this.listaDiseños.Name = "listaDiseños";
            this.listaDiseños.PermitirArrastrar = true;
            this.listaDiseños.Size = new System.Drawing.Size(253, 508);
            this.listaDiseños.TabIndex = 3;
            this.listaDiseños.TamañoMiniaturas = new System.Drawing.Size(88, 88);
            this.listaDiseños.DobleClickPlantilla += new Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.ListaPlantillasDobleClickPlantillaEventHandler(this.listaDiseños_DobleClickPlantilla);

            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel9.Location = new System.Drawing.Point(0, 560);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(258, 1);
            this.panel9.TabIndex = 104;
            // 
            // ctrlListaPlantillasAlbum1
            // 
            this.ctrlListaPlantillasAlbum1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                        | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListaPlantillasAlbum1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListaPlantillasAlbum1.ColorNoSeleccionado = System.Drawing.Color.Gainsboro;
            this.ctrlListaPlantillasAlbum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlListaPlantillasAlbum1.ForeColor = System.Drawing.Color.Gray;
            this.ctrlListaPlantillasAlbum1.Location = new System.Drawing.Point(2, 51);
            this.ctrlListaPlantillasAlbum1.MultiSelect = false;
            this.ctrlListaPlantillasAlbum1.Name = "ctrlListaPlantillasAlbum1";
            this.ctrlListaPlantillasAlbum1.PermitirArrastrar = true;
            this.ctrlListaPlantillasAlbum1.Size = new System.Drawing.Size(253, 508);
            this.ctrlListaPlantillasAlbum1.TabIndex = 103;
            this.ctrlListaPlantillasAlbum1.TamañoMiniaturas = new System.Drawing.Size(88, 88);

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
            this.trackLayoutSize.TabIndex = 100;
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
            this.trackLayoutSize.TrackerStyle = fenvavik.CommonControls.TrackerStyle.Image;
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
            this.pbZoomLayoutMas.TabIndex = 102;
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
            this.pbZoomLayoutMenos.TabIndex = 101;
            this.pbZoomLayoutMenos.Click += new System.EventHandler(this.pbZoomLayoutMenos_Click);
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel8.Location = new System.Drawing.Point(0, 45);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(259, 1);
            this.panel8.TabIndex = 99;
            // 
            // comboDiseños
            // 
            appearance6.FontData.Name = "Arial";
            appearance6.FontData.SizeInPoints = 8F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.comboDiseños.Appearance = appearance6;
            this.comboDiseños.AutoSize = false;
            this.comboDiseños.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.comboDiseños.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.comboDiseños.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.comboDiseños.DropDownListWidth = 168;
            this.comboDiseños.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboDiseños.FlatMode = true;
            this.comboDiseños.Location = new System.Drawing.Point(33, 12);
            this.comboDiseños.Name = "comboDiseños";
            this.comboDiseños.Size = new System.Drawing.Size(187, 20);
            this.comboDiseños.SupportThemes = false;
            this.comboDiseños.TabIndex = 94;
            this.comboDiseños.Visible = false;
            this.comboDiseños.SelectionChanged += new System.EventHandler(this.comboDiseños_SelectionChanged);
            this.comboDiseños.SelectionChangeCommitted += new System.EventHandler(this.comboDiseños_SelectionChangeCommitted);
            // 
            // ultraGroupBox1
            // 
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance7.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraGroupBox1.Appearance = appearance7;
            this.ultraGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.ultraGroupBox1.Controls.Add(this.editorComposicion);
            this.ultraGroupBox1.Controls.Add(this.splitRightPanel);
            this.ultraGroupBox1.Controls.Add(this.panel7);
            this.ultraGroupBox1.Controls.Add(this.panel2);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox4);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(980, 703);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Click += new System.EventHandler(this.ultraButton_Click);
            // 
            // editorComposicion
            // 
            this.editorComposicion.AllowDrop = true;
            this.editorComposicion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.editorComposicion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorComposicion.Location = new System.Drawing.Point(273, 2);
            this.editorComposicion.ModalidadEditor = Fenvavik.ImageAlbum.Controles.EditorComposicion.ModalidadEditor.Album;
            this.editorComposicion.Name = "editorComposicion";
            this.editorComposicion.Size = new System.Drawing.Size(706, 700);
            this.editorComposicion.TabIndex = 29;
            this.editorComposicion.AlModificarSeleccion += new System.EventHandler(this.editorComposicion_AlModificarSeleccion);
            this.editorComposicion.AlModificarDiseño += new System.EventHandler(this.editorComposicion_AlModificarDiseño);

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
            this.splitRightPanel.ControlToHide = this.panel2;
            this.splitRightPanel.ExpandParentForm = false;
            this.splitRightPanel.GripColor = System.Drawing.Color.White;
            this.splitRightPanel.GripColorAsBackground = true;
            this.splitRightPanel.GripHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.splitRightPanel.GripWidth = 10;
            this.splitRightPanel.Location = new System.Drawing.Point(263, 2);
            this.splitRightPanel.MaxSize = -1;
            this.splitRightPanel.MinSize = 262;
            this.splitRightPanel.Name = "splitRightPanel";
            this.splitRightPanel.TabIndex = 83;
            this.splitRightPanel.TabStop = false;
            this.splitRightPanel.UseAnimations = false;
            this.splitRightPanel.UseSmallCollapse = true;
            this.splitRightPanel.VisualStyle = fenvavik.CommonControls.VisualStyles.Custom;
            this.splitRightPanel.ClickCollapse += new fenvavik.CommonControls.ImxSplitter.ClickCollapseEventHandler(this.splitRightPanel_ClickCollapse);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.tcPaletaMaterial);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(1, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(262, 700);
            this.panel2.TabIndex = 79;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(262, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(0, 700);
            this.panel5.TabIndex = 81;

            // 
            // tcPaletaMaterial
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.tcPaletaMaterial.ActiveTabAppearance = appearance8;
            this.tcPaletaMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                            | System.Windows.Forms.AnchorStyles.Left)
                                            | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance9.FontData.Name = "Arial";
            appearance9.FontData.SizeInPoints = 10F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.tcPaletaMaterial.Appearance = appearance9;
            this.tcPaletaMaterial.BackColor = System.Drawing.Color.White;
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.tcPaletaMaterial.ClientAreaAppearance = appearance10;
            this.tcPaletaMaterial.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPaletaMaterial.Controls.Add(this.ultraTabPageControl1);
            this.tcPaletaMaterial.Controls.Add(this.ultraTabPageControl3);
            this.tcPaletaMaterial.Controls.Add(this.ultraTabPageControl4);
            this.tcPaletaMaterial.ImageSize = new System.Drawing.Size(30, 24);
            this.tcPaletaMaterial.InterRowSpacing = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.InterTabSpacing = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.Location = new System.Drawing.Point(2, 5);
            this.tcPaletaMaterial.MultiRowSelectionStyle = Infragistics.Win.UltraWinTabs.MultiRowSelectionStyle.Highlight;
            this.tcPaletaMaterial.Name = "tcPaletaMaterial";
            this.tcPaletaMaterial.ScaleImages = Infragistics.Win.ScaleImage.Never;
            this.tcPaletaMaterial.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPaletaMaterial.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcPaletaMaterial.Size = new System.Drawing.Size(259, 695);
            this.tcPaletaMaterial.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.tcPaletaMaterial.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tcPaletaMaterial.SupportThemes = false;
            this.tcPaletaMaterial.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.tcPaletaMaterial.TabIndex = 41;
            this.tcPaletaMaterial.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            this.tcPaletaMaterial.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            this.tcPaletaMaterial.TabPadding = new System.Drawing.Size(0, 2);
            this.tcPaletaMaterial.TabPageMargins.Bottom = 0;
            this.tcPaletaMaterial.TabPageMargins.Left = 0;
            this.tcPaletaMaterial.TabPageMargins.Right = 0;
            this.tcPaletaMaterial.TabPageMargins.Top = 0;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraTab1.Appearance = appearance11;
            ultraTab1.FixedWidth = 115;
            ultraTab1.Key = "Imagenes";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Tag = "Fotos";
            ultraTab1.Text = "Imagenes";
            ultraTab1.ToolTipText = "Fotos";
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraTab2.Appearance = appearance12;
            ultraTab2.FixedWidth = 48;
            ultraTab2.Key = "Cliparts";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Cliparts";
            ultraTab2.ToolTipText = "Cliparts";
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance13.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraTab3.Appearance = appearance13;
            ultraTab3.FixedWidth = 48;
            ultraTab3.Key = "Diseños";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Diseños";
            ultraTab3.ToolTipText = "Diseños";
            this.tcPaletaMaterial.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tcPaletaMaterial.TabSize = new System.Drawing.Size(0, 50);
            this.tcPaletaMaterial.TabsPerRow = 1;
            this.tcPaletaMaterial.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcPaletaMaterial_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(257, 643);
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(980, 1);
            this.panel7.TabIndex = 82;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ultraGroupBox4.ContentAreaAppearance = appearance14;
            this.ultraGroupBox4.Controls.Add(this.panel3);
            this.ultraGroupBox4.Controls.Add(this.labelAlbum2);
            this.ultraGroupBox4.Controls.Add(this.labelPrecio);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox4.Controls.Add(this.labelFotosMinimas);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox4.Controls.Add(this.labelFotosMaximas);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox4.Controls.Add(this.labelFotosInsertadas);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox4.Controls.Add(this.labelPapel);
            this.ultraGroupBox4.Location = new System.Drawing.Point(368, 465);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(459, 120);
            this.ultraGroupBox4.SupportThemes = false;
            this.ultraGroupBox4.TabIndex = 78;
            this.ultraGroupBox4.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(1, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(457, 1);
            this.panel3.TabIndex = 79;
            // 
            // labelAlbum2
            // 
            this.labelAlbum2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.FontData.Name = "Verdana";
            appearance15.FontData.SizeInPoints = 12F;
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance15.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance15.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAlbum2.Appearance = appearance15;
            this.labelAlbum2.BackColor = System.Drawing.Color.Transparent;
            this.labelAlbum2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelAlbum2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelAlbum2.FlatMode = true;
            this.labelAlbum2.Location = new System.Drawing.Point(184, 9);
            this.labelAlbum2.Name = "labelAlbum2";
            this.labelAlbum2.Size = new System.Drawing.Size(149, 18);
            this.labelAlbum2.SupportThemes = false;
            this.labelAlbum2.TabIndex = 72;
            this.labelAlbum2.Text = "nombre";
            // 
            // labelPrecio
            // 
            this.labelPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BorderColor = System.Drawing.Color.Transparent;
            appearance16.FontData.Name = "Verdana";
            appearance16.FontData.SizeInPoints = 8F;
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance16.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance16.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPrecio.Appearance = appearance16;
            this.labelPrecio.BackColor = System.Drawing.Color.Transparent;
            this.labelPrecio.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPrecio.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPrecio.FlatMode = true;
            this.labelPrecio.Location = new System.Drawing.Point(374, 93);
            this.labelPrecio.Name = "labelPrecio";
            this.labelPrecio.Size = new System.Drawing.Size(60, 23);
            this.labelPrecio.SupportThemes = false;
            this.labelPrecio.TabIndex = 67;
            this.labelPrecio.Text = "0";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            appearance17.FontData.Name = "Verdana";
            appearance17.FontData.SizeInPoints = 8F;
            appearance17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance17.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel22.Appearance = appearance17;
            this.ultraLabel22.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel22.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel22.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel22.FlatMode = true;
            this.ultraLabel22.Location = new System.Drawing.Point(299, 97);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel22.SupportThemes = false;
            this.ultraLabel22.TabIndex = 66;
            this.ultraLabel22.Text = "Precio";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            appearance18.FontData.Name = "Verdana";
            appearance18.FontData.SizeInPoints = 8F;
            appearance18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance18.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel12.Appearance = appearance18;
            this.ultraLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel12.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel12.FlatMode = true;
            this.ultraLabel12.Location = new System.Drawing.Point(-103, 31);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(135, 18);
            this.ultraLabel12.SupportThemes = false;
            this.ultraLabel12.TabIndex = 49;
            this.ultraLabel12.Text = "Fotos mínimas";
            // 
            // labelFotosMinimas
            // 
            this.labelFotosMinimas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.FontData.Name = "Verdana";
            appearance19.FontData.SizeInPoints = 8F;
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance19.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance19.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelFotosMinimas.Appearance = appearance19;
            this.labelFotosMinimas.BackColor = System.Drawing.Color.Transparent;
            this.labelFotosMinimas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosMinimas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosMinimas.FlatMode = true;
            this.labelFotosMinimas.Location = new System.Drawing.Point(47, 31);
            this.labelFotosMinimas.Name = "labelFotosMinimas";
            this.labelFotosMinimas.Size = new System.Drawing.Size(46, 18);
            this.labelFotosMinimas.SupportThemes = false;
            this.labelFotosMinimas.TabIndex = 55;
            this.labelFotosMinimas.Text = "0";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BorderColor = System.Drawing.Color.Transparent;
            appearance20.FontData.Name = "Verdana";
            appearance20.FontData.SizeInPoints = 8F;
            appearance20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance20.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance20.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel14.Appearance = appearance20;
            this.ultraLabel14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel14.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel14.FlatMode = true;
            this.ultraLabel14.Location = new System.Drawing.Point(-103, 51);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(135, 18);
            this.ultraLabel14.SupportThemes = false;
            this.ultraLabel14.TabIndex = 51;
            this.ultraLabel14.Text = "Fotos máximas";
            // 
            // labelFotosMaximas
            // 
            this.labelFotosMaximas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BorderColor = System.Drawing.Color.Transparent;
            appearance21.FontData.Name = "Verdana";
            appearance21.FontData.SizeInPoints = 8F;
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance21.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance21.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelFotosMaximas.Appearance = appearance21;
            this.labelFotosMaximas.BackColor = System.Drawing.Color.Transparent;
            this.labelFotosMaximas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosMaximas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosMaximas.FlatMode = true;
            this.labelFotosMaximas.Location = new System.Drawing.Point(47, 51);
            this.labelFotosMaximas.Name = "labelFotosMaximas";
            this.labelFotosMaximas.Size = new System.Drawing.Size(46, 18);
            this.labelFotosMaximas.SupportThemes = false;
            this.labelFotosMaximas.TabIndex = 54;
            this.labelFotosMaximas.Text = "0";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.BorderColor = System.Drawing.Color.Transparent;
            appearance22.FontData.Name = "Verdana";
            appearance22.FontData.SizeInPoints = 8F;
            appearance22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance22.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance22.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel13.Appearance = appearance22;
            this.ultraLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel13.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel13.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel13.FlatMode = true;
            this.ultraLabel13.Location = new System.Drawing.Point(-103, 71);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(135, 18);
            this.ultraLabel13.SupportThemes = false;
            this.ultraLabel13.TabIndex = 50;
            this.ultraLabel13.Text = "Fotos insertadas";
            // 
            // labelFotosInsertadas
            // 
            this.labelFotosInsertadas.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.BorderColor = System.Drawing.Color.Transparent;
            appearance23.FontData.Name = "Verdana";
            appearance23.FontData.SizeInPoints = 8F;
            appearance23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance23.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance23.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelFotosInsertadas.Appearance = appearance23;
            this.labelFotosInsertadas.BackColor = System.Drawing.Color.Transparent;
            this.labelFotosInsertadas.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosInsertadas.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelFotosInsertadas.FlatMode = true;
            this.labelFotosInsertadas.Location = new System.Drawing.Point(47, 71);
            this.labelFotosInsertadas.Name = "labelFotosInsertadas";
            this.labelFotosInsertadas.Size = new System.Drawing.Size(46, 18);
            this.labelFotosInsertadas.SupportThemes = false;
            this.labelFotosInsertadas.TabIndex = 52;
            this.labelFotosInsertadas.Text = "0";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.BorderColor = System.Drawing.Color.Transparent;
            appearance24.FontData.Name = "Verdana";
            appearance24.FontData.SizeInPoints = 8F;
            appearance24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance24.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance24.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel8.Appearance = appearance24;
            this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel8.FlatMode = true;
            this.ultraLabel8.Location = new System.Drawing.Point(98, 32);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(109, 16);
            this.ultraLabel8.SupportThemes = false;
            this.ultraLabel8.TabIndex = 45;
            this.ultraLabel8.Text = "Tamaño";
            // 
            // labelPapel
            // 
            this.labelPapel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            appearance25.FontData.Name = "Verdana";
            appearance25.FontData.SizeInPoints = 8F;
            appearance25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance25.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance25.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelPapel.Appearance = appearance25;
            this.labelPapel.BackColor = System.Drawing.Color.Transparent;
            this.labelPapel.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPapel.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelPapel.FlatMode = true;
            this.labelPapel.Location = new System.Drawing.Point(228, 31);
            this.labelPapel.Name = "labelPapel";
            this.labelPapel.Size = new System.Drawing.Size(283, 18);
            this.labelPapel.SupportThemes = false;
            this.labelPapel.TabIndex = 60;
            // 
            // VistaEditarGift
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "VistaEditarGift";
            this.Size = new System.Drawing.Size(980, 703);
            this.SizeChanged += new System.EventHandler(this.VistaEditarGift_SizeChanged);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboCliparts)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDiseños)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPaletaMaterial)).EndInit();
            this.tcPaletaMaterial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
