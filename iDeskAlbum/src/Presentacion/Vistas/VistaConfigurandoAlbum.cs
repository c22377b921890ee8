/*
 * A waiting screen shown while an album is being configured. It shows a fixed message and a
 * spinner, and the spinner gives way to a stamp image once the image catalogue reports a
 * downloaded file. When the view gets its form, the preparation steps subscribe to the model's
 * catalogue download event, and Dispose removes that subscription. Showing the view puts it back
 * on the spinner and sets up the host form's header and footer. LoadAppearance can overlay
 * settings read from an appearance file on top of the base appearance.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Appearances;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Imagenes;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Summary description for VistaConfigurandoAlbum.
	/// </summary>
	public class VistaConfigurandoAlbum : Vista
	{
		/// <summary>
		/// Stays null when the appearance file is missing or fails to load.
		/// </summary>
		private AppearanceConfigurandoAlbum appearance;

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		/// <summary>
		/// Its text is fixed in the designer and is not changed anywhere in this view.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel labelMensaje;
		private Infragistics.Win.Misc.UltraGroupBox pnlBottom;
		public System.Windows.Forms.Panel pnlBottomHorizontalLine;
		private fenvavik.CommonControls.WaitControl waitControl1;
		/// <summary>
		/// The picture box and the spinner have the same location and size, so the view swaps one
		/// for the other in place by toggling their visibility.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;

		#region Constructores

		public VistaConfigurandoAlbum()
		{
			// This call is required by the Windows Form designer.
			InitializeComponent();
		}


		#endregion

		#region Propiedades heredadas
        #endregion

		#region Métodos heredados

		/// <summary>
		/// Of the preparation steps, only PrepararEventos does real work; PrepararSkin just calls
		/// the base and the rest are empty.
		/// </summary>
		protected override void AlEstablecerFormulario()
		{
			Preparar();
		}

		#endregion

		#region Miembros privados

		private void Preparar()
		{
			PrepararSkin();
			PrepararControles();
			PrepararComandos();
			PrepararEventos();
			PrepararTareas();
		}

		protected override void PrepararSkin()
		{
			base.PrepararSkin();
		}

		public override void LoadAppearance()
		{
			base.LoadAppearance();

			string basePath = GetAppearenceBasePath();
			string specificPath = GetDeskAppearance().AppearanceConfigurandoAlbumPath;
			// Path.Combine returns specificPath on its own when that path is rooted, so basePath
			// is used only for relative paths.
			string fullPath = Path.Combine(basePath, specificPath);

			// A missing appearance file keeps the default look; load or merge errors are ignored
			// in the same way.
			if (!File.Exists(fullPath))
				return;

			try
			{
				// If the file holds another type, the cast throws InvalidCastException, which the
				// catch below swallows.
				appearance = (AppearanceConfigurandoAlbum)fenvavik.utils.ConfigManager.Load(fullPath, typeof(AppearanceConfigurandoAlbum));
				// Passes the loaded object's public properties, found by reflection, together with
				// the object itself.
				MergeAppearance(appearance.GetType().GetProperties(), appearance);
			}
			catch
			{
				//ignoring
			}

		}

		private void PrepararComandos()
		{
		}

		private void PrepararControles()
		{
		}

		private void PrepararTareas()
		{
		}

		private void PrepararEventos()
		{
			Modelo modelo = this.ObtenerModelo();
			modelo.CatalogoImagenes.AlDescargarImagen += new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);
		}

		private void DesacoplarEventos()
		{
			Modelo modelo = this.ObtenerModelo();
			// A new delegate instance still removes the earlier handler, because delegates compare
			// equal when their target and method match.
			modelo.CatalogoImagenes.AlDescargarImagen -= new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen);

		}

		/// <summary>
		/// Every show starts in the waiting state: the picture is cleared and hidden and the
		/// spinner animates until a stamp image arrives.
		/// </summary>
		protected override void AlMostrarVista()
		{
			ultraPictureBox1.Image = null;
			this.ultraPictureBox1.Visible = false;
			this.waitControl1.Visible = true;
			this.waitControl1.Animate = true;

			LoadFormAppearance();
		}

		protected override void LoadFormAppearance()
		{
			// The header and footer are shown with empty texts and both side buttons are hidden
			// while this view is up.
			ObtenerFormulario().ShowHeader = true;
			ObtenerFormulario().ShowHeaderTitle = true;
			ObtenerFormulario().ShowFooter = true;
			ObtenerFormulario().ShowLeftButton = false;
			ObtenerFormulario().ShowRightButton = false;
			ObtenerFormulario().HeaderText = "";
			ObtenerFormulario().FooterText = "";
			ObtenerFormulario().LeftButtonText = "";
			ObtenerFormulario().RightButtonText = "";
		}

		protected override void AlOcultarControles()
		{
		}
        
		/// <summary>
		/// Stops the animation and clears the image so a hidden view does no drawing and keeps no
		/// bitmap.
		/// </summary>
		protected override void AlOcultarVista()
		{
			this.waitControl1.Animate = false;
			this.waitControl1.Visible = false;
			this.ultraPictureBox1.Visible = false;
			this.ultraPictureBox1.Image = null;
		}

		/// <summary>
		/// Catalogue download events may arrive off the UI thread, so the handler re-enters itself
		/// on the UI thread through Invoke and returns without touching controls.
		/// </summary>
		private void CatalogoImagenes_AlDescargarImagen(object sender, DescargaImagenEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Invoke blocks the download thread until the UI thread has run the handler.
				this.Invoke(new DescargaImagenEventHandler(CatalogoImagenes_AlDescargarImagen), new object[] {sender, e});
				return;
			}

			// Downloads that arrive while the view is hidden are dropped; the next AlMostrarVista
			// starts again from the spinner.
			if (this.EsVisible)
			{
				CatalogoImagenes catalogo = ObtenerCatalogoImagenes();
				try
				{
					this.ultraPictureBox1.Visible = true;
					// The stamp is looked up by the downloaded file's key, so each event replaces
					// the picture with that file's stamp.
					ISuperficieRaster imgHeader = catalogo.ObtenerImagenStamp(e.Archivo.Clave);
					ultraPictureBox1.Image = imgHeader.ObtenerBitmapGdi();
					ultraPictureBox1.Invalidate();
					// Refresh after Invalidate makes the control repaint at once instead of
					// waiting for the message loop.
					ultraPictureBox1.Refresh();
					// The spinner is hidden only after the bitmap has been set; if any earlier
					// step throws, the catch shows the spinner again.
					this.waitControl1.Visible = false;
				}
				catch(Exception ex)
				{
					// On any failure the view goes back to the spinner, so it never shows an empty
					// picture box; the error is only logged.
					this.ultraPictureBox1.Visible = false;
					this.waitControl1.Visible = true;
					this.Traza.RegistrarErrorF(AmbitoTraza.ControlUsuario, "Error loading stamp image. {0}", 
						ex.Message);
				}	  
			}
		}

		#endregion

		#region Miembros de IDisposable

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				try
				{
					// Removes the catalogue subscription so the model no longer calls into a
					// disposed view; any error is ignored so base disposal still runs.
					DesacoplarEventos();
				}
				catch
				{
					//ignoring					
				}
			}

			// Base disposal runs whether disposing is true or false.
			base.Dispose( disposing );
		}

		#endregion


		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.waitControl1 = new fenvavik.CommonControls.WaitControl();
			this.pnlBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlBottomHorizontalLine = new System.Windows.Forms.Panel();
			this.labelMensaje = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Default;
			this.ultraGroupBox1.Controls.Add(this.waitControl1);
			this.ultraGroupBox1.Controls.Add(this.pnlBottom);
			this.ultraGroupBox1.Controls.Add(this.labelMensaje);
			this.ultraGroupBox1.Controls.Add(this.ultraPictureBox1);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(1024, 768);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 6;
			// 
			// waitControl1
			// 
			this.waitControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.waitControl1.AngleDelay = 20;
			this.waitControl1.Animate = true;
			this.waitControl1.AnimateDelay = 50;
			this.waitControl1.AutosizeMode = fenvavik.CommonControls.AutosizeMode.OuterCircle;
			this.waitControl1.Color1 = System.Drawing.Color.White;
			this.waitControl1.Color2 = System.Drawing.Color.Silver;
			this.waitControl1.DrawInnerText = false;
			this.waitControl1.FillPercent = 50;
			this.waitControl1.InnerRadius = 39;
			this.waitControl1.InnerText = "";
			this.waitControl1.Location = new System.Drawing.Point(434, 192);
			this.waitControl1.Name = "waitControl1";
			this.waitControl1.OuterRadius = 78;
			this.waitControl1.Size = new System.Drawing.Size(157, 170);
			this.waitControl1.TabIndex = 37;
			// 
			// pnlBottom
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.pnlBottom.Appearance = appearance2;
			this.pnlBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			this.pnlBottom.ContentAreaAppearance = appearance3;
			this.pnlBottom.Controls.Add(this.pnlBottomHorizontalLine);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(1, 637);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1022, 130);
			this.pnlBottom.SupportThemes = false;
			this.pnlBottom.TabIndex = 36;
			// 
			// pnlBottomHorizontalLine
			// 
			this.pnlBottomHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
			this.pnlBottomHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBottomHorizontalLine.Location = new System.Drawing.Point(2, 2);
			this.pnlBottomHorizontalLine.Name = "pnlBottomHorizontalLine";
			this.pnlBottomHorizontalLine.Size = new System.Drawing.Size(1018, 1);
			this.pnlBottomHorizontalLine.TabIndex = 44;
			// 
			// labelMensaje
			// 
			this.labelMensaje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.FontData.Name = "Verdana";
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelMensaje.Appearance = appearance4;
			this.labelMensaje.BackColor = System.Drawing.Color.Transparent;
			this.labelMensaje.Location = new System.Drawing.Point(252, 424);
			this.labelMensaje.Name = "labelMensaje";
			this.labelMensaje.Size = new System.Drawing.Size(520, 40);
			this.labelMensaje.TabIndex = 3;
			this.labelMensaje.Text = "Configurando...";
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraPictureBox1.Appearance = appearance1;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraPictureBox1.DrawBorderShadow = true;
			this.ultraPictureBox1.FlatMode = true;
			this.ultraPictureBox1.Location = new System.Drawing.Point(434, 192);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(157, 170);
			this.ultraPictureBox1.TabIndex = 40;
			this.ultraPictureBox1.Click += new System.EventHandler(this.ultraPictureBox1_Click);
			// 
			// VistaConfigurandoAlbum
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "VistaConfigurandoAlbum";
			this.Size = new System.Drawing.Size(1024, 768);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This handler is wired to the picture box's Click in InitializeComponent, so clicking the
		/// picture does nothing.
		/// </summary>
		private void ultraPictureBox1_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
