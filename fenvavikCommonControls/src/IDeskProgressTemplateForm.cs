/*
 * Shows a modal, borderless progress dialog while a caller-supplied job runs on a worker thread. A
 * Start overload stores the job's parameters and any texts in static fields, builds the form and
 * blocks in ShowDialog. OnFormLoad copies the static settings onto the controls, starts the job
 * thread and arms a start timer, which then hands over to a fade-in timer. The job reads input
 * through GetParam, reports through the Progress and Message setters, polls Cancelled, stores
 * output with SetResults, and ends the dialog with Stop or AbortProgress. All state is static and
 * shared, so the single wait reference tracks one dialog at a time.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.Misc;
using System.Drawing;
using Fenvavik.Util;
using System.Threading;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// A modal progress dialog driven by static state. Title, product name, thumbnail path, button
	/// and visibility settings are read at load, so they must be set before Start. They persist
	/// into later runs.
	/// </summary>
	public class IDeskProgressTemplateForm : System.Windows.Forms.Form
	{
		#region const attributes

		/// <summary>
		/// Only cancelled is read and written under this lock; the other static fields are accessed
		/// from both threads without it.
		/// </summary>
		private static  object syncObj		  = new object();
		private static  bool   cancelled	  = false;	
		private static  bool   showcancelbutton = true;
		private static  bool   showtitle	  = true;	
		private static  bool   showmessage	  = true;
		private static  bool   removebackground = false;
		private static  string cancelbutton   = "";	
		private static	string title		  = "";	
		private static	string message		  = "";	

		private static	int	   progressvalue  = 0;		
		
		private static	string productNombre		  = "";	
		private static	string productPathMiniatura   = "";	
		/// <summary>
		/// Milliseconds before the fade starts, and the fade timer's interval. Both are copied into
		/// the timers only at load.
		/// </summary>
		private static	int    startdelay			  = 1500;
		private static	int    stepdelay			  = 50;

		/// <summary>
		/// Amount added to Opacity on each fade tick.
		/// </summary>
		private static	double opacitydelta			  = 0.1;

		/// <summary>
		/// Each Start call replaces parameters. Results are kept until SetResults is called again,
		/// so a run that never calls it leaves the previous run's results readable.
		/// </summary>
		private static object[] parameters			  = null;
		/// <summary>
		/// Starts true and changes only through Stop or AbortProgress, so it holds the last run's
		/// outcome until the next of those calls.
		/// </summary>
		private static bool processresult			  = true;
		private static object[] results				  = null;

		/// <summary>
		/// MoveForm sends these two values together to hand the window over to a system drag.
		/// </summary>
		private const int WM_SYSCOMMAND				  = 0x112;
		private const int MOUSE_MOVE				  = 0xF012;
		#endregion

		#region private attributes
		public  Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox pbProductThumbnail;

		private Infragistics.Win.Misc.UltraLabel lbProductName;
		private Infragistics.Win.Misc.UltraLabel lbMessage;

		private Infragistics.Win.Misc.UltraGroupBox gbControls;
		private System.Windows.Forms.Timer tmrStart;
		private System.Windows.Forms.Timer tmrFadding;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The job delegate. th is the thread that runs it, created in OnFormLoad; Abort relies on
		/// th, so it needs load to have run.
		/// </summary>
		private ProgressTemplateProcess run;
		private Thread th =	null;
		#endregion

		#region static members
		[System.Runtime.InteropServices.DllImportAttribute("user32.DLL", EntryPoint = "ReleaseCapture")]
		static extern void ReleaseCapture();
		[System.Runtime.InteropServices.DllImportAttribute("user32.DLL", EntryPoint = "SendMessage")]
		static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

		/// <summary>
		/// The form currently shown. It is set by Start after construction and cleared by Stop and
		/// AbortProgress; the Progress and Message setters touch the UI only while it is non-null.
		/// </summary>
		private static IDeskProgressTemplateForm wait;

		private delegate void BoolDelegate(bool boolvalue);
		private delegate void VoidDelegate();

		/// <summary>
		/// Returns null for a missing array or an out-of-range index instead of throwing.
		/// </summary>
		public static object GetParam(int index)
		{
			if ((parameters != null) && (index >=0) && (index < parameters.Length))
				return parameters[index];
			return null;
		}

		/// <summary>
		/// Follows the same bounds rule as GetParam and returns null outside the current results
		/// array.
		/// </summary>
		public static object GetResults(int index)
		{
			if ((results != null) && (index >=0) && (index < results.Length))
				return results[index];
			return null;
		}

		/// <summary>
		/// Replaces the whole results array. The caller reads it by index after Start returns.
		/// </summary>
		public static void SetResults(params object[] appResults)
		{
			results = appResults;
		}

		public static void Start(IWin32Window owner,ProgressTemplateProcess run, params object[] appParams)
		{
			// Parameters are stored before the form exists, because the job starts at load and
			// reads them through GetParam.
			parameters = appParams;
			// ShowDialog does not return until Stop or AbortProgress closes this form.
			wait = new IDeskProgressTemplateForm(new ProgressTemplateProcess(run));
			wait.ShowDialog(owner);
		}

		public static void Start(IWin32Window owner,string title,ProgressTemplateProcess run, params object[] appParams)
		{
			parameters = appParams;
			// The title passes through the static Title setter, so it also stays in effect for
			// later runs that do not pass one.
			wait = new IDeskProgressTemplateForm(title,new ProgressTemplateProcess(run));
			wait.ShowDialog(owner);
		}

		public static void Start(IWin32Window owner,string cancelbutton,string title,ProgressTemplateProcess run, params object[] appParams)
		{		
			parameters = appParams;
			// Passes an empty message, so this overload overwrites any message set earlier.
			wait = new IDeskProgressTemplateForm(cancelbutton,title,"",new ProgressTemplateProcess(run));
			wait.ShowDialog(owner);
		}

		public static void Start(IWin32Window owner,string cancelbutton,string title,string message,ProgressTemplateProcess run, params object[] appParams)
		{
			parameters = appParams;
			wait = new IDeskProgressTemplateForm(cancelbutton,title,message,new ProgressTemplateProcess(run));
			wait.ShowDialog(owner);
		}


		public static void Start(IWin32Window owner, int startdealay, int stepdelay, double opacitydelta, string cancelbutton,string title,string message,ProgressTemplateProcess run, params object[] appParams)
		{
			parameters = appParams;
			wait = new IDeskProgressTemplateForm(startdealay,stepdelay,opacitydelta,cancelbutton,title,message,new ProgressTemplateProcess(run));
			wait.ShowDialog(owner);
		}

		public static void Stop(bool processok) 
		{
			// Stop may be called from the job thread, so it re-enters itself on the form's UI
			// thread before Close. Clearing wait afterwards makes later Progress or Message sets
			// only store the value.
			if ((wait != null) && wait.InvokeRequired) {
				// Invoke blocks the calling thread until the UI-thread call, including Close, has
				// finished.
				wait.Invoke(new BoolDelegate(Stop),new object[] {processok});
			}
			else
			{
				processresult = processok;
				if (wait != null)
				{
					wait.Close();
					wait = null;
				}
			}
		}
		/// <summary>
		/// Ends the run by aborting the job thread before closing the form, for a job that will not
		/// stop by itself.
		/// </summary>
		public static void AbortProgress() 
		{
			if ((wait != null) && wait.InvokeRequired) {
				wait.Invoke(new VoidDelegate(AbortProgress));
			}
			else
			{
				// An aborted run always reports ProcessResult as false.
				processresult = false;
				if (wait != null)
				{
					// Thread.Abort raises a ThreadAbortException in the job thread, so the job's
					// code stops at whatever point it had reached.
					wait.Abort();
					wait.Close();
					wait = null;
				}
			}
		}



		public static bool ProcessResult
		{
			get { return processresult; }
		}

		/// <summary>
		/// Reads under the same lock that the cancel button's handler takes.
		/// </summary>
		public static bool Cancelled
		{
			get
			{
				bool resultado;
				lock (syncObj) 
				{ 
					resultado =  cancelled; 
				}
				return resultado;
			}
		}
		public static bool ShowCancelButton 
		{
			get { return showcancelbutton; }
			set { showcancelbutton = value; }
		}

		public static bool ShowTitle 
		{
			get { return showtitle; }
			set { showtitle = value; }
		}

		public static bool ShowMessage 
		{
			get { return showmessage; }
			set { showmessage = value; }
		}

		public static string Title 
		{
			get { return title; }
			set { title = value; }
		}

		/// <summary>
		/// Inside the constructors wait still holds its earlier value, because Start assigns the
		/// new form only after construction. Setting Message there therefore only stores the text,
		/// which OnFormLoad applies.
		/// </summary>
		public static string Message 
		{
			get { return message; }
			set 
			{ 
				message = value; 
				if (wait != null)
				{
					wait.UpdateValues();
				}
			}		
		}
		/// <summary>
		/// The value is stored unclamped and clamped only for display: Progress = -5 shows the
		/// bar's Minimum while the getter still returns -5.
		/// </summary>
		public static int Progress
		{
			get { return progressvalue; }
			set 
			{ 
				progressvalue =value;
				if (wait != null)
				{
					wait.UpdateValues();
				}
			}		
		}

		public static string CancelButton 
		{
			get { return cancelbutton; }
			set { cancelbutton = value; }
		}

		public static int StartDelay
		{
			get { return startdelay;}
			set { startdelay = value;}
		}
		public static int StepDelay
		{
			get { return stepdelay;}
			set { stepdelay = value;}
		}

		public static double OpacityDelta
		{
			get { return opacitydelta;}
			set { opacitydelta = value;}
		}

		/// <summary>
		/// Applied once at load through RemoveTheBackground.
		/// </summary>
		public static bool RemoveBackground
		{
			get { return removebackground;}
			set { removebackground = value;}
		}

		/// <summary>
		/// Shown in the product label at load. ProductPathMiniatura is the file that is loaded as
		/// the thumbnail.
		/// </summary>
		public static string ProductNombre
		{
			get	{ return productNombre;}
			set { productNombre = value;}
		}

		public static string ProductPathMiniatura
		{
			get { return productPathMiniatura;}
			set { productPathMiniatura = value;}
		}

		#endregion
		public System.Windows.Forms.Panel pnlHorizontalLine;		
		public System.Windows.Forms.Panel pnlFormTop;
		public System.Windows.Forms.Label lblFormCaption;
		private System.Windows.Forms.Panel pnlFormRight;
		private System.Windows.Forms.Panel pnlFormBottom;
		private System.Windows.Forms.Panel pnlFormLeft;
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgress;

		#region constructor
		/// <summary>
		/// InitializeComponent must run before AttachMouseMove, because the handlers are attached
		/// to controls created there.
		/// </summary>
		protected IDeskProgressTemplateForm()
		{
			InitializeComponent();
			AttachMouseMove();
		}

		protected IDeskProgressTemplateForm(ProgressTemplateProcess run)
		{
			InitializeComponent();
			AttachMouseMove();
			this.run = run;
		}
		protected IDeskProgressTemplateForm(string title,ProgressTemplateProcess run)
		{
			InitializeComponent();
			AttachMouseMove();
			this.run = run;
			Title = title;		
		}
		protected IDeskProgressTemplateForm(string cancelbutton,string title,string message,ProgressTemplateProcess run)
		{
			InitializeComponent();
			AttachMouseMove();
			this.run = run;
			CancelButton = cancelbutton;
			Title = title;		
			Message = message;
		}

		protected IDeskProgressTemplateForm(int startdealay, int stepdelay, double opacitydelta, string cancelbutton,string title,string message,ProgressTemplateProcess run)
		{
			InitializeComponent();
			AttachMouseMove();
			// A Windows Forms Timer rejects an Interval below 1, so non-positive delays become 1
			// ms. A non-positive step becomes 0.1 so the fade still climbs to full opacity.
			if (startdealay <=0) startdealay =1;
			if (stepdelay <=0) stepdelay =1;
			if (opacitydelta <=0) opacitydelta =0.1;
			this.run = run;
			StartDelay= startdealay;
			StepDelay= stepdelay;
			OpacityDelta = opacitydelta;
			CancelButton = cancelbutton;
			Title = title;		
			Message = message;
		}
		#endregion


		#region move
		private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Checking the global button state as well means the drag starts only while the left
			// button alone is held.
			if (e.Button == MouseButtons.Left && Control.MouseButtons == MouseButtons.Left)
				MoveForm();
		}

		private void MoveForm()
		{
			//Using Pinvoke to move the form without a titlebar
			ReleaseCapture();
			// Mouse capture is released first so the system move loop can take the mouse and drag
			// the borderless form.
			SendMessage(base.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
		}
		#endregion

		#region event handler

		private void OnFormLoad(object sender, System.EventArgs e)
		{
				// These values are read once here; later changes to the static settings reach the
				// form only through Message and Progress.
				this.Text = title;
				btnCancel.Text = cancelbutton;
				lblFormCaption.Text = title;
				lbMessage.Text = message;
				btnCancel.Visible = showcancelbutton;
				lbMessage.Visible = showmessage;

				lbProductName.Text = productNombre;
				// A missing or unreadable file falls back to the designer's default image.
				Bitmap imagen2 = TryLoadBitmap(productPathMiniatura);
				if (imagen2 != null)
				{
					pbProductThumbnail.Image = imagen2;
				}
				else
				{
					try {
						// An exception from assigning the default image is swallowed and the box
						// keeps its current image.
						pbProductThumbnail.Image = pbProductThumbnail.DefaultImage;
					} 
					catch{}
				}

				RemoveTheBackground();

				// This resets the flag so a cancel from an earlier run does not carry into this
				// one.
				cancelled = false;
				// The form stays invisible until the start delay passes, so a job that calls Stop
				// sooner never visibly flashes.
				this.Opacity = 0;
				tmrStart.Interval = startdelay;
				tmrFadding.Interval = stepdelay;
				tmrFadding.Enabled = false;
				tmrStart.Enabled = true;
				// The job runs on its own thread, started from Load, while ShowDialog blocks the
				// caller. The job must end the dialog itself by calling Stop or AbortProgress, or
				// the dialog stays open.
				th = new Thread(new ThreadStart(run));
				// Runs the job with the form already loaded, so calls to Stop or to the setters
				// from the job can marshal to this form.
				th.Start();

		}

		private void OnTimerFadding_Tick(object sender, System.EventArgs e)
		{
			try 
			{
				// Stopping the timer first means an exception or a finished fade leaves no tick
				// queued.
				tmrFadding.Enabled = false;
				// The fade timer is stopped on each tick and restarted only while opacity is below
				// 1. With a step of 0.1 every 50 ms, that is 10 ticks. After the 1500 ms start
				// delay, the form is fully shown about 2 s after load.
				if (this.Opacity < 1)
				{
					// Keeps Opacity within 0..1 when the step overshoots.
					if ((this.Opacity+opacitydelta) < 0)
					{
						this.Opacity = 0;
					}
					else if ((this.Opacity+opacitydelta) > 1)
					{
						this.Opacity = 1;
					}
					else 
					{
						this.Opacity = this.Opacity +opacitydelta;
					}
					this.Invalidate(true);
					tmrFadding.Enabled = true;
				}
			} 
			catch (Exception ex)
			{
				// The exception is discarded and the timer restarted, so the fade tries again on
				// the next tick.
				ex.ToString();
				tmrFadding.Enabled = true;
			}
		}

		/// <summary>
		/// The start timer fires once and then hands over to the fade timer.
		/// </summary>
		private void OnTimerStart_Tick(object sender, System.EventArgs e)
		{
			try 
			{
				// Turning the start timer off makes it fire only once per load.
				tmrStart.Enabled = false;
				tmrFadding.Enabled = true;
			} 
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// This only raises the flag. The job must poll Cancelled and call Stop itself.
		/// </summary>
		private void OnButtonCancel_Click(object sender, System.EventArgs e)
		{
			lock (syncObj) 
			{ 
				cancelled =  true; 
			}
		}
		#endregion

		#region code
		/// <summary>
		/// Only the form background, the top panel, the caption, the group box and the message
		/// label start a drag; clicks on the other controls do not move the form.
		/// </summary>
		private void AttachMouseMove() 
		{
			this.MouseMove += new MouseEventHandler(this.OnMouseMove);
			pnlFormTop.MouseMove += new MouseEventHandler(this.OnMouseMove);;
			lblFormCaption.MouseMove += new MouseEventHandler(this.OnMouseMove);;

			gbControls.MouseMove += new MouseEventHandler(this.OnMouseMove);
			lblFormCaption.MouseMove += new MouseEventHandler(this.OnMouseMove);
			lbMessage.MouseMove += new MouseEventHandler(this.OnMouseMove);
		}
        #endregion

        /// <summary>
        /// Message and progress are pushed together, so setting either one refreshes both. The
        /// check uses wait rather than this, so it needs wait to refer to this form.
        /// </summary>
        private void UpdateValues() 
		{
			// Progress and Message setters run on the job thread, so the update is marshalled to
			// the UI thread.
			if ((wait != null) && wait.InvokeRequired) 
			{
				wait.Invoke(new VoidDelegate(UpdateValues));
				return;
			}
			else
			{
				lbMessage.Text = message;
				// Out-of-range progress is clamped to the bar's Minimum..Maximum.
				if (progressvalue >= pbProgress.Maximum) 
				{
					// Each branch assigns Value once and returns, keeping the value inside the
					// bar's range in all three cases.
					pbProgress.Value = pbProgress.Maximum;
					return;
				}
				else if (progressvalue <= pbProgress.Minimum) 
				{
					pbProgress.Value = pbProgress.Minimum;
					return;
				}
				else 
				{
					pbProgress.Value =  progressvalue;
					return;
				}
			}
		}


		/// <summary>
		/// Clears the group box's background image only when RemoveBackground is set. Once cleared,
		/// it stays cleared for this form.
		/// </summary>
		public void RemoveTheBackground()
		{
			if (removebackground)
			{
				gbControls.Appearance.ImageBackground = null;
			}
		}

		public void Abort() 
		{
			th.Abort();
		}

		/// <summary>
		/// Both timers were created with components, so disposing it also disposes them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls with no border and Opacity 0, which is why dragging goes through
		/// MoveForm and the fade starts from invisible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IDeskProgressTemplateForm));
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.tmrStart = new System.Windows.Forms.Timer(this.components);
			this.tmrFadding = new System.Windows.Forms.Timer(this.components);
			this.lbMessage = new Infragistics.Win.Misc.UltraLabel();
			this.lbProductName = new Infragistics.Win.Misc.UltraLabel();
			this.gbControls = new Infragistics.Win.Misc.UltraGroupBox();
			this.pbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.pnlHorizontalLine = new System.Windows.Forms.Panel();
			this.pnlFormTop = new System.Windows.Forms.Panel();
			this.lblFormCaption = new System.Windows.Forms.Label();
			this.pnlFormRight = new System.Windows.Forms.Panel();
			this.pnlFormBottom = new System.Windows.Forms.Panel();
			this.pnlFormLeft = new System.Windows.Forms.Panel();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.pbProductThumbnail = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.gbControls)).BeginInit();
			this.gbControls.SuspendLayout();
			this.pnlFormTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// tmrStart
			// 
			this.tmrStart.Tick += new System.EventHandler(this.OnTimerStart_Tick);
			// 
			// tmrFadding
			// 
			this.tmrFadding.Tick += new System.EventHandler(this.OnTimerFadding_Tick);
			// 
			// lbMessage
			// 
			appearance1.FontData.Name = "Verdana";
			appearance1.FontData.SizeInPoints = 8F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Top;
			this.lbMessage.Appearance = appearance1;
			this.lbMessage.BackColor = System.Drawing.Color.Transparent;
			this.lbMessage.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbMessage.Location = new System.Drawing.Point(230, 106);
			this.lbMessage.Name = "lbMessage";
			this.lbMessage.Size = new System.Drawing.Size(336, 14);
			this.lbMessage.TabIndex = 5;
			this.lbMessage.Text = ".";
			// 
			// lbProductName
			// 
			appearance2.FontData.Name = "Verdana";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lbProductName.Appearance = appearance2;
			this.lbProductName.BackColor = System.Drawing.Color.Transparent;
			this.lbProductName.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbProductName.Location = new System.Drawing.Point(230, 52);
			this.lbProductName.Name = "lbProductName";
			this.lbProductName.Size = new System.Drawing.Size(336, 14);
			this.lbProductName.TabIndex = 5;
			this.lbProductName.Text = ".";
			// 
			// gbControls
			// 
			this.gbControls.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BorderLocked;
			this.gbControls.Controls.Add(this.btnCancel);
			this.gbControls.Controls.Add(this.lbProductName);
			this.gbControls.Controls.Add(this.pbProgress);
			this.gbControls.Controls.Add(this.pnlHorizontalLine);
			this.gbControls.Controls.Add(this.lbMessage);
			this.gbControls.Controls.Add(this.pbProductThumbnail);
			this.gbControls.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gbControls.Location = new System.Drawing.Point(4, 33);
			this.gbControls.Name = "gbControls";
			this.gbControls.Size = new System.Drawing.Size(608, 225);
			this.gbControls.SupportThemes = false;
			this.gbControls.TabIndex = 7;
			// 
			// pbProgress
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			this.pbProgress.Appearance = appearance3;
			this.pbProgress.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(95)), ((System.Byte)(105)));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.pbProgress.FillAppearance = appearance4;
			this.pbProgress.Location = new System.Drawing.Point(230, 74);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.SegmentWidth = 15;
			this.pbProgress.Size = new System.Drawing.Size(336, 23);
			this.pbProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
			this.pbProgress.SupportThemes = false;
			this.pbProgress.TabIndex = 20;
			this.pbProgress.Text = "[Formatted]";
			// 
			// pnlHorizontalLine
			// 
			this.pnlHorizontalLine.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.pnlHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(212)), ((System.Byte)(216)));
			this.pnlHorizontalLine.Location = new System.Drawing.Point(2, 168);
			this.pnlHorizontalLine.Name = "pnlHorizontalLine";
			this.pnlHorizontalLine.Size = new System.Drawing.Size(616, 1);
			this.pnlHorizontalLine.TabIndex = 23;
			// 
			// pnlFormTop
			// 
			this.pnlFormTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFormTop.BackgroundImage")));
			this.pnlFormTop.Controls.Add(this.lblFormCaption);
			this.pnlFormTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
			this.pnlFormTop.Name = "pnlFormTop";
			this.pnlFormTop.Size = new System.Drawing.Size(608, 30);
			this.pnlFormTop.TabIndex = 27;
			// 
			// lblFormCaption
			// 
			this.lblFormCaption.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.lblFormCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblFormCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFormCaption.ForeColor = System.Drawing.Color.White;
			this.lblFormCaption.Location = new System.Drawing.Point(8, 7);
			this.lblFormCaption.Name = "lblFormCaption";
			this.lblFormCaption.Size = new System.Drawing.Size(592, 16);
			this.lblFormCaption.TabIndex = 18;
			this.lblFormCaption.Text = "Descargando plantilla diseño";
			this.lblFormCaption.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// pnlFormRight
			// 
			this.pnlFormRight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(94)), ((System.Byte)(104)));
			this.pnlFormRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlFormRight.Location = new System.Drawing.Point(612, 0);
			this.pnlFormRight.Name = "pnlFormRight";
			this.pnlFormRight.Size = new System.Drawing.Size(4, 260);
			this.pnlFormRight.TabIndex = 26;
			// 
			// pnlFormBottom
			// 
			this.pnlFormBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(94)), ((System.Byte)(104)));
			this.pnlFormBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFormBottom.Location = new System.Drawing.Point(4, 260);
			this.pnlFormBottom.Name = "pnlFormBottom";
			this.pnlFormBottom.Size = new System.Drawing.Size(612, 4);
			this.pnlFormBottom.TabIndex = 25;
			// 
			// pnlFormLeft
			// 
			this.pnlFormLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(77)), ((System.Byte)(94)), ((System.Byte)(104)));
			this.pnlFormLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlFormLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlFormLeft.Name = "pnlFormLeft";
			this.pnlFormLeft.Size = new System.Drawing.Size(4, 264);
			this.pnlFormLeft.TabIndex = 24;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.FontData.BoldAsString = "False";
			appearance5.FontData.SizeInPoints = 8F;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(103)), ((System.Byte)(119)), ((System.Byte)(128)));
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
			appearance5.ImageHAlign = Infragistics.Win.HAlign.Left;
			appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.btnCancel.Appearance = appearance5;
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatMode = true;
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			appearance6.FontData.BoldAsString = "False";
			appearance6.FontData.Name = "Arial";
			appearance6.FontData.SizeInPoints = 8F;
			appearance6.ForeColor = System.Drawing.Color.White;
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			this.btnCancel.HotTrackAppearance = appearance6;
			this.btnCancel.HotTracking = true;
			this.btnCancel.ImageSize = new System.Drawing.Size(33, 28);
			this.btnCancel.Location = new System.Drawing.Point(212, 186);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowFocusRect = false;
			this.btnCancel.ShowOutline = false;
			this.btnCancel.Size = new System.Drawing.Size(184, 28);
			this.btnCancel.SupportThemes = false;
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "Cancelar";
			this.btnCancel.Click += new System.EventHandler(this.OnButtonCancel_Click);
			// 
			// pbProductThumbnail
			// 
			appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.pbProductThumbnail.Appearance = appearance7;
			this.pbProductThumbnail.BorderShadowColor = System.Drawing.Color.Empty;
			this.pbProductThumbnail.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.pbProductThumbnail.DefaultImage = ((System.Drawing.Image)(resources.GetObject("pbProductThumbnail.DefaultImage")));
			this.pbProductThumbnail.FlatMode = true;
			this.pbProductThumbnail.Location = new System.Drawing.Point(32, 16);
			this.pbProductThumbnail.Name = "pbProductThumbnail";
			this.pbProductThumbnail.Size = new System.Drawing.Size(140, 140);
			this.pbProductThumbnail.SupportThemes = false;
			this.pbProductThumbnail.TabIndex = 28;
			// 
			// IDeskProgressTemplateForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(616, 264);
			this.Controls.Add(this.pnlFormTop);
			this.Controls.Add(this.pnlFormRight);
			this.Controls.Add(this.pnlFormBottom);
			this.Controls.Add(this.pnlFormLeft);
			this.Controls.Add(this.gbControls);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "IDeskProgressTemplateForm";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IDeskProgressTemplateForm";
			this.TransparencyKey = System.Drawing.Color.Gainsboro;
			this.Load += new System.EventHandler(this.OnFormLoad);
			((System.ComponentModel.ISupportInitialize)(this.gbControls)).EndInit();
			this.gbControls.ResumeLayout(false);
			this.pnlFormTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region A V Z attribute management

		/// <summary>
		/// Returns null when the file does not exist or cannot be loaded as a bitmap.
		/// </summary>
		private Bitmap TryLoadBitmap(string path)
		{
			// File.Exists returns false for a null or missing path, and the bitmap is not
			// attempted.
			if (File.Exists(path))
			{
				try 
				{
					if (File.Exists(path))
					{
						// A Bitmap loaded from a path keeps the file open for as long as the
						// bitmap is alive.
						Bitmap imagen2 = new Bitmap(path);
						return imagen2;
					}
				}
				catch (Exception e)
				{
					// Any load error is discarded, and the method falls through to return null.
					e.ToString();
				}
			}
			return null;
		}		

		#endregion
	}
}
