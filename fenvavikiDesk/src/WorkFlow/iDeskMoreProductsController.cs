/*
 * Wraps an iDeskMoreProducts view, turning clicks on its two images into AddMoreClick and
 * FinishClick events and filling its labels from a localization object. The constructor creates
 * the view, subscribes to both image clicks, then applies the texts. Callers embed the view
 * through Control and toggle it with Show and Hide.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using fenvavik;

namespace fenvavik.iDesk
{
  public class iDeskMoreProductsController
  {


    private iDeskMoreProducts view;
      public event EventHandler FinishClick;
      public event EventHandler AddMoreClick;
      private iDeskMoreProductsLocalization Localization;

        public iDeskMoreProductsLocalization LangLocalization
        {
            get
            {
                return Localization;
            }
            // Assigning a new localization immediately reapplies all three label texts.
            set
            {
                Localization = value;
                this.initLang();
            }
        }
    public iDeskMoreProductsController( iDeskMoreProductsLocalization locale)
    {
        view = new iDeskMoreProducts();
        view.pctAddMore.Click += new EventHandler(pctAddMore_Click);
        view.pctEndOrder.Click += new EventHandler(pctEndOrder_Click);
        Localization = locale;
        this.initLang();
    }

    /// <summary>
    /// Dereferences Localization, so a null locale throws NullReferenceException here.
    /// </summary>
    public void initLang()
        {
            view.lblAddMore.Text = Localization.localeButtonAddMore;
            view.lblFinish.Text = Localization.localeButtonFinish;
            view.lblTitleText.Text = Localization.localeLblTitle;
        }
    void pctAddMore_Click(object sender, EventArgs e)
    {

        // Skips raising the event when nothing has subscribed; the sender is the clicked
        // PictureBox, passed through unchanged.
        if (AddMoreClick != null)
            AddMoreClick(sender,e);
    }

    void pctEndOrder_Click(object sender, EventArgs e)
    {
        if (FinishClick != null)
            FinishClick(sender, e);
    }
    public UserControl Control
    {
        get
        {
            return view;
        }
    }
    public void Hide()
    {

        view.Hide();
    }

    public void Show()
    {

        view.Show();
    }
  }
}
