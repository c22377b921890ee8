/*
 * Drives two WinForms dialogs: a general form used for plain messages, a progress display and a
 * save prompt, and a separate form for error details. Setting Appearance loads images relative to
 * ImagesBasePath through TryLoadBitmap and pushes colours, fonts and button skins onto both forms.
 * ShowMessage and ShowErrorMessage dispose the current form, build a new one, rewire its click
 * handlers and reapply the appearance before showing it modally. ShowProgress shows the general
 * form modelessly and disables the owner's controls until CloseProgress re-enables them. The
 * MessageOrProgress flag, set by the show methods, tells buttonRight1_Click whether to raise
 * ProgressCancel or to close with OK.
 */
using fenvavik.ViewInterfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.iDesk
{
    public class iDeskMessageBoxControllerNew : IViewControlerBase
    {

        #region Fields
        /// <summary>
        /// Set only through the Appearance setter, which casts the incoming IAppearanceBase, so any
        /// other implementation throws InvalidCastException there.
        /// </summary>
        iDeskMessageBoxAppearanceNew appearance;
        /// <summary>
        /// Replaced by ShowMessageInternal on every ShowMessage call, so any handler attached to
        /// the old instance is lost unless it is attached again.
        /// </summary>
        MessageBoxViewNew view;
        MessageBoxErrorView viewError;
        /// <summary>
        /// Filled by the Appearance setter; each stays null when its file is missing or cannot be
        /// decoded.
        /// </summary>
        Bitmap Ok, Bad, Warning, Clock, barraOk, barraBad, barraWarning;
        /// <summary>
        /// True only after the ShowProgress overload that takes a button text; ShowSaveDialog and
        /// both internal message methods reset it to false, and buttonRight1_Click reads it.
        /// </summary>
        bool MessageOrProgress = false;
        /// <summary>
        /// Captured once in the constructor so ShowProgress can widen the bar from a fixed base
        /// rather than from an already widened width.
        /// </summary>
        int originalWidth, originalHeight;
        /// <summary>
        /// Kept here because the error form is recreated for every error message, and each new form
        /// takes its notify-button visibility from this value.
        /// </summary>
        bool shownotifybutton=false;
        /// <summary>
        /// When null, TryLoadBitmap uses the image paths exactly as the appearance gives them.
        /// </summary>
        string imagesBasePath;

        #endregion

        #region Constructors
        /// <summary>
        /// Builds both forms and wires their buttons, but sets neither an appearance nor an images
        /// base path.
        /// </summary>
        public iDeskMessageBoxControllerNew()
        {
            view = new MessageBoxViewNew();
            view.StartPosition = FormStartPosition.CenterParent;
            view.ShowInTaskbar = false;
            view.buttonRight1.Click += new EventHandler(buttonRight1_Click);
            view.buttonRight2.Click += new EventHandler(buttonRight2_Click );

            viewError = new MessageBoxErrorView();
            viewError.StartPosition = FormStartPosition.CenterParent;
            viewError.ShowInTaskbar = false;
            viewError.buttonRight1.Click += new EventHandler(buttonErrorRight1_Click );
            viewError.buttonRight2.Click += new EventHandler(buttonErrorRight2_Click );
            viewError.btnNotify.Click += new System.EventHandler(this.btnNotify_Click);

            // Read before any ShowProgress call has widened the bar, so the stored value is the
            // designer width.
            originalWidth = view.progressBar1.Width;
            originalHeight = view.Height;
        }

        public iDeskMessageBoxControllerNew(string imagesBasePath, iDeskMessageBoxAppearanceNew appearances)
        {
            view = new MessageBoxViewNew();
            view.StartPosition = FormStartPosition.CenterParent;
            view.ShowInTaskbar = false;
            view.buttonRight1.Click += new EventHandler(buttonRight1_Click);
            view.buttonRight2.Click += new EventHandler(buttonRight2_Click);

            viewError = new MessageBoxErrorView();
            viewError.StartPosition = FormStartPosition.CenterParent;
            viewError.ShowInTaskbar = false;
            viewError.buttonRight1.Click += new EventHandler(buttonErrorRight1_Click);
            viewError.buttonRight2.Click += new EventHandler(buttonErrorRight2_Click);
            viewError.btnNotify.Click += new System.EventHandler(this.btnNotify_Click);
            
            // The base path is assigned before Appearance because the Appearance setter resolves
            // every image through TryLoadBitmap, which reads imagesBasePath.
            this.ImagesBasePath = imagesBasePath;
            this.Appearance = appearances; 
            originalWidth = view.progressBar1.Width;
            originalHeight = view.Height;
        }
        #endregion

        #region IViewControlerBase Members
        public IAppearanceBase Appearance
        {
            get
            {
                return this.appearance;
            }
            set
            {
                // Styling both the general form and the error form from one setter is what lets
                // the internal show methods restyle a freshly built form with a self-assignment.
                this.appearance = (iDeskMessageBoxAppearanceNew)value;

                // Each TryLoadBitmap call constructs a new Bitmap from disk, so assigning
                // Appearance again reloads every image.
                this.Ok = TryLoadBitmap(this.appearance.AppLogoOk);
                this.Bad = TryLoadBitmap(this.appearance.AppLogoBad);
                this.Warning = TryLoadBitmap(this.appearance.AppLogoWarning);
                this.Clock = TryLoadBitmap(this.appearance.AppLogoClock);
                this.barraOk = TryLoadBitmap(this.appearance.AppBarraLogoOk);
                this.barraBad = TryLoadBitmap(this.appearance.AppBarraLogoBad);
                this.barraWarning = TryLoadBitmap(this.appearance.AppBarraLogoWarning);


                //Aplicamos apariencia
                view.AppBackColor1 = this.appearance.AppBackgroundColor.getColor();
                view.AppLineColor = this.appearance.HorizontalLineColor.getColor();
                view.AppStringsTextColor = this.appearance.AppTextStyle1Color.getColor();
                view.AppStringsTextFont = this.appearance.AppTextStyle1Font.getFont();
                view.txtProjectName.Appearance.BackColor = Color.Transparent;
                view.txtProjectName.Font = this.appearance.AppTextStyle1Font.getFont();
                view.txtProjectName.Appearance.ForeColor = this.appearance.AppTextStyle1Color.getColor();
                view.lblSaveDialogTitle.Appearance.BackColor = Color.Transparent;
                view.lblSaveDialogTitle.Font = this.appearance.AppSectionTitleFont.getFont();
                view.lblSaveDialogTitle.Appearance.ForeColor = this.appearance.AppSectionTitleTextColor.getColor();

                view.BackColor = this.appearance.AppBackgroundColor.getColor();
                // The style-3 background image is passed in two positions, and each of the two
                // calls loads it from the file separately.
                view.buttonRight1.LoadAppearance(
                        this.appearance.AppBtnStyle3Font.getFont(),
                        this.appearance.AppBtnStyle3TextColor.getColor(),
                        this.appearance.AppBtnStyle3TextColorOver.getColor(),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle1Image_Reprocess),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage_ro)
                );
                view.buttonRight2.LoadAppearance(
                        this.appearance.AppBtnStyle3Font.getFont(),
                        this.appearance.AppBtnStyle3TextColor.getColor(),
                        this.appearance.AppBtnStyle3TextColorOver.getColor(),
                         TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle1Image_Reprocess),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage_ro)
                );

                //Aplicamos apariencia del mensaje de error
                viewError.AppBackColor1 = this.appearance.AppBackgroundColor.getColor();
                viewError.AppLineColor = this.appearance.HorizontalLineColor.getColor();
                viewError.AppStringsTextColor = this.appearance.AppTextStyle1Color.getColor();
                viewError.AppStringsTextFont = this.appearance.AppTextStyle1Font.getFont();
                viewError.BackColor = this.appearance.AppBackgroundColor.getColor();
                viewError.buttonRight1.LoadAppearance(
                        this.appearance.AppBtnStyle3Font.getFont(),
                        this.appearance.AppBtnStyle3TextColor.getColor(),
                        this.appearance.AppBtnStyle3TextColorOver.getColor(),
                    TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle1Image_Reprocess),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage_ro)
                );
                viewError.buttonRight2.LoadAppearance(
                        this.appearance.AppBtnStyle3Font.getFont(),
                        this.appearance.AppBtnStyle3TextColor.getColor(),
                        this.appearance.AppBtnStyle3TextColorOver.getColor(),
                         TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle1Image_Reprocess),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage_ro)
                );
                 // The notify button gets the same skin as the other error-form buttons.
                 viewError.btnNotify.LoadAppearance(
                       this.appearance.AppBtnStyle3Font.getFont(),
                        this.appearance.AppBtnStyle3TextColor.getColor(),
                        this.appearance.AppBtnStyle3TextColorOver.getColor(),
                         TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle1Image_Reprocess),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage),
                        TryLoadBitmap(this.appearance.AppBtnStyle3BackgroundImage_ro)
                );
            }
        }

        public ContainerControl Control
        {
            get
            {
                return this.view;
            }
        }

        public ContainerControl ControlError
        {
            get
            {
                return this.viewError;
            }
        }

        /// <summary>
        /// The setter updates the error form that exists now, and ShowErrorMessageInternal copies
        /// the value onto every replacement form, so the setting survives recreation.
        /// </summary>
        public bool ShowNotifyButton
        {
            get
            {
                return this.shownotifybutton;
            }
            set
            {
                this.shownotifybutton = value;
                if (this.viewError != null)
                    this.viewError.btnNotify.Visible = this.shownotifybutton;
            }
        }
    
        #endregion

        public string ImagesBasePath
        {
            get { return imagesBasePath; }
            set { imagesBasePath = value; }
        }

        /// <summary>
        /// Combines the base path with the given path and loads the file; for example, a base of
        /// "img" and a path of "ok.png" load "img\ok.png". A null path gives a null search path,
        /// which File.Exists reports as missing. A load exception is swallowed, so every failure
        /// comes back as null.
        /// </summary>
        internal Bitmap TryLoadBitmap(string path)
        {
            string searchPath = path;
            if (imagesBasePath != null && path != null)
            {
                searchPath = System.IO.Path.Combine(imagesBasePath, path);
            }

            if (System.IO.File.Exists(searchPath))
            {
                try
                {
                    Bitmap image = new Bitmap(searchPath);
                    return image;
                }
                catch
                {
                }
            }
            
            return null;
        }


        #region iDeskMessageBoxControllerNew specific
        public int Progress
        {
            get
            {
                return this.view.progressBar1.Value;
            }
            set
            {
                // Out-of-range values are ignored: with Minimum 0 and Maximum 100, a value of 150
                // leaves the bar where it was. The form is still invalidated.
                if (value <= this.view.progressBar1.Maximum && value >= this.view.progressBar1.Minimum)
                {
                    this.view.progressBar1.Value = value;
                }
                this.view.Invalidate();
            }
        }

        public string ProjectNameText
        {
            get
            {
                return this.view.txtProjectName.Text;
            }
            set
            {
                this.view.txtProjectName.Text = value;
            }
        }
        #endregion

        #region Show MessageBox
        public DialogResult ShowMessage(IWin32Window owner, string message, MessageType type, string buttonText)
        {
            // Passing a single button text makes ShowMessageInternal show only buttonRight1.
            return ShowMessageInternal(owner, message, type, buttonText);
        }
        public DialogResult ShowMessage(IWin32Window owner, string message, MessageType type, string buttonRight1Text, string buttonRight2Text)
        {
            return ShowMessageInternal(owner, message, type, buttonRight1Text, buttonRight2Text);
        }
        public DialogResult ShowErrorMessage(IWin32Window owner, string message,  string userTip, Exception ex, MessageType type, String buttonRight1Text)
        {
            // An empty link text sends ShowErrorMessageInternal down the plain UserTip branch
            // rather than the link branch.
            return ShowErrorMessageInternal(owner, message, type, userTip, ex, buttonRight1Text, null,"",null,null);
        }
        public DialogResult ShowErrorMessage(IWin32Window owner, string message,  string userTip, Exception ex, MessageType type, String buttonRight1Text, string buttonRight2Text)
        {
            return ShowErrorMessageInternal(owner, message, type, userTip, ex, buttonRight1Text, buttonRight2Text, "", null, null);
        }
        public DialogResult ShowErrorMessage(IWin32Window owner, string message,  string userTip, Exception ex, MessageType type, String buttonRight1Text, string buttonRight2Text, string linktext, string[] linkkeys, string[] linklinks)
        {
            return ShowErrorMessageInternal(owner, message, type, userTip, ex, buttonRight1Text, buttonRight2Text, linktext, linkkeys, linklinks);
        }
        /// <summary>
        /// Shows the form modelessly and returns at once. Application.DoEvents lets the form paint
        /// before the caller's own work continues on the same thread.
        /// </summary>
        public void ShowProgress(System.Windows.Forms.Form owner, string message, string buttonRight1Text, bool TopMost)
        {

            view.Owner = owner;
            this.view.progressBar1.Visible = true;
            this.view.txtProjectName.Visible = false;
            this.view.lblSaveDialogTitle.Visible = false;
            // The text goes onto buttonRight2, which is hidden two lines later; buttonRight1 keeps
            // whatever visibility it had before.
            this.view.buttonRight2.Text = buttonRight1Text;
            // With this flag set, a click on buttonRight1 raises ProgressCancel instead of closing
            // with OK.
            MessageOrProgress = true;
            this.view.buttonRight2.Visible = false;
            view.TopMost = TopMost;

            this.view.lblMessage.Text = message;
            // The owner's controls stay disabled until CloseProgress or CloseProgress2 runs.
            setOwnwerState(false);
            this.view.Show();
            Application.DoEvents();
        }


        /// <summary>
        /// Unlike the other overload, this one leaves MessageOrProgress as it was and hides both
        /// buttons.
        /// </summary>
        public void ShowProgress(System.Windows.Forms.Form owner, string message, bool TopMost)
        {

            view.Owner = owner;
            this.view.progressBar1.Visible = true;
            this.view.txtProjectName.Visible = false;
            this.view.lblSaveDialogTitle.Visible = false;
            this.view.buttonRight2.Visible = false;
            this.view.buttonRight1.Visible = false;
            view.TopMost = TopMost;
            
            this.view.lblMessage.Text = message;
            // The bar takes over the space of the hidden button. Because the width is computed
            // from originalWidth, repeated calls do not keep growing it: a width of 200 plus a
            // button width of 80 gives 280 each time.
            this.view.progressBar1.Width = originalWidth + this.view.buttonRight1.Width;
            view.StartPosition = FormStartPosition.CenterParent;
            setOwnwerState(false);
            this.view.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the general form modally with a text box and a title. Because MessageOrProgress is
        /// false, buttonRight1 returns OK and buttonRight2 returns Cancel. The owner's controls are
        /// disabled here, and this method does not re-enable them.
        /// </summary>
        public DialogResult ShowSaveDialog(System.Windows.Forms.Form owner, string message, string buttonRight1Text, string buttonRight2Text, bool TopMost)
        {
            view.Owner = owner;
            this.view.lblSaveDialogTitle.Text = message;
            MessageOrProgress = false;
            this.view.progressBar1.Visible = false;
            this.view.txtProjectName.Visible = true;
            this.view.lblSaveDialogTitle.Visible = true;
            this.view.buttonRight2.Visible = true;
            this.view.buttonRight1.Visible = true;
            this.view.buttonRight1.Text = buttonRight1Text;
            this.view.buttonRight2.Text = buttonRight2Text;
            view.TopMost = TopMost;
            view.StartPosition = FormStartPosition.CenterParent;
            setOwnwerState(false);
            // ShowDialog is called without an argument, so the owner comes from view.Owner, which
            // was set above.
            DialogResult d = this.view.ShowDialog();

            return d;
        }
        #endregion

        /// <summary>
        /// Write-only, so a caller can update the progress message while the modeless form is
        /// showing.
        /// </summary>
        public string Text
        {
            set
            {
                this.view.lblMessage.Text = value;
            }
        }

        public void CloseProgress()
        {
            // Re-enables the owner's controls before the form is hidden.
            setOwnwerState(true);
            this.view.Hide();
        }

        public void CloseProgress2()
        {
            setOwnwerState(true);
            // Setting Visible to false hides the form just as Hide does in CloseProgress.
            this.view.Visible = false;
        }

        /// <summary>
        /// Makes the form visible again without disabling the owner's controls.
        /// </summary>
        public void ShowWindow()
        {
            this.view.Visible = true;
        }

        /// <summary>
        /// Raised from buttonRight1_Click only while MessageOrProgress is true.
        /// </summary>
        public event EventHandler ProgressCancel;

        #region Privates

        /// <summary>
        /// Each call disposes the current general form and builds a new one. The owner is carried
        /// over, the click handlers are rewired and the appearance is reapplied. parameters[0] is
        /// read without a length check, and the public overloads supply one or two button texts.
        /// </summary>
        private DialogResult ShowMessageInternal(IWin32Window owner, string message, MessageType type, params object[] parameters)
        {
            System.Windows.Forms.Form previousOwner = view.Owner;
            view.Dispose();
            view = new MessageBoxViewNew();
            view.Owner = previousOwner;
            view.StartPosition = FormStartPosition.CenterParent;
            view.ShowInTaskbar = false;
            view.buttonRight1.Click += new EventHandler(buttonRight1_Click);
            view.buttonRight2.Click += new EventHandler(buttonRight2_Click);
            // The self-assignment runs the Appearance setter, which styles the new form. It also
            // reloads every bitmap and restyles the error form.
            this.Appearance = this.Appearance;

            MessageOrProgress = false;
            DialogResult result;
            switch (type)
            {
                case MessageType.Ok:
                    break;

                case MessageType.Warning:
                    break;

                case MessageType.Error:
                    break;

            }
            view.lblMessage.Text = message;
            // Message boxes are forced topmost, while the error form is explicitly not topmost.
            view.TopMost = true;

            view.progressBar1.Visible = false;
            view.txtProjectName.Visible = false;
            view.lblSaveDialogTitle.Visible = false;

            view.buttonRight1.Text = (string)parameters[0];

            // Two texts show both buttons and one text shows only buttonRight1; buttonRight1_Click
            // then yields OK and buttonRight2_Click yields Cancel.
            if (parameters.Length > 1)
            {
                view.buttonRight2.Text = (string)parameters[1];
                view.buttonRight1.Visible = true;
                view.buttonRight2.Visible = true;
            }
            else if (parameters.Length == 1)
            {
                view.buttonRight1.Visible = true;
                view.buttonRight2.Visible = false;
            }
            else
            {
                this.view.buttonRight1.Visible = false;
                view.buttonRight2.Visible = false;
            }

            // Blocks until a button handler sets DialogResult and closes the form.
            result = view.ShowDialog(owner);
            Application.DoEvents();

            return result;
        }



        /// <summary>
        /// Rebuilds the error form the same way ShowMessageInternal rebuilds the general form. The
        /// second button appears only when its text is neither null nor empty. An empty link text
        /// shows the user tip as plain text; any other link text, including null, goes to
        /// SetUserTipLink instead.
        /// </summary>
        DialogResult ShowErrorMessageInternal(IWin32Window owner, string message, MessageType type, String userTip, Exception ex, string buttonRight1Text, string buttonRight2Text, string linktext, string[] linkkeys, string[] linklinks)
        {

            viewError.Dispose();
            viewError = new MessageBoxErrorView();
            viewError.StartPosition =  FormStartPosition.CenterParent;
            viewError.ShowInTaskbar = false;
            viewError.buttonRight1.Click += new EventHandler(buttonErrorRight1_Click);
            viewError.buttonRight2.Click += new EventHandler(buttonErrorRight2_Click);
            viewError.btnNotify.Click += new System.EventHandler(this.btnNotify_Click);
            // Set on the new form so the ShowNotifyButton setting carries over from the disposed
            // one.
            viewError.btnNotify.Visible = this.shownotifybutton;
            this.Appearance = this.Appearance;
            viewError.TheMessageType = type;
            MessageOrProgress = false;
            DialogResult result;
            switch (type)
            {
                case MessageType.Ok:
                    break;

                case MessageType.Warning:
                    break;

                case MessageType.Error:
                    break;
            }
            viewError.lblMessage.Text = message;
            viewError.TopMost = false;
            
            viewError.buttonRight1.Text = buttonRight1Text;
            viewError.buttonRight1.Visible = true;
            if (buttonRight2Text != null && buttonRight2Text !="")
            {
                viewError.buttonRight2.Text = buttonRight2Text;
                viewError.buttonRight2.Visible = true;
            }
            else
            {
                viewError.buttonRight2.Visible = false;
            }

            // btnNotify_Click later reads this exception back from the form when it raises
            // NotifyError.
            viewError.Exception = ex;
            if (linktext == "")
            {
                viewError.UserTip = userTip;
            }
            else
            {
                viewError.SetUserTipLink(linktext, linkkeys, linklinks);
            }
             result = viewError.ShowDialog(owner);
             Application.DoEvents();
                return result;
        }


       

        /// <summary>
        /// In progress mode the result is set to Cancel only when ProgressCancel has subscribers;
        /// without subscribers the form closes with its result left unchanged. In every other mode
        /// the result is OK.
        /// </summary>
        void buttonRight1_Click(object sender, EventArgs e)
        {
            if (this.MessageOrProgress)
            {
                // It's progress message
                if (ProgressCancel != null)
                {
                    ProgressCancel(sender, e);
                    this.view.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                this.view.DialogResult = DialogResult.OK;
            }
            this.view.Close();
        }
        void buttonRight2_Click(object sender, EventArgs e)
        {
            this.view.DialogResult = DialogResult.Cancel;
            this.view.Close();
        }

        /// <summary>
        /// Only the owner's direct child controls are toggled; nested controls follow their
        /// parent's Enabled state. Nothing happens when the form has no owner.
        /// </summary>
        void setOwnwerState(bool bEnabled)
        {
            if ( this.view.Owner != null)
            {
                foreach ( System.Windows.Forms.Control controlObject in this.view.Owner.Controls)
                {
                    controlObject.Enabled = bEnabled;
                }
            }
        }

        /// <summary>
        /// Raised by the notify button with the error text and exception currently on the error
        /// form.
        /// </summary>
        public event NotifyErrorEventHandler NotifyError;

        private void btnNotify_Click(object sender, System.EventArgs e)
        {
            if (this.NotifyError != null)
            {
                NotifyError(this.viewError.lblMessage.Text, this.viewError.Exception);
            }
            // Hiding the button allows one notification per error form; the next ShowErrorMessage
            // builds a form whose button visibility again follows ShowNotifyButton.
            this.viewError.btnNotify.Visible = false;
        }
        void buttonErrorRight1_Click(object sender, EventArgs e)
        {
            // The OK result set here becomes the return value of ShowErrorMessage.
            this.viewError.DialogResult = DialogResult.OK;
            this.viewError.Close();
        }
        void buttonErrorRight2_Click(object sender, EventArgs e)
        {
            // The Cancel result set here becomes the return value of ShowErrorMessage.
            this.viewError.DialogResult = DialogResult.Cancel;
            this.viewError.Close();
        }
        #endregion

        /// <summary>
        /// The message is the text shown on the error form, not the userTip argument.
        /// </summary>
        public delegate void NotifyErrorEventHandler(string message, Exception ex);

    }

}
