/*
 * Base view for the iDesk applications that resolves its host form, application, model and
 * controller by casting, and skins the form from appearance files. PrepararSkin first calls
 * LoadAppearance, which fills the shared commonAppearance field from a file found through the
 * application's desk appearance. The remaining steps then read images from the images base path
 * through LoadBitmap. Further helpers recompute menu enabled state, save the order for invoice
 * work and read an item index from a command.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinToolbars;

using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Presentacion.Dialogos;
using iDeskAlbum.Recursos;
using Fenvavik.Aplicacion.Presentacion;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

using fenvavik.OrderModel;
using Fenvavik.IOF;
using fenvavik.iDesk;
using PhotoProducts.Albums;
using fenvavik.CommonControls;
using fenvavik.utils;

namespace iDeskAlbum.Presentacion.Vistas
{
	public class Vista : VistaControl
	{
        /// <summary>
        /// Null until LoadAppearance loads a file; a later failed load leaves any earlier value in
        /// place, and PrepararSkin and MergeAppearance skip their work while it is null.
        /// </summary>
        protected iDeskCommonAppearance commonAppearance;

        /// <summary>
        /// Requires the view to be hosted in a FormMarco; ObtenerFormulario returns null otherwise,
        /// and dereferencing it throws.
        /// </summary>
        protected ButtonIDeskNew GetButtonLeft() 
        { 
			return ObtenerFormulario().ButtonLeft;
        }

        protected ButtonIDeskNew GetButtonRight() 
        { 
			return ObtenerFormulario().ButtonRight;
        }

        /// <summary>
        /// Order matters: the appearance is loaded first, then the form is reset, and images and
        /// buttons are applied only when each earlier source was found.
        /// </summary>
        protected virtual void PrepararSkin()
        {
            LoadAppearance();

            if (ObtenerFormulario() == null) return;

            ObtenerFormulario().ShowHeader = false;
            ObtenerFormulario().ShowHeaderTitle = false;
            ObtenerFormulario().ShowFooter = false;
            ObtenerFormulario().ShowLeftButton = false;
            ObtenerFormulario().ShowRightButton = false;

            ObtenerFormulario().HeaderText = "";
            ObtenerFormulario().FooterText = "";
            ObtenerFormulario().LeftButtonText = "";
            ObtenerFormulario().RightButtonText = "";

            // Null here when no desk appearance, no common appearance file or no successful load
            // was found, so only the hidden, emptied form remains.
            if (commonAppearance == null) return;

            ObtenerFormulario().HeaderLeftLogo = LoadBitmap(commonAppearance.AppTopPanelLeftImage);
            ObtenerFormulario().TopPanelTexture = LoadBitmap(commonAppearance.AppTopPanelTexture);
            ObtenerFormulario().TopPanelPictureRight = LoadBitmap(commonAppearance.AppTopPanelRightImage);

            // LoadBitmap and GetImagesBasePath dereference the desk appearance, so images and
            // buttons are skipped without one.
            if (GetDeskAppearance() == null) return;

            string basePath = GetImagesBasePath();

            // After LoadStyle, the image size, normal and hover images, font and colors are set
            // explicitly; the "_ro" entries supply the hover image.
            ObtenerFormulario().ButtonRight.LoadStyle(basePath, IDeskButtonStyleNew.NEXT_RIGHT_ICON, LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight), false);
            ObtenerFormulario().ButtonRight.Appearance.FontData.Reset();
            ObtenerFormulario().ButtonRight.ImageSize = new Size(40, 24);
            ObtenerFormulario().ButtonRight.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight);
            ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight_ro);
            ObtenerFormulario().ButtonRight.FontText = commonAppearance.AppBtnStyle1Font.getFont();
            ObtenerFormulario().ButtonRight.AppearanceForeColor = commonAppearance.AppBtnStyle1TextColor.getColor();
            ObtenerFormulario().ButtonRight.AppearanceImagePath = commonAppearance.AppBtnStyle1Image_NextRight;
            ObtenerFormulario().ButtonRight.HotTrackAppearanceForeColor = commonAppearance.AppBtnStyle1TextColorOver.getColor();
            ObtenerFormulario().ButtonRight.HotTrackAppearanceImagePath = commonAppearance.AppBtnStyle1Image_NextRight_ro;

            // The explicit assignments that follow set the left button's images and paths from the
            // PreviousLeft entries.
            ObtenerFormulario().ButtonLeft.LoadStyle(basePath, IDeskButtonStyleNew.PREVIOUS_LEFT_ICON, LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight), false);
            ObtenerFormulario().ButtonLeft.Appearance.FontData.Reset();
            ObtenerFormulario().ButtonLeft.ImageSize = new Size(40, 24);
            ObtenerFormulario().ButtonLeft.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_PreviousLeft);
            ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_PreviousLeft_ro);
            ObtenerFormulario().ButtonLeft.FontText = commonAppearance.AppBtnStyle1Font.getFont();
            ObtenerFormulario().ButtonLeft.AppearanceForeColor = commonAppearance.AppBtnStyle1TextColor.getColor();
            ObtenerFormulario().ButtonLeft.AppearanceImagePath = commonAppearance.AppBtnStyle1Image_PreviousLeft;
            ObtenerFormulario().ButtonLeft.HotTrackAppearanceForeColor = commonAppearance.AppBtnStyle1TextColorOver.getColor();
            ObtenerFormulario().ButtonLeft.HotTrackAppearanceImagePath = commonAppearance.AppBtnStyle1Image_PreviousLeft_ro;
        }

        /// <summary>
        /// Performs the same reset as PrepararSkin without loading images, but does not check for a
        /// missing form.
        /// </summary>
        protected virtual void LoadFormAppearance()
        {
            ObtenerFormulario().ShowHeader = false;
            ObtenerFormulario().ShowHeaderTitle = false;
            ObtenerFormulario().ShowFooter = false;
            ObtenerFormulario().ShowLeftButton = false;
            ObtenerFormulario().ShowRightButton = false;
            
            ObtenerFormulario().HeaderText = "";
            ObtenerFormulario().FooterText = "";
            ObtenerFormulario().LeftButtonText = "";
            ObtenerFormulario().RightButtonText = "";
        }

        /// <summary>
        /// Resolves a path relative to the images base path; for example, base "C:\skin\img" and
        /// "btn\next.png" give "C:\skin\img\btn\next.png".
        /// </summary>
        protected Bitmap LoadBitmap(string path)
        {
            string appearencePath = GetImagesBasePath();
            // Returns null instead of throwing when either path is null, the file is missing or
            // the Bitmap constructor fails.
            if (appearencePath != null 
                && path != null)
            {
                string appearanceCommonPath = Path.Combine(appearencePath, path);
                if (File.Exists(appearanceCommonPath))
                {
                    try
                    {
                        return new Bitmap(appearanceCommonPath);
                    }
                    catch
                    {
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Falls back to "0.00" for other application types or when reading the localization
        /// throws; a null CurrencyFormat is returned as null.
        /// </summary>
        protected string GetCurrencyFormat()
        {
            String format = "0.00";

            if (ObtenerAplicacion() is AplicacionIDeskAlbum)
            {
                try
                {
                    AplicacionIDeskAlbum aplicacion = (AplicacionIDeskAlbum)ObtenerAplicacion();
                    format=  aplicacion.DeskLocalization.CurrencyFormat;
                }
                catch
                {
                }
            }
            else if (ObtenerAplicacion() is AplicacionIDeskComposer)
            {
                try
                {
                    AplicacionIDeskComposer aplicacion = (AplicacionIDeskComposer)ObtenerAplicacion();
                    format = aplicacion.DeskLocalization.CurrencyFormat;
                }
                catch
                {
                }
            }
            else if (ObtenerAplicacion() is AplicacionIDeskGift)
            {
                try
                {
                    AplicacionIDeskGift aplicacion = (AplicacionIDeskGift)ObtenerAplicacion();
                    format = aplicacion.DeskLocalization.CurrencyFormat;
                }
                catch
                {
                }
            }

            return format;
        }

        /// <summary>
        /// Only these three application types expose a desk appearance.
        /// </summary>
        protected IDeskAppearanceBase GetDeskAppearance()
        {
            if (ObtenerAplicacion() is AplicacionIDeskAlbum)
            {
                return ((AplicacionIDeskAlbum)ObtenerAplicacion()).DeskAppearance;
            }
            else if (ObtenerAplicacion() is AplicacionIDeskComposer)
            {
                return ((AplicacionIDeskComposer)ObtenerAplicacion()).DeskAppearance;
            }
            else if (ObtenerAplicacion() is AplicacionIDeskGift)
            {
                return ((AplicacionIDeskGift)ObtenerAplicacion()).DeskAppearance;
            }
            // Also reached when the session holds no Aplicacion, since "is" is false for null.
            return null;
        }

        /// <summary>
        /// Throws when GetDeskAppearance returns null, so callers must check it first, as
        /// LoadAppearance does.
        /// </summary>
        public virtual string GetAppearenceBasePath()
        {
            return base.Aplicacion.Entorno.ExpandirVariables(this.GetDeskAppearance().AppearanceBasePath);
        }

        /// <summary>
        /// Same precondition as GetAppearenceBasePath; LoadBitmap reaches this through PrepararSkin
        /// only after a desk appearance was found.
        /// </summary>
        public virtual string GetImagesBasePath()
        {
            return base.Aplicacion.Entorno.ExpandirVariables(this.GetDeskAppearance().ImagesBasePath);
        }

        /// <summary>
        /// Combines the expanded appearance base path with the common appearance path and
        /// deserializes that file through ConfigManager.
        /// </summary>
        public virtual void LoadAppearance()
        {
            if (GetDeskAppearance() == null) return;

            string appearencePath = GetAppearenceBasePath();
            string appearanceCommonPath = GetDeskAppearance().AppearanceCommonPath;

            string file = Path.Combine(appearencePath, appearanceCommonPath);

            // A missing file or a failed load returns silently, leaving commonAppearance
            // unchanged.
            if (!File.Exists(file)) return;

            try
            {
                commonAppearance = (iDeskCommonAppearance)ConfigManager.Load(file, typeof(iDeskCommonAppearance));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills gaps in a specific appearance object: each property of that object whose name
        /// matches a property of commonAppearance is copied from it only when its current value is
        /// null, so values already set are kept.
        /// </summary>
        protected void MergeAppearance(System.Reflection.PropertyInfo[] appearanceProperties, object appearanceType)
        {
            if (commonAppearance == null) return;

            PropertyInfo[] properties = this.commonAppearance.GetType().GetProperties();
            foreach (PropertyInfo pmain in properties)
            {
                foreach (PropertyInfo pbc in appearanceProperties)
                {
                    if (pmain.Name == pbc.Name)
                    {
                        object value = pbc.GetValue(appearanceType, null);
                        // Non-nullable value-type properties never read as null, so only reference
                        // and nullable properties are filled.
                        if (value == null)
                        {
                            pbc.SetValue(appearanceType, pmain.GetValue(this.commonAppearance, null), null);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Returns null when the session's application is not an Aplicacion.
		/// </summary>
		public Aplicacion ObtenerAplicacion()
		{
			return Sesion.Aplicacion as Aplicacion;
		}

		/// <summary>
		/// Hard casts: these throw when the form's controller or model is of another type, or when
		/// the view has no form.
		/// </summary>
		public Controlador ObtenerControlador()
		{
			return (Controlador)Formulario.Controlador;
		}

		public Modelo ObtenerModelo()
		{
			return (Modelo)Formulario.Modelo;
		}

		/// <summary>
		/// These accessors chain through the model, so each one requires every earlier link to be
		/// non-null.
		/// </summary>
		public Order ObtenerOrder()
		{
			return (ObtenerModelo().ObtenerOrder());
		}

		public ComposicionAlbum ObtenerComposicion()
		{
			return (ObtenerModelo().Composicion);
		}

		public CatalogoImagenes ObtenerCatalogoImagenes()
		{
			return (ObtenerModelo().CatalogoImagenes);
		}

		/// <summary>
		/// Obtiene el álbum actual.
		/// </summary>
		/// <returns>Instancia de la clase Album</returns>
        public Fenvavik.ImageAlbum.Album ObtenerAlbum()
		{
			return (ObtenerComposicion().Album);
		}

		/// <summary>
		/// Obtiene los datos del sumario del Album actual (número de páginas, máximo de imágenes, etc.).
		/// </summary>
		/// <returns>Datos del sumario del Album</returns>
        public Fenvavik.ImageAlbum.SumarioAlbum ObtenerSumarioAlbum()
		{
            return (ObtenerAlbum().ObtenerSumario());
		}

		/// <summary>
		/// Obtiene el formulario en el que se aloja esta vista en cada momento.
		/// Devuelve null si la vista aún no se ha alojado en un formulario.
		/// </summary>
		/// <returns>Formulario en el que se muestra la vista.</returns>
		public FormMarco ObtenerFormulario()
		{
			return Formulario as FormMarco;
		}

        /// <summary>
        /// Looks up the named image in this assembly's resources, keyed by the IdRecurso type.
        /// </summary>
        protected System.Drawing.Image ObtenerImagenRecurso(string nombreRecurso)
        {
            return this.Aplicacion.Recursos.ObtenerImagen(Assembly.GetExecutingAssembly(), typeof(IdRecurso), nombreRecurso);
        }

        /// <summary>
        /// Obtiene el control de barras y menus.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ObtenerToolbarsManager()
        {
            return ObtenerFormulario().ObtenerToolbarsManager();
        }

        public Infragistics.Win.UltraWinToolbars.UltraToolbar ObtenerToolbar(IdToolbar clave)
        {
            return ObtenerFormulario().ObtenerToolbar(clave);
        }

        /// <summary>
        /// The menu is found by the enum name of idMenu; a missing key or a tool that is not a
        /// popup menu leaves everything unchanged.
        /// </summary>
        protected void HabilitarMenu(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager,
            IdMenu idMenu)
        {
            string clave=idMenu.ToString();
            if (!toolbarsManager.Tools.Exists(clave)) return;

            ToolBase tool = toolbarsManager.Tools[clave];
            if (!(tool is Infragistics.Win.UltraWinToolbars.PopupMenuTool)) return;

            PopupMenuTool menu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)tool;

            HabilitarMenu(menu);

            toolbarsManager.Tools[clave].SharedProps.Enabled = menu.SharedProps.Enabled ;
        }

        /// <summary>
        /// Children are processed before their parent, so nested popup states are up to date when
        /// checked.
        /// </summary>
        protected void HabilitarMenu(PopupMenuTool menu)
        {
            if (menu == null) return;

            //Habilita los hijos, recursivamente primero...
            bool auxHT = false;
            foreach ( ToolBase t in menu.Tools)
            {
                if (t is PopupMenuTool)
                {
                    HabilitarMenu(t as PopupMenuTool);
                }
                // One enabled direct child is enough; a menu with no tools ends up disabled. For
                // example, a disabled item next to a submenu whose items are all disabled disables
                // the parent.
                if (t.SharedProps.Enabled) { auxHT = true; }
            }

            menu.SharedProps.Enabled = auxHT;
        }

        /// <summary>
        /// Runs only for the FACTURA work type and shows the save dialog modally, disposing it
        /// afterwards.
        /// </summary>
        protected void GuardarPedido()
        {
            if (WorkTypeIOF.FACTURA != ObtenerFormulario().ObtenerWorkType())
            {
                return;
            }

            using (DlgGuardar dialogo = new DlgGuardar())
            {
                dialogo.Mostrar(ObtenerFormulario());
            }

            // Notifies the saved state after the dialog closes without looking at any dialog
            // result.
            ObtenerControlador().NotificarEstadoOperacion(IdEstadoOperacion.Guardado);
        }

        /// <summary>
        /// The index comes from the first parameter of the sending Comando; a sender that is not a
        /// Comando, or one with no parameters, gives -1 and false.
        /// </summary>
        protected bool ObtenerIndiceItemDesdeComando(object sender, out int indice)
        {
            Fenvavik.Aplicacion.Operacion.Comando c = sender as Fenvavik.Aplicacion.Operacion.Comando;
            if (null == c)
            {
                indice = -1;
                return false;
            }
            object[] parametros = c.Parametros;
            if (null == parametros || parametros.Length < 1)
            {
                indice = -1;
                return false;
            }

            // LeerI falls back to -1; a negative index returns false but keeps the value read, so
            // -2 leaves indice at -2.
            indice = Fenvavik.Util.Validacion.LectorValor.LeerI(parametros[0], -1);
            if (indice < 0)
            {
                return false;
            }

            return true;
        }
	}
}
