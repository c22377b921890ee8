using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Globalization;
using fenvavik.utils;
using fenvavik.utils.MultiLanguage;
using System.Collections.Generic;
using System.Threading;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// IComparer that orders LanguageDescription items by their description text.
	/// </summary>
	public class SortLanguage : IComparer
	{
		public int Compare(object x, object y)
		{
			// Anything that is not a LanguageDescription compares equal to everything.
			if ((x != null) && (x is LanguageDescription) && (y != null) && (y is LanguageDescription))
			{
				LanguageDescription a = (LanguageDescription)x;
				LanguageDescription b = (LanguageDescription)y;
				// Sorts by langDesc, ignoring case, using the current UI culture.
				return string.Compare(a.langDesc, b.langDesc, true, CultureInfo.CurrentUICulture);
			}
			return 0;
		}
	}

	/// <summary>
	/// Summary description for IDeskProgressForm.
	/// </summary>
	public class IDeskProgressForm : System.Windows.Forms.Form
	{
		#region PANEL
		/// <summary>
		/// Mensaje
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel lbMessage;

		/// <summary>
		/// titulo
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel lbTitle;

		/// <summary>
		/// grupo de controles
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox gbControls;

		/// <summary>
		/// temporizador de inicio
		/// </summary>
		private System.Windows.Forms.Timer tmrStart;

		/// <summary>
		/// temporizador de aparicion
		/// </summary>
		private System.Windows.Forms.Timer tmrFadding;

		/// <summary>
		/// cancelar
		/// </summary>
		private Infragistics.Win.Misc.UltraButton btnCancel;

		/// <summary>
		/// container
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// delegado que se ejecuta
		/// </summary>
		private ProgressProcess run;

		/// <summary>
		/// hilo del proceso
		/// </summary>
		private System.Threading.Thread th;

		/// <summary>
		/// ventana de espera actual
		/// </summary>
		private static IDeskProgressForm wait;

		/// <summary>
		/// horiontal line area form
		/// </summary>
		public System.Windows.Forms.Panel pnlHorizontalLine;

		/// <summary>
		/// top area form
		/// </summary>
		public System.Windows.Forms.Panel pnlFormTop;

		/// <summary>
		/// caption form
		/// </summary>
		public System.Windows.Forms.Label lblFormCaption;

		/// <summary>
		/// border right form
		/// </summary>
		private System.Windows.Forms.Panel pnlFormRight;

		/// <summary>
		/// border bottom form
		/// </summary>
		private System.Windows.Forms.Panel pnlFormBottom;

		/// <summary>
		/// border left form
		/// </summary>
		private System.Windows.Forms.Panel pnlFormLeft;

		/// <summary>
		/// progress bar
		/// </summary>
		public Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbProgress;

		[DllImport("user32.DLL", EntryPoint="ReleaseCapture")]

		private static extern void ReleaseCapture();

		[DllImport("user32.DLL", EntryPoint="SendMessage")]

		private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

		#endregion

		#region WAIT STATIC

		/// <summary>
		/// thread sync
		/// </summary>
		private static object syncObj = new object();

		/// <summary>
		/// es cancelada la ventana de espera
		/// </summary>
		private static bool cancelled = false;

		/// <summary>
		/// es cancelada la ventana de espera
		/// </summary>
		public static bool Cancelled
		{
			get
			{
                bool a;
                // The same lock is taken by the cancel button on the UI thread, and the task
                // thread reads this flag while polling.
                Monitor.Enter(syncObj);
                try
                {
                    a = cancelled;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
                return a;
			}
		}

		/// <summary>
		/// boton de cancelar
		/// </summary>
		private static bool showcancelbutton = true;

		/// <summary>
		/// boton de cancelar
		/// </summary>
		public static bool ShowCancelButton
		{
			get
			{
				return showcancelbutton;
			}
			set
			{
				showcancelbutton = value;
			}
		}


		/// <summary>
		/// titulo
		/// </summary>
		private static bool showtitle = true;

		/// <summary>
		/// titulo
		/// </summary>
		public static bool ShowTitle
		{
			get
			{
				return showtitle;
			}
			set
			{
				showtitle = value;
			}
		}

		/// <summary>
		/// mensaje
		/// </summary>
		private static bool showmessage = true;

		/// <summary>
		/// mensaje
		/// </summary>
		public static bool ShowMessage
		{
			get
			{
				return showmessage;
			}
			set
			{
				showmessage = value;
			}
		}

		/// <summary>
		/// eliminar el fondo de la ventana de espera
		/// </summary>
		private static bool removebackground = false;

		/// <summary>
		/// texto del boton cancelar de la ventana de espera
		/// </summary>
		private static string cancelbutton = "";

		/// <summary>
		/// titulo de la ventana de espera
		/// </summary>
		private static string title = "";

		/// <summary>
		/// titulo de la ventana de espera
		/// </summary>
		public static string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		/// <summary>
		/// mensaje de la ventana de espera
		/// </summary>
		private static string message = "";

		/// <summary>
		/// mensaje de la ventana de espera
		/// </summary>
		public static string Message
		{
			get
			{
				return message;
			}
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
		/// progreso de la ventana de espera
		/// </summary>
		private static int progressvalue = 0;

		/// <summary>
		/// progreso de la ventana de espera
		/// </summary>
		public static int Progress
		{
			get
			{
				return progressvalue;
			}
			set
			{
				progressvalue = value;
				if (wait != null)
				{
					wait.UpdateValues();
				}
			}
		}

		/// <summary>
		/// texto del boton cancelar de la ventana de espera
		/// </summary>
		public static string CancelButton
		{
			get
			{
				return cancelbutton;
			}
			set
			{
				cancelbutton = value;
			}
		}

		/// <summary>
		/// espera inicial en milisegundos antes de que se muestre el cuadro de dialogo
		/// </summary>
		private static int startdelay = 1500;

		/// <summary>
		/// espera inicial en milisegundos antes de que se muestre el cuadro de dialogo
		/// </summary>
		public static int StartDelay
		{
			get
			{
				return startdelay;
			}
			set
			{
				startdelay = value;
			}
		}

		/// <summary>
		/// cuantas milisegundos se esperan para que cada que se actualicen los valores de opacity
		/// </summary>
		private static int stepdelay = 50;

		/// <summary>
		/// cuantas milisegundos se esperan para que cada que se actualicen los valores de opacity
		/// </summary>
		public static int StepDelay
		{
			get
			{
				return stepdelay;
			}
			set
			{
				stepdelay = value;
			}
		}

		/// <summary>
		/// cuanto varia la opacidad cada vez que se muestra siguente cuadro de aparicion
		/// </summary>
		private static double opacitydelta = 0.1;

		/// <summary>
		/// cuanto varia la opacidad cada vez que se muestra siguente cuadro de aparicion
		/// </summary>
		public static double OpacityDelta
		{
			get
			{
				return opacitydelta;
			}
			set
			{
				opacitydelta = value;
			}
		}

		/// <summary>
		/// eliminar el fondo de la ventana de espera
		/// </summary>
		public static bool RemoveBackground
		{
			get
			{
				return removebackground;
			}
			set
			{
				removebackground = value;
			}
		}

		/// <summary>
		/// parametros a recibir por el proceso de espera
		/// </summary>
		private static object[] parameters = null;

		/// <summary>
		/// parametros a recibir por el proceso de espera
		/// </summary>
		public static object GetParam(int index)
		{
			// Returns null when no parameters were given or the index is out of range. A Start
			// call with no extra arguments passes an empty array rather than null.
			if ((parameters != null) && (index >= 0) && (index < parameters.Length))
			{
				return parameters[index];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// resultado del proceso
		/// </summary>
		private static bool processresult = true;

		/// <summary>
		/// resultado del proceso
		/// </summary>
		public static bool ProcessResult
		{
			// Start does not reset this, so it holds whatever the last Stop or AbortProgress set.
			get
			{
				return processresult;
			}
		}

		/// <summary>
		/// resultados y parametros a recibir por la ventana de espera
		/// </summary>
		private static object[] results = null;

		/// <summary>
		/// resultados a recibir de la ventana de espera
		/// </summary>
		public static object GetResults(int index)
		{
			if ((results != null) && (index >= 0) && (index < results.Length))
			{
				return results[index];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// parametros a recibir por la ventana de espera
		/// </summary>
		public static void SetResults(params object[] appResults)
		{
			// Results are static and stay until the next SetResults, so they carry over between
			// dialogs.
			results = appResults;
		}

		#endregion

		#region START

		/// <summary>
		/// muestra la ventana de espera
		/// </summary>
		/// <param name="owner">ventana padre</param>
		/// <param name="run">delegado que se ejecuta</param>
		/// <param name="appParams">parametros del proceso</param>
		public static void Start(IWin32Window owner, ProgressProcess run, params object[] appParams)
		{
			// Parameters are stored before ShowDialog so the task can read them through GetParam.
			// ShowDialog blocks until Stop or AbortProgress closes the form, after which
			// ProcessResult and GetResults can be read.
			parameters = appParams;
			wait = new IDeskProgressForm(new ProgressProcess(run));
			wait.ShowDialog(owner);
		}

		/// <summary>
		/// muestra la ventana de espera
		/// </summary>
		/// <param name="owner">ventana padre</param>
		/// <param name="title">titulo</param>
		/// <param name="run">delegado que se ejecuta</param>
		/// <param name="appParams">parametros del proceso</param>
		public static void Start(IWin32Window owner, string title, ProgressProcess run, params object[] appParams)
		{
			parameters = appParams;
			wait = new IDeskProgressForm(title, new ProgressProcess(run));
			wait.ShowDialog(owner);
		}

		/// <summary>
		/// muestra la ventana de espera
		/// </summary>
		/// <param name="owner">ventana padre</param>
		/// <param name="cancelbutton">texto del boton cancelar</param>
		/// <param name="title">titulo</param>
		/// <param name="run">delegado que se ejecuta</param>
		/// <param name="appParams">parametros del proceso</param>
		public static void Start(IWin32Window owner, string cancelbutton, string title, ProgressProcess run, params object[] appParams)
		{
			parameters = appParams;
			wait = new IDeskProgressForm(cancelbutton, title, "", new ProgressProcess(run));
			wait.ShowDialog(owner);
		}

		/// <summary>
		/// muestra la ventana de espera
		/// </summary>
		/// <param name="owner">ventana padre</param>
		/// <param name="cancelbutton">texto del boton cancelar</param>
		/// <param name="title">titulo</param>
		/// <param name="message">mensaje</param>
		/// <param name="run">delegado que se ejecuta</param>
		/// <param name="appParams">parametros del proceso</param>
		public static void Start(IWin32Window owner, string cancelbutton, string title, string message, ProgressProcess run, params object[] appParams)
		{
			parameters = appParams;
			wait = new IDeskProgressForm(cancelbutton, title, message, new ProgressProcess(run));
			wait.ShowDialog(owner);
		}

		/// <summary>
		/// muestra la ventana de espera
		/// </summary>
		/// <param name="owner">ventana padre</param>
		/// <param name="startdealay">espera inicial antes de mostrar la ventana</param>
		/// <param name="stepdelay">espera para mostrar cada cuadro de vidriosidad</param>
		/// <param name="opacitydelta">que tanto varia la vidriosidad cada cuadro</param>
		/// <param name="cancelbutton">texto del boton cancelar</param>
		/// <param name="title">titulo</param>
		/// <param name="message">mensaje</param>
		/// <param name="run">delegado que se ejecuta</param>
		/// <param name="appParams">parametros del proceso</param>
		public static void Start(IWin32Window owner, int startdealay, int stepdelay, double opacitydelta, string cancelbutton, string title, string message, ProgressProcess run, params object[] appParams)
		{
			parameters = appParams;
			wait = new IDeskProgressForm(startdealay, stepdelay, opacitydelta, cancelbutton, title, message, new ProgressProcess(run));
			wait.ShowDialog(owner);
		}

		#endregion

		#region INIT

		/// <summary>
		/// constructor
		/// </summary>
		protected IDeskProgressForm()
		{
			this.InitializeComponent();
			this.AttachMouseMove();
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="run">delegado que se ejecuta</param>
		protected IDeskProgressForm(ProgressProcess run)
		{
			this.InitializeComponent();
			this.AttachMouseMove();
			this.run = run;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="title">titulo</param>
		/// <param name="run">delegado que se ejecuta</param>
		protected IDeskProgressForm(string title, ProgressProcess run)
		{
			this.InitializeComponent();
			this.AttachMouseMove();
			this.run = run;
			// Title goes through the static property, so it persists for later Start overloads
			// that take no title.
			Title = title;
		}

		/// <summary>
		/// inicializa la ventana de espera
		/// </summary>
		/// <param name="cancelbutton">texto del boton de cancelar</param>
		/// <param name="title">titulo</param>
		/// <param name="message">mensaje</param>
		/// <param name="run">delegado que se ejecuta</param>
		protected IDeskProgressForm(string cancelbutton, string title, string message, ProgressProcess run)
		{
			this.InitializeComponent();
			this.AttachMouseMove();
			this.run = run;
			CancelButton = cancelbutton;
			Title = title;
			Message = message;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="startdealay">espera inicial antes de mostrar la ventana</param>
		/// <param name="stepdelay">espera para mostrar cada cuadro de vidriosidad</param>
		/// <param name="opacitydelta">que tanto varia la vidriosidad cada cuadro</param>
		/// <param name="cancelbutton">texto del boton cancelar</param>
		/// <param name="title">titulo</param>
		/// <param name="message">mensaje</param>
		/// <param name="run">delegado que se ejecuta</param>
		protected IDeskProgressForm(int startdealay, int stepdelay, double opacitydelta, string cancelbutton, string title, string message, ProgressProcess run)
		{
			this.InitializeComponent();
			this.AttachMouseMove();
			// Timer.Interval rejects values below 1, so non-positive delays become 1 ms, and a
			// non-positive step becomes 0.1. These values are stored in the statics, so later
			// Start calls that pass no delays also use them.
			if (startdealay <= 0)
			{
				startdealay = 1;
			}
			if (stepdelay <= 0)
			{
				stepdelay = 1;
			}
			if (opacitydelta <= 0)
			{
				opacitydelta = 0.1;
			}
			this.run = run;
			StartDelay = startdealay;
			StepDelay = stepdelay;
			OpacityDelta = opacitydelta;
			CancelButton = cancelbutton;
			Title = title;
			Message = message;
		}

		/// <summary>
		/// mover la ventana
		/// </summary>
		/// <param name="sender">null</param>
		/// <param name="e">null</param>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
            if ((e.Button == MouseButtons.Left) && (Control.MouseButtons == MouseButtons.Left))
            {
                this.MoveForm();
            }
		}

		/// <summary>
		/// mueve la forma
		/// </summary>
		private void MoveForm()
		{
			const int WM_SYSCOMMAND = 0x112;

			const int MOUSE_MOVE = 0xF012;

			// Releasing capture lets the WM_SYSCOMMAND move request start the system drag loop, so
			// the borderless form can be dragged as if by a caption bar.
			ReleaseCapture();
			SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
		}

		/// <summary>
		/// inicializa la venta de espera
		/// </summary>
		/// <param name="sender">null</param>
		/// <param name="e">null</param>
		private void OnFormLoad(object sender, System.EventArgs e)
		{
            // Texts and visibility flags are read once here. Later changes to Title, CancelButton
            // or the Show properties do not reach an open dialog; only Message and Progress update
            // while it is shown.
            this.Text = title;
			btnCancel.Text = cancelbutton;
            lbTitle.Text = title;
			lblFormCaption.Text = title;
            lbMessage.Text = message;
			btnCancel.Visible = showcancelbutton;
			lbTitle.Visible = showtitle;
			lbMessage.Visible = showmessage;
			this.RemoveTheBackground();

			// Cancelled is static. Resetting it here keeps a cancel from an earlier dialog from
			// stopping this task.
			cancelled = false;
			this.Opacity = 0;
			tmrStart.Interval = startdelay;
			tmrFadding.Interval = stepdelay;
            tmrFadding.Enabled = false;
            tmrStart.Enabled = true;
			// The task starts on Load, when the handle already exists, so its Invoke calls can
			// reach the UI thread. It runs while the dialog is still fully transparent, so a task
			// that calls Stop within StartDelay closes the dialog before it is ever seen.
			this.th = new System.Threading.Thread(new ThreadStart(this.run));
			th.Start();
		}

		/// <summary>
		/// controla la vidriosidad de la ventana de espera
		/// </summary>
		/// <param name="sender">null</param>
		/// <param name="e">null</param>
		private void OnTimerFadding_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// The timer is off while a step runs and is turned back on only while Opacity is
				// below 1, so it stops once the dialog is opaque. With the defaults, 0.1 every 50
				// ms takes about 10 steps, roughly 500 ms after the 1500 ms start delay.
				tmrFadding.Enabled = false;
                if (this.Opacity < 1)
                {
					// Keeps the new opacity within 0..1, so the last step lands exactly on 1 even
					// when the delta does not divide 1 evenly.
					if ((this.Opacity + opacitydelta) < 0)
					{
                        this.Opacity = 0;
					}
					else if ((this.Opacity + opacitydelta) > 1)
					{
                        this.Opacity = 1;
					}
                    else
                    {
						this.Opacity += opacitydelta;
                    }
                    this.Invalidate(true);
                    tmrFadding.Enabled = true;
        		}
			}
			catch (Exception ex)
			{
				ex.ToString();
                tmrFadding.Enabled = true;
			}
		}

		/// <summary>
		/// inicializa la tarea de mostrar la ventana de espera
		/// </summary>
		/// <param name="sender">null</param>
		/// <param name="e">null</param>
		private void OnTimerStart_Tick(object sender, System.EventArgs e)
		{
			try
            {
                // Fires once. It only hands over to the fade timer.
                tmrStart.Enabled = false;
				tmrFadding.Enabled = true;
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// cancela el proceso
		/// </summary>
		/// <param name="sender">null</param>
		/// <param name="e">null</param>
		private void OnButtonCancel_Click(object sender, System.EventArgs e)
		{
            // This only sets the flag. The dialog stays open until the task polls Cancelled and
            // then calls Stop or AbortProgress itself.
            Monitor.Enter(syncObj);
            try
            {
                cancelled = true;
            }
            finally
            {
                Monitor.Exit(syncObj);
            }
		}

		/// <summary>
		/// attach del evento de mover
		/// </summary>
		private void AttachMouseMove()
		{
			// Hooks the labels and group box as well, so a drag can start on them and not only on
			// the bare form.
			this.MouseMove += new MouseEventHandler(this.OnMouseMove);
			pnlFormTop.MouseMove += new MouseEventHandler(this.OnMouseMove);
			lblFormCaption.MouseMove += new MouseEventHandler(this.OnMouseMove);
			gbControls.MouseMove += new MouseEventHandler(this.OnMouseMove);
			lblFormCaption.MouseMove += new MouseEventHandler(this.OnMouseMove);
			lbMessage.MouseMove += new MouseEventHandler(this.OnMouseMove);
			lbTitle.MouseMove += new MouseEventHandler(this.OnMouseMove);
		}

		/// <summary>
		/// update values delegate
		/// </summary>
		private delegate void VoidDelegate();

		/// <summary>
		/// update values
		/// </summary>
		private void UpdateValues()
		{
			// The Message and Progress setters call this from the task thread, and Invoke blocks
			// that thread until the UI thread has applied the values. InvokeRequired is false
			// while the window has no handle, which is why the task thread is started only from
			// Load.
			if ((wait != null) && (this.InvokeRequired))
			{
				wait.Invoke(new VoidDelegate(this.UpdateValues), null);
			}
			else
			{
				lbMessage.Text = message;
				// Keeps Value within the bar's Minimum..Maximum. With a 0..100 range, 150 shows as
				// 100 and -5 shows as 0.
				if (progressvalue >= pbProgress.Maximum)
				{
					pbProgress.Value = pbProgress.Maximum;
				}
				else if (progressvalue <= pbProgress.Minimum)
				{
					pbProgress.Value = pbProgress.Minimum;
				}
				else
				{
					pbProgress.Value = progressvalue;
				}
			}
		}

		/// <summary>
		/// muestra u oculta el fondo de la ventana de espera
		/// </summary>
		public void RemoveTheBackground()
		{
			// This only clears the image. Setting RemoveBackground to false later does not bring
			// it back.
			if (removebackground)
			{
				gbControls.Appearance.ImageBackground = null;
			}
		}

		#endregion

		#region ABORT

		/// <summary>
		/// aborta el proceso y cierra la ventana de espera
		/// </summary>
		public static void AbortProgress()
		{
            // Runs on the UI thread. It marks the result as failed, aborts the task thread and
            // closes the dialog.
            if ((wait != null) && (wait.InvokeRequired))
            {
                wait.Invoke(new VoidDelegate(AbortProgress), null);
            }
            else
            {
                processresult = false;
                if (wait != null)
                {
                    wait.Abort();
                    wait.Close();
                    wait = null;
                }
            }
		}

		/// <summary>
		/// stopthread delegate
		/// </summary>
		/// <param name="processok">bool</param>
		private delegate void BoolDelegate(bool processok);

		/// <summary>
		/// cierra la ventana de espera con el resultado del proceso
		/// </summary>
		/// <param name="processok">processok</param>
		public static void Stop(bool processok)
		{
			if ((wait != null) && (wait.InvokeRequired))
			{
				wait.Invoke(new BoolDelegate(Stop), new object[] {processok});
			}
			else
			{
				// The result is assigned before Close, so it is already set when ShowDialog
				// returns in Start. Clearing wait makes later Message or Progress assignments only
				// store their values.
				processresult = processok;
				if (wait != null)
				{
					wait.Close();
					wait = null;
				}
			}
		}

		#endregion

		/// <summary>
		/// Thread.Abort raises ThreadAbortException inside the task. th is assigned only in Load.
		/// </summary>
		public void Abort()
		{
			th.Abort();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns both timers, so disposing it also stops them.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IDeskProgressForm));
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.tmrStart = new System.Windows.Forms.Timer(this.components);
			this.tmrFadding = new System.Windows.Forms.Timer(this.components);
			lbMessage = new Infragistics.Win.Misc.UltraLabel();
			lbTitle = new Infragistics.Win.Misc.UltraLabel();
			gbControls = new Infragistics.Win.Misc.UltraGroupBox();
			this.pbProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.pnlHorizontalLine = new System.Windows.Forms.Panel();
			this.pnlFormTop = new System.Windows.Forms.Panel();
			this.lblFormCaption = new System.Windows.Forms.Label();
			this.pnlFormRight = new System.Windows.Forms.Panel();
			this.pnlFormBottom = new System.Windows.Forms.Panel();
			this.pnlFormLeft = new System.Windows.Forms.Panel();
			btnCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(gbControls)).BeginInit();
			gbControls.SuspendLayout();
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
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Top;
			lbMessage.Appearance = appearance1;
			lbMessage.BackColor = System.Drawing.Color.Transparent;
			lbMessage.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbMessage.Location = new System.Drawing.Point(18, 75);
			lbMessage.Name = "lbMessage";
			lbMessage.Size = new System.Drawing.Size(464, 22);
			lbMessage.TabIndex = 5;
			lbMessage.Text = ".";
			// 
			// lbTitle
			// 
			appearance2.FontData.Name = "Verdana";
			appearance2.FontData.SizeInPoints = 10F;
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			lbTitle.Appearance = appearance2;
			lbTitle.BackColor = System.Drawing.Color.Transparent;
			lbTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbTitle.Location = new System.Drawing.Point(22, 10);
			lbTitle.Name = "lbTitle";
			lbTitle.Size = new System.Drawing.Size(456, 24);
			lbTitle.TabIndex = 5;
			lbTitle.Text = ".";
			// 
			// gbControls
			// 
			gbControls.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			gbControls.Controls.Add(btnCancel);
			gbControls.Controls.Add(lbTitle);
			gbControls.Controls.Add(this.pbProgress);
			gbControls.Controls.Add(this.pnlHorizontalLine);
			gbControls.Controls.Add(lbMessage);
			gbControls.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			gbControls.Location = new System.Drawing.Point(0, 33);
			gbControls.Name = "gbControls";
			gbControls.Size = new System.Drawing.Size(496, 167);
			gbControls.SupportThemes = false;
			gbControls.TabIndex = 7;
			// 
			// pbProgress
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			this.pbProgress.Appearance = appearance3;
			this.pbProgress.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
			this.pbProgress.FillAppearance = appearance4;
			this.pbProgress.Location = new System.Drawing.Point(18, 48);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.SegmentWidth = 15;
			this.pbProgress.Size = new System.Drawing.Size(464, 23);
			this.pbProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Segmented;
			this.pbProgress.SupportThemes = false;
			this.pbProgress.TabIndex = 20;
			this.pbProgress.Text = "[Formatted]";
			// 
			// pnlHorizontalLine
			// 
			this.pnlHorizontalLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHorizontalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(212)))), ((int)(((byte)(216)))));
			this.pnlHorizontalLine.Location = new System.Drawing.Point(2, 111);
			this.pnlHorizontalLine.Name = "pnlHorizontalLine";
			this.pnlHorizontalLine.Size = new System.Drawing.Size(496, 1);
			this.pnlHorizontalLine.TabIndex = 23;
			// 
			// pnlFormTop
			// 
			this.pnlFormTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFormTop.BackgroundImage")));
			this.pnlFormTop.Controls.Add(this.lblFormCaption);
			this.pnlFormTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
			this.pnlFormTop.Name = "pnlFormTop";
			this.pnlFormTop.Size = new System.Drawing.Size(496, 30);
			this.pnlFormTop.TabIndex = 27;
			// 
			// lblFormCaption
			// 
			this.lblFormCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFormCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblFormCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFormCaption.ForeColor = System.Drawing.Color.White;
			this.lblFormCaption.Location = new System.Drawing.Point(8, 7);
			this.lblFormCaption.Name = "lblFormCaption";
			this.lblFormCaption.Size = new System.Drawing.Size(480, 16);
			this.lblFormCaption.TabIndex = 18;
			this.lblFormCaption.Text = "Descargando plantilla diseño";
			this.lblFormCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlFormRight
			// 
			this.pnlFormRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(94)))), ((int)(((byte)(104)))));
			this.pnlFormRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlFormRight.Location = new System.Drawing.Point(500, 0);
			this.pnlFormRight.Name = "pnlFormRight";
			this.pnlFormRight.Size = new System.Drawing.Size(4, 204);
			this.pnlFormRight.TabIndex = 26;
			// 
			// pnlFormBottom
			// 
			this.pnlFormBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(94)))), ((int)(((byte)(104)))));
			this.pnlFormBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFormBottom.Location = new System.Drawing.Point(4, 204);
			this.pnlFormBottom.Name = "pnlFormBottom";
			this.pnlFormBottom.Size = new System.Drawing.Size(500, 4);
			this.pnlFormBottom.TabIndex = 25;
			// 
			// pnlFormLeft
			// 
			this.pnlFormLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(94)))), ((int)(((byte)(104)))));
			this.pnlFormLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlFormLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlFormLeft.Name = "pnlFormLeft";
			this.pnlFormLeft.Size = new System.Drawing.Size(4, 208);
			this.pnlFormLeft.TabIndex = 24;
			// 
			// btnCancel
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.FontData.Name = "Verdana";
			appearance5.FontData.SizeInPoints = 10F;
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(95)))), ((int)(((byte)(105)))));
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
			appearance5.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			btnCancel.Appearance = appearance5;
			btnCancel.BackColor = System.Drawing.Color.Transparent;
			btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			appearance6.BackColor = System.Drawing.Color.Transparent;
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			appearance6.FontData.Name = "Verdana";
			appearance6.FontData.SizeInPoints = 10F;
			appearance6.ForeColor = System.Drawing.Color.White;
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			appearance6.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			btnCancel.HotTrackAppearance = appearance6;
			btnCancel.HotTracking = true;
			btnCancel.ImageTransparentColor = System.Drawing.Color.Empty;
			btnCancel.Location = new System.Drawing.Point(169, 128);
			btnCancel.Name = "btnCancel";
			btnCancel.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.ShapeImage")));
			btnCancel.ShowFocusRect = false;
			btnCancel.ShowOutline = false;
			btnCancel.Size = new System.Drawing.Size(162, 24);
			btnCancel.SupportThemes = false;
			btnCancel.TabIndex = 24;
			btnCancel.Text = "Cancelar";
			btnCancel.Click += new System.EventHandler(this.OnButtonCancel_Click);
			// 
			// IDeskProgressForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(504, 208);
			this.Controls.Add(this.pnlFormTop);
			this.Controls.Add(this.pnlFormRight);
			this.Controls.Add(this.pnlFormBottom);
			this.Controls.Add(this.pnlFormLeft);
			this.Controls.Add(gbControls);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "IDeskProgressForm";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "IDeskProgressForm";
			this.TransparencyKey = System.Drawing.Color.Gainsboro;
			this.Load += new System.EventHandler(this.OnFormLoad);
			((System.ComponentModel.ISupportInitialize)(gbControls)).EndInit();
			gbControls.ResumeLayout(false);
			this.pnlFormTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
