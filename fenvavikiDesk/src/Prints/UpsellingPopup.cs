/*
 * Shows an upselling web page inside an embedded ActiveX browser, with one accept button that
 * closes the dialog with OK. The three-argument constructor styles the button, localizes its text,
 * and points the browser at a local file under the data folder. The form's Load event then
 * navigates to the online URL. If that online navigation fails, the NavigateError handler returns
 * to the local file. The currenturl field ties these steps together: LoadUpsellingWebPage writes
 * it, and the error handler reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using fenvavik.CommonControls;
using fenvavik.iDesk.Common;
using fenvavik.utils;
using MultiLanguage = fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
    public class UpsellingPopup : fenvavikForm
    {
        
        #region Atributos Privados
        
        private iDeskInfraButtonStyle3 btnAceptar;
        private AxSHDocVw.AxWebBrowser webBrowserUpselling;
        private IContainer components;
        private IDeskSoftwareConfig softwareConfig;
        private MultiLanguage.DiccionarioPlus translator;
        private iDeskPrintAppearanceNew appearance;
        /// <summary>
        /// URL of the most recent navigation started by LoadUpsellingWebPage; it is compared
        /// against the configured online URL when an error arrives.
        /// </summary>
        private string currenturl = "";
        
        #endregion

        /// <summary>
        /// Builds the controls only; softwareConfig, translator and appearance stay null until the
        /// other constructor sets them.
        /// </summary>
        public UpsellingPopup()
        {
            InitializeComponent();
		}

        /// <summary>
        /// Appearance and translator may be null, and LoadAppearance and Localize each return early
        /// in that case.
        /// </summary>
        public UpsellingPopup(IDeskSoftwareConfig softwareConfig, MultiLanguage.DiccionarioPlus translator, iDeskPrintAppearanceNew appearance) : this()
        {
            this.softwareConfig = softwareConfig;
            this.translator = translator;

            this.appearance = appearance;
            LoadAppearance();

            Localize();

            // Runs after LoadAppearance and Localize; softwareConfig must be non-null here, since
            // GetUrl reads it without a check.
            LoadUpsellingWebPage(false);
        }

        #region Page Events

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The offline page was already requested in the constructor, so it shows while the
            // online page loads; this replaces it with the online page once the form loads.
            LoadUpsellingWebPage(true);            
        }

        private void OnFormClosed(object sender, EventArgs e)
        {
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
        }

        private void OnButtonAceptar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        #region Events WebBrowser

        private void OnWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
        }

        private void OnWebBrowser_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
        {
            // Only a failure of the online page falls back to the local copy. If the local file
            // itself fails, currenturl no longer matches UrlOnLine, so no further navigation is
            // started and error events cannot loop.
            if (currenturl == softwareConfig.IDesk.Upselling.UrlOnLine)
            {
                LoadUpsellingWebPage(false);
            }            
        }

        #endregion

        #endregion

        #region Métodos privados

        #region Métodos Appearance

        private void LoadAppearance()
        {
            // Without an appearance, the button keeps its designer styling.
            if (appearance == null)
                return;

            this.btnAceptar.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(),
                appearance.AppBtnStyle3TextColorOver.getColor(),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                null,
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage),
                AppearanceManager.LoadResourceBitmap(appearance.AppBtnStyle3BackgroundImage_ro)
            );

        }

        #endregion

        #region Métodos localization

        private void Localize()
        {
            // Any exception raised while translating is caught and dropped, so the button keeps
            // its designer text and the form stays usable.
            try
            {
                if (translator == null)
                    return;

                btnAceptar.Text = translator.Literal("accept");
                // A single space keeps the window caption blank.
                Text = " ";
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion

        #region Métodos UpsellingWebPage

        private void LoadUpsellingWebPage(bool online)
        {
            // currenturl must be set before Navigate, because the NavigateError handler compares
            // against it to decide whether to fall back.
            currenturl = GetUrl(online);

            // These are passed by ref because the COM Navigate signature requires it; null values
            // leave flags, target frame and post data at their defaults, so the request is a plain
            // GET.
            object oFlags = null;
            object oTargetFrameName = null;
            object oPostData = null;
            object sHeaders = null;
            string strPostData = "";            
            
            string url = currenturl + strPostData;            
            // Headers are passed even though no post data is sent; strPostData is empty, so url
            // equals currenturl.
            sHeaders = "Content-Type: application/x-www-form-urlencoded\n\r";
            
            webBrowserUpselling.Navigate(url, ref oFlags, ref oTargetFrameName, ref oPostData, ref sHeaders);
        }

        /// <summary>
        /// The online URL is returned as configured. The offline path is resolved against the data
        /// folder and turned into a file URL.
        /// </summary>
        private string GetUrl(bool online)
        {
            if (online)
            {
                return softwareConfig.IDesk.Upselling.UrlOnLine;
            }
            else
            {                
                string ptfile = softwareConfig.IDesk.Upselling.UrlOffLine.TrimStart('\\');
                string url = "file:///" + System.IO.Path.Combine(Common.Constants.iDeskConstants.GetDataFolderPath(), ptfile);
                return url;
            }

        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container, which holds btnAceptar because the button is
        /// constructed with it, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is anchored on all four sides so it grows with the form, while the button
        /// stays anchored to the bottom. BeginInit and EndInit bracket the restore of the ActiveX
        /// OcxState. The SetChildIndex calls run in order, leaving btnAceptar frontmost, then the
        /// browser, then the inherited title panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UpsellingPopup));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.webBrowserUpselling = new AxSHDocVw.AxWebBrowser();
            this.btnAceptar = new iDeskInfraButtonStyle3(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserUpselling)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormTop
            // 
            this.pnlFormTop.Location = new System.Drawing.Point(4, 0);
            this.pnlFormTop.Name = "pnlFormTop";
            this.pnlFormTop.Size = new System.Drawing.Size(880, 30);
            // 
            // lblFormCaption
            // 
            this.lblFormCaption.Name = "lblFormCaption";
            this.lblFormCaption.Size = new System.Drawing.Size(51, 16);
            this.lblFormCaption.Text = "Upselling";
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
            this.btnMinimizeForm.Location = new System.Drawing.Point(65, 0);
            this.btnMinimizeForm.Name = "btnMinimizeForm";
            // 
            // webBrowserUpselling
            // 
            this.webBrowserUpselling.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserUpselling.Enabled = true;
            this.webBrowserUpselling.Location = new System.Drawing.Point(16, 40);
            this.webBrowserUpselling.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("webBrowserUpselling.OcxState")));
            this.webBrowserUpselling.Size = new System.Drawing.Size(856, 544);
            this.webBrowserUpselling.TabIndex = 1;
            this.webBrowserUpselling.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.OnWebBrowser_DocumentComplete);
            this.webBrowserUpselling.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.OnWebBrowser_NavigateError);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.FontData.Name = "Arial";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(77, 95, 105);
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAceptar.Appearance = appearance1;
            this.btnAceptar.BackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.btnAceptar.HotTrackAppearance = appearance2;
            this.btnAceptar.HotTracking = true;
            this.btnAceptar.ImageSize = new System.Drawing.Size(33, 28);
            this.btnAceptar.Location = new System.Drawing.Point(352, 596);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.ShapeImage = ((System.Drawing.Image)(resources.GetObject("btnAceptar.ShapeImage")));
            this.btnAceptar.ShowFocusRect = false;
            this.btnAceptar.ShowOutline = false;
            this.btnAceptar.Size = new System.Drawing.Size(184, 28);
            this.btnAceptar.SupportThemes = false;
            this.btnAceptar.TabIndex = 19;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.WrapText = false;
            this.btnAceptar.Click += new System.EventHandler(this.OnButtonAceptar_Click);
            // 
            // UpsellingPopup
            // 
            this.AllowMaxRestoreWindow = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(888, 640);
            this.ControlBox = false;
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.webBrowserUpselling);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "UpsellingPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upselling";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Closed += new System.EventHandler(this.OnFormClosed);
            this.Controls.SetChildIndex(this.pnlFormTop, 0);
            this.Controls.SetChildIndex(this.webBrowserUpselling, 0);
            this.Controls.SetChildIndex(this.btnAceptar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserUpselling)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
