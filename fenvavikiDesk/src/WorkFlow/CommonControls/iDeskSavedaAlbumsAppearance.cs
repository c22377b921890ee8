/*
 * Holds the font and two text colours for an open-album button as settings added to
 * iDeskCommonAppearance. Each value sits in a serializable wrapper field behind a public property.
 * The attributes on each property let a designer property grid edit it with the custom font or
 * colour editor and file it under a category. Setters store the given object as it is, with no
 * null check and no change notification.
 */
using fenvavik.CommonControls;

namespace fenvavik.CommonControls
{
    public class iDeskSavedaAlbumsAppearance : fenvavik.CommonControls.iDeskCommonAppearance
    {
        /// <summary>
        /// Default is 8-point Verdana. A new Font is built for each instance and held by the
        /// wrapper.
        /// </summary>
        private fenvavik.utils.SerializableFont btnOpenAlbumFont = new fenvavik.utils.SerializableFont(new System.Drawing.Font("Verdana", 8));
        [System.ComponentModel.EditorAttribute(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.BindableAttribute(true), System.ComponentModel.DescriptionAttribute(""), System.ComponentModel.CategoryAttribute("Barra Inferior"), System.ComponentModel.BrowsableAttribute(true)]
        public fenvavik.utils.SerializableFont AppBtnOpenAlbumFont
        {
            get { return btnOpenAlbumFont; }
            set { btnOpenAlbumFont = value; }
        }
        /// <summary>
        /// The three-argument FromArgb takes red, green and blue and sets alpha to 255, so this
        /// default is opaque RGB (77, 95, 105).
        /// </summary>
        private fenvavik.utils.SerializableColor btnOpenAlbumTextColor = new fenvavik.utils.SerializableColor(System.Drawing.Color.FromArgb(77, 95, 105));
        [System.ComponentModel.EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.BindableAttribute(true), System.ComponentModel.DescriptionAttribute(""), System.ComponentModel.CategoryAttribute("dana"), System.ComponentModel.BrowsableAttribute(true)]
        public fenvavik.utils.SerializableColor AppBtnOpenAlbumTextColor
        {
            get { return btnOpenAlbumTextColor; }
            set { btnOpenAlbumTextColor = value; }
        }
        /// <summary>
        /// Kept apart from the plain text colour so the two can be set independently. The default
        /// is opaque RGB (0, 113, 188).
        /// </summary>
        private fenvavik.utils.SerializableColor btnOpenAlbumTextColorOver = new fenvavik.utils.SerializableColor(System.Drawing.Color.FromArgb(0, 113, 188));
        [System.ComponentModel.EditorAttribute(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.BindableAttribute(true), System.ComponentModel.DescriptionAttribute(""), System.ComponentModel.CategoryAttribute("dana"), System.ComponentModel.BrowsableAttribute(true)]
        public fenvavik.utils.SerializableColor AppBtnOpenAlbumTextColorOver
        {
            get { return btnOpenAlbumTextColorOver; }
            set { btnOpenAlbumTextColorOver = value; }
        }
    }
}
