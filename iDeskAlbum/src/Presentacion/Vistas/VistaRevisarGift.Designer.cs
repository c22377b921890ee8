namespace iDeskAlbum.Presentacion.Vistas
{
	partial class VistaRevisarGift
	{
		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos gestionados se deben desechar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DesacoplarEventos();
				}
				catch
				{
				}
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VistaRevisarGift));
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
			this.labelCopias = new Infragistics.Win.Misc.UltraLabel();
			this.visor = new Fenvavik.ImageAlbum.Controles.VisorHojaAlbum.CtrlVisorHojaAlbum();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.labelPrecio = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.botonMenosCopias = new Infragistics.Win.Misc.UltraButton();
			this.botonMasCopias = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.gbTop = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlTopHorizontalLine = new System.Windows.Forms.Panel();
			this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbTop)).BeginInit();
			this.gbTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMensaje
			// 
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Location = new System.Drawing.Point(120, 8);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(156, 24);
			this.labelMensaje.TabIndex = 48;
			this.labelMensaje.Text = "Revise su pedido";
			// 
			// labelCopias
			// 
			appearance1.BorderColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance1.FontData.Name = "Verdana";
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelCopias.Appearance = appearance1;
			this.labelCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelCopias.BackColor = System.Drawing.Color.White;
			this.labelCopias.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.labelCopias.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCopias.Location = new System.Drawing.Point(446, 16);
			this.labelCopias.Name = "labelCopias";
			this.labelCopias.Size = new System.Drawing.Size(51, 20);
			this.labelCopias.TabIndex = 47;
			this.labelCopias.Text = "0";
			// 
			// visor
			// 
			this.visor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.visor.BackColor = System.Drawing.Color.Transparent;
			this.visor.ColorContornoEncuadernacion = System.Drawing.Color.RosyBrown;
			this.visor.ColorFondo = System.Drawing.Color.Transparent;
			this.visor.ColorInteriorEncuadernacion = System.Drawing.Color.Transparent;
			this.visor.Location = new System.Drawing.Point(24, 56);
			this.visor.MostrarEncuadernacion = true;
			this.visor.MostrarMargenes = true;
			this.visor.Name = "visor";
			this.visor.Size = new System.Drawing.Size(900, 613);
			this.visor.TabIndex = 43;
			this.visor.Click += new System.EventHandler(this.visor_Click);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(376, 8);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(336, 16);
			this.ultraLabel2.TabIndex = 36;
			this.ultraLabel2.Text = "Puedes presionar sobre una hoja para volver a la pantalla de edición.";
			// 
			// labelPrecio
			// 
			this.labelPrecio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance2.BorderColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance2.FontData.Name = "Verdana";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelPrecio.Appearance = appearance2;
			this.labelPrecio.BackColor = System.Drawing.Color.White;
			this.labelPrecio.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.labelPrecio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPrecio.Location = new System.Drawing.Point(845, 14);
			this.labelPrecio.Name = "labelPrecio";
			this.labelPrecio.Size = new System.Drawing.Size(88, 24);
			this.labelPrecio.TabIndex = 42;
			this.labelPrecio.Text = "0.0";
			// 
			// ultraLabel4
			// 
			appearance3.FontData.Name = "Verdana";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel4.Appearance = appearance3;
			this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(192, 17);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(216, 19);
			this.ultraLabel4.TabIndex = 49;
			this.ultraLabel4.Text = "Copias del regalo";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			appearance4.FontData.Name = "Verdana";
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel5.Appearance = appearance4;
			this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Location = new System.Drawing.Point(610, 17);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(224, 19);
			this.ultraLabel5.TabIndex = 50;
			this.ultraLabel5.Text = "Precio del regalo";
			// 
			// botonMenosCopias
			// 
			this.botonMenosCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance9.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.botonMenosCopias.Appearance = appearance9;
			this.botonMenosCopias.BackColor = System.Drawing.Color.Transparent;
			this.botonMenosCopias.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance12.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.botonMenosCopias.HotTrackAppearance = appearance12;
			this.botonMenosCopias.HotTracking = true;
			this.botonMenosCopias.ImageSize = new System.Drawing.Size(24, 24);
			this.botonMenosCopias.Location = new System.Drawing.Point(413, 11);
			this.botonMenosCopias.Name = "botonMenosCopias";
			this.botonMenosCopias.Size = new System.Drawing.Size(30, 30);
			this.botonMenosCopias.SupportThemes = false;
			this.botonMenosCopias.TabIndex = 77;
			this.botonMenosCopias.Tag = "MENOS_COPIAS";
			this.botonMenosCopias.Text = "-";
			this.botonMenosCopias.Click += new System.EventHandler(this.ultraButton_Click);
			// 
			// botonMasCopias
			// 
			this.botonMasCopias.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance13.Image = ((object)(resources.GetObject("appearance7.Image")));
			this.botonMasCopias.Appearance = appearance13;
			this.botonMasCopias.BackColor = System.Drawing.Color.Transparent;
			this.botonMasCopias.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			appearance7.Image = ((object)(resources.GetObject("appearance8.Image")));
			this.botonMasCopias.HotTrackAppearance = appearance7;
			this.botonMasCopias.HotTracking = true;
			this.botonMasCopias.ImageSize = new System.Drawing.Size(24, 24);
			this.botonMasCopias.Location = new System.Drawing.Point(500, 11);
			this.botonMasCopias.Name = "botonMasCopias";
			this.botonMasCopias.Size = new System.Drawing.Size(30, 30);
			this.botonMasCopias.SupportThemes = false;
			this.botonMasCopias.TabIndex = 76;
			this.botonMasCopias.Tag = "MAS_COPIAS";
			this.botonMasCopias.Text = "+";
			this.botonMasCopias.Click += new System.EventHandler(this.ultraButton_Click);
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance5.BackColor = System.Drawing.Color.White;
			appearance5.FontData.Name = "Verdana";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
			this.ultraGroupBox2.Appearance = appearance5;
			this.ultraGroupBox2.BackColor = System.Drawing.Color.White;
			this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftRaised;
			appearance6.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.ultraGroupBox2.ContentAreaAppearance = appearance6;
			this.ultraGroupBox2.ContentPadding.Bottom = 1;
			this.ultraGroupBox2.ContentPadding.Left = 1;
			this.ultraGroupBox2.ContentPadding.Right = 1;
			this.ultraGroupBox2.ContentPadding.Top = 1;
			this.ultraGroupBox2.Controls.Add(this.visor);
			this.ultraGroupBox2.Controls.Add(this.gbTop);
			this.ultraGroupBox2.Controls.Add(this.pnlBottom);
			this.ultraGroupBox2.Location = new System.Drawing.Point(38, 32);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(948, 738);
			this.ultraGroupBox2.SupportThemes = false;
			this.ultraGroupBox2.TabIndex = 1;
			// 
			// gbTop
			// 
			appearance10.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			appearance10.BackColor2 = System.Drawing.Color.White;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.gbTop.Appearance = appearance10;
			this.gbTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftRaised;
			appearance11.BorderColor = System.Drawing.Color.Transparent;
			this.gbTop.ContentAreaAppearance = appearance11;
			this.gbTop.Controls.Add(this.pnlTopHorizontalLine);
			this.gbTop.Controls.Add(this.ultraLabel2);
			this.gbTop.Controls.Add(this.labelMensaje);
			this.gbTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbTop.Location = new System.Drawing.Point(3, 3);
			this.gbTop.Name = "gbTop";
			this.gbTop.Size = new System.Drawing.Size(942, 40);
			this.gbTop.SupportThemes = false;
			this.gbTop.TabIndex = 72;
			// 
			// pnlTopHorizontalLine
			// 
			this.pnlTopHorizontalLine.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.pnlTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlTopHorizontalLine.Location = new System.Drawing.Point(2, 37);
			this.pnlTopHorizontalLine.Name = "pnlTopHorizontalLine";
			this.pnlTopHorizontalLine.Size = new System.Drawing.Size(938, 1);
			this.pnlTopHorizontalLine.TabIndex = 44;
			// 
			// pnlBottom
			// 
			appearance14.BackColor = System.Drawing.Color.White;
			appearance14.BackColor2 = System.Drawing.Color.FromArgb(230, 230, 230);
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.pnlBottom.Appearance = appearance14;
			this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoftRaised;
			appearance15.BorderColor = System.Drawing.Color.Transparent;
			this.pnlBottom.ContentAreaAppearance = appearance15;
			this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
			this.pnlBottom.Controls.Add(this.botonMenosCopias);
			this.pnlBottom.Controls.Add(this.labelCopias);
			this.pnlBottom.Controls.Add(this.ultraLabel4);
			this.pnlBottom.Controls.Add(this.botonMasCopias);
			this.pnlBottom.Controls.Add(this.labelPrecio);
			this.pnlBottom.Controls.Add(this.ultraLabel5);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(3, 685);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(942, 50);
			this.pnlBottom.SupportThemes = false;
			this.pnlBottom.TabIndex = 73;
			// 
			// pnlBottomHorizontalLine
			// 
			this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
			this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
			this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
			this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(938, 1);
			this.pnlBottomHorizontalLine.TabIndex = 44;
			// 
			// VistaRevisarGift
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ultraGroupBox2);
			this.Name = "VistaRevisarGift";
			this.Size = new System.Drawing.Size(1024, 768);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbTop)).EndInit();
			this.gbTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private Infragistics.Win.Misc.UltraLabel labelCopias;

		private Fenvavik.ImageAlbum.Controles.VisorHojaAlbum.CtrlVisorHojaAlbum visor;
		private Infragistics.Win.Misc.UltraLabel labelPrecio;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;

		public Infragistics.Win.Misc.UltraButton botonMenosCopias;
		public Infragistics.Win.Misc.UltraButton botonMasCopias;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraGroupBox gbTop;
		public System.Windows.Forms.Panel pnlTopHorizontalLine;
		private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
		public System.Windows.Forms.Panel pnlBottomHorizontalLine;
		private Infragistics.Win.Misc.UltraLabel labelMensaje;

		#endregion
	}
}
