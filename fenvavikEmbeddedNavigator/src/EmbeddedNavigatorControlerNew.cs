/*
 * Drives an embedded ActiveX web browser hosted in EmbeddedNavigatorUserControlNew. Callers set
 * Url, GetParameters and PostParameters, then call Load, which posts the request and starts a
 * background thread that polls for completion against MaxResponseTime. Browser events come back on
 * the view's thread: DocumentComplete extracts the page HTML and raises documentComplete unless a
 * timeout was already declared, while NavigateError and timeouts raise documentPromoError. The
 * timeout thread and the browser handlers share the pageLoaded, browserTimeOut, stoptimeout and
 * navigationError flags, which Load resets before each navigation. Appearance and localized texts
 * are pushed onto the view's browser, buttons and info panel, and new-window requests are either
 * hidden or routed into popup windows.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.Diagnostic;
using fenvavik.CommonControls;
using AxSHDocVw;
using imaxelmshtml;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Interfaces;
using System.Threading;

namespace fenvavik.EmbeddedNavigator
{
    #region Protected Class

    /// <summary>
    /// Owns the single view created in Initialize; every property that touches view relies on it
    /// existing, which both constructors ensure by calling Initialize first.
    /// </summary>
    public class EmbeddedNavigatorControlerNew : IViewControlerBase, INavigable
    {

        #region Constructores

        /// <summary>
        /// Same as passing maxResponseTime 0, so RunTimeOut returns at once and no load ever times
        /// out. translator and imagesBasePath are assigned before Initialize because Initialize
        /// applies the appearance, which combines imagesBasePath into paths, and localizes, which
        /// reads translator.
        /// </summary>
        public EmbeddedNavigatorControlerNew(string imagesBasePath, DiccionarioPlus translator, EmbeddedNavigatorAppearanceNew appearance)
        {
            this.translator = translator;
            this.imagesBasePath = imagesBasePath;
            this.Initialize(appearance, 0);

            this.Localize();
        }

        /// <summary>
        /// maxResponseTime is in milliseconds, because RunTimeOut compares it with differences of
        /// Environment.TickCount; 0 disables the timeout.
        /// </summary>
        public EmbeddedNavigatorControlerNew(string imagesBasePath, DiccionarioPlus translator, EmbeddedNavigatorAppearanceNew appearance, uint maxResponseTime)
        {
            this.translator = translator;
            this.imagesBasePath = imagesBasePath;
            this.Initialize(appearance, maxResponseTime);

            this.Localize();
        }

        #endregion

        #region Types

        public delegate void PromoLoadError();
        /// <summary>
        /// strHtml is the outerHTML of the document's html element, or empty if it cannot be read;
        /// navigationerror tells whether NavigateError fired since the last Load.
        /// </summary>
        public delegate void DocumentCompleteHandler(string url, string strHtml, bool navigationerror);
        public delegate void TPVCancelar();

        #endregion

        #region Events

        /// <summary>
        /// Raised from OnWebBrowser_DocumentComplete, and only while the current load has not timed
        /// out.
        /// </summary>
        public event DocumentCompleteHandler documentComplete;
        /// <summary>
        /// Raised both on NavigateError and, through BeginInvoke, when RunTimeOut declares a
        /// timeout; its handlers receive no arguments, so they cannot tell the two cases apart.
        /// </summary>
        public event PromoLoadError documentPromoError;
        /// <summary>
        /// Raised on button1 clicks, marshalled to the view's thread when the click arrives on
        /// another thread.
        /// </summary>
        public event EventHandler button1Clicked;
        /// <summary>
        /// Raised by button2 clicks with null sender and null EventArgs.
        /// </summary>
        public event EventHandler CancelarTPV;

        #endregion

        #region Constants

        /// <summary>
        /// Used as the file and class fields of every trace entry written by the Trace helpers
        /// below.
        /// </summary>
        private const string FILE_NAME = "EmbeddedNavigatorControlerNew.cs";
        private const string CLASS_NAME = "EmbeddedNavigatorControlerNew";

        #endregion

        #region Members

        private string imagesBasePath;
        private EmbeddedNavigatorUserControlNew view;
        private EmbeddedNavigatorAppearanceNew mAppearance = null;
        private EmbeddedNavigatorLocalization localization = null;
        private DiccionarioPlus translator = null;
        private string url;
        private string getParameters = "";
        private string postParameters = "";
        /// <summary>
        /// Set by OnWebBrowser_DocumentComplete; RunTimeOut reads it from its own thread to end the
        /// wait.
        /// </summary>
        private bool pageLoaded;
        /// <summary>
        /// Set by RunTimeOut when the wait exceeds maxResponseTime; once true, later
        /// DocumentComplete events for that load are ignored. Reset by each Load.
        /// </summary>
        private bool browserTimeOut = false;
        /// <summary>
        /// Stop request for the timeout thread, set by StopTimeout and checked on each 100 ms poll.
        /// </summary>
        private bool stoptimeout = false;
        /// <summary>
        /// When true, a timeout also stops the browser; overwritten by every Load call.
        /// </summary>
        private bool stopIfTimeout = true;
        /// <summary>
        /// Set by NavigateError and passed to documentComplete handlers; reset by each Load.
        /// </summary>
        private bool navigationError = false;
        /// <summary>
        /// Thread running RunTimeOut for the current load, or null when StopTimeout has cleared it.
        /// </summary>
        private Thread threadTimeout = null;
        private uint maxResponseTime;
        /// <summary>
        /// Header string sent with every Navigate; typed object because Navigate takes it by ref.
        /// </summary>
        private object headers;
        /// <summary>
        /// Chooses in OnWebBrowser_NewWindow2 between swallowing new windows and showing them as
        /// popups.
        /// </summary>
        private bool hidePopups;

        #endregion

        #region Public Proprties

        public bool HidePopUps
        {
            get { return this.hidePopups; }
            set { this.hidePopups = value; }
        }

        /// <summary>
        /// RunTimeOut reads this field on every poll, so changing it during a load changes that
        /// load's limit.
        /// </summary>
        public uint MaxResponseTime { get { return this.maxResponseTime; } set { this.maxResponseTime = value; } }
        /// <summary>
        /// True after the most recent load timed out; reset to false by the next Load.
        /// </summary>
        public bool BrowserTimeOut { get { return this.browserTimeOut; } }

        /// <summary>
        /// Shows or hides button2, whose click raises CancelarTPV.
        /// </summary>
        public bool CancelButtonVisible
        {
            get { return this.view.button2.Visible; }
            set { this.view.button2.Visible = value; }
        }

        public bool ShowInfo { set { this.view.pnlUserInfo.Visible = value; } }

        public string Url
        {
            set { url = value; }
            get { return url; }
        }

        /// <summary>
        /// Appended to Url as is by Load, so it must carry its own separator, e.g. Url ending in a
        /// page name plus GetParameters "?id=5".
        /// </summary>
        public string GetParameters
        {
            set { getParameters = value; }
            get { return getParameters; }
        }

        /// <summary>
        /// Sent as ASCII bytes in the request body, so non-ASCII characters become '?'; an empty
        /// string sends an empty body.
        /// </summary>
        public string PostParameters
        {
            set { postParameters = value; }
            get { return postParameters; }
        }

        /// <summary>
        /// Changing it affects only later appearance loads; images already applied keep the old
        /// path.
        /// </summary>
        public string ImagesBasePath
        {
            set { imagesBasePath = value; }
            get { return imagesBasePath; }
        }
        #endregion

        #region IViewControlerBase Members

        public System.Windows.Forms.ContainerControl Control
        {
            get { return this.view; }
        }

        /// <summary>
        /// The setter casts to EmbeddedNavigatorAppearanceNew and immediately lays the view out
        /// again, so another IAppearanceBase type throws InvalidCastException and a null value
        /// fails inside LoadAppearance.
        /// </summary>
        public IAppearanceBase Appearance
        {
            set
            {
                this.mAppearance = (EmbeddedNavigatorAppearanceNew)value;
                this.LoadAppearance();
            }
            get
            {
                return this.mAppearance;
            }
        }

        public bool Visible
        {
            get { return this.view.Visible; }
        }
        #endregion

        #region Public Methods

        public void Show()
        {
            this.view.Show();
        }

        /// <summary>
        /// Popup windows opened for the page are disposed before hiding, so none stay open while
        /// the view is hidden.
        /// </summary>
        public void Hide()
        {
            this.view.ResetPopups();
            this.view.Hide();
        }

        /// <summary>
        /// Same as Load(true): a timeout also stops the browser.
        /// </summary>
        public bool Load()
        {
            return Load(true);
        }

        /// <summary>
        /// Returns true once navigation has started, not when the page has loaded; the outcome
        /// arrives later through documentComplete or documentPromoError. Returns false, with the
        /// exception traced, if any step throws.
        /// </summary>
        public bool Load(bool stopIfTimeout)
        {
            bool exitOk = false;

            try
            {
                this.stopIfTimeout = stopIfTimeout;
                this.view.ResetPopups(); // reset Popups
                // The previous load's timeout thread must end before the flags below are reset,
                // otherwise it could still mark this new load as timed out.
                this.StopTimeout(); // stop previous timeout tread

                // Missing.Value leaves the optional flags and target-frame arguments at their
                // defaults; the same object serves both ref parameters.
                object flags = System.Reflection.Missing.Value;
                object postdata = Encoding.ASCII.GetBytes(postParameters);
                string strurl = url + this.getParameters;
                this.TraceLog("Load", "Inicio carga de página: {0}, PostParams: {1}", strurl, postParameters);

                // Reset for each load so that results of an earlier navigation do not carry over
                // into this one.
                this.navigationError = false;
                this.pageLoaded = false;
                this.browserTimeOut = false;

                // start timeout thread
                this.stoptimeout = false;
                // The thread is created before Navigate but started after it, so if Navigate
                // throws, no timeout thread runs and threadTimeout holds an unstarted thread that
                // the next StopTimeout clears.
                this.threadTimeout = new Thread(new ThreadStart(RunTimeOut));
                this.threadTimeout.Name = "Navigator Timeout";               

                // navigate to page
                this.view.WebBrowser.Navigate(strurl, ref flags, ref flags, ref postdata, ref headers);
                this.threadTimeout.Start();
                
                exitOk = true;
            }
            catch (Exception ex)
            {
                TraceException(ex, "Load");
            }

            return exitOk;
        }

        /// <summary>
        /// Signals the timeout thread through stoptimeout, waits up to 200 ms for it to notice (it
        /// polls every 100 ms), and aborts it if it is still alive; any failure is ignored and the
        /// reference is cleared in every case.
        /// </summary>
        private void StopTimeout()
        {
            try
            {
                if (this.threadTimeout != null)
                {
                    stoptimeout = true;

                    if (!threadTimeout.Join(200))
                    {
                        threadTimeout.Abort();
                    }
                }
            }
            catch { }
            finally
            {
                // stoptimeout is reset here so that the next RunTimeOut does not leave its loop at
                // once.
                threadTimeout = null;
                stoptimeout = false;
            }
        }
        /// <summary>
        /// Reloads texts from the translator, if there is one, and copies them onto both buttons
        /// and the info label; the null check only matters if this runs before Initialize has
        /// created the view.
        /// </summary>
        public void Localize()
        {
            this.LoadLocale();

            if (view != null)
            {
                view.button1.Text = localization.Button1Text;
                view.button2.Text = localization.Button2Text;
                view.lbUserInfoText.Text = localization.InfoText;
            }

        }

        /// <summary>
        /// Reloads the current page without starting a timeout thread or resetting the load flags;
        /// exceptions reach the caller.
        /// </summary>
        public void Refresh()
        {
            try
            {
                this.view.WebBrowser.Refresh();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        #endregion

        #region Browser Events

        /// <summary>
        /// Se produce cuando se ha producido un error al cargar la página.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Datos del error de navegación.</param>        
        private void OnWebBrowser_NavigateError(object sender, DWebBrowserEvents2_NavigateErrorEvent e)
        {
            // e may be null, so both logged values fall back to empty strings.
            this.TraceLog("OnWebBrowser_NavigateError",
                          "Browser Error de navegación. Codigo Estado:{0}, Pagina: {1}",
                          e != null ? ((int)e.statusCode).ToString() : "",
                          e != null ? e.uRL : "");

            // Recorded so that a following documentComplete for this load reports the error.
            this.navigationError = true;

            // send error event
            if (this.documentPromoError != null)
            {
                this.documentPromoError();
            }
        }

        private void WebBrowser_NavigateComplete2(object sender, DWebBrowserEvents2_NavigateComplete2Event e)
        {
        }

        /// <summary>
        /// Se produce cuando se ha cargado todo el documento.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Datos del documento cargado.</param>
        private void OnWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            this.TraceLog("OnWebBrowser_DocumentComplete", "Browser carga de página completada: {0}", e != null ? e.uRL : "");

            // Once RunTimeOut has declared a timeout, late completions are dropped and pageLoaded
            // stays false.
            if (this.browserTimeOut == false)
            {
                // Setting pageLoaded ends RunTimeOut's polling loop on its next pass.
                this.pageLoaded = true;

                if (this.documentComplete != null)
                {
                    // LocationURL is the browser's current address, which can differ from the
                    // requested url after a redirect.
                    AxSHDocVw.AxWebBrowser Browser = (AxSHDocVw.AxWebBrowser)sender;
                    string html = GetDocumentHTML(Browser);
                    this.documentComplete(Browser.LocationURL, html, this.navigationError);
                }
            }
        }

        /// <summary>
        /// Se produce cuando existe una nueva ventana del navegador. Caso Popups
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWebBrowser_NewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
        {
            this.TraceLog("OnWebBrowser_NewWindow2", "Nueva ventana del navegador");

            if (this.hidePopups)
            {
                this.HidePopup(e);
            }
            else
            {
                this.RoutePopup(e);
            }
        }

        #endregion

        #region Private Methods

        private void OnButtonRight_Click(object sender, EventArgs e)
        {
            // Invoke runs the subscribers synchronously on the view's thread when the click comes
            // from another thread.
            if (this.view.InvokeRequired)
            {
                if (this.button1Clicked != null)
                {
                    this.view.Invoke(new EventHandler(this.button1Clicked), new object[] { sender, e });
                }
            }
            else
            {
                if (this.button1Clicked != null)
                {
                    this.button1Clicked(sender, e);
                }
            }
        }

        private void OnButtonLeft_Click(object sender, EventArgs e)
        {
            // En este punto se produce el cancelar TPV
            if (this.CancelarTPV != null)
            {
                this.CancelarTPV(null, null);
            }
        }

        private void LoadLocale()
        {
            // localization is created once and reused; its texts are replaced only when a
            // translator was supplied, otherwise it keeps what it already holds.
            if (localization == null)
            {
                localization = new EmbeddedNavigatorLocalization();
            }

            if (translator != null)
            {
                localization.Button1Text = this.translator.Literal("next");
                localization.Button2Text = this.translator.Literal("CancelOperation");
                localization.InfoText = this.translator.Literal("CancelOperationInfo");
            }
        }

        /// <summary>
        /// All size and position changes happen between SuspendLayout and ResumeLayout, so the view
        /// lays out once at the end.
        /// </summary>
        private void LoadAppearance()
        {
            this.view.SuspendLayout();
            #region NavigatorSection
            this.view.WebBrowser.Location = this.mAppearance.NavigatorLocation;
            Size viewSize = this.mAppearance.NavigatorSize;
            // With a size that is not fixed, the browser fills the client area minus the right and
            // bottom separations; e.g. a 467x480 client area, location (0,0) and separations 10
            // and 100 give 457x380.
            if (this.mAppearance.NavigatorSizeFixed == false)
            {
                viewSize = new Size((this.view.ClientRectangle.Width - this.view.WebBrowser.Location.X) - this.mAppearance.NavigatorRightSeparation,
                                    (this.view.ClientRectangle.Height - this.view.WebBrowser.Location.Y) - this.mAppearance.NavigatorBottomSeparation);
            }
            this.view.WebBrowser.Size = viewSize;
            #endregion//NavigatorSection

            // Text information name
            this.view.pnlUserInfo.PathToImagesFolder = System.IO.Path.Combine(this.imagesBasePath,mAppearance.PanelInfoImages);
            #region Botones
            int x = 0;
            // Button1's position follows its anchors: right-anchored buttons sit
            // Button1HorizontalSeparation from the right edge, otherwise that far from the left;
            // e.g. client width 467, button width 133 and separation 10 give x = 324. Width and
            // height here are the button's current ones, read before Button1Size is applied below.
            if ((mAppearance.Button1Anchors & AnchorStyles.Right) == AnchorStyles.Right)
            {
                x = (this.view.ClientRectangle.Width - this.view.button1.Width) - this.mAppearance.Button1HorizontalSeparation;
            }
            else
            {
                x = this.mAppearance.Button1HorizontalSeparation;
            }
            int y = 0;
            // Same rule vertically: bottom-anchored buttons sit Button1VerticalSeparation above
            // the bottom edge, otherwise that far below the top.
            if ((mAppearance.Button1Anchors & AnchorStyles.Bottom) == AnchorStyles.Bottom)
            {
                y = (this.view.ClientRectangle.Height - this.view.button1.Height) - this.mAppearance.Button1VerticalSeparation;
            }
            else
            {
                y = this.mAppearance.Button1VerticalSeparation;
            }

            this.view.button1.Visible = this.mAppearance.Button1Vivible;
            this.view.button1.Size = this.mAppearance.Button1Size;
            this.view.button1.LoadStyle(this.imagesBasePath, IDeskButtonStyleNew.Style1, AppearanceManager.LoadResourceBitmap(mAppearance.AppBtnStyle1Image_NextRight));
            this.view.button1.Appearance.FontData.Reset();
            this.view.button1.FontText = mAppearance.AppBtnStyle1Font.getFont();
            this.view.button1.AppearanceForeColor = mAppearance.AppBtnStyle1TextColor.getColor();
            this.view.button1.AppearanceImagePath = mAppearance.AppBtnStyle1Image_NextRight;
            this.view.button1.HotTrackAppearanceForeColor = mAppearance.AppBtnStyle1TextColorOver.getColor();
            this.view.button1.HotTrackAppearanceImagePath = mAppearance.AppBtnStyle1Image_NextRight_ro;
            this.view.button1.ImageSize = new Size(40, 24);
            this.view.button1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftFlat;
            this.view.button1.Location = new Point(x, y);
            this.view.button1.Anchor = mAppearance.Button1Anchors;


            // button2 gets the same style, font and colors as button1 with the left-pointing
            // images, and also Button1Size; its location and anchors stay as they were.
            this.view.button2.LoadStyle(this.imagesBasePath, IDeskButtonStyleNew.Style1, AppearanceManager.LoadResourceBitmap(mAppearance.AppBtnStyle1Image_PreviousLeft));
            this.view.button2.Appearance.FontData.Reset();
            this.view.button2.FontText = mAppearance.AppBtnStyle1Font.getFont();
            this.view.button2.AppearanceForeColor = mAppearance.AppBtnStyle1TextColor.getColor();
            this.view.button2.AppearanceImagePath = mAppearance.AppBtnStyle1Image_PreviousLeft;
            this.view.button2.HotTrackAppearanceForeColor = mAppearance.AppBtnStyle1TextColorOver.getColor();
            this.view.button2.HotTrackAppearanceImagePath = mAppearance.AppBtnStyle1Image_PreviousLeft_ro;            
            this.view.button2.ImageSize = new Size(40, 24);
            this.view.button2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoftFlat;
            this.view.button2.Size = this.mAppearance.Button1Size;
            #endregion
            #region View
            // The view's own size is set last, after the positions above were computed from its
            // client area as it was before this change.
            this.view.Size = mAppearance.ViewSize;
            this.view.BackColor = mAppearance.ViewBackColor.getColor();
            #endregion//View
            this.view.ResumeLayout();
        }

        /// <summary>
        /// Creates the view and wires the browser and button events before applying the appearance,
        /// so LoadAppearance always has a view to work on.
        /// </summary>
        private void Initialize(EmbeddedNavigatorAppearanceNew appearance, uint maxresponsetime)
        {
            this.maxResponseTime = maxresponsetime;

            this.pageLoaded = false;
            // Sent with every Navigate call as the Content-Type of the posted form data.
            this.headers = "Content-Type: application/x-www-form-urlencoded\n\r";
            this.view = new EmbeddedNavigatorUserControlNew();
            this.view.WebBrowser.DocumentComplete += new DWebBrowserEvents2_DocumentCompleteEventHandler(OnWebBrowser_DocumentComplete);
            this.view.WebBrowser.NavigateError += new DWebBrowserEvents2_NavigateErrorEventHandler(OnWebBrowser_NavigateError);
            this.view.WebBrowser.NavigateComplete2 += new DWebBrowserEvents2_NavigateComplete2EventHandler(WebBrowser_NavigateComplete2);
            this.view.WebBrowser.NewWindow2 += new DWebBrowserEvents2_NewWindow2EventHandler(OnWebBrowser_NewWindow2);

            this.view.button1.Click += new EventHandler(OnButtonRight_Click);
            this.view.button2.Click += new EventHandler(OnButtonLeft_Click);

            // Goes through the Appearance setter, which runs LoadAppearance.
            this.Appearance = appearance;
            this.Localize();
        }

        // Hilo que controla los timeout de carga de las páginas
        private void RunTimeOut()
        {
            // With maxResponseTime 0 the thread ends at once and the load never times out.
            if (this.maxResponseTime != 0)
            {
                this.TraceLog("RunTimeOut", "Inicia el thread de control de timeout");
                bool isTimeOut = false;

                // Elapsed time is the TickCount difference in milliseconds; e.g. with
                // maxResponseTime 30000 the wait ends on the first poll after more than 30 s.
                int startTime = System.Environment.TickCount;
                // Polls every 100 ms until the page loads, the limit is passed or StopTimeout asks
                // the thread to end.
                while (this.pageLoaded == false)
                {
                    uint spentTime = (uint)(System.Environment.TickCount - startTime);
                    if (spentTime > this.maxResponseTime)
                    {
                        isTimeOut = true;
                        break;
                    }

                    if (this.stoptimeout == true)
                    {
                        break;
                    }

                    Thread.Sleep(100);
                }

                // A timeout counts only if no stop was requested meanwhile, so a new Load
                // cancelling this thread never receives a stale timeout.
                if (isTimeOut == true && this.stoptimeout == false)
                {
                    // Logged in whole seconds by integer division, e.g. 30000 ms prints 30 and
                    // 1500 ms prints 1.
                    TraceLog("RunTimeOut", "Timeout[{0}] página no cargada -> se para la carga", this.maxResponseTime/1000);
                    this.browserTimeOut = true;

                    // With stopIfTimeout false, the page keeps loading after the timeout, but its
                    // DocumentComplete is ignored because browserTimeOut is now true. The stop and
                    // the error event are posted to the view's UI thread, which owns the browser.
                    if (this.stopIfTimeout)
                    {
                        this.view.BeginInvoke(new MethodInvoker(this.view.WebBrowser.Stop));
                    }                    

                    if (this.documentPromoError != null)
                    {
                        this.view.BeginInvoke(this.documentPromoError);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the outerHTML of the first IHTMLElement among the document's html tags. It
        /// returns an empty string, with an error traced, when the document is not an
        /// IHTMLDocument2, has no such element, or reading it throws.
        /// </summary>
        private string GetDocumentHTML(AxWebBrowser browser)
        {
            string strHTML = string.Empty;
            try
            {
                IHTMLDocument2 HTMLDoc = browser.Document as IHTMLDocument2;

                if (HTMLDoc != null && HTMLDoc.all != null)
                {
                    IHTMLElementCollection elems = (IHTMLElementCollection)HTMLDoc.all.tags("html");
                    foreach (object elem in elems)
                    {
                        if (elem is IHTMLElement)
                        {
                            strHTML = (elem as IHTMLElement).outerHTML;
                            break;
                        }
                    }

                    if (strHTML == string.Empty)
                        this.TraceError("GetDocumentHTML", "No se puede extraer html. El documento no contiene ningun objeto de tipo IHTMLElement");
                }
                else
                {
                    this.TraceError("GetDocumentHTML", "No se puede extraer html del documento no es de tipo IHTMLDocument2");
                }
            }
            catch (Exception ex)
            {
                strHTML = string.Empty;
                this.TraceException(ex, "GetDocumentHTML");
            }
            return strHTML;
        }

        /// <summary>
        /// Gives the new window a browser inside a visible popup window opened by the view, so the
        /// requested page opens there and ResetPopups can later close it.
        /// </summary>
        private void RoutePopup(AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
            this.TraceLog("HidePopup", "Se abre PopUp");
            e.ppDisp = this.view.OpenBrowserPopUp();
        }

        /// <summary>
        /// Gives the new window the browser of a fresh EmbeddedNavigatorUserControlNew that is
        /// never shown or added to a form, so the popup loads out of sight; if this throws, ppDisp
        /// is left unset.
        /// </summary>
        private void HidePopup(AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
        {
            this.TraceLog("HidePopup", "Se oculta ventana PopUp");
            try
            {
                EmbeddedNavigatorUserControlNew view = new EmbeddedNavigatorUserControlNew();
                e.ppDisp = view.WebBrowser.Application;
            }
            catch { }
        }
        #endregion //Private Methods

        #region TraceMethods

        /// <summary>
        /// Skips string.Format when no arguments are given, so a message containing braces, e.g.
        /// "{x}", is written literally instead of throwing FormatException.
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
        /// Always formats, so any braces in message must be valid format items; tagged as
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
        /// Writes at Warning level with Warning type; message is always formatted.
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
        /// Logs the full exception text at Error level, then passes the exception to WriteException
        /// with the dialog flag false.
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
        /// As above, but the caller chooses whether WriteException shows a dialog.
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
        /// Logs the formatted message, a CRLF, then the exception text, and passes the message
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

    #endregion

}
