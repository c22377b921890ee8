/*
 * Draws an animated wait indicator: a gradient-filled pie, clipped by two regions and rotated
 * about a center point, with optional text. Every property setter ends in UpdateAll, which runs
 * CalculatePositions and CreateBrush and then invalidates, so OnPaint redraws with the new
 * geometry. A Windows Forms timer drives the animation, and each tick advances the rotation angle
 * and goes through the same update path. The radii depend on AutosizeMode, so a resize re-enters
 * OuterRadius to recompute them. A BackColor of Transparent changes background painting, the
 * window style and how moves are handled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.Design;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Summary description for WaitControl.
	/// </summary>
	public partial class WaitControl : UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Timer timer;


		/// <summary>
		/// Radii in pixels; in auto and fill_percent modes they are derived from the control's size
		/// rather than taken from the caller.
		/// </summary>
		private int outerradius;
		private int innerradius;
		/// <summary>
		/// OnPaint clears this on every paint, and the timer sets it again when the angle
		/// changes.
		/// </summary>
		private bool redraw;
		/// <summary>
		/// Gradient direction in degrees passed to the LinearGradientBrush; the constructor fixes
		/// it at 180.
		/// </summary>
		private float numLinearAngle;
        private Rectangle outerpiebounds;
        private Rectangle innerpiebounds;
		private RectangleF rcInnerText;
		private Point piecenter;

		/// <summary>
		/// Rotation in degrees applied about piecenter; each tick adds incangle modulo 360, so an
		/// incangle of 365 advances it by 5.
		/// </summary>
		private float angle;
		private int incangle;
		private float piestartangle;
		private float piesweepangle;
		private Color color1;
		private Color color2;
		/// <summary>
		/// Rebuilt by CreateBrush on every UpdateAll, and the previous instance is disposed first.
		/// </summary>
		private LinearGradientBrush brush;

		private bool drawInnerText;
		private string innerText;

		private AutosizeMode autosizemode;
		private int fillpercent;

		/// <summary>
		/// Rotate paints only inside clipRegion2, with clipRegion1 excluded.
		/// </summary>
		private Region clipRegion1;
		private Region clipRegion2;

		private bool iscontrolok;

		#region building things

		public WaitControl()
		{
			redraw = true;
			this.numLinearAngle = 180;
			this.angle = 0;
			this.incangle = 5;
			this.piestartangle = 0;
			this.piesweepangle = 360;
			this.color1 = Color.White;
			this.color2 = Color.Silver;
			this.brush = null;
			this.drawInnerText = false;
			this.innerText = "";
			this.fillpercent = 25;

			this.iscontrolok = true;

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.ResizeRedraw = true;

			// Runs after InitializeComponent so the timer and size exist; in auto and fill_percent
			// modes the value passed is ignored and the radius comes from the size.
			this.OuterRadius = Math.Min(this.Width, this.Height) / 2;
    		
			this.UpdateAll();
		}

		
		public new Font Font
		{
			get { return base.Font; }
			set
			{
				base.Font = value;
				// Passing true also invalidates the parent under the text rectangle, so text drawn
				// with the old font over a transparent background is cleared.
				this.UpdateAll(true);
			}
		}
		public new Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				base.ForeColor = value;
				this.UpdateAll(true);
			}
		}

		
		public int AnimateDelay
		{
			get { return (this.timer.Interval); }
			set
			{
				// The timer is paused while the interval changes and then restored to its earlier
				// state, so setting the delay neither starts nor stops the animation.
				bool isEnabled = this.timer.Enabled;
				this.timer.Enabled = false;
				this.timer.Interval = value;
				this.UpdateAll();
				this.timer.Enabled = isEnabled;
			}
		}
		/// <summary>
		/// Degrees added to the angle on each timer tick.
		/// </summary>
		public int AngleDelay
		{
			get { return (this.incangle); }
			set
			{
				this.incangle = value;
				this.UpdateAll();
			}
		}
		public bool Animate
		{
			get
			{
				if (timer == null)
				{
					return false;
				}

				return timer.Enabled;
			}
			set
			{
				// Takes the same lock as timer_Tick, which stops and restarts the timer inside it.
				lock (this)
				{			
					if (this.timer != null)
					{
						this.timer.Enabled = value;
					}

					this.UpdateAll();
				}
			}
		}

		public AutosizeMode AutosizeMode
		{
			get { return this.autosizemode; }
			set
			{
				this.autosizemode = value;
				this.UpdateAll();
			}
		}
 
		public Color Color1
		{
			get { return (this.color1); }
			set 
			{
				this.color1 = value;
 				this.UpdateAll();
			}
		}
		public Color Color2
		{
			get { return (this.color2); }
			set 
			{
				this.color2 = value;
 				this.UpdateAll();
			}
		}

		public int OuterRadius
		{
			get { return (this.outerradius); }
			set
			{
				// Only free mode keeps the given value. Auto uses half the smaller side and a
				// third of that for the inner radius, so 100x60 gives 30 and 10. The remaining
				// mode takes fillpercent of the outer radius, so 30 at 25 percent gives 7.
				if (this.autosizemode == AutosizeMode.free)
				{
					this.outerradius = value;
				}
				else if (this.autosizemode == AutosizeMode.auto)
				{
					this.outerradius = Math.Min(this.Width, this.Height) / 2;
					this.innerradius = (int)(this.outerradius / 3f);
				}
				else
				{
					this.outerradius = Math.Min(this.Width, this.Height) / 2;
					this.innerradius = (int)((((float)(this.outerradius / 1f)) * this.fillpercent) / 100);
				}
				this.UpdateAll();
			}
		}
		public int FillPercent
		{
			get { return (this.fillpercent); }
			set 
			{
				// The radii are recomputed here only in fill_percent mode.
				if (this.autosizemode == AutosizeMode.fill_percent)
				{
					this.outerradius = Math.Min(this.Width, this.Height) / 2;
					this.innerradius = (int)((((float)(this.outerradius / 2f)) * this.fillpercent) / 100);
				}
				this.fillpercent = value; 
				this.UpdateAll();
			}
		}
		public int InnerRadius
		{
			get { return (this.innerradius); }
			set 
			{
				// Ignored outside free mode, where the inner radius is derived from the size.
				if (this.autosizemode == AutosizeMode.free)
				{
					this.innerradius = value;
				}

				this.UpdateAll();
			}
		}
 
		public string InnerText
		{
			get { return (this.innerText); }
			set
			{
				this.innerText = value;
				this.UpdateAll(true);
			}
		}

		public bool DrawInnerText
		{
			get { return (this.drawInnerText); }
			set
			{
				this.drawInnerText = value;
				this.UpdateAll(true);
			}
		}




		#endregion


		#region drawing and updating;

		private void UpdateAll()
		{
			this.UpdateAll(false);	
		}

		/// <summary>
		/// Recomputes geometry and brush, then invalidates. When updateparent is set and text is
		/// drawn, the text rectangle is shifted by Location into the parent's coordinates, and the
		/// parent repaints that area and its children so what lay behind the old text shows again.
		/// </summary>
		private void UpdateAll(bool updateparent)
		{
			this.CalculatePositions();
			this.CreateBrush();
			
			if (this.drawInnerText)
			{
				if (updateparent && (this.Parent != null))
				{
                    Rectangle rc = new Rectangle((int)this.rcInnerText.Left, (int)this.rcInnerText.Top, (int)this.rcInnerText.Width, (int)this.rcInnerText.Height);
					rc.Offset(this.Location);
					this.Parent.Invalidate(rc, true);
				}
			}
			this.Invalidate();
		}

		private bool IsTransparent
		{
			get { return (base.BackColor == Color.Transparent); }
		}
		/// <summary>
		/// Skipping the base call when transparent leaves the area unpainted, so the parent's
		/// content shows through.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (this.IsTransparent == false)
			{
				// paint background manually, but only if it is not transparent
				base.OnPaintBackground(pevent);
				
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams param = base.CreateParams;

				if (this.IsTransparent == true)
				{
					// we add the window extended flag WS_EX_TRANSPARENT
					param.ExStyle |= 0x20;
				}
				return param;
			}
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			// Reassigning the radius re-runs the mode logic, so auto and fill_percent radii follow
			// the new size.
			this.OuterRadius = this.outerradius;
		}

		protected override void OnMove(EventArgs e)
		{
			if (this.IsTransparent == false)
			{
				base.OnMove(e);
			}
			else
			{
				// by recreating the control's handle we force the forms to update any transparent controls
				// that recide behind it; once the move is done, as recreating it inside the move's window
				// message takes away the handle Mono's window code is still moving.
				if (this.IsHandleCreated)
					this.BeginInvoke(new MethodInvoker(this.RecreateHandle));
			}
		}
		protected override void OnBackColorChanged(EventArgs e)
		{
			// needed when back color is changed at design time, otherwise CreateParams is not recreated
			base.UpdateStyles();
			base.OnBackColorChanged (e);
            
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			// 
			// dirty and cheap fix for Disposing & undisposed controls
			//
			if (this.iscontrolok == false)
			{
				base.OnPaint (e);
			}
			else
			{
				this.redraw = false;

				if (this.drawInnerText == true)
				{
					// Text is drawn before the pie, so the pie paints over any text it overlaps.
					e.Graphics.DrawString(this.innerText, this.Font, new SolidBrush(this.ForeColor), this.rcInnerText);
				}

				this.Rotate(e.Graphics);
			}
		}

		private void CreateBrush()
		{
			if (this.brush != null)
			{
				this.brush.Dispose();
			}

			// The gradient spans outerpiebounds, so it turns with the pie under the transform set
			// in Rotate.
			this.brush = new LinearGradientBrush(this.outerpiebounds, this.color1, this.color2, (float)this.numLinearAngle);

		}
 
		private void Rotate(Graphics graphics)
		{
            SmoothingMode oldsmoothing = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// Translating, rotating and translating back turns the drawing by angle degrees about
			// piecenter rather than about the top-left corner.
			graphics.TranslateTransform(this.piecenter.X, this.piecenter.Y);
			graphics.RotateTransform(this.angle);
			graphics.TranslateTransform(-this.piecenter.X, -this.piecenter.Y);



			graphics.Clip = this.clipRegion2;
			graphics.ExcludeClip(this.clipRegion1);



			graphics.FillPie(this.brush, this.outerpiebounds, this.piestartangle, this.piesweepangle);

			// Clip and smoothing are restored; the transform is left as set.
			graphics.ResetClip();
			graphics.SmoothingMode = oldsmoothing;



		}

		#endregion
		private void timer_Tick(object sender, System.EventArgs e)
		{
			if (this.IsDisposed == true)
			{
				return;
			}

			lock (this)
			{
				System.Windows.Forms.Timer timer = this.timer;
			
				if (timer != null)
				{
					// The timer is stopped while the angle is updated and started again
					// afterwards.
					timer.Enabled = false;
				}
				{
					try
					{
						float oldangle = this.angle;
						this.angle += (incangle % 360);
						// A redraw is marked only when the angle changes; an incangle that is a
						// multiple of 360, such as 0 or 720, leaves the angle and the picture as
						// they were.
						if (this.angle != oldangle)
						{
							this.redraw = true;
							this.UpdateAll();
						}
					}
					catch
					{
						// potential disposed exception beacause of thread-race
					}
				}

				// The field is read again because Dispose may have set it to null while the update
				// ran.
				timer = this.timer;

				if (timer != null)
				{
					timer.Enabled = true;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}

				if (this.timer != null)
				{
					// The field is nulled after disposal, so Animate and timer_Tick find no timer.
					this.timer.Dispose();
					this.timer = null;
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Enabled = false;
			this.timer.Interval = 10;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
