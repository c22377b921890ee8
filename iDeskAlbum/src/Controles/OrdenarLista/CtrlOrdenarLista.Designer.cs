using Infragistics.Win;
namespace iDeskAlbum.Controles.OrdenarLista
{
    partial class CtrlOrdenarLista
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben
        /// eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlOrdenarLista));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraPopupControlContainer1 = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOrdenarFechaASC = new Infragistics.Win.Misc.UltraButton();
            this.btnOrdenarFechaDESC = new Infragistics.Win.Misc.UltraButton();
            this.btnOrdenarSizeDESC = new Infragistics.Win.Misc.UltraButton();
            this.btnOrdenarSizeASC = new Infragistics.Win.Misc.UltraButton();
            this.btnOrdenarNameDESC = new Infragistics.Win.Misc.UltraButton();
            this.btnOrdenarNameASC = new Infragistics.Win.Misc.UltraButton();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.btnOpenList = new Infragistics.Win.Misc.UltraButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPopupControlContainer1
            // 
            this.ultraPopupControlContainer1.PopupControl = this.panel1;
            this.ultraPopupControlContainer1.Opening += new System.ComponentModel.CancelEventHandler(this.ultraPopupControlContainer1_Opening);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnOrdenarFechaASC);
            this.panel1.Controls.Add(this.btnOrdenarFechaDESC);
            this.panel1.Controls.Add(this.btnOrdenarSizeDESC);
            this.panel1.Controls.Add(this.btnOrdenarSizeASC);
            this.panel1.Controls.Add(this.btnOrdenarNameDESC);
            this.panel1.Controls.Add(this.btnOrdenarNameASC);
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 233);
            this.panel1.TabIndex = 78;
            this.panel1.Visible = false;
            // 
            // btnOrdenarFechaASC
            // 
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 7F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.btnOrdenarFechaASC.Appearance = appearance1;
            this.btnOrdenarFechaASC.BackColor = System.Drawing.Color.Transparent;
            this.btnOrdenarFechaASC.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnOrdenarFechaASC.FlatMode = true;
            this.btnOrdenarFechaASC.ImageSize = new System.Drawing.Size(45, 45);
            this.btnOrdenarFechaASC.Location = new System.Drawing.Point(13, 10);
            this.btnOrdenarFechaASC.Name = "btnOrdenarFechaASC";
            this.btnOrdenarFechaASC.ShowFocusRect = false;
            this.btnOrdenarFechaASC.ShowOutline = false;
            this.btnOrdenarFechaASC.Size = new System.Drawing.Size(72, 68);
            this.btnOrdenarFechaASC.SupportThemes = false;
            this.btnOrdenarFechaASC.TabIndex = 0;
            this.btnOrdenarFechaASC.Tag = "SORT_DATE_ASC";
            this.btnOrdenarFechaASC.Text = "Fecha ascendente";
            this.btnOrdenarFechaASC.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnOrdenarFechaDESC
            // 
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 7F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.btnOrdenarFechaDESC.Appearance = appearance2;
            this.btnOrdenarFechaDESC.BackColor = System.Drawing.Color.Transparent;
            this.btnOrdenarFechaDESC.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnOrdenarFechaDESC.FlatMode = true;
            this.btnOrdenarFechaDESC.ImageSize = new System.Drawing.Size(45, 45);
            this.btnOrdenarFechaDESC.Location = new System.Drawing.Point(85, 10);
            this.btnOrdenarFechaDESC.Name = "btnOrdenarFechaDESC";
            this.btnOrdenarFechaDESC.ShowFocusRect = false;
            this.btnOrdenarFechaDESC.ShowOutline = false;
            this.btnOrdenarFechaDESC.Size = new System.Drawing.Size(72, 68);
            this.btnOrdenarFechaDESC.SupportThemes = false;
            this.btnOrdenarFechaDESC.TabIndex = 79;
            this.btnOrdenarFechaDESC.Tag = "SORT_DATE_DESC";
            this.btnOrdenarFechaDESC.Text = "Fecha descendente";
            this.btnOrdenarFechaDESC.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnOrdenarSizeDESC
            // 
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 7F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.btnOrdenarSizeDESC.Appearance = appearance3;
            this.btnOrdenarSizeDESC.BackColor = System.Drawing.Color.Transparent;
            this.btnOrdenarSizeDESC.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnOrdenarSizeDESC.FlatMode = true;
            this.btnOrdenarSizeDESC.ImageSize = new System.Drawing.Size(45, 45);
            this.btnOrdenarSizeDESC.Location = new System.Drawing.Point(13, 78);
            this.btnOrdenarSizeDESC.Name = "btnOrdenarSizeDESC";
            this.btnOrdenarSizeDESC.ShowFocusRect = false;
            this.btnOrdenarSizeDESC.ShowOutline = false;
            this.btnOrdenarSizeDESC.Size = new System.Drawing.Size(72, 68);
            this.btnOrdenarSizeDESC.SupportThemes = false;
            this.btnOrdenarSizeDESC.TabIndex = 80;
            this.btnOrdenarSizeDESC.Tag = "SORT_SIZE_DESC";
            this.btnOrdenarSizeDESC.Text = "Tamaño descendente";
            this.btnOrdenarSizeDESC.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnOrdenarSizeASC
            // 
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 7F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.btnOrdenarSizeASC.Appearance = appearance4;
            this.btnOrdenarSizeASC.BackColor = System.Drawing.Color.Transparent;
            this.btnOrdenarSizeASC.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnOrdenarSizeASC.FlatMode = true;
            this.btnOrdenarSizeASC.ImageSize = new System.Drawing.Size(45, 45);
            this.btnOrdenarSizeASC.Location = new System.Drawing.Point(85, 78);
            this.btnOrdenarSizeASC.Name = "btnOrdenarSizeASC";
            this.btnOrdenarSizeASC.ShowFocusRect = false;
            this.btnOrdenarSizeASC.ShowOutline = false;
            this.btnOrdenarSizeASC.Size = new System.Drawing.Size(72, 68);
            this.btnOrdenarSizeASC.SupportThemes = false;
            this.btnOrdenarSizeASC.TabIndex = 80;
            this.btnOrdenarSizeASC.Tag = "SORT_SIZE_ASC";
            this.btnOrdenarSizeASC.Text = "Tamaño ascendente";
            this.btnOrdenarSizeASC.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnOrdenarNameDESC
            // 
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.FontData.Name = "Verdana";
            appearance5.FontData.SizeInPoints = 7F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.btnOrdenarNameDESC.Appearance = appearance5;
            this.btnOrdenarNameDESC.BackColor = System.Drawing.Color.Transparent;
            this.btnOrdenarNameDESC.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnOrdenarNameDESC.FlatMode = true;
            this.btnOrdenarNameDESC.ImageSize = new System.Drawing.Size(45, 45);
            this.btnOrdenarNameDESC.Location = new System.Drawing.Point(13, 146);
            this.btnOrdenarNameDESC.Name = "btnOrdenarNameDESC";
            this.btnOrdenarNameDESC.ShowFocusRect = false;
            this.btnOrdenarNameDESC.ShowOutline = false;
            this.btnOrdenarNameDESC.Size = new System.Drawing.Size(72, 68);
            this.btnOrdenarNameDESC.SupportThemes = false;
            this.btnOrdenarNameDESC.TabIndex = 79;
            this.btnOrdenarNameDESC.Tag = "SORT_NAME_DESC";
            this.btnOrdenarNameDESC.Text = "Nombre descendente";
            this.btnOrdenarNameDESC.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // btnOrdenarNameASC
            // 
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.FontData.Name = "Verdana";
            appearance6.FontData.SizeInPoints = 7F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.btnOrdenarNameASC.Appearance = appearance6;
            this.btnOrdenarNameASC.BackColor = System.Drawing.Color.Transparent;
            this.btnOrdenarNameASC.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.btnOrdenarNameASC.FlatMode = true;
            this.btnOrdenarNameASC.ImageSize = new System.Drawing.Size(45, 45);
            this.btnOrdenarNameASC.Location = new System.Drawing.Point(85, 146);
            this.btnOrdenarNameASC.Name = "btnOrdenarNameASC";
            this.btnOrdenarNameASC.ShowFocusRect = false;
            this.btnOrdenarNameASC.ShowOutline = false;
            this.btnOrdenarNameASC.Size = new System.Drawing.Size(72, 68);
            this.btnOrdenarNameASC.SupportThemes = false;
            this.btnOrdenarNameASC.TabIndex = 0;
            this.btnOrdenarNameASC.Tag = "SORT_NAME_ASC";
            this.btnOrdenarNameASC.Text = "Nombre ascendente";
            this.btnOrdenarNameASC.Click += new System.EventHandler(this.OnButtonSort_Click);
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this.panel1;
            this.ultraFlowLayoutManager1.HorizontalGap = 0;
            this.ultraFlowLayoutManager1.Margins.Bottom = 10;
            this.ultraFlowLayoutManager1.Margins.Left = 5;
            this.ultraFlowLayoutManager1.Margins.Right = 5;
            this.ultraFlowLayoutManager1.Margins.Top = 10;
            this.ultraFlowLayoutManager1.VerticalGap = 0;
            // 
            // btnOpenList
            // 
            this.btnOpenList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.FontData.Name = "Arial";
            appearance7.FontData.SizeInPoints = 8F;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnOpenList.Appearance = appearance7;
            this.btnOpenList.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenList.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnOpenList.FlatMode = true;
            this.btnOpenList.ImageSize = new System.Drawing.Size(15, 15);
            this.btnOpenList.Location = new System.Drawing.Point(0, 0);
            this.btnOpenList.Name = "btnOpenList";
            this.btnOpenList.Padding = new System.Drawing.Size(2, 0);
            this.btnOpenList.ShowFocusRect = false;
            this.btnOpenList.ShowOutline = false;
            this.btnOpenList.Size = new System.Drawing.Size(187, 20);
            this.btnOpenList.SupportThemes = false;
            this.btnOpenList.TabIndex = 0;
            this.btnOpenList.Text = "Ordenar imágenes ...";
            this.btnOpenList.WrapText = false;
            this.btnOpenList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOpenColorToolbar_MouseDown);
            // 
            // CtrlOrdenarLista
            // 
            this.Controls.Add(this.btnOpenList);
            this.Controls.Add(this.panel1);
            this.Name = "CtrlOrdenarLista";
            this.Size = new System.Drawing.Size(187, 20);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainer1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnOrdenarFechaASC;
        private Infragistics.Win.Misc.UltraButton btnOrdenarFechaDESC;
        private Infragistics.Win.Misc.UltraButton btnOrdenarSizeASC;
        private Infragistics.Win.Misc.UltraButton btnOrdenarSizeDESC;
        private Infragistics.Win.Misc.UltraButton btnOrdenarNameASC;
        private Infragistics.Win.Misc.UltraButton btnOrdenarNameDESC;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private Infragistics.Win.Misc.UltraButton btnOpenList;
    }
}
