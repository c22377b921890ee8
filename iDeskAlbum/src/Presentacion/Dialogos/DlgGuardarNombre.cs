/*
 * Modal dialog that asks for a project name and offers one or two buttons. Mostrar sets the
 * message, the button captions, which buttons are visible and the results they return, then shows
 * the dialog. The click handlers close it with the stored result, but boton1 refuses an empty
 * name. Typed text has file characters stripped while the caret is kept in place. Mouse handlers
 * on the form and on the label let the dialog be dragged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using fenvavik.CommonControls;
using iDeskAlbum.Presentacion.Formularios;

namespace iDeskAlbum.Presentacion.Dialogos
{
	/// <summary>
	/// Descripción breve de DlgGuardarNombre.
	/// </summary>
	public class DlgGuardarNombre : fenvavik.CommonControls.fenvavikForm
	{
		/// <summary>
		/// Filled only by Mostrar and indexed by the click handlers, so Mostrar must run before
		/// either button is clicked.
		/// </summary>
		DialogResult[] dialogResults;
		/// <summary>
		/// Number of captions given to the latest Mostrar call, from 0 to 2; it decides between the
		/// one-button and two-button layouts.
		/// </summary>
		int botonesVisibles = 0;

		private System.Windows.Forms.TextBox txtProjectName;
		private System.Windows.Forms.Panel pnlTextContainer;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		public Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		public System.Windows.Forms.Panel pnlHorizontalLine;
		private Infragistics.Win.Misc.UltraButton boton1;
		private Infragistics.Win.Misc.UltraButton boton2;

		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DlgGuardarNombre()
		{
			InitializeComponent();

			ShowCaptionCloseButton = false;
			AllowMaxRestoreWindow = false;
			
			// Clears the designer caption "DlgMensaje".
			Text = "";

			// The label and the form share the same drag handlers, so the dialog can be dragged
			// from the message text too.
			this.ultraLabel1.MouseUp += new MouseEventHandler(labelMensaje_MouseUp);
			this.ultraLabel1.MouseMove += new MouseEventHandler(labelMensaje_MouseMove);
			this.ultraLabel1.MouseDown += new MouseEventHandler(labelMensaje_MouseDown);
			this.MouseDown += new MouseEventHandler(messageBoxControlBase1_MouseDown);
			this.MouseUp += new MouseEventHandler(messageBoxControlBase1_MouseUp);
			this.MouseMove += new MouseEventHandler(messageBoxControlBase1_MouseMove);
		}

		/// <summary>
		/// Shows the dialog modally. Only the first two captions are used. With fewer than two, one
		/// centred button is shown and it returns OK. With no captions, boton1 keeps its current
		/// text. With two, the second button returns Cancel.
		/// </summary>
		public DialogResult Mostrar(Formulario owner, string text, params string[] botones)
		{
			ultraLabel1.Text = text;
			// Without this reset, calling Mostrar again on the same instance with one caption
			// would push the count to 2 and show both buttons.
			botonesVisibles = 0;
			// A null array, passed explicitly, is treated like no captions.
			if (botones != null && botones.Length > 0)
			{
				boton1.Text = botones[0];
				botonesVisibles++;
			}
			if (botones != null && botones.Length > 1)
			{
				boton2.Text = botones[1];
				botonesVisibles++;
			}

			// Example: Mostrar(owner, "Name?", "Save") gives a count of 1, so only boton1 shows,
			// captioned "Save".
			if(botonesVisibles < 2)
			{
				this.boton1.Visible = true;
				this.boton2.Visible = false;
				// Both entries are OK, so either index yields OK.
				this.dialogResults = new DialogResult[]{DialogResult.OK, DialogResult.OK};

				// Centres the single button in the group box. At design size this is (536 - 162) /
				// 2 = 187.
				int w = (int)((ultraGroupBox1.Width - boton1.Width)/2.0);
				boton1.Location = new Point(w, boton1.Location.Y);
			}
			else
			{
				this.boton1.Visible = true;
				this.boton2.Visible = true;
				this.dialogResults = new DialogResult[]{DialogResult.OK, DialogResult.Cancel};
			}

			// The result is the DialogResult that a button handler assigns before calling Close.
			return ShowDialog(owner);
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and only when disposing; base.Dispose
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgGuardarNombre));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.txtProjectName = new System.Windows.Forms.TextBox();
			this.pnlTextContainer = new System.Windows.Forms.Panel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlHorizontalLine = new System.Windows.Forms.Panel();
			this.boton1 = new Infragistics.Win.Misc.UltraButton();
			this.boton2 = new Infragistics.Win.Misc.UltraButton();
			this.pnlTextContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFormTop
			// 
			this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
			this.pnlFormTop.Name = "pnlFormTop";
			this.pnlFormTop.Size = new System.Drawing.Size(536, 30);
			// 
			// lblFormCaption
			// 
			this.lblFormCaption.Name = "lblFormCaption";
			this.lblFormCaption.Size = new System.Drawing.Size(66, 16);
			this.lblFormCaption.Text = "DlgMensaje";
			// 
			// btnCloseForm
			// 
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
			// txtProjectName
			// 
			this.txtProjectName.Location = new System.Drawing.Point(68, 98);
			this.txtProjectName.MaxLength = 150;
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new System.Drawing.Size(400, 20);
			this.txtProjectName.TabIndex = 5;
			this.txtProjectName.Text = "";
			this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
			// 
			// pnlTextContainer
			// 
			this.pnlTextContainer.Controls.Add(this.ultraLabel1);
			this.pnlTextContainer.Controls.Add(this.txtProjectName);
			this.pnlTextContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTextContainer.Location = new System.Drawing.Point(4, 30);
			this.pnlTextContainer.Name = "pnlTextContainer";
			this.pnlTextContainer.Size = new System.Drawing.Size(536, 238);
			this.pnlTextContainer.TabIndex = 21;
			// 
			// ultraLabel1
			// 
			appearance1.FontData.Name = "Verdana";
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.BackColor = Color.Transparent;
			this.ultraLabel1.Font = new Font("Verdana", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(68, 53);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(400, 45);
			this.ultraLabel1.TabIndex = 4;
			this.ultraLabel1.Text = "Undefined";
			// 
			// ultraGroupBox1
			// 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			this.ultraGroupBox1.Controls.Add(this.pnlHorizontalLine);
			this.ultraGroupBox1.Controls.Add(this.boton1);
			this.ultraGroupBox1.Controls.Add(this.boton2);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox1.Location = new System.Drawing.Point(4, 200);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(536, 68);
            this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 22;
			// 
			// pnlHorizontalLine
			// 
			this.pnlHorizontalLine.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.pnlHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHorizontalLine.Location = new System.Drawing.Point(1, 2);
			this.pnlHorizontalLine.Name = "pnlHorizontalLine";
			this.pnlHorizontalLine.Size = new System.Drawing.Size(534, 1);
			this.pnlHorizontalLine.TabIndex = 1;
			// 
			// boton1
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.FontData.Name = "Verdana";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.boton1.Appearance = appearance2;
			this.boton1.BackColor = System.Drawing.Color.Transparent;
			this.boton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.boton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.FontData.Name = "Verdana";
			appearance3.FontData.SizeInPoints = 10F;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
			appearance3.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.boton1.HotTrackAppearance = appearance3;
			this.boton1.HotTracking = true;
			this.boton1.ImageTransparentColor = System.Drawing.Color.Empty;
			this.boton1.Location = new System.Drawing.Point(64, 24);
			this.boton1.Name = "boton1";
            this.boton1.ShapeImage = ((System.Drawing.Image)(resources.GetObject("boton1.ShapeImage")));
			this.boton1.ShowFocusRect = false;
			this.boton1.ShowOutline = false;
			this.boton1.Size = new System.Drawing.Size(162, 28);
            this.boton1.SupportThemes = false;
			this.boton1.TabIndex = 0;
			this.boton1.Click += new System.EventHandler(this.boton1_Click);
			// 
			// boton2
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			appearance4.FontData.Name = "Verdana";
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
			appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.boton2.Appearance = appearance4;
			this.boton2.BackColor = System.Drawing.Color.Transparent;
			this.boton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.boton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.FontData.Name = "Verdana";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
			appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.boton2.HotTrackAppearance = appearance5;
			this.boton2.HotTracking = true;
			this.boton2.ImageTransparentColor = System.Drawing.Color.Empty;
			this.boton2.Location = new System.Drawing.Point(304, 24);
			this.boton2.Name = "boton2";
            this.boton2.ShapeImage = ((System.Drawing.Image)(resources.GetObject("boton2.ShapeImage")));
			this.boton2.ShowFocusRect = false;
			this.boton2.ShowOutline = false;
			this.boton2.Size = new System.Drawing.Size(162, 28);
            this.boton2.SupportThemes = false;
			this.boton2.TabIndex = 0;
			this.boton2.Click += new System.EventHandler(this.boton2_Click);
			// 
			// DlgGuardarNombre
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(544, 272);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.pnlTextContainer);
			this.Name = "DlgGuardarNombre";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DlgMensaje";
			this.TopMost = true;
			this.Controls.SetChildIndex(this.pnlFormTop, 0);
			this.Controls.SetChildIndex(this.pnlTextContainer, 0);
			this.Controls.SetChildIndex(this.ultraGroupBox1, 0);
			this.pnlTextContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		void boton1_Click(object sender, EventArgs e)
		{
			// An empty name keeps the dialog open. The second button closes it regardless of the
			// name.
			if (this.txtProjectName.Text == "")
				return;

			// Index 0 is OK in both layouts that Mostrar builds.
			DialogResult = dialogResults[0];
			this.Close();
		}

		void boton2_Click(object sender, EventArgs e)
		{
			// Index 1 is Cancel only in the two-button layout; in the one-button layout boton2 is
			// hidden.
			DialogResult = dialogResults[1];
			this.Close();
		}

		/// <summary>
		/// moving is true between a left MouseDown and the next left MouseUp. mouseX and mouseY
		/// hold the press point in the sending control's coordinates.
		/// </summary>
		private bool moving = false;
		private int mouseX;
		private int mouseY;

		private void messageBoxControlBase1_MouseMove(object sender, MouseEventArgs e)
		{
			if(moving == true)
			{
				Point newLocation = this.Location;
				// Moves the form by the pointer's shift since MouseDown, measured in the
				// coordinates of the control that raises the events.
				newLocation.X = this.Location.X + (e.X - this.mouseX);
				// Example: pressed at (10, 5) and now at (30, 8), so the form moves 20 right and 3
				// down, which puts the pointer back at (10, 5) relative to the moved control.
				newLocation.Y = this.Location.Y + (e.Y - this.mouseY);
				this.Location = newLocation;
			}
		}

		private void messageBoxControlBase1_MouseDown(object sender, MouseEventArgs e)
		{
			// Other buttons neither start a drag nor record a press point.
			if(e.Button == MouseButtons.Left)
			{
				this.moving = true;
				this.mouseX = e.X;
				this.mouseY = e.Y;
			}
		}

		private void messageBoxControlBase1_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				this.moving = false;
			}
		}

		/// <summary>
		/// The label forwards its events with itself as sender, so e.X and e.Y stay relative to the
		/// label for the whole drag.
		/// </summary>
		private void labelMensaje_MouseMove(object sender, MouseEventArgs e)
		{
			this.messageBoxControlBase1_MouseMove(sender, e);
		}

		private void labelMensaje_MouseUp(object sender, MouseEventArgs e)
		{
			this.messageBoxControlBase1_MouseUp(sender, e);
		}

		private void labelMensaje_MouseDown(object sender, MouseEventArgs e)
		{
			this.messageBoxControlBase1_MouseDown(sender, e);
		}

		/// <summary>
		/// A preset value is stripped of file characters as well, because setting Text raises
		/// TextChanged.
		/// </summary>
		public string ProjectNameText
		{
			get
			{
				return this.txtProjectName.Text;
			}
			set
			{
				this.txtProjectName.Text = value;
			}
		}

		private void txtProjectName_TextChanged(object sender, EventArgs e)
		{
			// Assigning Text here raises TextChanged again, so this handler runs a second time
			// with the already stripped text. The 150-character MaxLength applies to the typed
			// text before stripping.
			string original = this.txtProjectName.Text;
			string limpio = fenvavik.utils.Strings.ClearFileChars(original);
			if (limpio != original)
			{
				// The caret is moved back by the number of characters removed. Example: caret at 5
				// and one character stripped gives 4. This assumes the removed characters were
				// before the caret.
				int pos = this.txtProjectName.SelectionStart - (original.Length - limpio.Length);
				this.txtProjectName.Text = limpio;
				// Assigning Text resets the caret, so it is restored here, clamped to the range 0
				// to the new length.
				this.txtProjectName.SelectionStart = Math.Max(0, Math.Min(pos, limpio.Length));
			}
		}
	}
}
