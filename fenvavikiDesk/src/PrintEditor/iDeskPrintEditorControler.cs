/*
 * Wraps a print editor view: the constructor creates the view and forwards its two navigation
 * clicks as events that carry the current print element. Setting Element loads that element's
 * screen image into the view, disposes the image it replaces and shows the element's copy count.
 * Setting Appearance loads the view's textures and button styles from files resolved against
 * imagesBasePath, so ImagesBasePath should be set before Appearance. Any failure while applying an
 * appearance is only traced, and the steps after it are skipped.
 */
using System;
using fenvavik.ViewInterfaces;
using System.Windows.Forms;
using System.IO;

namespace fenvavik.iDesk
{
    public class iDeskPrintEditorControler : IViewControlerBase
    {
        /// <summary>
        /// Both delegates receive whatever Element holds at click time, which is null if Element
        /// was never set.
        /// </summary>
        public delegate void AnteriorClick(iDeskPrintElement element);
        public delegate void SiguienteClick(iDeskPrintElement element);

        public event AnteriorClick OnAnteriorClick;
        public event SiguienteClick OnSiguienteClick;

        /// <summary>
        /// Stored and returned only; nothing in this class reads it.
        /// </summary>
        private int editMode = 0;

        public int EditMode
        {
            get { return editMode; }
            set { editMode = value; }
        }

        private ProfessionalAlbumModel.ImageDisplayInfo idi;
        public ProfessionalAlbumModel.ImageDisplayInfo Idi
        {
            get { return idi; }
            set { idi = value; }
        }


        public iDeskPrintEditorMainViewControl view;

        public iDeskPrintEditorControler()
        {
                // The view must exist before the Element and Appearance setters run, since both
                // write straight into it; the click handlers are subscribed once here.
                view = new iDeskPrintEditorMainViewControl();
                view.AnteriorClick += new EventHandler(view_AnteriorClick);
                view.SiguienteClick += new EventHandler(view_SiguienteClick);
        }               
        
        private iDeskPrintEditorAppearance appearance;

        private string imagesBasePath;

        private iDeskPrintElement element;

        public iDeskPrintElement Element
        {
            get { return element; }
            set { 
 
                element = value;

                // A null value throws here, before the view is touched.
                Idi = element.idi;
                
                // The image read from the file is copied and disposed at once, so the file is not
                // kept locked, and the previous image is disposed. A missing or unreadable file
                // throws out of this setter.
                Leadtools.RasterImage previousImage = view.Image.Image;
                using (System.Drawing.Image screenImage = System.Drawing.Image.FromFile(element.ScreenPath))
                {
                    view.Image.Image = new Leadtools.RasterImage(screenImage);
                }
                if (previousImage != null && previousImage != view.Image.Image)
                {
                    previousImage.Dispose();
                }
                // The copy count is set only after the image has loaded, so a failed load leaves
                // the old count in the view.
                view.NumCopias = element.Copias;
                                
            }
        }

        public ViewInterfaces.IAppearanceBase Appearance
        {
            get
            {
                return appearance;
            }
            set
            {
                try
                {
                    // A value of another IAppearanceBase type fails this cast and is caught below,
                    // leaving the view unchanged; a failure on a later line (for example a null
                    // font entry) keeps the assignments already made and skips the rest.
                    appearance = (iDeskPrintEditorAppearance)value;
                    view.AppTopPanelLeftImage = TryLoadBitmap(appearance.AppTopPanelLeftImage);
                    view.AppTopPanelTexture = TryLoadBitmap(appearance.AppTopPanelTexture);
                    view.AppTopPanelRightImage = TryLoadBitmap(appearance.AppTopPanelRightImage);
                    view.AppBottomPanelLogo = TryLoadBitmap(appearance.AppBottomPanelLogo);
                    view.AppBottomPanelTexture = TryLoadBitmap(appearance.AppBottomPanelTexture);
                    view.AppButtonPanelTexture = TryLoadBitmap(appearance.AppButtonPanelTexture);
                    view.AppFenvavikRightsFont = appearance.AppFenvavikRightsFont.getFont();
                    view.AppFenvavikRightsTextColor = appearance.AppFenvavikRightsTextColor.getColor();

                    view.AppBackMainPanelTexture = TryLoadBitmap(appearance.AppBackMainPanelTexture);

                    view.AppButtonRight1Font = appearance.AppButtonRight1Font.getFont();
                    view.AppButtonRight1TextColor = appearance.AppButtonRight1TextColor.getColor();
                    view.AppButtonRight2Font = appearance.AppButtonRight2Font.getFont();
                    view.AppButtonRight2TextColor = appearance.AppButtonRight2TextColor.getColor();

                    // The button styles use imagesBasePath directly, not TryLoadBitmap, so it must
                    // already hold the intended folder.
                    view.ButtonRight1.LoadStyle(imagesBasePath, CommonControls.IDeskButtonStyle.IDeskTransparentAlbumBackButtonLeft);
                    view.ButtonRight2.LoadStyle(imagesBasePath, CommonControls.IDeskButtonStyle.IDeskTransparentAlbumSelectButtonRight);

                }
                catch (Exception ex)
                {
                    // Errors are only written to the trace, so assigning an appearance never
                    // throws to the caller.
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                }
                
            }
        }
        public ContainerControl Control
        {
            get { return view; }
        }

        public string ImagesBasePath
        {
            get
            {
                return imagesBasePath;
            }
            set
            {
                imagesBasePath = value;
            }
        }

        /// <summary>
        /// Returns null instead of throwing. For example, a base of "C:\img" and a path of
        /// "top.png" give "C:\img\top.png". If the path is already rooted, Path.Combine returns it
        /// unchanged. A null path stays null, File.Exists returns false and null comes back.
        /// </summary>
        internal System.Drawing.Bitmap TryLoadBitmap(string path)
        {
            string newpath = path;
            if (imagesBasePath != null && path != null)
            {
                newpath = Path.Combine(imagesBasePath, path);
            }
            if (File.Exists(newpath))
            {
                try
                {
                    // A GDI+ Bitmap built from a file keeps that file locked for as long as the
                    // Bitmap lives.
                    return new System.Drawing.Bitmap(newpath);
                }
                catch
                {
                }
            }
            return null;
        }

        public void Show()
        {
            this.view.Show();
        }

        public void Hide()
        {
            this.view.Hide();
        }


        private void view_AnteriorClick(object sender, EventArgs e)
        {
            // Raised only when something has subscribed; otherwise the click is ignored.
            if (OnAnteriorClick != null)
            {
                OnAnteriorClick(Element);
            }
        }

        private void view_SiguienteClick(object sender, EventArgs e)
        {
            // Same forwarding as the previous-button handler, for the next button.
            if (OnSiguienteClick != null)
            {
                OnSiguienteClick(Element);
            }
        }


    }

}
