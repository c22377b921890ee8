/*
 * Shows a borderless modal waiting dialog while a caller-supplied delegate runs on a background
 * thread. A static Start overload stores the parameters, builds the single instance held in wait,
 * and blocks in ShowDialog. The worker reads GetParam, polls Cancelled, stores output with
 * SetResults and ends with Stop or AbortProgress, which marshal to the UI thread and close the
 * form. The form fades in: after StartDelay ms tmrStart hands over to tmrFadding, which raises
 * opacity by OpacityDelta every StepDelay ms. All settings are static, so they carry over to later
 * shows.
 */
namespace fenvavik.CommonControls {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Threading;

	public class IDeskWaitForm : Form
	{
		private delegate void BoolDelegate(bool boolvalue);
		private delegate void VoidDelegate();
        private Fenvavik.Controles.WaitControl2 waitControl21;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraLabel lbMessage;
		private Infragistics.Win.Misc.UltraLabel lbTitle;
        private Infragistics.Win.Misc.UltraGroupBox gbControls;
		private System.Windows.Forms.Timer tmrStart;
		private System.Windows.Forms.Timer tmrFadding;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Guards cancelled, which the cancel button writes on the UI thread and the worker reads
		/// through Cancelled.
		/// </summary>
		private static object syncObj = new object();
		private static bool cancelled = false;

		private WaitProcess run;
		private static bool showcancelbutton = true;
		private static bool showtitle = true;
		private static bool showmessage = true;
		private static bool removebackground = false;
		private static string cancelbutton = "";
		private static string title = "";
		private static string message = "";
		private static int startdelay = 1500;
		private static int stepdelay = 50;
		private static double opacitydelta = 0.1;
		private static object[] parameters = null;
		private static bool processresult = true;
		/// <summary>
		/// Start never clears this, so a run that skips SetResults still sees the previous run's
		/// results.
		/// </summary>
		private static object[] results = null;

		private System.Threading.Thread th;

		/// <summary>
		/// The dialog currently shown; Stop and AbortProgress reset it to null.
		/// </summary>
		static IDeskWaitForm wait;




		/// <summary>
		/// Returns null when the index is outside 0..Length-1, e.g. one parameter passed and
		/// GetParam(1) requested.
		/// </summary>
		static public object GetParam(int index) {
			if (parameters != null && index>=0 && index<parameters.Length)
				return parameters[index];
			else
                return null;
		}


		static public object GetResults(int index) {
			if (results != null && index>=0 && index<results.Length) 
				return results[index];
			else
				return null;
		}


		static public void SetResults(params object[] appResults) {
			results = appResults;
		}



		/// <summary>
		/// ShowDialog blocks until the form closes. The cancel button only sets Cancelled, so the
		/// worker must still call Stop or AbortProgress.
		/// </summary>
		static public void Start(System.Windows.Forms.IWin32Window owner, WaitProcess run, params object[] appParams) {
			parameters = appParams;
			wait = new IDeskWaitForm(run);
			wait.ShowDialog(owner);
		}


		static public void Start(System.Windows.Forms.IWin32Window owner, string title, WaitProcess run, params object[] appParams) {
			parameters = appParams;
            wait = new IDeskWaitForm(title, run);
			wait.ShowDialog(owner);
		}


		static public void Start(System.Windows.Forms.IWin32Window owner, string cancelbutton, string title, WaitProcess run, params object[] appParams) {
			parameters = appParams;
            wait = new IDeskWaitForm(cancelbutton, title, "", run);
			wait.ShowDialog(owner);
		}


		static public void Start(System.Windows.Forms.IWin32Window owner, string cancelbutton, string title, string message, WaitProcess run, params object[] appParams) {
			parameters = appParams;
            wait = new IDeskWaitForm(cancelbutton, title, message, run);
			wait.ShowDialog(owner);
		}

		static public void Start(System.Windows.Forms.IWin32Window owner, int startdealay, int stepdelay, double opacitydelta, string cancelbutton, string title, string message, WaitProcess run, params object[] appParams) {
			parameters = appParams;
            wait = new IDeskWaitForm(startdealay, stepdelay, opacitydelta, cancelbutton, title, message, run);
			wait.ShowDialog(owner);
		}


		/// <summary>
		/// From the worker thread this re-enters itself on the UI thread through Invoke and waits
		/// for it. processresult is set before Close so ProcessResult is ready when ShowDialog
		/// returns.
		/// </summary>
		static public void Stop(bool processok) {

            if (wait != null && wait.InvokeRequired)
            {
                wait.Invoke(new BoolDelegate(Stop), processok);
                return;
            }

			processresult = processok;
			if (wait != null) {
				wait.Close();
				wait = null;
			}
		}


		/// <summary>
		/// Aborts the worker thread before closing and always reports a failed result.
		/// </summary>
		static public void AbortProgress() {
            if (wait != null && wait.InvokeRequired)
            {
                wait.Invoke(new VoidDelegate(AbortProgress));
                return;
            }

			processresult = false;
			if (wait != null) {
				wait.Abort();
				wait.Close();
				wait = null;
			}
		}


		static public bool ProcessResult {
			get {
				return processresult;
			}
		}


		/// <summary>
		/// Reset to false in OnFormLoad on every show.
		/// </summary>
		static public bool Cancelled {
			get {
                bool encancelado;
                lock (syncObj)
                {
                    encancelado = cancelled;
                }
                return encancelado;
            }
		}


		static public bool ShowCancelButton {
			get {
				return showcancelbutton;
			}
			set {
				showcancelbutton = value;
			}
		}


		static public bool ShowTitle {
			get {
				return showtitle;
			}
			set {
				showtitle = value;
			}
		}


		static public bool ShowMessage {
			get {
				return showmessage;
			}
			set {
				showmessage = value;
			}
		}


		static public string Title {
			get {
				return title;
			}
			set {
				title = value;
			}
		}


		/// <summary>
		/// Unlike the other settings, which are read only at load, this setter pushes the new text
		/// into an open dialog.
		/// </summary>
		static public string Message {
			get {
				return message;
			}
			set {
				message = value;
                if (wait != null) {
                    wait.UpdateValues();
                }
			}
		}


		static public string CancelButton {
			get {
				return cancelbutton;
			}
			set {
				cancelbutton = value;
			}
		}


		static public int StartDelay {
			get {
				return startdelay;
			}
			set {
				startdelay = value;
			}
		}


		static public int StepDelay {
			get {
				return stepdelay;
			}
			set {
				stepdelay = value;
			}
		}


		static public double OpacityDelta {
			get {
				return opacitydelta;
			}
			set {
				opacitydelta = value;
			}
		}


		static public bool RemoveBackground {
			get {
				return removebackground;
			}
			set {
				removebackground = value;
			}
		}


        protected IDeskWaitForm()
        {
            InitializeComponent();

        }

        protected IDeskWaitForm(WaitProcess run) {
			InitializeComponent();
			this.run = run;
		}


        protected IDeskWaitForm(string title, WaitProcess run) {
			InitializeComponent();
			this.run = run;
			Title = title;
		}


		protected IDeskWaitForm(string cancelbutton, string title, string message, WaitProcess run) {
			InitializeComponent();
			this.run = run;
			CancelButton = cancelbutton;
			Title = title;
			Message = message;
		}


		/// <summary>
		/// Non-positive values are replaced before storing, e.g. (0, -5, 0) gives StartDelay 1,
		/// StepDelay 1 and OpacityDelta 0.1.
		/// </summary>
		protected IDeskWaitForm(int startdealay, int stepdelay, double opacitydelta, string cancelbutton, string title, string message, WaitProcess run) {
			InitializeComponent();

			if (startdealay <= 0)
				startdealay = 1;
			if (stepdelay <= 0)
				stepdelay = 1;
			if (opacitydelta <= 0)
				opacitydelta = 0.1;

			this.run = run;
			StartDelay = startdealay;
			StepDelay = stepdelay;
			OpacityDelta = opacitydelta;
			CancelButton = cancelbutton;
			Title = title;
			Message = message;
		}

		/// <summary>
		/// Labels, timers and the cancelled flag are all set before the worker thread starts, which
		/// is the last step.
		/// </summary>
		private void OnFormLoad(object sender, EventArgs e) {
			btnCancel.Text = cancelbutton;
			lbTitle.Text = title;
			lbMessage.Text = message;

			btnCancel.Visible = showcancelbutton;
			lbTitle.Visible = showtitle;
			lbMessage.Visible = showmessage;

			RemoveTheBackground();

			cancelled = false;
			Opacity = 0;
			tmrStart.Interval = startdelay;
			tmrFadding.Interval = stepdelay;
			tmrFadding.Enabled = false;
			tmrStart.Enabled = true;
            th = new System.Threading.Thread(new System.Threading.ThreadStart(run));
			th.Start();
		}


		/// <summary>
		/// The timer is switched off for the step and back on only while Opacity is below 1, so
		/// fading stops at full opacity. With delta 0.1 and step 50 this takes about 10 ticks,
		/// roughly 500 ms after the start delay. Clamping keeps Opacity within 0..1, even for a
		/// negative delta set through OpacityDelta.
		/// </summary>
		private void OnTimerFadding_Tick(object sender, System.EventArgs e) {
			try {
				tmrFadding.Enabled = false;
				if (Opacity < 1) {
					if (Opacity + opacitydelta < 0) 
						Opacity = 0;
					else if (Opacity + opacitydelta > 1) 
						Opacity = 1;
					else 
						Opacity += opacitydelta;

					Invalidate(true);
					tmrFadding.Enabled = true;
				}
			}
			catch (Exception ex) {
				ex.ToString();
				tmrFadding.Enabled = true;
			}
		}


		/// <summary>
		/// Fires once: it turns itself off and hands over to the fade timer.
		/// </summary>
		private void OnTimerStart_Tick(object sender, System.EventArgs e) {
			try {
				tmrStart.Enabled = false;
				tmrFadding.Enabled = true;
			}
			catch (Exception ex) {
                ex.ToString();
			}
		}


		private void OnButtonCancel_Click(object sender, System.EventArgs e) {
			lock(syncObj) {
				cancelled = true;
			}
		}


		/// <summary>
		/// Marshals to the UI thread when needed, then shows the new message and keeps the spinner
		/// animating.
		/// </summary>
		private void UpdateValues() {
            if (wait.InvokeRequired)
            {
                wait.Invoke(new VoidDelegate(UpdateValues));
                return;
            }
            lbMessage.Text = message;
            waitControl21.AnimacionActivada = true;
		}


        /// <summary>
        /// Applied only at load, so changing RemoveBackground while the dialog is shown has no
        /// effect until the next show.
        /// </summary>
        public void RemoveTheBackground() {
            if (removebackground)
                gbControls.Appearance.ImageBackground = null;
        }


        public void Abort() {
            th.Abort();
        }



		/// <summary>
		/// components owns both timers, so disposing it stops them.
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


		/// <summary>
		/// TransparencyKey matches BackColor, so the form's own background is see-through and only
		/// the group box image and its controls show. Opacity starts at 0 for the fade-in.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IDeskWaitForm));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.tmrStart = new System.Windows.Forms.Timer(this.components);
            this.tmrFadding = new System.Windows.Forms.Timer(this.components);
            this.waitControl21 = new Fenvavik.Controles.WaitControl2();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.lbMessage = new Infragistics.Win.Misc.UltraLabel();
            this.lbTitle = new Infragistics.Win.Misc.UltraLabel();
            this.gbControls = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gbControls)).BeginInit();
            this.gbControls.SuspendLayout();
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
            // waitControl21
            // 
            this.waitControl21.AnimacionActivada = true;
            this.waitControl21.BackColor = System.Drawing.Color.Transparent;
            this.waitControl21.BigBase = 7;
            this.waitControl21.CantidadRayos = 32;
            this.waitControl21.ColorRayoActivo = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.waitControl21.ColorRayoInactivo = System.Drawing.Color.White;
            this.waitControl21.GrosorRayo = 10;
            this.waitControl21.IntervaloAnimacion = 120;
            this.waitControl21.Location = new System.Drawing.Point(73, 63);
            this.waitControl21.Name = "waitControl21";
            this.waitControl21.RadioExterior = 34;
            this.waitControl21.RadioInterior = 15;
            this.waitControl21.Size = new System.Drawing.Size(80, 80);
            this.waitControl21.SmallBase = 4;
            this.waitControl21.TabIndex = 3;
            this.waitControl21.Text = "waitControl21";
            // 
            // btnCancel
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.FontData.Name = "Verdana";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnCancel.Appearance = appearance1;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(0)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Verdana";
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnCancel.HotTrackAppearance = appearance2;
            this.btnCancel.HotTracking = true;
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnCancel.Location = new System.Drawing.Point(34, 189);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.ShapeImage")));
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.ShowOutline = false;
            this.btnCancel.Size = new System.Drawing.Size(162, 24);
            this.btnCancel.SupportThemes = false;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.Click += new System.EventHandler(this.OnButtonCancel_Click);
            // 
            // lbMessage
            // 
            appearance3.FontData.Name = "Verdana";
            appearance3.FontData.SizeInPoints = 8F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Top;
            this.lbMessage.Appearance = appearance3;
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(0)));
            this.lbMessage.Location = new System.Drawing.Point(26, 152);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(175, 22);
            this.lbMessage.TabIndex = 5;
            this.lbMessage.Text = "Undefined";
            // 
            // lbTitle
            // 
            appearance4.FontData.Name = "Verdana";
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
            appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lbTitle.Appearance = appearance4;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(0)));
            this.lbTitle.Location = new System.Drawing.Point(9, 5);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(208, 40);
            this.lbTitle.TabIndex = 5;
            this.lbTitle.Text = ".";
            // 
            // gbControls
            // 
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.gbControls.Appearance = appearance5;
            this.gbControls.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Custom;
            this.gbControls.Controls.Add(this.btnCancel);
            this.gbControls.Controls.Add(this.lbMessage);
            this.gbControls.Controls.Add(this.lbTitle);
            this.gbControls.Controls.Add(this.waitControl21);
            this.gbControls.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.gbControls.Location = new System.Drawing.Point(0, 0);
            this.gbControls.Name = "gbControls";
            this.gbControls.Size = new System.Drawing.Size(226, 226);
            this.gbControls.SupportThemes = false;
            this.gbControls.TabIndex = 7;
            // 
            // IDeskWaitForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(226, 226);
            this.Controls.Add(this.gbControls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IDeskWaitForm";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IDeskWaitForm";
            this.TransparencyKey = System.Drawing.Color.Gainsboro;
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.gbControls)).EndInit();
            this.gbControls.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
