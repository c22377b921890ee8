/*
 * Holds the select module's styling values on top of iDeskCommonAppearance: file names for the
 * composition and copies group-box images, and font, colour and image settings for a language
 * combo. Each value sits in a private field with a default and is exposed through a get/set
 * property whose attributes place it in a property grid, with a category and a font, colour or
 * file-name editor. The controller reads the two image names and resolves them through
 * AppearanceManager.LoadResourceBitmap. All setters store the value unchanged, with no checks.
 */
using System;
using System.ComponentModel;
using fenvavik.ViewInterfaces;
using fenvavik.CommonControls; 
using fenvavik.utils;
using fenvavik.iDesk.Common;
namespace fenvavik.iDesk
{
    /// <summary>
    /// Derives from iDeskCommonAppearance, so the controller's Appearance setter also reads
    /// inherited values from an instance of this type, such as the background colour, textures and
    /// button style.
    /// </summary>
    public class iDeskSelectModuleAppearenceNew : iDeskCommonAppearance
    {
        #region Atributos

        // Imagenes(Nombre del fichero)
        private String appCompositionImage = String.Empty;
        private String appCopiesImage = String.Empty;

        //combo lanauages
        //new combo lang style
        private SerializableFont appComboLanguagesNewFont = new SerializableFont(
        new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Bold));
        /// <summary>
        /// Default text colour RGB (77, 95, 105). The item text colour and both button colours
        /// below start from the same value, and both fonts start as Verdana 10 bold.
        /// </summary>
        private SerializableColor appComboLanguagesNewTextColor = new SerializableColor(System.Drawing.Color.FromArgb(77, 95, 105));

        private SerializableFont appComboLanguagesNewItemFont = new SerializableFont(
        new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Bold));
        private SerializableColor appComboLanguagesNewItemTextColor = new SerializableColor(System.Drawing.Color.FromArgb(77, 95, 105));
        /// <summary>
        /// Background image file name for combo items, empty by default like the group-box images.
        /// </summary>
        private string appComboLanguagesNewItemBGImage = String.Empty;

        private SerializableColor appComboLanguagesNewButtonForeColor = new SerializableColor(System.Drawing.Color.FromArgb(77, 95, 105));
        private SerializableColor appComboLanguagesNewButtonBackColor = new SerializableColor(System.Drawing.Color.FromArgb(77, 95, 105));
        //new combo lang style end

        
        #endregion

        #region "<< Propiedades: Layout >>"

            #region "<< Imagenes y Temas >>"

            [Bindable(true)]
            [Browsable(true)]
            [Category("Composition Image")]
            [Description("Imagen de Compositions")]
            [Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public new string AppCompositionImage
            {
                // Declared with new, which hides a base member of the same name. Code holding this
                // object as iDeskCommonAppearance reads the base member, not this field. The
                // controller reads it through the derived type, so it gets this one.
                get { return appCompositionImage; }
                set { appCompositionImage = value; }
            }

            /// <summary>
            /// Also hides a base member, so the same rule as AppCompositionImage applies.
            /// </summary>
            [Bindable(true)]
            [Browsable(true)]
            [Category("Copies Image")]
            [Description("Imagen de Compositions")]
            [Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public new string AppCopiesImage
            {
                get { return appCopiesImage; }
                set { appCopiesImage = value; }
            }

            #endregion

            #region "Botones"

                #region "<< Combo de los idiomas >>"
            #region New cobmo languages style

            /// <summary>
            /// The Editor attribute picks the property-grid editor by type: fonts use
            /// SerializeFontEditor, colours use SerializeColorEditor, and the item background image
            /// uses RelativeFileNameEditor like the group-box images.
            /// </summary>
            [Bindable(true)]
            [Browsable(true)]
            [Category("Language Combo")]
            [Description("Fuente del Combo")]
            [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public SerializableFont AppComboLanguagesNewFont
            {
                get { return this.appComboLanguagesNewFont; }
                set { this.appComboLanguagesNewFont = value; }
            }

            [Bindable(true)]
            [Browsable(true)]
            [Category("Language Combo")]
            [Description("")]
            [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public SerializableColor AppComboLanguagesNewTextColor
            {
                get { return this.appComboLanguagesNewTextColor; }
                set { this.appComboLanguagesNewTextColor = value; }
            }

            [Bindable(true)]
            [Browsable(true)]
            [Category("Language Combo")]
            [Description("Fuente del Combo")]
            [Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public SerializableFont AppComboLanguagesNewItemFont
            {
                get { return this.appComboLanguagesNewItemFont; }
                set { this.appComboLanguagesNewItemFont = value; }
            }

            [Bindable(true)]
            [Browsable(true)]
            [Category("Language Combo")]
            [Description("")]
            [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public SerializableColor AppComboLanguagesNewItemTextColor
            {
                get { return this.appComboLanguagesNewItemTextColor; }
                set { this.appComboLanguagesNewItemTextColor = value; }
            }

            [Bindable(true)]
            [Browsable(true)]
            [Category("Language Combo")]
            [Description("Imagen de Compositions")]
            [Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public string AppComboLanguagesNewItemBGImage
            {
                get { return this.appComboLanguagesNewItemBGImage; }
                set { this.appComboLanguagesNewItemBGImage = value; }
            }

            [Bindable(true)]
            [Browsable(true)]
            [Category("Language Combo")]
            [Description("")]
            [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public SerializableColor AppComboLanguagesNewButtonForeColor
            {
                get { return this.appComboLanguagesNewButtonForeColor; }
                set { this.appComboLanguagesNewButtonForeColor = value; }
            }

            [Bindable(true)]
            [Browsable(true)]
            [Category("Language Combo")]
            [Description("")]
            [Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public SerializableColor AppComboLanguagesNewButtonBackColor
            {
                // Like every setter here, these accept null without a check.
                get { return this.appComboLanguagesNewButtonBackColor; }
                set { this.appComboLanguagesNewButtonBackColor = value; }
            }

            #endregion
        #endregion

                #endregion

            #endregion
    }
}
