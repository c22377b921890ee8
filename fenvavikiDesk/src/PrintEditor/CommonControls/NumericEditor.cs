/*
 * Wraps a slider (imxTracker1) with a title label and a small clickable label, and forwards the
 * range, tick and value properties straight to the slider. Slider changes reach the host as a
 * single argument-free ValueChanged event, and clicks on the small label as ValueReset. Offset and
 * Factor are only stored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace fenvavik.CommonControls
{
	public class NumericEditor : System.Windows.Forms.UserControl
	{
		#region Events
		public delegate void ValueChangedEventHandler(object sender, System.EventArgs e);
		/// <summary>
		/// Carries no value, so handlers read Value. It fires when a drag ends and on each change
		/// made while no drag is in progress.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged;
		public delegate void ValueResetEventHandler(object sender, System.EventArgs e);
		/// <summary>
		/// Fires when the small label at the right edge is clicked. The control does not change
		/// Value itself, so handlers decide what a reset means.
		/// </summary>
		public event ValueResetEventHandler ValueReset;
		#endregion

		private ImxTracker imxTracker1;
		private Infragistics.Win.Misc.UltraLabel lbTitle;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.ComponentModel.IContainer components = null;

		#region Properties
		
		[Browsable(true)] 
        [DefaultValue("Description")]
		[Description("Titulo")] 
		public string Title
		{
			set
			{
				lbTitle.Text = value;
			}
			get
			{
				return lbTitle.Text;
			}
		}

		[Description("Valor actual")] 
		[Browsable(true)] 
		[DefaultValue(50)]
		public int Value
		{
			set
			{
				imxTracker1.Value = value;
			}
			get
			{
				return imxTracker1.Value;
			}
		}

		[Description("Frecuencia de separación de las rallitas inferiores")] 
		[Browsable(true)] 
		[DefaultValue(10)]
		public int TickFrequency
		{
			set
			{
				imxTracker1.TickFrequency = value;
			}
			get
			{
				return imxTracker1.TickFrequency;
			}
		}

		[Description("Valor maximo")] 
		[Browsable(true)] 
		[DefaultValue(100)]
		public int MaxValue
		{
			set
			{
				imxTracker1.Maximum = value;
			}
			get
			{
				return imxTracker1.Maximum;
			}
		}


		[DefaultValue(0)]
		[Browsable(true)]
		[Description("Valor minimo")]
		public int MinValue
		{
			set
			{
				imxTracker1.Minimum = value;
			}
			get
			{
				return imxTracker1.Minimum;
			}
		}

		private int offset = 0;
		
		public int Offset
		{
			get{ return offset; }
			set{ offset = value; }
		}

		private double factor = 0.0;

		public double Factor
		{
			get{ return factor; }
			set{ factor = value; }
		}
		#endregion

		public NumericEditor()
		{
			InitializeComponent();			
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NumericEditor));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.imxTracker1 = new ImxTracker();
			this.lbTitle = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.SuspendLayout();
			// 
			// imxTracker1
			// 
			this.imxTracker1.AutoSize = true;
			this.imxTracker1.BackColor = System.Drawing.Color.White;
			this.imxTracker1.BorderColor = System.Drawing.Color.Transparent;
			this.imxTracker1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.imxTracker1.ForeColor = System.Drawing.Color.FromArgb(123, 125, 123);
			this.imxTracker1.IndentHeight = 0;
			this.imxTracker1.IndentWidth = 1;
			this.imxTracker1.Location = new System.Drawing.Point(79, 4);
			this.imxTracker1.Maximum = 100;
			this.imxTracker1.Minimum = 0;
			this.imxTracker1.Name = "imxTracker1";
			this.imxTracker1.Size = new System.Drawing.Size(167, 25);
			this.imxTracker1.TabIndex = 43;
			this.imxTracker1.TextTickStyle = System.Windows.Forms.TickStyle.None;
			this.imxTracker1.TickColor = System.Drawing.Color.FromArgb(148, 146, 148);
			this.imxTracker1.TickFrequency = 10;
			this.imxTracker1.TickHeight = 4;
			this.imxTracker1.TickOffset = 6;
			this.imxTracker1.TrackerColor = System.Drawing.Color.FromArgb(78, 96, 105);
			this.imxTracker1.TrackerImage = ((System.Drawing.Image)(resources.GetObject("imxTracker1.TrackerImage")));
			this.imxTracker1.TrackerSize = new System.Drawing.Size(9, 20);
			this.imxTracker1.TrackerStyle = TrackerStyle.Image;
			this.imxTracker1.TrackLineColor = System.Drawing.Color.FromArgb(78, 96, 105);
			this.imxTracker1.TrackLineHeight = 3;
			this.imxTracker1.Value = 50;
			this.imxTracker1.EndEdit += new EndEditHandler(this.imxTracker1_EndEdit);
			this.imxTracker1.ValueChanged += new ValueChangedHandler(this.imxTracker1_ValueChanged);
			// 
			// lbTitle
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.FontData.Name = "Verdana";
			appearance1.FontData.SizeInPoints = 8F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(78, 96, 105);
			appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lbTitle.Appearance = appearance1;
			this.lbTitle.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this.lbTitle.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
			this.lbTitle.FlatMode = true;
			this.lbTitle.Location = new System.Drawing.Point(0, 0);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Padding = new System.Drawing.Size(3, 0);
			this.lbTitle.Size = new System.Drawing.Size(284, 30);
			this.lbTitle.SupportThemes = false;
			this.lbTitle.TabIndex = 44;
			this.lbTitle.Text = "Enfocar";
			// 
			// ultraLabel1
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			this.ultraLabel1.Appearance = appearance2;
			this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraLabel1.FlatMode = true;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
			this.ultraLabel1.HotTrackAppearance = appearance3;
			this.ultraLabel1.HotTracking = true;
			this.ultraLabel1.Location = new System.Drawing.Point(253, 0);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Padding = new System.Drawing.Size(10, 0);
			this.ultraLabel1.Size = new System.Drawing.Size(31, 30);
			this.ultraLabel1.SupportThemes = false;
			this.ultraLabel1.TabIndex = 44;
			this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel1_Click);
			// 
			// NumericEditor
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.imxTracker1);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.lbTitle);
			this.Name = "NumericEditor";
			this.Size = new System.Drawing.Size(284, 30);
			this.Load += new System.EventHandler(this.NumericEditor_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// SupportsTransparentBackColor must be set before BackColor becomes Transparent, or
		/// WinForms rejects that color. The background is then drawn from the parent assigned
		/// first.
		/// </summary>
		public void SetTransparent(Control parent)
		{
			this.Parent = parent;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = System.Drawing.Color.Transparent;
		}

		private void ultraLabel1_Click(object sender, System.EventArgs e)
		{
			if(ValueReset != null)
				ValueReset(this, new System.EventArgs());
		}

		private void imxTracker1_EndEdit(object sender, decimal value)
		{			
			if(ValueChanged != null)
				ValueChanged(this, new System.EventArgs());
		}

		private void imxTracker1_ValueChanged(object sender, decimal value)
		{
			// Skipping changes during a drag avoids an event per drag step. imxTracker1_EndEdit
			// reports the drag's final value.
			if(!imxTracker1.IsDraggingSlider)
				if(ValueChanged != null)
					ValueChanged(this, new System.EventArgs());
		}

		private void NumericEditor_Load(object sender, System.EventArgs e)
		{
		}
	}
}
