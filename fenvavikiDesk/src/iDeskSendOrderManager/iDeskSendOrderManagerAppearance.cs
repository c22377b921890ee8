/*
 * Holds image path strings for the send-order manager's toolbar buttons and extends the shared
 * appearance base class. Each path is exposed as a property that can be edited at design time.
 * Every property reads and writes a static field, so all instances share one set of values.
 * Nothing here loads or checks the files.
 */
namespace fenvavik.iDesk.iDeskSendOrderManager
{
    #region Using directives.
    using System.ComponentModel;
    using System.Drawing.Design;
    using fenvavik.CommonControls;
    using fenvavik.utils;
    #endregion

    public class iDeskSendOrderManagerAppearance:
        iDeskCommonAppearance
    {
        #region ToolBar button images.
        /// <summary>
        /// The backing fields are static, so they outlive any single instance and stay null until a
        /// setter runs.
        /// </summary>
        private static string bigButton_OverImage;
        private static string bigButton_Image;

        private static string imageenvio;
		private static string imagehistorial;
        private static string imageconfiguracion;
        #endregion

        /// <summary>
        /// The constructor is empty, and because state lives in static fields, creating a new
        /// instance resets nothing.
        /// </summary>
        public iDeskSendOrderManagerAppearance()
        {
        }

        #region Common buttons.
        /// <summary>
        /// Category groups these properties under Common Buttons in a property grid, and Editor
        /// picks RelativeFileNameEditor as the design-time editor for the string.
        /// </summary>
        [Category("Common Buttons")]
        [Description("BigButton_Over image")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        [Bindable(true)]
        public string BigButton_Over
        {
            get
            {
                return bigButton_OverImage;
            }
            set
            {
                // There is no validation: any string, including null or empty, is stored as given
                // and replaces the value every instance sees.
                bigButton_OverImage = value;
            }
        }

        [Category("Common Buttons")]
        [Description("BigButton normal image")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        [Bindable(true)]
        public string BigButton
        {
            get
            {
                return bigButton_Image;
            }
            set
            {
                bigButton_Image = value;
            }
        }

        [Category("Common Buttons")]
        [Description("ImageEnvio normal image")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        [Bindable(true)]
        public string ImageEnvio
        {
            get
            {
                return imageenvio;
            }
            set
            {
                imageenvio = value;
            }
        }

        [Category("Common Buttons")]
        [Description("ImageHistorial normal image")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        [Bindable(true)]
        public string ImageHistorial
        {
            get
            {
                return imagehistorial;
            }
            set
            {
                imagehistorial = value;
            }
        }

        [Category("Common Buttons")]
        [Description("ImageConfiguracion normal image")]
        [Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        [Bindable(true)]
        public string ImageConfiguracion
        {
            get
            {
                return imageconfiguracion;
            }
            set
            {
                // This follows the same shared-static pattern, so setting it on one instance also
                // changes it for every other instance.
                imageconfiguracion = value;
            }
        }
        #endregion
    }
}
