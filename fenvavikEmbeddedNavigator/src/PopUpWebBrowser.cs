using System.Windows.Forms;

namespace fenvavik.EmbeddedNavigator
{
    /// <summary>
    /// Window that holds the browser a page opens as a new window (a pop-up), owned by the form of
    /// the navigator that opened it.
    /// </summary>
    public class PopUpWebBrowser : Form
    {
        private AxSHDocVw.AxWebBrowser browser;

        public PopUpWebBrowser(Control opener)
        {
            this.Size = new System.Drawing.Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            if (opener != null)
                this.Owner = opener.FindForm();
        }

        public AxSHDocVw.AxWebBrowser Browser
        {
            get { return this.browser; }
        }

        public void AddControl(AxSHDocVw.AxWebBrowser browser)
        {
            this.browser = browser;
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
        }

        public void RemoveControl(AxSHDocVw.AxWebBrowser browser)
        {
            this.Controls.Remove(browser);
            if (this.browser == browser)
                this.browser = null;
        }

        public void Navigate(object url)
        {
            if (this.browser == null || url == null)
                return;
            object empty = null;
            this.browser.Navigate(url.ToString(), ref empty, ref empty, ref empty, ref empty);
        }
    }
}
