namespace QuadaLor.WaterMark
{
    /// <summary>
    /// Configure Image Water Mark
    /// </summary>
    public class ConfigImageWaterMark
    {
        #region Variables

        //implicit the watermask always cover the 98% of the images.
        private int iPercentImageWidth = 98;
        private int iPercentImageHeigth = 98;
        private int iPercentImageTop = 1;
        private int iPercetnImageLeft = 1;

        /// <summary>
        /// Not read by the renderers here.
        /// </summary>
        private int iDPI = 100;
        private bool bForcedDPI = false;
        /// <summary>
        /// Treated as a percent from 0 to 100 by the renderers; 255 minus this value is used as a
        /// color channel, so values above 255 make the color invalid.
        /// </summary>
        private int iOpacityImage = 90;
        /// <summary>
        /// Not read by the renderers in this library, which always draw the embedded resource
        /// image.
        /// </summary>
        private string strPathImage = @"c:\WaterMark.PNG";
        
        #endregion

        #region properties

        /// <summary>
        /// Porcentage of the image width for watermark
        /// </summary>
        public int PercentImageWidth
        {
            get { return iPercentImageWidth; }
            set { iPercentImageWidth = value; }
        }
        /// <summary>
        /// Porcent of the image height for the watermark
        /// </summary>
        public int PercentImageHeigth
        {
            get { return iPercentImageHeigth; }
            set { iPercentImageHeigth = value; }
        }
        /// <summary>
        /// Porcent of top to the image watermark
        /// </summary>
        public int PercentImageTop
        {
            get { return iPercentImageTop; }
            set { iPercentImageTop = value; }
        }
        /// <summary>
        /// Porcetnt of left to the image watermark
        /// </summary>
        public int PercentImageLeft
        {
            get { return iPercetnImageLeft; }
            set { iPercetnImageLeft = value; }
        }
        
        /// <summary>
        /// DPI of the new image
        /// </summary>
        public int DPI
        {
            get { return iDPI; }
            set { iDPI = value; }
        }
        /// <summary>
        /// Force the porcetange if DPI is upper that image DPI
        /// </summary>
        public bool ForcedDPI
        {
            get { return bForcedDPI; }
            set { bForcedDPI = value; }
        }
        /// <summary>
        /// Opacity image
        /// </summary>
        public int OpacityImage
        {
            get { return iOpacityImage; }
            set { iOpacityImage = value; }
        }

        /// <summary>
        /// path image watermark in JPG, PNG, GIF
        /// </summary>
        public string PathImage
        {
            get { return strPathImage; }
            set { strPathImage = value; }
        }

      
        #endregion
    }
}
