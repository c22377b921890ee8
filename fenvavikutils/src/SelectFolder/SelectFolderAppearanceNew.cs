/*
 * Holds the tunable look of a folder-and-picture selector as a flat set of properties layered on
 * iDeskCommonAppearance. It covers icon file names for tree nodes, colors and fonts for the tree
 * panel, colors for the picture selection area and picture list, and a few sizes and Infragistics
 * tree styles. Every public property is a plain pass-through to one private field, with no
 * validation, conversion or change notification, so a reader gets back exactly what was last
 * assigned. The System.ComponentModel attributes on each property give a property grid its help
 * text, its grouping and, where present, the UITypeEditor to open. Nothing here draws or loads
 * anything, and the members may be set and read in any order.
 */
using System.Drawing.Design;
using Infragistics.Win.UltraWinTree;
using fenvavik.CommonControls;
using System.Drawing;
using Infragistics.Win;

namespace fenvavik.utils
{
    /// <summary>
    /// Root class of the image selector's appearance's tuning parameters.
    /// This class extends iDeskCommonAppearance with the parameters used
    /// in the folder treeview and in the panels used to handle with selected
    /// images
    /// </summary>
    public class SelectFolderAppearanceNew : iDeskCommonAppearance
    {
        /// imagenes del Arbol
        private string appTreeDesktopIcon;
        /// <summary>
        /// Like the desktop icon field above, these strings hold icon file names for specific tree
        /// node kinds; the class declares no constructor, so each starts as null until its property
        /// setter runs, and nothing here checks that a name points at an existing file.
        /// </summary>
        private string appTreeMyPC;
        private string appTreeMyDocuments;
        private string appTreeMyPictures;
        private string appTreeMyMusic;
        private string appTreeFolderIcon;
        private string appTreeExpandedFolderIcon;
        private string appTreeRemovableUnit;
        private string appTreeLocalDisk;
        private string appTreeCDUnit;
        private string appTreeNetworkUnit;

        /// <summary>
        /// Colors for the picture selection area, kept as SerializableColor, the same type their
        /// properties expose, so a value passes in and out with no conversion; each field is
        /// reached only through the property of matching name.
        /// </summary>
        private SerializableColor appSelectPicturesBackColor;
        private SerializableColor appSelectPicturesBackColor2;
        private SerializableColor appSelectPicturesBackSelectionColor;
        private SerializableColor appSelectPicturesSelectedLineColor;
        private SerializableColor appSelectPicturesInfoTextColor;
        private SerializableColor appSelectPicturesLineSelectionColor;
        private SerializableColor appSelectPicturesSelectedBackColor1;
        private SerializableColor appSelectPicturesNoPictureTextColor;
        private SerializableColor appSelectPicturesNormalPictureLineColor;
        private SerializableColor appSelectPicturesSelectedBackTextColor;

        //pictureList
        private SerializableColor appPictureListNumberOfPicturesColor;
        /// <summary>
        /// Picture list settings mix colors, two file-name strings and two ints; the ints start at
        /// zero and the strings at null until assigned.
        /// </summary>
        private SerializableColor appPictureListTitleColor;
        private string appPictureListLogo;
        private string appPictureListBackTexture;
        private SerializableColor appPictureListImageOutlineColor;
        /// <summary>
        /// Stored exactly as set: a negative or zero margin is kept as is, since the setter does no
        /// range check.
        /// </summary>
        private int appPictureListMargin;
        /// <summary>
        /// Like the margin, this int is accepted without bounds checking and is zero until a setter
        /// assigns it.
        /// </summary>
        private int appPictureListMinPixels;

        //Arbol
        private SerializableFont appTreeTitleSerializableFont;
        /// <summary>
        /// This field is exposed through the property AppTreeTitleSerializableColor, not a property
        /// named after the field, so code and bindings must use that longer name.
        /// </summary>
        private SerializableColor appTreeTitleColor;
        /// <summary>
        /// Defaults to StringAlignment.Near, the enum's zero value, until the alignment property is
        /// set.
        /// </summary>
        private System.Drawing.StringAlignment appTreeTitleAlignment;
        private SerializableColor appTreeTitleTabBackgroundColor;
        private SerializableColor appTreeBackSquareBackgroundColor;
        private SerializableColor appTreeBackSquareLineColor;
        /// <summary>
        /// A float width that starts at 0 and accepts any value, including negative ones, because
        /// the setter passes it straight through.
        /// </summary>
        private float appTreeBackSquareLineWidth;

        /// <summary>
        /// Size is a value type, so this starts as an empty (0, 0) size and is handed out as a copy
        /// by its property.
        /// </summary>
        private System.Drawing.Size appTreeImageSize;
        private SerializableColor appTreeNodeConnectorColor;
        /// <summary>
        /// The three Infragistics tree enums below start at whichever member has the value zero,
        /// since no initializer assigns them.
        /// </summary>
        private Infragistics.Win.UltraWinTree.NodeConnectorStyle appTreeNodeConnectorStyle;
        /// <summary>
        /// Starts as false until the AppTreeShowLines setter assigns it.
        /// </summary>
        private bool appTreeShowLines;
        private Infragistics.Win.UltraWinTree.ShowExpansionIndicator appTreeShowExpansionIndicator;
        private Infragistics.Win.UltraWinTree.NodeStyle appTreeNodeStyle;

        /// <summary>
        /// Font for the tree's node text, separate from the title font above; each is set through
        /// its own property.
        /// </summary>
        private SerializableFont appTreeNodesSerializableFont;
        
        /// <summary>
        /// Node colors come in fore/back pairs for four states: normal, expanded, selected and
        /// hover. Each pair is exposed through properties whose names add "SerializableColor" in
        /// place of "Color".
        /// </summary>
        private SerializableColor appTreeNormalNodeForeColor;
        private SerializableColor appTreeNormalNodeBackColor;
        
        private SerializableColor appTreeExpandedNodeForeColor;
        private SerializableColor appTreeExpandedNodeBackColor;

        private SerializableColor appTreeSelectedNodeForeColor;
        private SerializableColor appTreeSelectedNodeBackColor;

        private SerializableColor appTreeHoverNodeForeColor;
        private SerializableColor appTreeHoverNodeBackColor;

        /// <summary>
        /// Three file-name strings for the image panels, each set through a property that carries
        /// empty description and category text.
        /// </summary>
        private string panelBrowseFolderImages;
        private string panelCurrentImagesImages;
        private string panelSelectedImagesImages;

        /// <summary>
        /// Kept apart from appSelectPicturesBackColor; the two fields are independent, so setting
        /// one leaves the other unchanged.
        /// </summary>
        private SerializableColor selectPicturesBackSerializableColor;

        /// <summary>
        /// Every icon property in this group follows the same pattern: Description supplies grid
        /// help text, Category groups it under "Panel Arbol", Editor attaches
        /// RelativeFileNameEditor as its UITypeEditor, and Bindable and Browsable mark it for
        /// binding and display.
        /// </summary>
        [System.ComponentModel.Description("Icono para el escritorio.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeDesktopIcon
        {
            // Returns the stored string unchanged, null if it was never set.
            get { return appTreeDesktopIcon; }
            set { appTreeDesktopIcon = value; }
        }

        /// <summary>
        /// Note that the property is spelled AppTreeMyPc while its field ends in "PC"; callers and
        /// bindings see only the property spelling.
        /// </summary>
        [System.ComponentModel.Description("Icono para Mi PC.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeMyPc
        {
            // Plain pass-through; an empty or null name is stored as given.
            get { return appTreeMyPC; }
            set { appTreeMyPC = value; }
        }

        /// <summary>
        /// Same editor and grouping as the other tree icon properties; the field and property names
        /// match here.
        /// </summary>
        [System.ComponentModel.Description("Icono para Mis Documentos.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeMyDocuments
        {
            get { return appTreeMyDocuments; }
            set { appTreeMyDocuments = value; }
        }

        /// <summary>
        /// Same editor and grouping as the other tree icon properties.
        /// </summary>
        [System.ComponentModel.Description("Icono para Mis Imágenes.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeMyPictures
        {
            get { return appTreeMyPictures; }
            set { appTreeMyPictures = value; }
        }

        /// <summary>
        /// Same editor and grouping as the other tree icon properties.
        /// </summary>
        [System.ComponentModel.Description("Icono para Mi música.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeMyMusic
        {
            get { return appTreeMyMusic; }
            set { appTreeMyMusic = value; }
        }

        /// <summary>
        /// The folder icon has two entries, this one for the normal state and the next for an
        /// expanded folder, each stored in its own field.
        /// </summary>
        [System.ComponentModel.Description("Icono para la carpeta en modo normal.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeFolderIcon
        {
            get { return appTreeFolderIcon; }
            set { appTreeFolderIcon = value; }
        }

        /// <summary>
        /// Independent of AppTreeFolderIcon, so leaving this unset does not fall back to the normal
        /// folder icon within this class.
        /// </summary>
        [System.ComponentModel.Description("Icono para la carpeta abierta.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeExpandedFolderIcon
        {
            get { return appTreeExpandedFolderIcon; }
            set { appTreeExpandedFolderIcon = value; }
        }

        /// <summary>
        /// The four drive icons (removable, local, CD, network) are separate strings; any left
        /// unset stays null.
        /// </summary>
        [System.ComponentModel.Description("Icono para unidad removible.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeRemovableUnit
        {
            get { return appTreeRemovableUnit; }
            set { appTreeRemovableUnit = value; }
        }

        /// <summary>
        /// Same editor and grouping as the other drive icon properties.
        /// </summary>
        [System.ComponentModel.Description("Icono para unidad local.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeLocalDisk
        {
            get { return appTreeLocalDisk; }
            set { appTreeLocalDisk = value; }
        }

        /// <summary>
        /// Same editor and grouping as the other drive icon properties.
        /// </summary>
        [System.ComponentModel.Description("Icono para unidad CDROM.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeCDUnit
        {
            get { return appTreeCDUnit; }
            set { appTreeCDUnit = value; }
        }

        /// <summary>
        /// Last of the drive icon properties; the "Pictures" color group follows.
        /// </summary>
        [System.ComponentModel.Description("Icono para unidad de red.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppTreeNetworkUnit
        {
            get { return appTreeNetworkUnit; }
            set { appTreeNetworkUnit = value; }
        }

        /// <summary>
        /// Color properties in the "Pictures" group use SerializeColorEditor as their UITypeEditor;
        /// this one and the next are two separate background colors numbered 1 and 2.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo 1 del fondo.")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesBackColor
        {
            // Returns the stored SerializableColor as it was assigned, with no conversion to or
            // from System.Drawing.Color here.
            get { return appSelectPicturesBackColor; }
            set { appSelectPicturesBackColor = value; }
        }

        /// <summary>
        /// Stored independently of AppSelectPicturesBackColor; setting one does not change the
        /// other.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo 2 del fondo.")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesBackColor2
        {
            get { return appSelectPicturesBackColor2; }
            set { appSelectPicturesBackColor2 = value; }
        }        

        /// <summary>
        /// This and the next property are the pair whose descriptions refer to the mouse-drag
        /// selection rectangle, one for its fill and one for its line.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo de la selección (recuadro mouseDrag).")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesBackSelectionColor
        {
            get { return appSelectPicturesBackSelectionColor; }
            set { appSelectPicturesBackSelectionColor = value; }
        }

        /// <summary>
        /// Separate from the similarly named AppSelectPicturesLineSelectionColor below; the two
        /// back different fields.
        /// </summary>
        [System.ComponentModel.Description("Color de línea de la selección (recuadro mouseDrag).")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesSelectedLineColor
        {
            get { return appSelectPicturesSelectedLineColor; }
            set { appSelectPicturesSelectedLineColor = value; }
        }

        /// <summary>
        /// Per its description, this colors the file name and pixel info text; the getter returns
        /// the field unchanged.
        /// </summary>
        [System.ComponentModel.Description("Color del texto de información (filename & pixels)")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesInfoTextColor
        {
            get { return appSelectPicturesInfoTextColor; }
            set { appSelectPicturesInfoTextColor = value; }
        }

        /// <summary>
        /// Separate from AppSelectPicturesSelectedLineColor above, despite the similar name.
        /// </summary>
        [System.ComponentModel.Description("Color de linea de imagen seleccionada")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesLineSelectionColor
        {
            get { return appSelectPicturesLineSelectionColor; }
            set { appSelectPicturesLineSelectionColor = value; }
        }

        /// <summary>
        /// Its backing field name ends in "1", but this class declares no matching second selected
        /// back color.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo de la imagen seleccionada...")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesSelectedBackColor1
        {
            get { return appSelectPicturesSelectedBackColor1; }
            set { appSelectPicturesSelectedBackColor1 = value; }
        }

        /// <summary>
        /// The field name says "NoPicture" while the description speaks of loading text; the grid
        /// shows the description to whoever edits it.
        /// </summary>
        [System.ComponentModel.Description("Color de texto del texto cargando...")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesNoPictureTextColor
        {
            get { return appSelectPicturesNoPictureTextColor; }
            set { appSelectPicturesNoPictureTextColor = value; }
        }

        /// <summary>
        /// Plain pass-through for the border line color of an image that is not selected.
        /// </summary>
        [System.ComponentModel.Description("Color de línea del borde de la imagen...")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesNormalPictureLineColor
        {
            get { return appSelectPicturesNormalPictureLineColor; }
            set { appSelectPicturesNormalPictureLineColor = value; }
        }

        /// <summary>
        /// Plain pass-through like the other "Pictures" colors.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo del nombre de archivo cuando esta la imagen seleccionada.")]
        [System.ComponentModel.Category("Pictures")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppSelectPicturesSelectedBackTextColor 
        {
            // Returns the last assigned value, or the field's default if none was set.
            get { return appSelectPicturesSelectedBackTextColor; } 
            set { appSelectPicturesSelectedBackTextColor= value; } 
        }



        /// <summary>
        /// Properties in the "PictureList" group read and write their fields through "this.", which
        /// has the same effect as the unqualified access used above.
        /// </summary>
        [System.ComponentModel.Description("Color del texto que indica el numero de fotos seleccionado")]
        [System.ComponentModel.Category("PictureList")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppPictureListNumberOfPicturesColor
        {
            get { return this.appPictureListNumberOfPicturesColor; }
            set { this.appPictureListNumberOfPicturesColor = value; }
        }

        /// <summary>
        /// Plain pass-through color, edited with SerializeColorEditor.
        /// </summary>
        [System.ComponentModel.Description("Color del título")]
        [System.ComponentModel.Category("PictureList")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppPictureListTitleColor
        {
            get { return this.appPictureListTitleColor; }
            set { this.appPictureListTitleColor = value; }
        }

        /// <summary>
        /// A file-name string edited with RelativeFileNameEditor, grouped under "PictureList".
        /// </summary>
        [System.ComponentModel.Description("Icono de arriba a la izquierda.")]
        [System.ComponentModel.Category("PictureList")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppPictureListLogo
        {
            // Returns null until a logo name has been assigned.
            get { return this.appPictureListLogo; }
            set { this.appPictureListLogo = value; }
        }

        /// <summary>
        /// This property carries the same description text as AppPictureListLogo, so in the grid
        /// only the property name tells the two apart.
        /// </summary>
        [System.ComponentModel.Description("Icono de arriba a la izquierda.")]
        [System.ComponentModel.Category("PictureList")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string AppPictureListBackTexture
        {
            get { return this.appPictureListBackTexture; }
            set { this.appPictureListBackTexture = value; }
        }

        /// <summary>
        /// Plain pass-through color, edited with SerializeColorEditor.
        /// </summary>
        [System.ComponentModel.Description("Color del borde Outline que se pinta alrededor de las fotos")]
        [System.ComponentModel.Category("PictureList")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppPictureListImageOutlineColor
        {
            get { return this.appPictureListImageOutlineColor; }
            set { this.appPictureListImageOutlineColor = value; }
        }



        /// <summary>
        /// No Editor attribute, so a property grid falls back to the standard editing for int.
        /// </summary>
        [System.ComponentModel.Description("Margen entre fotos")]
        [System.ComponentModel.Category("PictureList")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public int AppPictureListMargin
        {
            // No clamping: whatever int is assigned, including negative values, is returned
            // unchanged.
            get { return this.appPictureListMargin; }
            set { this.appPictureListMargin = value; }
        }

        /// <summary>
        /// Like the margin, this int has no Editor attribute and no bounds check in its setter.
        /// </summary>
        [System.ComponentModel.Description("Pixels limite por denajo de los cuales no se reducen mas las fotos")]
        [System.ComponentModel.Category("PictureList")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public int AppPictureListMinPixels
        {
            get { return this.appPictureListMinPixels; }
            set { this.appPictureListMinPixels = value; }
        }

        /// <summary>
        /// Fonts are held as SerializableFont and edited with SerializeFontEditor; this one is for
        /// the tree panel title.
        /// </summary>
        [System.ComponentModel.Description("Fuente del titulo del panel del Arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]        
        public SerializableFont AppTreeTitleSerializableFont
        {
            get { return appTreeTitleSerializableFont; }
            set { appTreeTitleSerializableFont = value; }
        }

        /// <summary>
        /// The property name adds "Serializable" but reads and writes the field appTreeTitleColor.
        /// </summary>
        [System.ComponentModel.Description("Color del título del panel del Arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeTitleSerializableColor
        {
            get { return appTreeTitleColor; }
            set { appTreeTitleColor = value; }
        }

        /// <summary>
        /// No Editor attribute, so a grid offers the StringAlignment members (Near, Center, Far)
        /// through the enum's standard editing.
        /// </summary>
        [System.ComponentModel.Description("Alineación horizontal del título del panel del Arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.StringAlignment AppTreeTitleAlignment
        {
            get { return appTreeTitleAlignment; }
            set { appTreeTitleAlignment = value; }
        }

        /// <summary>
        /// Backs appTreeTitleTabBackgroundColor; the property name differs from the field name.
        /// </summary>
        [System.ComponentModel.Description("Color del tab del título del panel del Arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeTitleTabBackgroundSerializableColor
        {
            get { return appTreeTitleTabBackgroundColor; }
            set { appTreeTitleTabBackgroundColor = value; }
        }

        /// <summary>
        /// Backs appTreeBackSquareBackgroundColor, the fill of the box around the tree.
        /// </summary>
        [System.ComponentModel.Description("Color del fondo del cuadro que contiene el Arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeBackSquareBackgroundSerializableColor
        {
            get { return appTreeBackSquareBackgroundColor; }
            set { appTreeBackSquareBackgroundColor = value; }
        }

        /// <summary>
        /// Line color of that same box; its width is the float property that follows.
        /// </summary>
        [System.ComponentModel.Description("Color de línea del cuadro que contiene el Arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeBackSquareLineSerializableColor
        {
            get { return appTreeBackSquareLineColor; }
            set { appTreeBackSquareLineColor = value; }
        }

        /// <summary>
        /// A float with no Editor attribute; it is stored without range checking.
        /// </summary>
        [System.ComponentModel.Description("Grosor de línea del cuadro que contiene el Arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]        
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public float AppTreeBackSquareLineWidth
        {
            get { return appTreeBackSquareLineWidth; }
            set { appTreeBackSquareLineWidth = value; }
        }

        /// <summary>
        /// Because Size is a struct, the getter returns a copy; changing a width or height means
        /// assigning a whole new Size to this property.
        /// </summary>
        [System.ComponentModel.Description("Tamaño de las imágenes(iconos) del arbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Size AppTreeImageSize
        {
            get { return appTreeImageSize; }
            set { appTreeImageSize = value; }
        }

        /// <summary>
        /// Connector color for tree nodes; paired with the connector style and show-lines settings
        /// below.
        /// </summary>
        [System.ComponentModel.Description("Color del connector de los elementos del árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeNodeConnectorSerializableColor
        {
            get { return appTreeNodeConnectorColor; }
            set { appTreeNodeConnectorColor = value; }
        }


        /// <summary>
        /// Exposes the Infragistics NodeConnectorStyle enum directly, so any member of that enum
        /// can be stored.
        /// </summary>
        [System.ComponentModel.Description("Estilo del connector de los elementos del árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public Infragistics.Win.UltraWinTree.NodeConnectorStyle AppTreeNodeConnectorStyle
        {
            get { return appTreeNodeConnectorStyle; }
            set { appTreeNodeConnectorStyle = value; }
        }

        /// <summary>
        /// A plain bool, false by default; it is stored apart from the connector style, so each can
        /// be set on its own.
        /// </summary>
        [System.ComponentModel.Description("Mostrar las lineas connectoras de los elementos del árbol?.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool AppTreeShowLines
        {
            get { return appTreeShowLines; }
            set { appTreeShowLines = value; }
        }

        /// <summary>
        /// Exposes the Infragistics ShowExpansionIndicator enum directly; the default is that
        /// enum's zero-valued member.
        /// </summary>
        [System.ComponentModel.Description("Mostrar los indicadores de Expansión de los elementos del árbol?.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public Infragistics.Win.UltraWinTree.ShowExpansionIndicator AppTreeShowExpansionIndicator
        {
            get { return appTreeShowExpansionIndicator; }
            set { appTreeShowExpansionIndicator = value; }
        }

        /// <summary>
        /// Exposes the Infragistics NodeStyle enum directly; the default is its zero-valued member.
        /// </summary>
        [System.ComponentModel.Description("Tipo de Nodos de los elementos del árbol, normales, con checkBox, etc...")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public Infragistics.Win.UltraWinTree.NodeStyle AppTreeNodeStyle
        {
            get { return appTreeNodeStyle; }
            set { appTreeNodeStyle = value; }
        }

        /// <summary>
        /// Node text font for the tree, held apart from the tree title font.
        /// </summary>
        [System.ComponentModel.Description("Fuente de los elementos del Árbol")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeFontEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]        
        public SerializableFont AppTreeNodesSerializableFont
        {
            get { return appTreeNodesSerializableFont; }
            set { appTreeNodesSerializableFont = value; }
        }

        /// <summary>
        /// Fore color for a node in the normal state; like the other node colors, it is a plain
        /// pass-through.
        /// </summary>
        [System.ComponentModel.Description("Color del texto de un elemento de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeNormalNodeForeSerializableColor
        {
            get { return appTreeNormalNodeForeColor; }
            set { appTreeNormalNodeForeColor = value; }
        }
        /// <summary>
        /// Back color paired with the normal-state fore color above.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo de la letra del texto de un elemento de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeNormalNodeBackSerializableColor
        {
            get { return appTreeNormalNodeBackColor; }
            set { appTreeNormalNodeBackColor = value; }
        }

        /// <summary>
        /// Fore color for an expanded node, kept apart from the normal-state pair.
        /// </summary>
        [System.ComponentModel.Description("Color de texto de un elemento expandido de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeExpandedNodeForeSerializableColor
        {
            get { return appTreeExpandedNodeForeColor; }
            set { appTreeExpandedNodeForeColor = value; }
        }
        /// <summary>
        /// Back color paired with the expanded-state fore color.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo del texto de un elemento expandido de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeExpandedNodeBackSerializableColor
        {
            get { return appTreeExpandedNodeBackColor; }
            set { appTreeExpandedNodeBackColor = value; }
        }

        /// <summary>
        /// Fore color for a selected node; setting it does not touch the expanded or hover colors.
        /// </summary>
        [System.ComponentModel.Description("Color del texto de un elemento seleccionado de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeSelectedNodeForeSerializableColor
        {
            get { return appTreeSelectedNodeForeColor; }
            set { appTreeSelectedNodeForeColor = value; }
        }
        /// <summary>
        /// Back color paired with the selected-state fore color.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo del texto de un elemento seleccionado de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeSelectedNodeBackSerializableColor
        {
            get { return appTreeSelectedNodeBackColor; }
            set { appTreeSelectedNodeBackColor = value; }
        }

        /// <summary>
        /// Fore color for a node under the mouse.
        /// </summary>
        [System.ComponentModel.Description("Color del texto de un elemento en MouseOver de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]       
        public SerializableColor AppTreeHoverNodeForeSerializableColor
        {
            get { return appTreeHoverNodeForeColor; }
            set { appTreeHoverNodeForeColor = value; }
        }

        /// <summary>
        /// Back color paired with the hover fore color; this ends the tree node color pairs.
        /// </summary>
        [System.ComponentModel.Description("Color de fondo del texto de un elemento en MouseOver de un Árbol.")]
        [System.ComponentModel.Category("Panel Arbol")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor AppTreeHoverNodeBackSerializableColor
        {
            get { return appTreeHoverNodeBackColor; }
            set { appTreeHoverNodeBackColor = value; }
        }

        /// <summary>
        /// These three image-panel file-name properties carry empty Description and Category
        /// strings but still use RelativeFileNameEditor.
        /// </summary>
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string PanelBrowseFolderImages 
        {
            // Plain pass-through; null until assigned.
            get { return panelBrowseFolderImages; } 
            set { panelBrowseFolderImages= value; } 
        }
        /// <summary>
        /// Same pattern as PanelBrowseFolderImages, backed by its own field.
        /// </summary>
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string PanelCurrentImagesImages
        {
            get { return panelCurrentImagesImages; }
            set { panelCurrentImagesImages= value; }
        }
        /// <summary>
        /// Same pattern as the two image-panel properties above.
        /// </summary>
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string PanelSelectedImagesImages
        {
            get { return panelSelectedImagesImages; }
            set { panelSelectedImagesImages = value; }
        }

        /// <summary>
        /// The only property in the "Barra Botones" category; its description is empty and its
        /// field is separate from AppSelectPicturesBackColor.
        /// </summary>
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("Barra Botones")]
        [System.ComponentModel.Editor(typeof(SerializeColorEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public SerializableColor SelectPicturesBackSerializableColor 
        { 
            // Returns the stored value unchanged, like every other accessor in the class.
            get{return selectPicturesBackSerializableColor;}
            set{selectPicturesBackSerializableColor=value;}
        }
    }
}
