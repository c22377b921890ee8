/*
 * Hosts an ActiveX web browser inside a user control and reports its quit, navigation-error and
 * load-complete events through three public events. Each ShowNavigator call is marshalled onto the
 * UI thread. It then discards the current browser, builds a fresh one with the same handlers, and
 * navigates to the given URL, optionally keeping it hidden until DocumentComplete. The fields end
 * and bWaitComplete link each navigation to the completion handler. BeforeNavigate2 treats a URL
 * whose file name is EXIT_WEB as a close request, but only once the current page has finished
 * loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace fenvavik.Windows.Forms.Browser
{
    /// <summary>
    /// Parameterless notifications, so subscribers learn only that a close, error or completion
    /// happened, not which page or why.
    /// </summary>
    public delegate void OnCloseWeb();
    public delegate void OnErrorWeb();
    public delegate void OnCompleteWeb();

    public class ControlWebBrowser : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Replaced on every ShowNavigator call, so it is briefly null between Liberar and
        /// PrepararControWeb, and handlers check for null before touching it.
        /// </summary>
        private AxSHDocVw.AxWebBrowser axWebBrowser;
        private System.ComponentModel.Container components = null;
        private string strUrl;
        /// <summary>
        /// Set per navigation; when true, the browser stays hidden until DocumentComplete makes it
        /// visible.
        /// </summary>
        private bool bWaitComplete = false;
        /// <summary>
        /// True after DocumentComplete and reset to false at each new navigation; it decides
        /// whether an EXIT_WEB navigation is cancelled or closes the control.
        /// </summary>
        private bool end = false;

        /// <summary>
        /// When true, a click on the user control itself raises ONCloseWeb.
        /// </summary>
        private bool bOnClickClose = false;

        public event OnCloseWeb ONCloseWeb;
        public event OnErrorWeb ONErrorWeb;
        public event OnCompleteWeb ONCompleteWeb;

        private event OnShowNavigator ONShowNavigator;

        public string Url
        {
            set
            {
                strUrl = value;
            }
            get
            {
                return strUrl;
            }
        }

        public bool OnClickClose
        {
            set
            {
                bOnClickClose = value;
            }
            get
            {
                return bOnClickClose;
            }
        }
        /// <summary>
        /// Inverted mapping onto TheaterMode: setting ShowMouse to false turns theater mode on. It
        /// acts on the current instance only, and the instance ShowNavigator creates next is not
        /// given this value.
        /// </summary>
        public bool ShowMouse
        {
            set
            {
                axWebBrowser.TheaterMode = !value;
            }
            get
            {
                return !axWebBrowser.TheaterMode;
            }
        }

        /// <summary>
        /// Designer setup must run first so the browser exists; PrepararControl then overrides its
        /// White back color with Transparent.
        /// </summary>
        public ControlWebBrowser()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            PrepararControl();
            PrepararTareas();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Callable from any thread because the handler marshals itself onto the UI thread. For
        /// example, ShowNavigator("page.html", true) loads the page hidden and shows it on
        /// completion.
        /// </summary>
        public void ShowNavigator(string url, bool waitComplete)
        {
            ControlWebBrowser_ONShowNavigator(url, waitComplete);
        }


        private void PrepararTareas()
        {

            ONShowNavigator += new OnShowNavigator(ControlWebBrowser_ONShowNavigator);
        }
        /// <summary>
        /// Each raise helper does nothing when the event has no subscribers.
        /// </summary>
        private void DetonarOnCloseWeb()
        {
            if (ONCloseWeb != null)
            {
                ONCloseWeb();

            }
        }
        private void DetonarOnErrorWeb()
        {
            if (ONErrorWeb != null)
            {
                ONErrorWeb();

            }
        }
        private void DetonarOnCompleteWeb()
        {
            if (ONCompleteWeb != null)
            {
                ONCompleteWeb();

            }
        }

        private void PrepararControl()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.UpdateStyles();
        }
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ControlWebBrowser));
            this.axWebBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // axWebBrowser
            // 
            this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowser.Enabled = true;
            this.axWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
            this.axWebBrowser.Size = new System.Drawing.Size(1024, 768);
            this.axWebBrowser.TabIndex = 0;
            this.axWebBrowser.OnQuit += new System.EventHandler(this.axWebBrowser_OnQuit);
            this.axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
            this.axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser_DocumentComplete);
            this.axWebBrowser.WindowClosing += new AxSHDocVw.DWebBrowserEvents2_WindowClosingEventHandler(this.axWebBrowser_WindowClosing);
            this.axWebBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.axWebBrowser_NavigateError);
            this.axWebBrowser.UpdatePageStatus += new AxSHDocVw.DWebBrowserEvents2_UpdatePageStatusEventHandler(this.axWebBrowser_UpdatePageStatus);
            // 
            // ControlWebBrowser
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.axWebBrowser);
            this.Name = "ControlWebBrowser";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Click += new System.EventHandler(this.ControlWebBrowser_Click);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void axWebBrowser_OnQuit(object sender, EventArgs e)
        {
            DetonarOnCloseWeb();
        }

        private void axWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            // Set before the wait check, so EXIT_WEB is allowed after completion even when the
            // page was shown immediately.
            end = true;
            if (bWaitComplete)
            {
                if (axWebBrowser != null)
                {
                    try
                    {
                        // Any exception from showing the browser is discarded.
                        axWebBrowser.Visible = true;
                    }
                    catch
                    {
                    }
                }
               
            }
            // Raised on every completion, whether or not waiting was requested.
            DetonarOnCompleteWeb();
        }

        private void axWebBrowser_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
        {
            DetonarOnErrorWeb();
        }

        private void axWebBrowser_UpdatePageStatus(object sender, AxSHDocVw.DWebBrowserEvents2_UpdatePageStatusEvent e)
        {
        }

        private void axWebBrowser_WindowClosing(object sender, AxSHDocVw.DWebBrowserEvents2_WindowClosingEvent e)
        {
        }

        private delegate void OnShowNavigator(string url, bool waitComplete);
        private void ControlWebBrowser_ONShowNavigator(string url, bool waitComplete)
        {
            // When called off the UI thread, it re-invokes itself synchronously through Invoke and
            // returns, so the navigation code below runs only on the thread that owns the control.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnShowNavigator(ControlWebBrowser_ONShowNavigator), new object[] { url, waitComplete });
                return;
            }
            try
            {
                // Every navigation starts on a new browser instance, so nothing from the previous
                // page carries over.
                PrepararControWeb();
                strUrl = url;

                bWaitComplete = waitComplete;
                // Blocks EXIT_WEB until this page raises DocumentComplete.
                end = false;
                // Empty objects passed for Navigate's optional by-ref arguments.
                object flags = new object(), targetFrameName = new object(), postData = new object(), headers = new object();



                if (axWebBrowser != null)
                {
                    if (waitComplete)
                    {
                        axWebBrowser.Visible = false;
                    }
                    else
                    {
                        axWebBrowser.Visible = true;
                    }
                    axWebBrowser.Navigate(strUrl, ref flags, ref targetFrameName, ref postData, ref headers);
                    
                }
            }
            catch
            {
            }

        }

        private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            try
            {
                string sUrl = (string)e.uRL;
                string sFile = Path.GetFileName(sUrl);
                // Only the last path segment is compared, so a URL ending in /EXIT_WEB matches
                // whatever folder precedes it.
                if (sFile == "EXIT_WEB")
                {
                    if (!end)
                    {
                        // Cancels the exit navigation while the current page is still loading.
                        e.cancel = true;
                    }
                    else
                    {
                        try
                        {
                            // The browser is released before subscribers are notified, so they see
                            // the control already without a browser.
                            Liberar();
                            DetonarOnCloseWeb();
                        }
                        catch
                        {
                        }


                    }
                }
            }
            catch
            {
            }
        }
        private void PrepararControWeb()
        {
            // The first call also disposes the instance created by InitializeComponent.
            if (axWebBrowser != null)
            {
                Liberar();
            }
            try
            {
                axWebBrowser = new AxSHDocVw.AxWebBrowser();
                axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
                axWebBrowser.Enabled = true;
                axWebBrowser.Location = new System.Drawing.Point(0, 0);
                axWebBrowser.Size = new System.Drawing.Size(1024, 768);
                axWebBrowser.TabIndex = 0;
                // Attaches the same handlers as the designer setup, so the new instance reports
                // events the same way; unlike that setup, no OcxState is applied.
                axWebBrowser.UpdatePageStatus += new AxSHDocVw.DWebBrowserEvents2_UpdatePageStatusEventHandler(this.axWebBrowser_UpdatePageStatus);
                axWebBrowser.WindowClosing += new AxSHDocVw.DWebBrowserEvents2_WindowClosingEventHandler(this.axWebBrowser_WindowClosing);
                axWebBrowser.OnQuit += new System.EventHandler(this.axWebBrowser_OnQuit);
                axWebBrowser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser_DocumentComplete);
                axWebBrowser.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.axWebBrowser_NavigateError);
                axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
                this.Controls.Add(axWebBrowser);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stops any loading, disposes the browser and clears the field; any exception is
        /// discarded.
        /// </summary>
        private void Liberar()
        {
            try
            {
                if (axWebBrowser != null)
                {
                    axWebBrowser.Stop();
                    axWebBrowser.Dispose();
                    axWebBrowser = null;
                }
                if (this.Controls.Contains(axWebBrowser))
                {
                    this.Controls.Remove(axWebBrowser);
                }
            }
            catch
            {
            }
        }

        private void ControlWebBrowser_Click(object sender, EventArgs e)
        {
            ClickWeb();
        }
        /// <summary>
        /// Does nothing unless OnClickClose is true.
        /// </summary>
        private void ClickWeb()
        {
            if (bOnClickClose)
            {
                DetonarOnCloseWeb();
            }
        }
    }
}
