/*
 * Hosts the main ActiveX browser and keeps track of the popup windows opened for it. When the
 * controller routes a new-window request here, OpenBrowserPopUp shows a PopUpWebBrowser window
 * holding a fresh browser, records the window in userPopups and returns that browser's Application
 * object for the request. Browser_NavigateComplete2 matches a navigating popup browser back to its
 * window, and ResetPopups, which the controller calls before each load and on hide, disposes the
 * recorded windows and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fenvavik.utils.Diagnostic;
using AxSHDocVw;


namespace fenvavik.EmbeddedNavigator
{
    public partial class EmbeddedNavigatorUserControlNew : UserControl
    {
        /// <summary>
        /// userPopups is created after InitializeComponent and must exist before OpenBrowserPopUp
        /// or ResetPopups runs.
        /// </summary>
        public EmbeddedNavigatorUserControlNew()
        {
            InitializeComponent();

            this.userPopups = new List<PopUpWebBrowser>();
        }

        /// <summary>
        /// Written as the file and class fields of this control's trace entries.
        /// </summary>
        private const string FILE_NAME = "EmbeddedNavigatorUserControl.cs";
        private const string CLASS_NAME = "EmbeddedNavigatorUserControl";

        #region Public Properties

        /// <summary>
        /// Obtiene el webbrowser embebido dentro del control.
        /// </summary>
        public AxSHDocVw.AxWebBrowser WebBrowser
        {
            get { return this.webBrowserNavigator; }
            // The setter only replaces the field; it does not change Controls or the event
            // subscriptions of either browser.
            set { this.webBrowserNavigator = value; }
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Popup windows opened through OpenBrowserPopUp, in opening order; emptied by ResetPopups.
        /// </summary>
        private List<PopUpWebBrowser> userPopups = null;

        #endregion


        #region Methods

        /// <summary>
        /// Creates and shows the popup window before adding the browser to it, subscribes to
        /// navigation events of the window's Browser, and returns the new browser's Application
        /// object. The caller assigns that object to ppDisp so that the requested page opens in
        /// this browser.
        /// </summary>
        public object OpenBrowserPopUp()
        {
            AxSHDocVw.AxWebBrowser browser = new AxSHDocVw.AxWebBrowser();

            PopUpWebBrowser winpopup = new PopUpWebBrowser(this);
            winpopup.Show();

            winpopup.AddControl(browser);
            winpopup.Browser.NavigateComplete2 += new DWebBrowserEvents2_NavigateComplete2EventHandler(Browser_NavigateComplete2);

            userPopups.Add(winpopup);

            return browser.Application;
        }

        /// <summary>
        /// Closes popups front to back, removing index 0 on each pass until the list is empty.
        /// Entries whose browser is null or already disposed are only removed from the list, not
        /// disposed. If any step throws, the loop stops silently and the remaining entries stay for
        /// the next call.
        /// </summary>
        public void ResetPopups()
        {
            try
            {
                while (userPopups.Count > 0)
                {
                    if (userPopups[0].Browser != null && !userPopups[0].Browser.IsDisposed)
                    {
                        // Silent makes the browser suppress its dialog boxes while it is being
                        // taken down.
                        userPopups[0].Browser.Silent = true;
                        userPopups[0].SuspendLayout();

                        // A new delegate instance still unsubscribes, because delegates compare
                        // equal by target and method.
                        userPopups[0].Browser.NavigateComplete2 -= new DWebBrowserEvents2_NavigateComplete2EventHandler(Browser_NavigateComplete2);
                        userPopups[0].RemoveControl(userPopups[0].Browser);
                        userPopups[0].ResumeLayout(false);
                        userPopups[0].Dispose();
                    }

                    userPopups.RemoveAt(0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks for the popup whose Browser's ActiveX object, as returned by GetOcx, is the
        /// sender, and passes the URL to that window's Navigate. Only the first match is used, and
        /// a window that throws during the check is skipped.
        /// </summary>
        private void Browser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            if (sender != null)
            {
                foreach (PopUpWebBrowser win in this.userPopups)
                {
                    try
                    {
                        if (win != null && win.Browser != null && win.Browser.GetOcx() == sender)
                        {
                            win.Navigate(e.uRL);
                            break;
                        }
                    }
                    catch { }
                }
            }
        }

        public void HidePopup(AxSHDocVw.AxWebBrowser browser)
        {
        }


        #endregion
       
        #region TraceMethods

        /// <summary>
        /// Skips string.Format when called without arguments, so literal braces in message are
        /// written as they are.
        /// </summary>
        private void TraceLog(string functionname, string message, params object[] list)
        {
            if (list == null || list.Length == 0)
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(message,
                                                     fenvavik.utils.Diagnostic.TraceLevel.Maximum,
                                                     fenvavik.utils.Diagnostic.TraceType.Informational,
                                                     FILE_NAME,
                                                     functionname,
                                                     CLASS_NAME);
            }
            else
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(
                                                     string.Format(message, list),
                                                     fenvavik.utils.Diagnostic.TraceLevel.Maximum,
                                                     fenvavik.utils.Diagnostic.TraceType.Informational,
                                                     FILE_NAME,
                                                     functionname,
                                                     CLASS_NAME);
            }
        }

        /// <summary>
        /// Same as TraceLog but tagged as TraceType.Start.
        /// </summary>
        private void TraceLogInit(string functionname, string message, params object[] list)
        {
            if (list == null || list.Length == 0)
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(message,
                                                     fenvavik.utils.Diagnostic.TraceLevel.Maximum,
                                                     fenvavik.utils.Diagnostic.TraceType.Start,
                                                     FILE_NAME,
                                                     functionname,
                                                     CLASS_NAME);
            }
            else
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(
                                                     string.Format(message, list),
                                                     fenvavik.utils.Diagnostic.TraceLevel.Maximum,
                                                     fenvavik.utils.Diagnostic.TraceType.Start,
                                                     FILE_NAME,
                                                     functionname,
                                                     CLASS_NAME);
            }
        }

        /// <summary>
        /// Always formats, so braces in message must be valid format items; tagged as
        /// ExitWithResult.
        /// </summary>
        private void TraceLogEnd(string functionname, string message, params object[] list)
        {

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(
                                             string.Format(message, list),
                                                 fenvavik.utils.Diagnostic.TraceLevel.Maximum,
                                                 fenvavik.utils.Diagnostic.TraceType.ExitWithResult,
                                                 FILE_NAME,
                                                 functionname,
                                                 CLASS_NAME);
        }

        /// <summary>
        /// Lets the caller choose level and type; message is always formatted.
        /// </summary>
        private void TraceLog(string functionname, TraceLevel tracelevel, TraceType tracetype, string message, params object[] list)
        {

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(
                                             string.Format(message, list),
                                             tracelevel,
                                             tracetype,
                                             FILE_NAME,
                                             functionname,
                                             CLASS_NAME);
        }

        /// <summary>
        /// Writes through WriteLogAndError at Error level.
        /// </summary>
        private void TraceError(string functionname, string message, params object[] list)
        {

            fenvavik.utils.Diagnostic.IxTrace.WriteLogAndError(
                                            string.Format(message, list),
                                                 fenvavik.utils.Diagnostic.TraceLevel.Error,
                                                 fenvavik.utils.Diagnostic.TraceType.Error,
                                                 FILE_NAME,
                                                 functionname,
                                                 CLASS_NAME);
        }

        /// <summary>
        /// Writes at Warning level with Warning type.
        /// </summary>
        private void TraceWarning(string functionname, string message, params object[] list)
        {

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(
                                            string.Format(message, list),
                                                 fenvavik.utils.Diagnostic.TraceLevel.Warning,
                                                 fenvavik.utils.Diagnostic.TraceType.Warning,
                                                 FILE_NAME,
                                                 functionname,
                                                 CLASS_NAME);
        }

        /// <summary>
        /// Logs the exception text at Error level, then passes the exception to WriteException with
        /// no dialog.
        /// </summary>
        private void TraceException(Exception ex, string functionname)
        {
            bool showWindow = false;

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(ex.ToString(),
                                                 fenvavik.utils.Diagnostic.TraceLevel.Error,
                                                 fenvavik.utils.Diagnostic.TraceType.Error,
                                                 FILE_NAME,
                                                 functionname,
                                                 CLASS_NAME);

            fenvavik.utils.Diagnostic.IxTrace.WriteException(ex, showWindow);
        }

        /// <summary>
        /// As above, with the caller choosing whether WriteException shows a dialog.
        /// </summary>
        private void TraceException(Exception ex, string functionname, bool showdialog)
        {

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(ex.ToString(),
                                                 fenvavik.utils.Diagnostic.TraceLevel.Error,
                                                 fenvavik.utils.Diagnostic.TraceType.Error,
                                                 FILE_NAME,
                                                 functionname,
                                                 CLASS_NAME);

            fenvavik.utils.Diagnostic.IxTrace.WriteException(ex, showdialog);
        }

        /// <summary>
        /// Logs the formatted message, a CRLF and the exception text, and passes the message
        /// separately to WriteException.
        /// </summary>
        private void TraceException(Exception ex, string functionname, bool showdialog, string message, params object[] list)
        {

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.ToString(),
                                                 fenvavik.utils.Diagnostic.TraceLevel.Error,
                                                 fenvavik.utils.Diagnostic.TraceType.Error,
                                                 FILE_NAME,
                                                 functionname,
                                                 CLASS_NAME);

            fenvavik.utils.Diagnostic.IxTrace.WriteException(string.Format(message, list), ex, showdialog);
        }

        /// <summary>
        /// Same as the previous overload with the dialog flag fixed to false.
        /// </summary>
        private void TraceException(Exception ex, string functionname, string message, params object[] list)
        {
            bool showWindow = false;

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.ToString(),
                                                 fenvavik.utils.Diagnostic.TraceLevel.Error,
                                                 fenvavik.utils.Diagnostic.TraceType.Error,
                                                 FILE_NAME,
                                                 functionname,
                                                 CLASS_NAME);

            fenvavik.utils.Diagnostic.IxTrace.WriteException(string.Format(message, list), ex, showWindow);
        }

        #endregion
    }
}
