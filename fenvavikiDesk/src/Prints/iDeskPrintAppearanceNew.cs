/*
 * Holds the configurable look of the iDeskPrint screens: icon paths for the folder tree, button
 * images and colours for the print-copies page, and colours for the picture explorer. Every
 * property here reads or writes one private field with no validation, conversion or change
 * notification, so whatever a PropertyGrid or other caller assigns is handed back unchanged, null
 * included. Path properties carry RelativeFileNameEditor and colour properties
 * SerializeColorEditor, the editors a PropertyGrid opens for that value. Category groups them,
 * Browsable(true) shows them and Bindable(true) offers them for data binding. The constructor adds
 * nothing, so all defaults come from the field initializers, on top of what iDeskCommonAppearance
 * provides.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using fenvavik.utils;

#endregion

namespace fenvavik.iDesk
{
    /// <summary>
    /// Apariencia de componentes de iDeskPrint.
    /// </summary>
    public class iDeskPrintAppearanceNew : fenvavik.CommonControls.iDeskCommonAppearance
    {

        #region Apariencia del Arbol

        #region Tree Field

        /// <summary>
        /// These ten tree icon fields have no initializer, so on a new instance they are null, not
        /// empty. Code that reads AppTreeMyPc, AppTreeFolderIcon and the others must handle null
        /// until a value is assigned. That differs from AppTreeDesktopIcon and every path field of
        /// the print page, which start as string.Empty.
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
        /// Unlike the tree fields above it, this one starts as string.Empty. AppTreeDesktopIcon
        /// therefore returns an empty string, not null, until a path is set. A check written only
        /// for null would not catch the unset case here.
        /// </summary>
        private string appTreeDesktopIcon = string.Empty;

        #endregion

        #region Tree Properties

        /// <summary>
        /// Icono para el escritorio.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true), Description("Icono para el escritorio."),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppTreeDesktopIcon { get { return appTreeDesktopIcon; } set { appTreeDesktopIcon = value; } }
        /// <summary>
        /// Icono para MiPC.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true), Description("Icono para Mi PC."),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor))]
        public string AppTreeMyPc { get { return appTreeMyPC; } set { appTreeMyPC = value; } }
        /// <summary>
        /// Icono para MisDocumentos.
        /// </summary>
        [Category("Panel Arbol"), DescriptionAttribute("Icono para Mis Documentos."),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)), Browsable(true), Bindable(true)]
        public string AppTreeMyDocuments { get { return appTreeMyDocuments; } set { appTreeMyDocuments = value; } }
        /// <summary>
        /// Icono para MisImagenes.
        /// </summary>
        [Category("Panel Arbol"), Bindable(true), Browsable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para Mis Imágenes.")]
        public string AppTreeMyPictures { get { return appTreeMyPictures; } set { appTreeMyPictures = value; } }
        /// <summary>
        /// Icono para Mi Música.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para Mi música.")]
        public string AppTreeMyMusic { get { return appTreeMyMusic; } set { appTreeMyMusic = value; } }
        /// <summary>
        /// Icono para carpeta.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para la carpeta en modo normal.")]
        public string AppTreeFolderIcon { get { return appTreeFolderIcon; } set { appTreeFolderIcon = value; } }
        /// <summary>
        /// Icono para carpeta.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para la carpeta abierta.")]
        public string AppTreeExpandedFolderIcon { get { return appTreeExpandedFolderIcon; } set { appTreeExpandedFolderIcon = value; } }
        /// <summary>
        /// Icono para unidad removible.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para unidad removible.")]
        public string AppTreeRemovableUnit { get { return appTreeRemovableUnit; } set { appTreeRemovableUnit = value; } }
        /// <summary>
        /// Icono para unidad local.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para unidad local.")]
        public string AppTreeLocalDisk { get { return appTreeLocalDisk; } set { appTreeLocalDisk = value; } }
        /// <summary>
        /// Icono para unidad removible cdrom.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para unidad CDROM.")]
        public string AppTreeCDUnit { get { return appTreeCDUnit; } set { appTreeCDUnit = value; } }
        /// <summary>
        /// Icono para unidad de red.
        /// </summary>
        [Category("Panel Arbol"), Browsable(true), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Description("Icono para unidad de red.")]
        public string AppTreeNetworkUnit { get { return appTreeNetworkUnit; } set { appTreeNetworkUnit = value; } }

        #endregion

        #endregion

        #region Apariencia del la pagina central.

        #region Print Copies Field

        /// <summary>
        /// Both paper colours start as opaque red, from Color.FromArgb with R=255, G=0, B=0, each
        /// wrapped in its own SerializableColor instance. The properties that expose them use the
        /// "Print Copia" category string. A PropertyGrid groups by exact text, so these two appear
        /// in a group of their own, apart from the "Print Copias" entries that follow.
        /// </summary>
        private SerializableColor appPrintViewer_PaperColor = new SerializableColor(Color.FromArgb(255, 0, 0));
        private SerializableColor appPrintViewer_PaperBorderColor = new SerializableColor(Color.FromArgb(255, 0, 0));
        /// <summary>
        /// Paths come in pairs, a normal image and a matching "_ro" image for the rollover state.
        /// Each starts empty and each property has its own setter, so nothing keeps a pair in step.
        /// Setting only one side of a pair leaves the other empty.
        /// </summary>
        private string appBtnPaperMargin = string.Empty;
        private string appBtnPaperMargin_ro = string.Empty;
        private string appBtnPaperType = string.Empty;
        private string appBtnPaperType_ro = string.Empty;

        /// <summary>
        /// Normal and rollover image paths for the left and right product scroll buttons. Like the
        /// pair above, all four start as string.Empty and are assigned independently through their
        /// own properties.
        /// </summary>
        private string appBtnScrollProductsLeft = string.Empty;
        private string appBtnScrollProductsLeft_ro = string.Empty;
        private string appBtnScrollProductsRight = string.Empty;
        private string appBtnScrollProductsRight_ro = string.Empty;

        /// <summary>
        /// Normal and rollover image paths for the buttons that raise and lower the copy count.
        /// They are separate fields from the AppBtnImage_IncrementCopies and
        /// AppBtnImage_DecrementCopies set declared further down. Setting one group does not fill
        /// the other, so each group has to be configured on its own.
        /// </summary>
        private string appBtnIncrementCopies = string.Empty;
        private string appBtnIncrementCopies_ro = string.Empty;
        private string appBtnDecrementCopies = string.Empty;
        private string appBtnDecrementCopies_ro = string.Empty;

        /// <summary>
        /// Also starts as opaque red (255, 0, 0). Its property is filed under the "Barra Inferior"
        /// category rather than "Print Copias", so a PropertyGrid lists it away from the other
        /// print-page values.
        /// </summary>
        private SerializableColor appPrintElementBorderColor = new SerializableColor(Color.FromArgb(255, 0, 0));
        /// <summary>
        /// Both drag-and-drop help values start as string.Empty and are exposed with
        /// RelativeFileNameEditor. In the designer, both are therefore picked through that
        /// file-name editor, not typed as free text.
        /// </summary>
        private string dragDropHelpImage = string.Empty;
        private string dragDropHelpLabel = string.Empty;

        /// <summary>
        /// Image paths for the print element buttons, all initialised to string.Empty. The
        /// increment and decrement entries again come as normal and "_ro" rollover pairs, each set
        /// through its own property with no link between the two halves.
        /// </summary>
        private string appBtnImage_EmptyList = string.Empty;
        private string appBtnImage_AddAll = string.Empty;
        private string appBtnImage_IncrementCopies = string.Empty;
        private string appBtnImage_IncrementCopies_ro = string.Empty;
        private string appBtnImage_DecrementCopies = string.Empty;
        private string appBtnImage_DecrementCopies_ro = string.Empty;
        #endregion

        #region Print Copies Properties

        /// <summary>
        /// Color de fondo del PrintViewer.
        /// </summary>
        [Category("Print Copia"), Description("Color del papel en el PrintViewer"), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppPrintViewer_PaperColor { get { return appPrintViewer_PaperColor; } set { appPrintViewer_PaperColor = value; } }
        /// <summary>
        /// Color del borde del papel en el PrintViewer.
        /// </summary>
        [Category("Print Copia"), Description("Color del borde del papel en el PrintViewer"), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppPrintViewer_PaperBorderColor { get { return appPrintViewer_PaperBorderColor; } set { appPrintViewer_PaperBorderColor = value; } }

        /// <summary>
        /// Margen normal.
        /// </summary>
        [Category("Print Copias"), Description("Combo selección margen del papel normal"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnPaperMargin { get { return appBtnPaperMargin; } set { appBtnPaperMargin = value; } }
        /// <summary>
        /// Margen en rollover.
        /// </summary>
        [Category("Print Copias"), Description("Combo selección margen del papel rollover"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnPaperMargin_ro { get { return appBtnPaperMargin_ro; } set { appBtnPaperMargin_ro = value; } }

        /// <summary>
        /// Type de papel.
        /// </summary>
        [Category("Print Copias"), Description("Combo selección tipo papel normal"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnPaperType { get { return appBtnPaperType; } set { appBtnPaperType = value; } }
        /// <summary>
        /// Tipo de papel rollover.
        /// </summary>
        [Category("Print Copias"), Description("Combo selección tipo papel rollover"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnPaperType_ro { get { return appBtnPaperType_ro; } set { appBtnPaperType_ro = value; } }

        /// <summary>
        /// scrollBAR izq.
        /// </summary>
        [Category("Print Copias"), Description("Boton scroll izquierda normal"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnScrollProductsLeft { get { return appBtnScrollProductsLeft; } set { appBtnScrollProductsLeft = value; } }
        /// <summary>
        /// Boton scrolls izq en rollover.
        /// </summary>
        [Category("Print Copias"), Description("Boton scroll izquierda rollover"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnScrollProductsLeft_ro { get { return appBtnScrollProductsLeft_ro; } set { appBtnScrollProductsLeft_ro = value; } }
        /// <summary>
        /// scrollBAR Dcha.
        /// </summary>
        [Category("Print Copias"), Description("Boton scroll derecha normal"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnScrollProductsRight { get { return appBtnScrollProductsRight; } set { appBtnScrollProductsRight = value; } }
        /// <summary>
        /// Boton scrolls derecha en rollover.
        /// </summary>
        [Category("Print Copias"), Description("Boton scroll derecha rollover"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnScrollProductsRight_ro { get { return appBtnScrollProductsRight_ro; } set { appBtnScrollProductsRight_ro = value; } }

        /// <summary>
        /// Boton incrementar copias normal
        /// </summary>
        [Category("Print Copias"), Description("Boton incrementar copias normal"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnIncrementCopies { get { return appBtnIncrementCopies; } set { appBtnIncrementCopies = value; } }
        /// <summary>
        /// Boton incrementar copias rollover
        /// </summary>
        [Category("Print Copias"), Description("Boton incrementar copias rollover"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnIncrementCopies_ro { get { return appBtnIncrementCopies_ro; } set { appBtnIncrementCopies_ro = value; } }
        /// <summary>
        /// Boton decrementar copias normal
        /// </summary>
        [Category("Print Copias"), Description("Boton decrementar copias normal"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnDecrementCopies { get { return appBtnDecrementCopies; } set { appBtnDecrementCopies = value; } }
        /// <summary>
        /// Boton decrementar copias rollover
        /// </summary>
        [Category("Print Copias"), Description("Boton decrementar copias rollover"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnDecrementCopies_ro { get { return appBtnDecrementCopies_ro; } set { appBtnDecrementCopies_ro = value; } }

        /// <summary>
        /// Color del borde del PrintElement
        /// </summary>
        [Category("Barra Inferior"), Description("Color de Fenvavik Rights"), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppPrintElementBorderColor { get { return appPrintElementBorderColor; } set { appPrintElementBorderColor = value; } }

        /// <summary>
        /// Imagen de ayuda del DragDrop.
        /// </summary>
        [Category("Print Copias"), Description("DragDropHelpImage"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string DragDropHelpImage { get { return dragDropHelpImage; } set { dragDropHelpImage = value; } }
        /// <summary>
        /// Texto de ayuda del DragDrop.
        /// </summary>
        [Category("Print Copias"), Description("DragDropHelpLabel"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string DragDropHelpLabel { get { return dragDropHelpLabel; } set { dragDropHelpLabel = value; } }

        /// <summary>
        /// Boton imagen al irse al carrito.
        /// </summary>
        [Category("Print Copias"), Description("Print element button Images"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnImage_EmptyList { get { return appBtnImage_EmptyList; } set { appBtnImage_EmptyList = value; } }
        /// <summary>
        /// Boton imagen diferente del sessionItem.
        /// </summary>
        [Category("Print Copias"), Description("AppBtnImage_AddAll"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnImage_AddAll { get { return appBtnImage_AddAll; } set { appBtnImage_AddAll = value; } }

        /// <summary>
        /// Boton imagen al incrementar las copias.
        /// </summary>
        [Category("Print Copias"), Description("Print element button Images"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnImage_IncrementCopies { get { return appBtnImage_IncrementCopies; } set { appBtnImage_IncrementCopies = value; } }
        /// <summary>
        /// Boton imagen al incrementar las copias RollOver.
        /// </summary>
        [Category("Print Copias"), Description("Print element button Images"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnImage_IncrementCopies_ro { get { return appBtnImage_IncrementCopies_ro; } set { appBtnImage_IncrementCopies_ro = value; } }

        /// <summary>
        /// Boton imagen al decrementar las copias.
        /// </summary>
        [Category("Print Copias"), Description("Print element button Images"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnImage_DecrementCopies { get { return appBtnImage_DecrementCopies; } set { appBtnImage_DecrementCopies = value; } }
        /// <summary>
        /// Boton imagen al decrementar las copias RollOver.
        /// </summary>
        [Category("Print Copias"), Description("Print element button Images"), Bindable(true),
        Editor(typeof(RelativeFileNameEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public string AppBtnImage_DecrementCopies_ro { get { return appBtnImage_DecrementCopies_ro; } set { appBtnImage_DecrementCopies_ro = value; } }
        #endregion

        #region Apariencia Explorer Pictures File.
        #region FIELDS - Apariencia Explorer Pictures File
        /// <summary>
        /// Picture explorer colours, each wrapped in a new SerializableColor at construction. Grey
        /// values use equal RGB channels in Color.FromArgb, for example 154, 154, 154 for the first
        /// background colour and 245, 245, 245 for the second.
        /// </summary>
        private SerializableColor appSelectPicturesBackColor = new SerializableColor(Color.FromArgb(154, 154, 154));
        private SerializableColor appSelectPicturesBackColor2 = new SerializableColor(Color.FromArgb(245, 245, 245));
        /// <summary>
        /// The drag-selection rectangle starts with a Color.Blue fill and a Color.Black outline.
        /// These are stored in two separate fields, so the fill and the outline can be changed
        /// independently.
        /// </summary>
        private SerializableColor appSelectPicturesBackSelectionColor = new SerializableColor(Color.Blue);
        private SerializableColor appSelectPicturesSelectedLineColor = new SerializableColor(Color.Black);
        private SerializableColor appSelectPicturesInfoTextColor = new SerializableColor(Color.Black);
        /// <summary>
        /// Outline colour for a selected picture, a mid grey (96, 96, 96). It is a separate field
        /// from appSelectPicturesNormalPictureLineColor below (128, 128, 128), which holds the
        /// border colour used otherwise.
        /// </summary>
        private SerializableColor appSelectPicturesLineSelectionColor = new SerializableColor(Color.FromArgb(96, 96, 96));
        /// <summary>
        /// Default background of a selected picture, RGB 221, 255, 138. Its filename background is
        /// a different field, appSelectPicturesSelectedBackTextColor (190, 200, 165). The picture
        /// and its name can therefore carry different shades.
        /// </summary>
        private SerializableColor appSelectPicturesSelectedBackColor1 = new SerializableColor(Color.FromArgb(221, 255, 138));
        private SerializableColor appSelectPicturesNoPictureTextColor = new SerializableColor(Color.Black);
        private SerializableColor appSelectPicturesNormalPictureLineColor = new SerializableColor(Color.FromArgb(128, 128, 128));
        /// <summary>
        /// Last of the picture colours. No field here depends on another, and nothing checks that
        /// chosen colours contrast. Any combination assigned through the properties is kept exactly
        /// as given.
        /// </summary>
        private SerializableColor appSelectPicturesSelectedBackTextColor = new SerializableColor(Color.FromArgb(190, 200, 165));
        #endregion

        #region Propiedades
        /// <summary>
        /// Color de fondo 1 del explorador de archivos de Fotos.
        /// </summary>
        [Category("Pictures"), Description("Color de fondo 1 del fondo."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesBackColor { get { return appSelectPicturesBackColor; } set { appSelectPicturesBackColor = value; } }
        /// <summary>
        /// Color de fondo 2 del explorador de archivos de Fotos.
        /// </summary>
        [Category("Pictures"), Description("Color de fondo 2 del fondo."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesBackColor2 { get { return appSelectPicturesBackColor2; } set { appSelectPicturesBackColor2 = value; } }
        /// <summary>
        /// Color de fondo del área de selección en el explorador de archivos de fotos.
        /// </summary>
        [Category("Pictures"), Description("Color de fondo de la selección (recuadro mouseDrag)."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesBackSelectionColor { get { return appSelectPicturesBackSelectionColor; } set { appSelectPicturesBackSelectionColor = value; } }
        /// <summary>
        /// Color de linea del área de selección en el explorador de archivos de fotos.
        /// </summary>
        [Category("Pictures"), Description("Color de línea de la selección (recuadro mouseDrag)."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesSelectedLineColor { get { return appSelectPicturesSelectedLineColor; } set { appSelectPicturesSelectedLineColor = value; } }
        /// <summary>
        /// Color del texto de información.
        /// </summary>
        [Category("Pictures"), Description("Color del texto de información (filename & pixels)"), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesInfoTextColor { get { return appSelectPicturesInfoTextColor; } set { appSelectPicturesInfoTextColor = value; } }
        /// <summary>
        /// Color de linea de la imagen seleccionada.
        /// </summary>
        [Category("Pictures"), Description("Color de linea de imagen seleccionada"), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesLineSelectionColor { get { return appSelectPicturesLineSelectionColor; } set { appSelectPicturesLineSelectionColor = value; } }
        /// <summary>
        /// Color de fondo de la imagen seleccionada.
        /// </summary>
        [Category("Pictures"), Description("Color de fondo de la imagen seleccionada..."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesSelectedBackColor1 { get { return appSelectPicturesSelectedBackColor1; } set { appSelectPicturesSelectedBackColor1 = value; } }
        /// <summary>
        /// Color de texto del texto cargando...
        /// </summary>
        [Category("Pictures"), Description("Color de texto del texto cargando..."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesNoPictureTextColor { get { return appSelectPicturesNoPictureTextColor; } set { appSelectPicturesNoPictureTextColor = value; } }
        /// <summary>
        /// Color de linea del borde de la imagen.
        /// </summary>
        [Category("Pictures"), Description("Color de línea del borde de la imagen..."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesNormalPictureLineColor { get { return appSelectPicturesNormalPictureLineColor; } set { appSelectPicturesNormalPictureLineColor = value; } }
        /// <summary>
        /// Color de fondo del texto de la imagen seleccionada.
        /// </summary>
        [Category("Pictures"), Description("Color de fondo del nombre de archivo cuando esta la imagen seleccionada."), Bindable(true),
        Editor(typeof(SerializeColorEditor), typeof(UITypeEditor)),
        Browsable(true)]
        public SerializableColor AppSelectPicturesSelectedBackTextColor { get { return appSelectPicturesSelectedBackTextColor; } set { appSelectPicturesSelectedBackTextColor = value; } }

        #endregion

        #endregion

        #endregion


        /// <summary>
        /// Has an empty body. Every default is set by the field initializers above, which C# runs
        /// before the base iDeskCommonAppearance constructor. A new instance therefore already
        /// holds the red, grey and empty-string defaults, and null for the ten tree icon fields,
        /// before any caller code runs.
        /// </summary>
        public iDeskPrintAppearanceNew()
        {
        }


    }
}
