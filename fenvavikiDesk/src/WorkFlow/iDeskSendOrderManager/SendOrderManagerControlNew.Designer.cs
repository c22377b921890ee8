namespace fenvavik.iDesk.iDeskSendOrderManager
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Net.Mail;
    using System.Net.NetworkInformation;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinTabs;

    using ActiveUp.Net.Smtp;

    using fenvavik;
    using fenvavik.DB.iDeskDB;
    using fenvavik.ImageLibrary;
    using fenvavik.PluginsInterfaces;
    using fenvavik.orders;
    using fenvavik.orders.services;
    using fenvavik.iDesk.Common;
    using fenvavik.UploadFTP;
    using fenvavik.structs;
    using fenvavik.utils;
    using fenvavik.iDeskConfig;
    using fenvavik.CommonControls;
    using conf = fenvavik.iDeskConfig.iDeskConfigManager;
    using fenvavik.AutoUpdate;
    using fenvavik.catalogues;
    using fenvavik.UploadFtpFileZilla;
    using fenvavik.ImxlAPI.PluginDispatcher;
    using fenvavik.iDeskDownloadCatalog;
    using fenvavik.AlbumEditor;
    using trans = fenvavik.iDesk.Transactions.Transactions;
    using CRC;

    public partial class SendOrderManagerControlNew : fenvavikForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SendOrderManagerControlNew));
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2375 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2376 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2377 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2378 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Origen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pedido");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ficheros");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Estado2", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SizeMB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SizeNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EstadoPago");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintOrder", 0);
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2379 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook ultraGridScrollBar1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Origen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Pedido");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ficheros");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Estado");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Nombre");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Estado2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Fecha");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SizeMB");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SizeNum");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("StatusID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PaymentType");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EstadoPago");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2388 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();

            this.btnStatusErrorDetails = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.uProgressOrder = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.uProgressFile = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.txtRetries = new System.Windows.Forms.TextBox();
            this.LabelRetries = new Infragistics.Win.Misc.UltraLabel();
            this.txtSentFiles = new System.Windows.Forms.TextBox();
            this.LabelFilesSent = new Infragistics.Win.Misc.UltraLabel();
            this.txtSendFiles = new System.Windows.Forms.TextBox();
            this.LabelFilesToSend = new Infragistics.Win.Misc.UltraLabel();
            this.txtStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LabelState = new Infragistics.Win.Misc.UltraLabel();
            this.lblOrder = new Infragistics.Win.Misc.UltraLabel();
            this.LabelPedidoEnProceso = new Infragistics.Win.Misc.UltraLabel();
            this.txtStatusErrorDetails = new System.Windows.Forms.TextBox();
            this.ButtonDelete = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.ButtonResend = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.uGridPendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsHistorial = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.ckbUserConfigUseProxy = new System.Windows.Forms.CheckBox();
            this.tbxUserConfigProxyPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbUserConfigProxyPort = new System.Windows.Forms.Label();
            this.lbUserConfigProxyAddress = new System.Windows.Forms.Label();
            this.tbxUserConfigProxyAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.uGrpBoxSend = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblFileInProgressFile = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFileInProgress = new Infragistics.Win.Misc.UltraLabel();
            this.lblSend = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlHorizonalLine1 = new System.Windows.Forms.Panel();
            this.uGrpBoxRecords = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelEx1 = new fenvavik.CommonControls.PanelEx();
            this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
            this.uGrpBoxAdvanced = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlLine2 = new System.Windows.Forms.Panel();
            this.gbProxyConfig = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbxUserConfigProxyPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbUserConfigProxyPwd = new System.Windows.Forms.Label();
            this.tbxUserConfigProxyUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbUserConfigProxyUser = new System.Windows.Forms.Label();
            this.lblProxy = new Infragistics.Win.Misc.UltraLabel();
            this.lblRecords = new Infragistics.Win.Misc.UltraLabel();
            this.pnlLine1 = new System.Windows.Forms.Panel();
            this.btnDuplicateOrder = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.panelEx2 = new fenvavik.CommonControls.PanelEx();
            this.btnCancelOrder = new fenvavik.CommonControls.iDeskInfraButtonStyle3(this.components);
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridPendientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHistorial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxSend)).BeginInit();
            this.uGrpBoxSend.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxRecords)).BeginInit();
            this.uGrpBoxRecords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxAdvanced)).BeginInit();
            this.uGrpBoxAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbProxyConfig)).BeginInit();
            this.gbProxyConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormTop
            // 
            this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(932, 30);
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(169, 16);
            this.lblFormCaption.Text = CLASS_NAME;

            this.btnCloseForm.Name = "btnCloseForm";
            // 
            // btnMaxForm
            // 
            this.btnMaxForm.Name = "btnMaxForm";
            // 
            // btnRestoreForm
            // 
            this.btnRestoreForm.Name = "btnRestoreForm";
            // 
            // btnMinimizeForm
            // 
            this.btnMinimizeForm.Location = new System.Drawing.Point(40, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            // 
            // btnStatusErrorDetails
            // 
            appearance2.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnStatusErrorDetails.Appearance = appearance2;
            this.btnStatusErrorDetails.BackColor = System.Drawing.Color.Transparent;
            this.btnStatusErrorDetails.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnStatusErrorDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            this.btnStatusErrorDetails.HotTrackAppearance = appearance4;
            this.btnStatusErrorDetails.HotTracking = true;
            this.btnStatusErrorDetails.ImageSize = new System.Drawing.Size(33, 28);
            this.btnStatusErrorDetails.Location = new System.Drawing.Point(688, 135);
            this.btnStatusErrorDetails.Name = "btnStatusErrorDetails";
            this.btnStatusErrorDetails.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnStatusErrorDetails.ShapeImage")));
            this.btnStatusErrorDetails.ShowFocusRect = false;
            this.btnStatusErrorDetails.ShowOutline = false;
            this.btnStatusErrorDetails.Size = new System.Drawing.Size(184, 23);
            this.btnStatusErrorDetails.SupportThemes = false;
            this.btnStatusErrorDetails.TabIndex = 14;
            this.btnStatusErrorDetails.Visible = false;
            this.btnStatusErrorDetails.Click += new System.EventHandler(OnButtonStatusErrorDetails_Click);
            // 
            // uProgressOrder
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            appearance48.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.uProgressOrder.Appearance = appearance48;
            this.uProgressOrder.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.uProgressOrder.FillAppearance = appearance49;
            this.uProgressOrder.Location = new System.Drawing.Point(56, 67);
            this.uProgressOrder.Name = "uProgressOrder";
            this.uProgressOrder.SegmentWidth = 15;
            this.uProgressOrder.Size = new System.Drawing.Size(296, 27);
            this.uProgressOrder.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.uProgressOrder.SupportThemes = false;
            this.uProgressOrder.TabIndex = 13;
            this.uProgressOrder.Text = "[Formatted]";
            // 
            // uProgressFile
            // 
            appearance2375.BackColor = System.Drawing.Color.White;
            appearance2375.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.uProgressFile.Appearance = appearance2375;
            this.uProgressFile.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance2376.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance2376.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.uProgressFile.FillAppearance = appearance2376;
            this.uProgressFile.Location = new System.Drawing.Point(56, 101);
            this.uProgressFile.Name = "uProgressFile";
            this.uProgressFile.SegmentWidth = 15;
            this.uProgressFile.Size = new System.Drawing.Size(296, 27);
            this.uProgressFile.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.uProgressFile.SupportThemes = false;
            this.uProgressFile.TabIndex = 10;
            this.uProgressFile.Text = "[Formatted]";
            // 
            // txtRetries
            // 
            this.txtRetries.BackColor = System.Drawing.Color.White;
            this.txtRetries.ForeColor = System.Drawing.Color.Gray;
            this.txtRetries.Location = new System.Drawing.Point(624, 233);
            this.txtRetries.Name = "txtRetries";
            this.txtRetries.ReadOnly = true;
            this.txtRetries.Size = new System.Drawing.Size(96, 24);
            this.txtRetries.TabIndex = 11;
            this.txtRetries.Text = "0";
            this.txtRetries.Visible = false;
            // 
            // LabelRetries
            // 
            this.LabelRetries.BackColor = System.Drawing.Color.Transparent;
            this.LabelRetries.Location = new System.Drawing.Point(536, 233);
            this.LabelRetries.Name = "LabelRetries";
            this.LabelRetries.Size = new System.Drawing.Size(88, 16);
            this.LabelRetries.TabIndex = 10;
            this.LabelRetries.Text = "Reintentos:";
            this.LabelRetries.Visible = false;
            // 
            // txtSentFiles
            // 
            this.txtSentFiles.BackColor = System.Drawing.Color.White;
            this.txtSentFiles.ForeColor = System.Drawing.Color.Gray;
            this.txtSentFiles.Location = new System.Drawing.Point(416, 233);
            this.txtSentFiles.Name = "txtSentFiles";
            this.txtSentFiles.ReadOnly = true;
            this.txtSentFiles.TabIndex = 7;
            this.txtSentFiles.Text = "0";
            this.txtSentFiles.Visible = false;
            // 
            // LabelFilesSent
            // 
            this.LabelFilesSent.BackColor = System.Drawing.Color.Transparent;
            this.LabelFilesSent.Location = new System.Drawing.Point(280, 233);
            this.LabelFilesSent.Name = "LabelFilesSent";
            this.LabelFilesSent.Size = new System.Drawing.Size(112, 16);
            this.LabelFilesSent.TabIndex = 6;
            this.LabelFilesSent.Text = "Ficheros enviados:";
            this.LabelFilesSent.Visible = false;
            // 
            // txtSendFiles
            // 
            this.txtSendFiles.BackColor = System.Drawing.Color.White;
            this.txtSendFiles.ForeColor = System.Drawing.Color.Gray;
            this.txtSendFiles.Location = new System.Drawing.Point(160, 233);
            this.txtSendFiles.Name = "txtSendFiles";
            this.txtSendFiles.ReadOnly = true;
            this.txtSendFiles.TabIndex = 5;
            this.txtSendFiles.Text = "0";
            this.txtSendFiles.Visible = false;
            // 
            // LabelFilesToSend
            // 
            appearance2377.TextHAlign = Infragistics.Win.HAlign.Left;
            this.LabelFilesToSend.Appearance = appearance2377;
            this.LabelFilesToSend.BackColor = System.Drawing.Color.Transparent;
            this.LabelFilesToSend.Location = new System.Drawing.Point(24, 233);
            this.LabelFilesToSend.Name = "LabelFilesToSend";
            this.LabelFilesToSend.Size = new System.Drawing.Size(128, 16);
            this.LabelFilesToSend.TabIndex = 4;
            this.LabelFilesToSend.Text = "Ficheros a enviar:";
            this.LabelFilesToSend.Visible = false;
            // 
            // txtStatus
            // 
            appearance2378.BackColor = System.Drawing.Color.White;
            appearance2378.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance2378.ForeColor = System.Drawing.Color.Gray;
            this.txtStatus.Appearance = appearance2378;
            this.txtStatus.BackColor = System.Drawing.Color.White;
            this.txtStatus.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.txtStatus.ForeColor = System.Drawing.Color.Gray;
            this.txtStatus.Location = new System.Drawing.Point(372, 67);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(500, 61);
            this.txtStatus.SupportThemes = false;
            this.txtStatus.TabIndex = 3;
            this.txtStatus.TabStop = false;
            this.txtStatus.Text = "Inactivo";
            // 
            // LabelState
            // 
            this.LabelState.AutoSize = true;
            this.LabelState.BackColor = System.Drawing.Color.Transparent;
            this.LabelState.Location = new System.Drawing.Point(372, 47);
            this.LabelState.Name = "LabelState";
            this.LabelState.Size = new System.Drawing.Size(58, 18);
            this.LabelState.TabIndex = 2;
            this.LabelState.Text = "Estado:";
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.BackColor = System.Drawing.Color.Transparent;
            this.lblOrder.Location = new System.Drawing.Point(141, 14);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(0, 0);
            this.lblOrder.TabIndex = 1;
            // 
            // LabelPedidoEnProceso
            // 
            this.LabelPedidoEnProceso.AutoSize = true;
            this.LabelPedidoEnProceso.BackColor = System.Drawing.Color.Transparent;
            this.LabelPedidoEnProceso.Font = new System.Drawing.Font("Verdana", 10F);
            this.LabelPedidoEnProceso.Location = new System.Drawing.Point(2, 5);
            this.LabelPedidoEnProceso.Name = "LabelPedidoEnProceso";
            this.LabelPedidoEnProceso.Size = new System.Drawing.Size(137, 18);
            this.LabelPedidoEnProceso.TabIndex = 0;
            this.LabelPedidoEnProceso.Text = "Pedido en proceso: ";
            // 
            // txtStatusErrorDetails
            // 
            this.txtStatusErrorDetails.BackColor = System.Drawing.Color.White;
            this.txtStatusErrorDetails.ForeColor = System.Drawing.Color.Gray;
            this.txtStatusErrorDetails.Location = new System.Drawing.Point(736, 233);
            this.txtStatusErrorDetails.Multiline = true;
            this.txtStatusErrorDetails.Name = "txtStatusErrorDetails";
            this.txtStatusErrorDetails.ReadOnly = true;
            this.txtStatusErrorDetails.Size = new System.Drawing.Size(72, 24);
            this.txtStatusErrorDetails.TabIndex = 3;
            this.txtStatusErrorDetails.Text = "Inactivo";
            this.txtStatusErrorDetails.Visible = false;
            // 
            // ButtonDelete
            // 
            this.ButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance9.Image = resources.GetObject("appearance9.Image");
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonDelete.Appearance = appearance9;
            this.ButtonDelete.BackColor = System.Drawing.Color.Transparent;
            this.ButtonDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance10.Image = resources.GetObject("appearance10.Image");
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonDelete.HotTrackAppearance = appearance10;
            this.ButtonDelete.HotTracking = true;
            this.ButtonDelete.ImageSize = new System.Drawing.Size(33, 28);
            this.ButtonDelete.Location = new System.Drawing.Point(258, 357);
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.ShapeImage = ((System.Drawing.Image)(resources.GetObject("ButtonDelete.ShapeImage")));
            this.ButtonDelete.ShowFocusRect = false;
            this.ButtonDelete.ShowOutline = false;
            this.ButtonDelete.Size = new System.Drawing.Size(184, 28);
            this.ButtonDelete.SupportThemes = false;
            this.ButtonDelete.TabIndex = 2;
            this.ButtonDelete.Text = "Delete Order";
            this.ButtonDelete.WrapText = false;
            this.ButtonDelete.Click += new System.EventHandler(OnButtonDelete_Click);
            // 
            // ButtonResend
            // 
            this.ButtonResend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            appearance11.FontData.Name = "Verdana";
            appearance11.FontData.SizeInPoints = 10F;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance11.Image = resources.GetObject("appearance11.Image");
            appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ButtonResend.Appearance = appearance11;
            this.ButtonResend.BackColor = System.Drawing.Color.Transparent;
            this.ButtonResend.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonResend.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.Image = resources.GetObject("appearance12.Image");
            this.ButtonResend.HotTrackAppearance = appearance12;
            this.ButtonResend.HotTracking = true;
            this.ButtonResend.ImageSize = new System.Drawing.Size(33, 28);
            this.ButtonResend.Location = new System.Drawing.Point(32, 357);
            this.ButtonResend.Name = "ButtonResend";
            this.ButtonResend.ShapeImage = ((System.Drawing.Image)(resources.GetObject("ButtonResend.ShapeImage")));
            this.ButtonResend.ShowFocusRect = false;
            this.ButtonResend.ShowOutline = false;
            this.ButtonResend.Size = new System.Drawing.Size(184, 28);
            this.ButtonResend.SupportThemes = false;
            this.ButtonResend.TabIndex = 1;
            this.ButtonResend.Text = "Reprocess Order";
            this.ButtonResend.WrapText = false;
            this.ButtonResend.Click += new System.EventHandler(OnButtonResend_Click);
            // 
            // uGridPendientes
            // 
            this.uGridPendientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uGridPendientes.DataSource = this.dsHistorial;
            appearance82.BackColor = System.Drawing.Color.White;
            appearance82.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.uGridPendientes.DisplayLayout.Appearance = appearance82;
            this.uGridPendientes.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn2.Header.VisiblePosition = 4;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 137;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Width = 158;
            ultraGridColumn4.Header.VisiblePosition = 8;
            ultraGridColumn4.Width = 88;
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 132;
            ultraGridColumn6.Header.VisiblePosition = 7;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 155;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 151;
            ultraGridColumn8.Format = "dd/MM/yyyy HH:mm:ss";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.MaxWidth = 250;
            ultraGridColumn8.MinWidth = 100;
            ultraGridColumn8.Width = 171;
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn9.Width = 95;
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 102;
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 117;
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 117;
            ultraGridColumn1.Header.Caption = "Pago";
            ultraGridColumn1.Header.VisiblePosition = 3;
            ultraGridColumn1.Width = 155;
            ultraGridColumn14.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance77.BackColor = System.Drawing.Color.Transparent;
            appearance77.BorderColor = System.Drawing.Color.Transparent;
            appearance77.ForeColor = System.Drawing.Color.Transparent;
            appearance77.Image = resources.GetObject("appearance14.Image");
            appearance77.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance77.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn14.CellButtonAppearance = appearance77;
            ultraGridColumn14.Header.Caption = "";
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.MaxWidth = 25;
            ultraGridColumn14.MinWidth = 25;
            ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn14.Width = 25;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn1,
            ultraGridColumn14});
            this.uGridPendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.uGridPendientes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.uGridPendientes.DisplayLayout.MaxRowScrollRegions = 1;
            this.uGridPendientes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridPendientes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridPendientes.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Etched;
            appearance78.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance78.ForeColor = System.Drawing.Color.Gray;
            this.uGridPendientes.DisplayLayout.Override.CellAppearance = appearance78;
            this.uGridPendientes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance79.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance79.FontData.Name = "Verdana";
            appearance79.FontData.SizeInPoints = 10F;
            appearance79.ForeColor = System.Drawing.Color.White;
            this.uGridPendientes.DisplayLayout.Override.HeaderAppearance = appearance79;
            this.uGridPendientes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance80.BackColor = System.Drawing.Color.White;
            this.uGridPendientes.DisplayLayout.Override.RowSelectorAppearance = appearance80;
            appearance2379.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(149)))), ((int)(((byte)(158)))));
            appearance2379.BackColor2 = System.Drawing.Color.White;
            appearance2379.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2379.ForeColor = System.Drawing.Color.Gray;
            this.uGridPendientes.DisplayLayout.Override.SelectedRowAppearance = appearance2379;
            this.uGridPendientes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            appearance81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            ultraGridScrollBar1.AppearanceVertical = appearance81;
            this.uGridPendientes.DisplayLayout.ScrollBarLook = ultraGridScrollBar1;
            this.uGridPendientes.Font = new System.Drawing.Font("Verdana", 10F);
            this.uGridPendientes.Location = new System.Drawing.Point(32, 40);
            this.uGridPendientes.Name = "uGridPendientes";
            this.uGridPendientes.Size = new System.Drawing.Size(864, 296);
            this.uGridPendientes.SupportThemes = false;
            this.uGridPendientes.TabIndex = 0;
            this.uGridPendientes.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(OnGridPendientes_AfterSortChange);
            this.uGridPendientes.DoubleClick += new System.EventHandler(OnGridPendientes_DoubleClick);
            this.uGridPendientes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(OnGridPendientes_InitializeRow);
            this.uGridPendientes.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(OnGridPendientes_ClickCellButton);
            this.uGridPendientes.KeyDown += new System.Windows.Forms.KeyEventHandler(OnGridPendientes_KeyDown);
            this.uGridPendientes.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(OnGridPendientes_BeforeSortChange);
            // 
            // dsHistorial
            // 
            ultraDataColumn8.DataType = typeof(System.DateTime);
            ultraDataColumn10.DataType = typeof(uint);
            ultraDataColumn11.DataType = typeof(int);
            ultraDataColumn12.DataType = typeof(int);
            this.dsHistorial.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13});
            // 
            // ckbUserConfigUseProxy
            // 
            this.ckbUserConfigUseProxy.BackColor = System.Drawing.Color.Transparent;
            this.ckbUserConfigUseProxy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckbUserConfigUseProxy.Location = new System.Drawing.Point(59, 49);
            this.ckbUserConfigUseProxy.Name = "ckbUserConfigUseProxy";
            this.ckbUserConfigUseProxy.Size = new System.Drawing.Size(328, 24);
            this.ckbUserConfigUseProxy.TabIndex = 17;
            this.ckbUserConfigUseProxy.Text = "Use a proxy server for LAN connections";
            this.ckbUserConfigUseProxy.CheckedChanged += new System.EventHandler(this.ckbUserConfigUseProxy_CheckedChanged);
            // 
            // tbxUserConfigProxyPort
            // 
            appearance51.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyPort.Appearance = appearance51;
            this.tbxUserConfigProxyPort.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.tbxUserConfigProxyPort.Enabled = false;
            this.tbxUserConfigProxyPort.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyPort.Location = new System.Drawing.Point(387, 31);
            this.tbxUserConfigProxyPort.Name = "tbxUserConfigProxyPort";
            this.tbxUserConfigProxyPort.Size = new System.Drawing.Size(45, 23);
            this.tbxUserConfigProxyPort.SupportThemes = false;
            this.tbxUserConfigProxyPort.TabIndex = 19;
            this.tbxUserConfigProxyPort.Text = "80";
            // 
            // lbUserConfigProxyPort
            // 
            this.lbUserConfigProxyPort.Enabled = false;
            this.lbUserConfigProxyPort.Location = new System.Drawing.Point(283, 31);
            this.lbUserConfigProxyPort.Name = "lbUserConfigProxyPort";
            this.lbUserConfigProxyPort.Size = new System.Drawing.Size(96, 23);
            this.lbUserConfigProxyPort.TabIndex = 18;
            this.lbUserConfigProxyPort.Text = "Port";
            this.lbUserConfigProxyPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUserConfigProxyAddress
            // 
            this.lbUserConfigProxyAddress.Enabled = false;
            this.lbUserConfigProxyAddress.Location = new System.Drawing.Point(0, 3);
            this.lbUserConfigProxyAddress.Name = "lbUserConfigProxyAddress";
            this.lbUserConfigProxyAddress.Size = new System.Drawing.Size(104, 23);
            this.lbUserConfigProxyAddress.TabIndex = 17;
            this.lbUserConfigProxyAddress.Text = "Address";
            this.lbUserConfigProxyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxUserConfigProxyAddress
            // 
            appearance53.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyAddress.Appearance = appearance53;
            this.tbxUserConfigProxyAddress.AutoSize = false;
            this.tbxUserConfigProxyAddress.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.tbxUserConfigProxyAddress.Enabled = false;
            this.tbxUserConfigProxyAddress.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyAddress.Location = new System.Drawing.Point(112, 1);
            this.tbxUserConfigProxyAddress.Name = "tbxUserConfigProxyAddress";
            this.tbxUserConfigProxyAddress.Size = new System.Drawing.Size(320, 24);
            this.tbxUserConfigProxyAddress.SupportThemes = false;
            this.tbxUserConfigProxyAddress.TabIndex = 16;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(80, 32);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // uGrpBoxSend
            // 
            appearance44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            appearance44.BackColor2 = System.Drawing.Color.White;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.uGrpBoxSend.Appearance = appearance44;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.uGrpBoxSend.ContentAreaAppearance = appearance45;
            this.uGrpBoxSend.Controls.Add(this.lblFileInProgressFile);
            this.uGrpBoxSend.Controls.Add(this.btnStatusErrorDetails);
            this.uGrpBoxSend.Controls.Add(this.panel1);
            this.uGrpBoxSend.Controls.Add(this.lblFileInProgress);
            this.uGrpBoxSend.Controls.Add(this.uProgressOrder);
            this.uGrpBoxSend.Controls.Add(this.LabelState);
            this.uGrpBoxSend.Controls.Add(this.txtStatus);
            this.uGrpBoxSend.Controls.Add(this.uProgressFile);
            this.uGrpBoxSend.Controls.Add(this.LabelFilesToSend);
            this.uGrpBoxSend.Controls.Add(this.txtSendFiles);
            this.uGrpBoxSend.Controls.Add(this.LabelFilesSent);
            this.uGrpBoxSend.Controls.Add(this.txtSentFiles);
            this.uGrpBoxSend.Controls.Add(this.LabelRetries);
            this.uGrpBoxSend.Controls.Add(this.txtRetries);
            this.uGrpBoxSend.Controls.Add(this.txtStatusErrorDetails);
            this.uGrpBoxSend.Controls.Add(this.lblSend);
            this.uGrpBoxSend.Controls.Add(this.ultraLabel2);
            this.uGrpBoxSend.Dock = System.Windows.Forms.DockStyle.Top;
            this.uGrpBoxSend.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGrpBoxSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.uGrpBoxSend.Location = new System.Drawing.Point(4, 30);
            this.uGrpBoxSend.Name = "uGrpBoxSend";
            this.uGrpBoxSend.Size = new System.Drawing.Size(932, 176);
            this.uGrpBoxSend.SupportThemes = false;
            this.uGrpBoxSend.TabIndex = 3;
            // 
            // lblFileInProgressFile
            // 
            this.lblFileInProgressFile.BackColor = System.Drawing.Color.Transparent;
            this.lblFileInProgressFile.Location = new System.Drawing.Point(208, 135);
            this.lblFileInProgressFile.Name = "lblFileInProgressFile";
            this.lblFileInProgressFile.Size = new System.Drawing.Size(248, 23);
            this.lblFileInProgressFile.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.LabelPedidoEnProceso);
            this.panel1.Controls.Add(this.lblOrder);
            this.panel1.Location = new System.Drawing.Point(56, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 24);
            this.panel1.TabIndex = 16;
            // 
            // lblFileInProgress
            // 
            this.lblFileInProgress.BackColor = System.Drawing.Color.Transparent;
            this.lblFileInProgress.Location = new System.Drawing.Point(56, 135);
            this.lblFileInProgress.Name = "lblFileInProgress";
            this.lblFileInProgress.Size = new System.Drawing.Size(136, 23);
            this.lblFileInProgress.TabIndex = 15;
            this.lblFileInProgress.Text = "File in progress";
            // 
            // lblSend
            // 
            appearance46.ForeColor = System.Drawing.Color.Gray;
            this.lblSend.Appearance = appearance46;
            this.lblSend.BackColor = System.Drawing.Color.Transparent;
            this.lblSend.Location = new System.Drawing.Point(56, 16);
            this.lblSend.Name = "lblSend";
            this.lblSend.TabIndex = 14;
            this.lblSend.Text = "Send";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Font = new System.Drawing.Font("Verdana", 10F);
            this.ultraLabel2.Location = new System.Drawing.Point(56, 43);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(152, 16);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Pedido en proceso: ";
            // 
            // pnlHorizonalLine1
            // 
            this.pnlHorizonalLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlHorizonalLine1.Location = new System.Drawing.Point(-3, 2);
            this.pnlHorizonalLine1.Name = "pnlHorizonalLine1";
            this.pnlHorizonalLine1.Size = new System.Drawing.Size(1000, 1);
            this.pnlHorizonalLine1.TabIndex = 16;
            // 
            // uGrpBoxRecords
            // 
            appearance50.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance50.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance50.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance50.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.uGrpBoxRecords.Appearance = appearance50;
            this.uGrpBoxRecords.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.BackColor2 = System.Drawing.Color.White;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.uGrpBoxRecords.ContentAreaAppearance = appearance52;
            this.uGrpBoxRecords.Controls.Add(this.panelEx1);
            this.uGrpBoxRecords.Controls.Add(this.pnlButtonSeparator1);
            this.uGrpBoxRecords.Controls.Add(this.uGrpBoxAdvanced);
            this.uGrpBoxRecords.Controls.Add(this.lblRecords);
            this.uGrpBoxRecords.Controls.Add(this.uGridPendientes);
            this.uGrpBoxRecords.Controls.Add(this.ButtonDelete);
            this.uGrpBoxRecords.Controls.Add(this.ButtonResend);
            this.uGrpBoxRecords.Controls.Add(this.pnlLine1);
            this.uGrpBoxRecords.Controls.Add(this.pnlHorizonalLine1);
            this.uGrpBoxRecords.Controls.Add(this.btnDuplicateOrder);
            this.uGrpBoxRecords.Controls.Add(this.panelEx2);
            this.uGrpBoxRecords.Controls.Add(this.btnCancelOrder);
            this.uGrpBoxRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGrpBoxRecords.Font = new System.Drawing.Font("Verdana", 10F);
            this.uGrpBoxRecords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.uGrpBoxRecords.Location = new System.Drawing.Point(4, 206);
            this.uGrpBoxRecords.Name = "uGrpBoxRecords";
            this.uGrpBoxRecords.Size = new System.Drawing.Size(932, 510);
            this.uGrpBoxRecords.SupportThemes = false;
            this.uGrpBoxRecords.TabIndex = 4;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panelEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx1.BackgroundImage")));
            this.panelEx1.Location = new System.Drawing.Point(459, 355);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(8, 32);
            this.panelEx1.TabIndex = 38;
            // 
            // pnlButtonSeparator1
            // 
            this.pnlButtonSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlButtonSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlButtonSeparator1.BackgroundImage")));
            this.pnlButtonSeparator1.Location = new System.Drawing.Point(233, 355);
            this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
            this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 32);
            this.pnlButtonSeparator1.TabIndex = 38;
            // 
            // uGrpBoxAdvanced
            // 
            this.uGrpBoxAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            appearance58.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.uGrpBoxAdvanced.ContentAreaAppearance = appearance58;
            this.uGrpBoxAdvanced.Controls.Add(this.pnlLine2);
            this.uGrpBoxAdvanced.Controls.Add(this.gbProxyConfig);
            this.uGrpBoxAdvanced.Controls.Add(this.lblProxy);
            this.uGrpBoxAdvanced.Controls.Add(this.ckbUserConfigUseProxy);
            this.uGrpBoxAdvanced.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uGrpBoxAdvanced.Location = new System.Drawing.Point(1, 405);
            this.uGrpBoxAdvanced.Name = "uGrpBoxAdvanced";
            this.uGrpBoxAdvanced.Size = new System.Drawing.Size(930, 104);
            this.uGrpBoxAdvanced.SupportThemes = false;
            this.uGrpBoxAdvanced.TabIndex = 20;
            // 
            // pnlLine2
            // 
            this.pnlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlLine2.Location = new System.Drawing.Point(0, 2);
            this.pnlLine2.Name = "pnlLine2";
            this.pnlLine2.Size = new System.Drawing.Size(1994, 1);
            this.pnlLine2.TabIndex = 22;
            // 
            // gbProxyConfig
            // 
            appearance59.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.gbProxyConfig.ContentAreaAppearance = appearance59;
            this.gbProxyConfig.Controls.Add(this.tbxUserConfigProxyPwd);
            this.gbProxyConfig.Controls.Add(this.lbUserConfigProxyPwd);
            this.gbProxyConfig.Controls.Add(this.tbxUserConfigProxyUser);
            this.gbProxyConfig.Controls.Add(this.lbUserConfigProxyUser);
            this.gbProxyConfig.Controls.Add(this.tbxUserConfigProxyAddress);
            this.gbProxyConfig.Controls.Add(this.tbxUserConfigProxyPort);
            this.gbProxyConfig.Controls.Add(this.lbUserConfigProxyPort);
            this.gbProxyConfig.Controls.Add(this.lbUserConfigProxyAddress);
            appearance2388.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            this.gbProxyConfig.HeaderAppearance = appearance2388;
            this.gbProxyConfig.Location = new System.Drawing.Point(392, 11);
            this.gbProxyConfig.Name = "gbProxyConfig";
            this.gbProxyConfig.Size = new System.Drawing.Size(496, 88);
            this.gbProxyConfig.SupportThemes = false;
            this.gbProxyConfig.TabIndex = 21;
            // 
            // tbxUserConfigProxyPwd
            // 
            appearance55.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyPwd.Appearance = appearance55;
            this.tbxUserConfigProxyPwd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.tbxUserConfigProxyPwd.Enabled = false;
            this.tbxUserConfigProxyPwd.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyPwd.Location = new System.Drawing.Point(112, 61);
            this.tbxUserConfigProxyPwd.Name = "tbxUserConfigProxyPwd";
            this.tbxUserConfigProxyPwd.Size = new System.Drawing.Size(161, 23);
            this.tbxUserConfigProxyPwd.SupportThemes = false;
            this.tbxUserConfigProxyPwd.TabIndex = 23;
            // 
            // lbUserConfigProxyPwd
            // 
            this.lbUserConfigProxyPwd.Enabled = false;
            this.lbUserConfigProxyPwd.Location = new System.Drawing.Point(8, 61);
            this.lbUserConfigProxyPwd.Name = "lbUserConfigProxyPwd";
            this.lbUserConfigProxyPwd.Size = new System.Drawing.Size(96, 23);
            this.lbUserConfigProxyPwd.TabIndex = 22;
            this.lbUserConfigProxyPwd.Text = "Password";
            this.lbUserConfigProxyPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxUserConfigProxyUser
            // 
            appearance57.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyUser.Appearance = appearance57;
            this.tbxUserConfigProxyUser.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.tbxUserConfigProxyUser.Enabled = false;
            this.tbxUserConfigProxyUser.ForeColor = System.Drawing.Color.Gray;
            this.tbxUserConfigProxyUser.Location = new System.Drawing.Point(112, 31);
            this.tbxUserConfigProxyUser.Name = "tbxUserConfigProxyUser";
            this.tbxUserConfigProxyUser.Size = new System.Drawing.Size(161, 23);
            this.tbxUserConfigProxyUser.SupportThemes = false;
            this.tbxUserConfigProxyUser.TabIndex = 21;
            // 
            // lbUserConfigProxyUser
            // 
            this.lbUserConfigProxyUser.Enabled = false;
            this.lbUserConfigProxyUser.Location = new System.Drawing.Point(8, 31);
            this.lbUserConfigProxyUser.Name = "lbUserConfigProxyUser";
            this.lbUserConfigProxyUser.Size = new System.Drawing.Size(96, 23);
            this.lbUserConfigProxyUser.TabIndex = 20;
            this.lbUserConfigProxyUser.Text = "User";
            this.lbUserConfigProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProxy
            // 
            appearance54.ForeColor = System.Drawing.Color.Gray;
            this.lblProxy.Appearance = appearance54;
            this.lblProxy.Location = new System.Drawing.Point(59, 16);
            this.lblProxy.Name = "lblProxy";
            this.lblProxy.Size = new System.Drawing.Size(285, 20);
            this.lblProxy.TabIndex = 20;
            this.lblProxy.Text = "Advanced Setup";
            // 
            // lblRecords
            // 
            appearance56.ForeColor = System.Drawing.Color.Gray;
            this.lblRecords.Appearance = appearance56;
            this.lblRecords.AutoSize = true;
            this.lblRecords.BackColor = System.Drawing.Color.Transparent;
            this.lblRecords.Location = new System.Drawing.Point(32, 20);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(60, 18);
            this.lblRecords.TabIndex = 18;
            this.lblRecords.Text = "Records";
            // 
            // pnlLine1
            // 
            this.pnlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pnlLine1.Location = new System.Drawing.Point(0, 2);
            this.pnlLine1.Name = "pnlLine1";
            this.pnlLine1.Size = new System.Drawing.Size(898, 1);
            this.pnlLine1.TabIndex = 16;
            // 
            // btnDuplicateOrder
            // 
            this.btnDuplicateOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance34.BorderColor = System.Drawing.Color.Transparent;
            appearance34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance34.Image = resources.GetObject("appearance34.Image");
            appearance34.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance34.ImageBackground")));
            appearance34.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance34.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance34.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance34.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnDuplicateOrder.Appearance = appearance34;
            this.btnDuplicateOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnDuplicateOrder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnDuplicateOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance35.BorderColor = System.Drawing.Color.Transparent;
            appearance35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance35.Image = resources.GetObject("appearance35.Image");
            appearance35.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance35.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance35.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance35.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnDuplicateOrder.HotTrackAppearance = appearance35;
            this.btnDuplicateOrder.HotTracking = true;
            this.btnDuplicateOrder.ImageSize = new System.Drawing.Size(33, 28);
            this.btnDuplicateOrder.Location = new System.Drawing.Point(484, 357);
            this.btnDuplicateOrder.Name = "btnDuplicateOrder";
            this.btnDuplicateOrder.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnDuplicateOrder.ShapeImage")));
            this.btnDuplicateOrder.ShowFocusRect = false;
            this.btnDuplicateOrder.ShowOutline = false;
            this.btnDuplicateOrder.Size = new System.Drawing.Size(184, 28);
            this.btnDuplicateOrder.SupportThemes = false;
            this.btnDuplicateOrder.TabIndex = 2;
            this.btnDuplicateOrder.Text = "Duplicate Order";
            this.btnDuplicateOrder.WrapText = false;
            this.btnDuplicateOrder.Click += new System.EventHandler(OnButtonDuplicateOrder_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panelEx2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx2.BackgroundImage")));
            this.panelEx2.Location = new System.Drawing.Point(685, 355);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(8, 32);
            this.panelEx2.TabIndex = 38;
            // 
            // btnCancelOrder
            // 
            this.btnCancelOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance36.BorderColor = System.Drawing.Color.Transparent;
            appearance36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance36.Image = resources.GetObject("appearance36.Image");
            appearance36.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance36.ImageBackground")));
            appearance36.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance36.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance36.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance36.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnCancelOrder.Appearance = appearance36;
            this.btnCancelOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelOrder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCancelOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance37.BorderColor = System.Drawing.Color.Transparent;
            appearance37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(188)))));
            appearance37.Image = resources.GetObject("appearance37.Image");
            appearance37.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance37.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance37.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance37.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnCancelOrder.HotTrackAppearance = appearance37;
            this.btnCancelOrder.HotTracking = true;
            this.btnCancelOrder.ImageSize = new System.Drawing.Size(33, 28);
            this.btnCancelOrder.Location = new System.Drawing.Point(710, 357);
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnCancelOrder.ShapeImage")));
            this.btnCancelOrder.ShowFocusRect = false;
            this.btnCancelOrder.ShowOutline = false;
            this.btnCancelOrder.Size = new System.Drawing.Size(184, 28);
            this.btnCancelOrder.SupportThemes = false;
            this.btnCancelOrder.TabIndex = 2;
            this.btnCancelOrder.Text = "Cancelar envio";
            this.btnCancelOrder.WrapText = false;
            this.btnCancelOrder.Click += new System.EventHandler(OnButtonCancelOrder_Click);
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Left;
            this.ultraFlowLayoutManager1.ContainerControl = this.panel1;
            this.ultraFlowLayoutManager1.HorizontalGap = 2;
            //
            // SendOrderManagerControlNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(940, 720);
            this.Controls.Add(this.uGrpBoxRecords);
            this.Controls.Add(this.uGrpBoxSend);
            this.MaximumSize = new System.Drawing.Size(940, 720);
            this.MinimumSize = new System.Drawing.Size(940, 720);
            this.Name = CLASS_NAME;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = CLASS_NAME;
            this.Closing += new System.ComponentModel.CancelEventHandler(OnFormClosing);
            this.VisibleChanged += new System.EventHandler(OnFormVisibleChanged);
            this.Activated += new EventHandler(SendOrderManagerControlNew_Activated);
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.Controls.SetChildIndex(this.uGrpBoxSend, 0);
            this.Controls.SetChildIndex(this.uGrpBoxRecords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridPendientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHistorial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxSend)).EndInit();
            this.uGrpBoxSend.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxRecords)).EndInit();
            this.uGrpBoxRecords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxAdvanced)).EndInit();
            this.uGrpBoxAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbProxyConfig)).EndInit();
            this.gbProxyConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUserConfigProxyUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
