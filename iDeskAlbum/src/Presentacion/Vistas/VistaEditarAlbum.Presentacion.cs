/*
 * Sets up and drives the album editing view. PrepararControlMaterial reads the material list,
 * permission flags and size limits from the desk controller, then builds the folder titles for the
 * backgrounds, cliparts and masks lists. The other Preparar methods adjust toolbar tool
 * visibility, hook catalog, material navigator and task events, and set up the layer combo and the
 * border colour palette. AlMostrarVista runs each time the view is shown: it fills the view combo,
 * loads material catalogs into their lists and category combos, binds the editors and defers the
 * first-page and sheet-list commands. Zoom can be changed from the view combo, the zoom track bar
 * or the plus and minus buttons, and the shared editingzoom flag stops these handlers from
 * re-applying zoom to each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using Fenvavik;
using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles;

using Fenvavik.Util;

using iDeskAlbum.Presentacion;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Idiomas;
using fenvavik.iDesk;
using PhotoProducts.Albums;
using fenvavik.iDesk.MaterialNavigator;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Vista de edicion del album.
    /// </summary>
    public partial class VistaEditarAlbum : VistaEditarBase
    {
        /// <summary>
        /// Reads desk controller settings into fields, styles the four thumbnail lists, then builds
        /// each list's folder titles. The Prepare calls come last because they check the
        /// materialList field assigned here.
        /// </summary>
        public void PrepararControlMaterial()
        {
            // materialList is read before the four Prepare calls at the end, which choose between
            // fixed category titles and material-driven titles depending on whether it is null.
            materialList = ((ControladorIDeskAlbum)ObtenerControlador()).ObtenerDeskController().MaterialList;
            carpetaMisCliparts = ((ControladorIDeskAlbum)ObtenerControlador()).ObtenerDeskController().CarpetaMisCliparts;
            carpetaMisFondos = ((ControladorIDeskAlbum)ObtenerControlador()).ObtenerDeskController().CarpetaMisFondos;
            listaDiseños.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaFondos.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaCliparts.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaMascaras.ColorSeleccionado = EstiloPresentacion.ColorSeleccionListas;
            listaDiseños.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaDiseños;
            listaCliparts.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaCliparts;
            listaMascaras.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaMascaras;
            listaFondos.TamañoMiniaturas = EstiloPresentacion.TamañoMiniaturaFondos;
            trackLayoutSize.Value = EstiloPresentacion.TamañoMiniaturaDiseños.Width;

            Modelo modelo = this.ObtenerModelo();
            // The permission flags and the clipart and background size limits are only overwritten
            // when the model is a ModeloIDeskAlbum; otherwise the fields keep the values they
            // already held.
            if (modelo is ModeloIDeskAlbum)
            {
                canDonwloadMaterial = ((ModeloIDeskAlbum)modelo).DeskController.CanDonwloadMaterial;
                canUserAddCliparts = ((ModeloIDeskAlbum)modelo).DeskController.CanAddCliparts;
                canUserAddBackgrounds = ((ModeloIDeskAlbum)modelo).DeskController.CanAddBackgrounds;

                CLIPARTS_MAX_WIDTH = ((ModeloIDeskAlbum)modelo).DeskController.MaxWidthCliparts;
                CLIPARTS_MAX_HEIGHT = ((ModeloIDeskAlbum)modelo).DeskController.MaxHeightCliparts;
                BACKGROUND_MAX_WIDTH = ((ModeloIDeskAlbum)modelo).DeskController.MaxWidthBackgrounds;
                BACKGROUND_MAX_HEIGHT = ((ModeloIDeskAlbum)modelo).DeskController.MaxHeightBackgrounds;
            }
            // Each add button needs both the download permission and its own add permission; for
            // example, canDonwloadMaterial true and canUserAddCliparts false hides btnAddCliparts
            // while btnAddBackgrounds may still show.
            btnAddBackgrounds.Visible = canDonwloadMaterial && canUserAddBackgrounds;
            btnAddCliparts.Visible = canDonwloadMaterial && canUserAddCliparts;

            PrepararDiseños();
            PrepararFondos();
            PrepararCliparts();
            PrepararMascaras();
        }

        private void PrepararDiseños()
        {
            this.listaDiseños.TextoNumeroDeMarcos = Idiomas.LiteralesAplicacion.NumeroDeMarcos;
        }

        /// <summary>
        /// Without a material list, seven fixed titles are appended: texture, categories 1 to 5 and
        /// category 1000. With a list, the texture title comes first, then one title per background
        /// material in list order, then category 1000, so three background materials give five
        /// titles.
        /// </summary>
        private void PrepararFondos()
        {
            if (this.materialList == null)
            {
                this.listaFondos.TitulosCarpetas.AddRange(new string[] {
Idiomas.LiteralesAplicacion.Textura,
Idiomas.LiteralesAplicacion.CategoriaFondos1,
Idiomas.LiteralesAplicacion.CategoriaFondos2,
Idiomas.LiteralesAplicacion.CategoriaFondos3,
Idiomas.LiteralesAplicacion.CategoriaFondos4,
Idiomas.LiteralesAplicacion.CategoriaFondos5,
Idiomas.LiteralesAplicacion.CategoriaFondos1000});
            }
            else
            {
                this.listaFondos.TitulosCarpetas.Add(Idiomas.LiteralesAplicacion.Textura);
                foreach (fenvavik.ProductModel.Material.Material material in this.materialList)
                {
                    // Only background materials become titles here; clipart and mask entries in
                    // the same list are used by the sibling methods.
                    if (material.MaterialType == fenvavik.ProductModel.Material.enumMaterialType.enumMaterialTypeBackground)
                    {
                        this.listaFondos.TitulosCarpetas.Add(material.MaterialLanguageVariable);
                    }
                }
                this.listaFondos.TitulosCarpetas.Add(LiteralesAplicacion.CategoriaFondos1000);
            }                                                
        }

        /// <summary>
        /// Same scheme as PrepararFondos for cliparts. Without a list: the clipart title,
        /// categories 1 to 5 and 1000. With a list: the clipart title, each clipart material, then
        /// category 1000 last.
        /// </summary>
        private void PrepararCliparts()
        {
            if (this.materialList == null)
            {
                this.listaCliparts.TitulosCarpetas.AddRange(new string[] {
Idiomas.LiteralesAplicacion.Clipart,
Idiomas.LiteralesAplicacion.CategoriaCliparts1,
Idiomas.LiteralesAplicacion.CategoriaCliparts2,
Idiomas.LiteralesAplicacion.CategoriaCliparts3,
Idiomas.LiteralesAplicacion.CategoriaCliparts4,
Idiomas.LiteralesAplicacion.CategoriaCliparts5,
Idiomas.LiteralesAplicacion.CategoriaCliparts1000});
            }
            else
            {
                this.listaCliparts.TitulosCarpetas.Add(Idiomas.LiteralesAplicacion.Clipart);
                foreach (fenvavik.ProductModel.Material.Material material in this.materialList)
                {
                    if (material.MaterialType == fenvavik.ProductModel.Material.enumMaterialType.enumMaterialTypeCliparts)
                    {
                        this.listaCliparts.TitulosCarpetas.Add(material.MaterialLanguageVariable);
                    }
                }
                this.listaCliparts.TitulosCarpetas.Add(Idiomas.LiteralesAplicacion.CategoriaCliparts1000);
            }            
        }

        /// <summary>
        /// Masks follow the same scheme but have no closing category 1000. The fallback gives six
        /// titles, and with a list the mask title is followed only by the mask materials.
        /// </summary>
        private void PrepararMascaras()
        {
            if (this.materialList == null)
            {
                this.listaMascaras.TitulosCarpetas.AddRange(new string[] {
Idiomas.LiteralesAplicacion.Mascara,
Idiomas.LiteralesAplicacion.CategoriaMascaras1,
Idiomas.LiteralesAplicacion.CategoriaMascaras2,
Idiomas.LiteralesAplicacion.CategoriaMascaras3,
Idiomas.LiteralesAplicacion.CategoriaMascaras4,
Idiomas.LiteralesAplicacion.CategoriaMascaras5});
            }
            else
            {
                this.listaMascaras.TitulosCarpetas.Add(Idiomas.LiteralesAplicacion.Mascara);
                foreach (fenvavik.ProductModel.Material.Material material in this.materialList)
                {
                    if (material.MaterialType == fenvavik.ProductModel.Material.enumMaterialType.enumMaterialTypeMasks)
                    {
                        this.listaMascaras.TitulosCarpetas.Add(material.MaterialLanguageVariable);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Applies desk controller switches to toolbar tools. The Viesus pair and Sepia follow
        /// their flags either way. The PerfectlyClear choice hides either the auto adjust tool or
        /// both the perfect color and red eyes tools. AdvancedEdit off hides the advanced adjust
        /// tool. The branches for these three tools only set Visible to false, so this method never
        /// shows them again.
        /// </summary>
        private void PrepararHerramientas()
        {
            // Sólo miramos en el modeloiDesk

            bool habilitarViesus = this.ObtenerModeloIDesk().DeskController.EnableViesusMode;

            // actualizamos la visibilidad de las toolbar
            this.modIDESK = this.ObtenerModelo() as ModeloIDeskAlbum;

            UltraToolbarsManager manager = this.ObtenerToolbarsManager();

            ToolBase herramienta;

            // Tools are looked up by the command enum's name, and each lookup is null-checked
            // before its visibility is touched.
            herramienta = manager.Tools[IdComando.AJUSTAR_VIESUS.ToString()];
            if (herramienta != null)
            {
                herramienta.SharedProps.Visible = habilitarViesus;
            }

            herramienta = manager.Tools[IdComando.QUITAR_AJUSTE_VIESUS.ToString()];
            if (herramienta != null)
            {
                herramienta.SharedProps.Visible = habilitarViesus;
            }

            // UsePerfectlyClear picks one of two exclusive tool sets: when on, the generic auto
            // adjust is hidden; when off, the PERFECT_COLOR and RED_EYES_ISYS tools are hidden.
            if (this.modIDESK.DeskController.UsePerfectlyClear)
            {
                herramienta = manager.Tools[IdComando.AJUSTAR_AUTO.ToString()];
                if (herramienta != null)
                {
                    herramienta.SharedProps.Visible = false;
                }
            }
            else
            {
                herramienta = manager.Tools[IdComando.PERFECT_COLOR.ToString()];
                if (herramienta != null)
                {
                    herramienta.SharedProps.Visible = false;
                }

                herramienta = manager.Tools[IdComando.RED_EYES_ISYS.ToString()];
                if (herramienta != null)
                {
                    herramienta.SharedProps.Visible = false;
                }
            }

            if (!this.modIDESK.DeskController.AdvancedEdit)
            {
                herramienta = manager.Tools[IdComando.AJUSTAR_AVANZADO.ToString()];
                if (herramienta != null)
                {
                    herramienta.SharedProps.Visible = false;
                }
            }

            herramienta = manager.Tools[IdComando.SEPIA.ToString()];
            if (herramienta != null)
            {
                herramienta.SharedProps.Visible = this.ObtenerModeloIDesk().DeskController.EnableSepia;
            }
        }

        /// <summary>
        /// Subscribes to the image catalog's add and download events and to the material
        /// navigator's add-my-backgrounds, add-my-cliparts and add-my-images events. When the
        /// navigator controller is null, an initialization error is logged and none of the three
        /// material handlers are attached.
        /// </summary>
        private void PrepararEventos()
        {
            Modelo modelo = ObtenerModelo();
            modelo.CatalogoImagenes.AlAgregarImagen += new AgregarImagenEventHandler(this.CatalogoImagenes_AlAgregarImagen);
            modelo.CatalogoImagenes.AlDescargarImagen += new DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen);
            iDeskAlbumControler deskController = ((ControladorIDeskAlbum)this.ObtenerControlador()).ObtenerDeskController();
            iDeskMaterialNavigatorController materialController = deskController.MaterialNavigatorController;
            if (materialController != null)
            {
                materialController.AddMyBackgrounds += new MaterialAddMyBackgroundsEventHandler(materialController_AddMyBackgrounds);
                materialController.AddMyCliparts += new MaterialAddMyClipartsEventHandler(materialController_AddMyCliparts);
                materialController.AddMyImages += new MaterialAddMyImagesEventHandler(materialController_AddMyImages);
            }
            else
            {
                this.Traza.RegistrarErrorF(Fenvavik.Util.Traza.AmbitoTraza.Inicializacion, "Missing component {0}", "MaterialNavigatorController");
            }
        }

        /// <summary>
        /// Unsubscribes the two catalog handlers; a new delegate over the same instance and method
        /// matches the one added in PrepararEventos, so it removes that subscription.
        /// </summary>
        private void DesacoplarEventos()
        {
            Modelo modelo = ObtenerModelo();
            modelo.CatalogoImagenes.AlAgregarImagen -= new AgregarImagenEventHandler(this.CatalogoImagenes_AlAgregarImagen);
            modelo.CatalogoImagenes.AlDescargarImagen -= new DescargaImagenEventHandler(this.CatalogoImagenes_AlDescargarImagen);
        }

        /// <summary>
        /// Fetches the image cataloguing task by id and type from the controller's task list and
        /// hooks CatalogarImagenes_Finalizada to its completion event.
        /// </summary>
        private void PrepararTareas()
        {
            TareaBase tarea = Controlador.Tareas.ObtenerTarea(IdTarea.TareaCatalogarImagenes, typeof(iDeskAlbum.Operacion.Tareas.TareaCatalogarImagenes));
            tarea.AlFinalizarTarea += new TareaEventHandler(this.CatalogarImagenes_Finalizada);
        }

        /// <summary>
        /// Rebuilds comboVer from the items of the Ver popup menu: caption as text, small image as
        /// icon, and tool key as DataValue, which comboVer_SelectionChangeCommitted later parses
        /// back into a command. It returns without touching the combo if the menu key is missing or
        /// the tool is not a PopupMenuTool.
        /// </summary>
        private void CargarMenuVer()
        {
            UltraToolbarsManager manager = this.ObtenerToolbarsManager();

            string keyMenu = IdMenu.MenuVer.ToString();
            if (!manager.Tools.Exists(keyMenu))
            {
                return;
            }

            PopupMenuTool menuVer = manager.Tools[keyMenu] as PopupMenuTool;
            if (menuVer == null)
            {
                return;
            }

            this.comboVer.Items.Clear();

            // The loop variable is typed ButtonTool, so every tool in the Ver menu must be a
            // ButtonTool; any other tool type raises an InvalidCastException here.
            foreach (ButtonTool comando in menuVer.Tools)
            {
                ValueListItem combo = new ValueListItem();
                combo.DisplayText = comando.SharedProps.Caption;
                combo.Appearance.Image = comando.SharedProps.AppearancesSmall.Appearance.Image;
                combo.DataValue = comando.Key;

                this.comboVer.Items.Add(combo);
            }

            this.comboVer.SelectedIndex = 0;
            // The handler is removed before it is added, because this method runs every time the
            // view is shown.
            comboVer.SelectionChangeCommitted -= new EventHandler(comboVer_SelectionChangeCommitted);
            comboVer.SelectionChangeCommitted += new EventHandler(comboVer_SelectionChangeCommitted);
        }

        /// <summary>
        /// Turns the committed combo entry into a command. The grid toggle is handled first and
        /// does not touch editingzoom. Zoom entries map to a percentage, for example VER_75 calls
        /// EstablecerFactorZoom(75) and sets the track bar to 75. Commands that are neither grid
        /// nor zoom reset the flag and return.
        /// </summary>
        private void comboVer_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ValueListItem item = (ValueListItem)comboVer.SelectedItem;
            string clave = (string)item.DataValue;
            
            // Selections made while the view is hidden are ignored, so the editor is not changed
            // behind another view.
            if (!this.EsVisible)
            {
                return;
            }

            IdComando idComando = LectorIdComando.Leer(clave);

            if (idComando == IdComando.MOSTRAR_CUADRICULA)
            {
                bool estado = this.editorComposicion.MostrarCuadricula;
                this.editorComposicion.MostrarCuadricula = !estado;
                return;
            }

            // editingzoom is held while the track bar value is set below, so
            // trackZoomHoja_ValueChanged sees the flag and does not apply the same zoom a second
            // time.
            if (!this.editingzoom)
            {
                this.editingzoom = true;
                // NaN marks fit-to-page; only VER_TODO leaves it in place, and every other listed
                // case replaces it with a number.
                float factorZoom = float.NaN;
                switch (idComando)
                {
                    case IdComando.VER_200:
                        factorZoom = 200;
                        break;

                    case IdComando.VER_175:
                        factorZoom = 175;
                        break;

                    case IdComando.VER_150:
                        factorZoom = 150;
                        break;

                    case IdComando.VER_125:
                        factorZoom = 125;
                        break;

                    case IdComando.VER_100:
                        factorZoom = 100;
                        break;

                    case IdComando.VER_75:
                        factorZoom = 75;
                        break;

                    case IdComando.VER_50:
                        factorZoom = 50;
                        break;

                    case IdComando.VER_25:
                        factorZoom = 25;
                        break;

                    case IdComando.VER_TODO:
                        factorZoom = float.NaN;
                        break;

                    default:
                        this.editingzoom = false;
                        return;
                }

                // For fit-to-page, the editor computes its own factor and the track bar shows it
                // truncated: a factor of 63.8 from ZoomTodo displays as 63.
                if (float.IsNaN(factorZoom))
                {
                    this.trackZoomHoja.Value = (int)this.editorComposicion.ZoomTodo();
                }
                else
                {
                    this.editorComposicion.EstablecerFactorZoom(factorZoom);
                    this.trackZoomHoja.Value = (int)factorZoom;
                }
                this.HabilitarComandos();

                this.editingzoom = false;
            }
        }

        /// <summary>
        /// Applies the track bar value as the editor zoom factor. It does nothing while the view is
        /// hidden or while the combo handler holds editingzoom, and it sets the flag itself for the
        /// duration of the call.
        /// </summary>
        private void trackZoomHoja_ValueChanged(object sender, decimal value)
        {
            if (!this.EsVisible)
            {
                return;
            }

            if (!this.editingzoom)
            {
                this.editingzoom = true;
                float factorZoom = this.trackZoomHoja.Value;
                this.editorComposicion.EstablecerFactorZoom(factorZoom);

                this.editingzoom = false;
            }
        }

        /// <summary>
        /// Steps zoom down by LargeChange and clamps to the track bar range; with Value 30,
        /// LargeChange 25 and Minimum 10, the result 5 is at or below the minimum, so the value
        /// becomes 10.
        /// </summary>
        private void pbZoomHojaMenos_Click(object sender, EventArgs e)
        {
            int value = this.trackZoomHoja.Value - this.trackZoomHoja.LargeChange;

            if (value <= this.trackZoomHoja.Minimum)
            {
                this.trackZoomHoja.Value = this.trackZoomHoja.Minimum;
                return;
            }

            if (value >= this.trackZoomHoja.Maximum)
            {
                this.trackZoomHoja.Value = this.trackZoomHoja.Maximum;
                return;
            }

            this.trackZoomHoja.Value = value;
        }

        /// <summary>
        /// Steps zoom up by LargeChange with the same clamping; with Value 180, LargeChange 25 and
        /// Maximum 200, the result 205 is at or above the maximum, so the value becomes 200.
        /// </summary>
        private void pbZoomHojaMas_Click(object sender, EventArgs e)
        {
            int value = this.trackZoomHoja.Value + this.trackZoomHoja.LargeChange;

            if (value <= this.trackZoomHoja.Minimum)
            {
                this.trackZoomHoja.Value = this.trackZoomHoja.Minimum;
                return;
            }

            if (value >= this.trackZoomHoja.Maximum)
            {
                this.trackZoomHoja.Value = this.trackZoomHoja.Maximum;
                return;
            }

            this.trackZoomHoja.Value = value;
        }

        /// <summary>
        /// Fills the layer combo tool with two entries, frames mapped to CapasConocidas.Fotos and
        /// background mapped to CapasConocidas.Papel, and selects the frames entry. The method
        /// stops early if the menu key is missing or the tool is not a ComboBoxTool, leaving
        /// comboCapas null in the latter case.
        /// </summary>
        private void PrepararMenuCapas()
        {
            UltraToolbarsManager manager = this.ObtenerToolbarsManager();

            string keyMenu = IdMenu.MenuCapas.ToString();
            if (!manager.Tools.Exists(keyMenu))
            {
                return;
            }

            this.comboCapas = manager.Tools[keyMenu] as ComboBoxTool;
            if (this.comboCapas == null)
            {
                return;
            }

            ValueList valueList = new ValueList();
            ValueListItem valor = null;

            valor = new ValueListItem();
            valor.DisplayText = LiteralesAplicacion.CapaMarcos;
            valor.DataValue = CapasConocidas.Fotos;
            valueList.ValueListItems.Add(valor);
            valor = new ValueListItem();
            valor.DisplayText = LiteralesAplicacion.CapaFondo;
            valor.DataValue = CapasConocidas.Papel;
            valueList.ValueListItems.Add(valor);

            this.comboCapas.ValueList = valueList;
            this.comboCapas.SelectedIndex = 0;

            // The value-change handler is added only after the list and initial selection are set.
            this.comboCapas.ToolValueChanged += new ToolEventHandler(comboCapas_ToolValueChanged);
        }

        /// <summary>
        /// The BORDES_COLOR tool is cast directly, so it must be a PopupControlContainerTool or an
        /// InvalidCastException is thrown. The palette itself comes from the main form, and
        /// CargarMaterial later loads its configuration.
        /// </summary>
        private void PrepararPaletaColorBordes()
        {
            this.popupPaletaColor = (PopupControlContainerTool)this.ObtenerToolbarsManager().Tools[IdComando.BORDES_COLOR.ToString()];

            this.paletaColorBordes = ((FormIDeskAlbum)this.ObtenerFormulario()).ObtenerPaletaColorBordes();
            this.paletaColorBordes.AlSeleccionarColor += new EventHandler(paletaColorBordes_AlSeleccionarColor);
        }

        /// <summary>
        /// Runs every time the view is shown. CargandoDatos is raised while menus, material,
        /// sheets, toolbars and summaries load, and lowered before the editors are bound and
        /// commands are enabled.
        /// </summary>
        protected override void AlMostrarVista()
        {
            this.CargandoDatos = true;

            LoadFormAppearance();
            this.CargarMenuVer();
            this.CargarMaterial();
            this.CargarComposicion();
            this.CargarHojas();
            this.MostrarBarras();
            this.OcultarPanelTeclado();
            this.ImprimirSumario();
            this.ImprimirEstadisticaCorta();
            CargarToolTips();
            this.CargandoDatos = false;


            // Editor associations and page navigation are set after loading, so they work on the
            // material and sheets just loaded.
            editorTexto.AsociarEditor(editorComposicion);

            this.editorComposicion.AsociarControlador(this.ObtenerControlador());
            this.editorComposicion.MostrarNavegacionPaginas = true;

            this.HabilitarComandos();

            if (this.edicionactiva)
            {
                this.edicionactiva = false;
            }


            this.expanderMascaras.Expanded = true;

            // Thumbnail sizes come from the current track bar values; trackLayoutSize was set to
            // the design thumbnail width in PrepararControlMaterial.
            this.listaFotos.ActualizarTamañoMiniaturas(this.trackImageSize.Value);
            this.listaDiseños.ActualizarTamañoMiniaturas(this.trackLayoutSize.Value);
            this.listaDiseños.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingDiseños.Width, EstiloPresentacion.MiniaturasSpacingDiseños.Height);

            // Both commands are deferred rather than run here, queued with going to the first page
            // before invalidating the sheet list.
            this.Comandos.DiferirComando(IdComando.PAGINA_PRIMERA);

            this.Comandos.DiferirComando(IdComando.INVALIDAR_LISTA_HOJAS);
        }

        /// <summary>
        /// Hides the form header and shows the footer with two buttons: cancel on the left and
        /// preview on the right, each with a normal and a hover image. It also renames the advanced
        /// adjust tool when that tool exists.
        /// </summary>
        protected override void LoadFormAppearance()
        {
            this.ObtenerFormulario().ShowHeader = false;
            this.ObtenerFormulario().ShowHeaderTitle = false;
            this.ObtenerFormulario().ShowFooter = true;
            this.ObtenerFormulario().ShowLeftButton = true;
            this.ObtenerFormulario().ShowRightButton = true;

            this.ObtenerFormulario().HeaderText = string.Empty;
            this.ObtenerFormulario().FooterText = string.Empty;


            this.ObtenerFormulario().LeftButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonCancelar;
            this.ObtenerFormulario().RightButtonText = iDeskAlbum.Idiomas.LiteralesAplicacion.BotonPrevisualizar;
            this.ObtenerFormulario().ButtonLeft.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_Cancel);
            this.ObtenerFormulario().ButtonLeft.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_Cancel_ro);
            this.ObtenerFormulario().ButtonRight.Appearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight);
            this.ObtenerFormulario().ButtonRight.HotTrackAppearance.Image = LoadBitmap(commonAppearance.AppBtnStyle1Image_NextRight_ro);


            this.ctrlOrdenarLista1.ButtonText = LiteralesAplicacion.BotonOrdenarImagenesPor;

            ToolBase herramienta = this.ObtenerToolbarsManager().Tools[IdComando.AJUSTAR_AVANZADO.ToString()];
            if (herramienta != null)
            {
                herramienta.SharedProps.Caption = LiteralesAplicacion.VistaAjustes_Titulo;
            }
        }

        /// <summary>
        /// Reverses what AlMostrarVista shows: the edit toolbar is hidden and the keyboard panel is
        /// hidden again.
        /// </summary>
        protected override void AlOcultarVista()
        {
            this.OcultarBarras();
            this.OcultarPanelTeclado();
        }

        /// <summary>
        /// Shows the edit toolbar when the manager has it; OcultarBarras below is the matching
        /// hide.
        /// </summary>
        private void MostrarBarras()
        {
            UltraToolbar toolBarEditar = this.ObtenerToolbar(IdToolbar.ToolbarEditar);

            if (toolBarEditar != null)
            {
                toolBarEditar.Visible = true;
            }
        }

        private void OcultarBarras()
        {
            UltraToolbar toolBarEditar = this.ObtenerToolbar(IdToolbar.ToolbarEditar);

            if (toolBarEditar != null)
            {
                toolBarEditar.Visible = false;
            }
        }

        private void CargarComposicion()
        {
        }

        /// <summary>
        /// Loads colours, backgrounds, cliparts, masks and themes, then the text editor's material
        /// and the border palette configuration. Each of the shown Cargar helpers has its own
        /// catch, so one failing catalog is logged and the next still loads. The outer catch logs
        /// failures from the remaining steps, and an exception in one of those skips every step
        /// after it.
        /// </summary>
        private void CargarMaterial()
        {
            Modelo modelo = this.ObtenerModelo();

            try
            {
                this.CargarColores();
                this.CargarFondos();
                this.CargarCliparts();
                this.CargarMascaras();
                this.CargarTemas();

                this.editorTexto.CargarMaterial();

                // paletaColorBordes is assigned in PrepararPaletaColorBordes, so that method has
                // to run before the view is first shown.
                this.paletaColorBordes.CargarConfiguracion(modelo.CatalogoTexturas.ConfiguracionFondos);
            }
            catch (Exception error)
            {
                this.Traza.RegistrarExcepcion(Fenvavik.Util.Traza.AmbitoTraza.General, error);
            }
        }

        /// <summary>
        /// Loads the texture catalog into the backgrounds list and its category combo only when the
        /// catalog is not empty. Item spacing is applied either way.
        /// </summary>
        private void CargarFondos()
        {
            try
            {
                Modelo modelo = ObtenerModelo();

                if (!modelo.CatalogoTexturas.EsVacio)
                {
                    this.listaFondos.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoTexturas);

                    // BeginUpdate is paired with EndUpdate in the finally block, so combo updates
                    // resume even if filling the items throws.
                    this.comboFondos.BeginUpdate();
                    try
                    {
                        this.comboFondos.Items.Clear();
                        IList carpetas = modelo.CatalogoTexturas.CarpetaRaiz.Carpetas;
                        this.CargarComboMaterial(this.comboFondos.Items, carpetas, "CategoriaFondos", "Backgrounds");

                        this.comboFondos.SelectedIndex = 0;
                    }
                    finally
                    {
                        this.comboFondos.EndUpdate();
                    }
                }

                this.listaFondos.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingFondos.Width, EstiloPresentacion.MiniaturasSpacingFondos.Height);
            }
            catch (Exception error)
            {
                this.Traza.RegistrarExcepcion(Fenvavik.Util.Traza.AmbitoTraza.General, error);
            }
        }

        /// <summary>
        /// Same flow as CargarFondos for the clipart catalog, using the CategoriaCliparts literals
        /// and Cliparts as the fallback title.
        /// </summary>
        private void CargarCliparts()
        {
            try
            {

                Modelo modelo = ObtenerModelo();

                if (!modelo.CatalogoCliparts.EsVacio)
                {
                    this.listaCliparts.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoCliparts);

                    this.comboCliparts.BeginUpdate();
                    try
                    {
                        this.comboCliparts.Items.Clear();
                        IList carpetas = modelo.CatalogoCliparts.CarpetaRaiz.Carpetas;
                        this.CargarComboMaterial(this.comboCliparts.Items, carpetas, "CategoriaCliparts", "Cliparts");

                        this.comboCliparts.SelectedIndex = 0;
                    }
                    finally
                    {
                        this.comboCliparts.EndUpdate();
                    }
                }

                this.listaCliparts.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingCliparts.Width, EstiloPresentacion.MiniaturasSpacingCliparts.Height);
            }
            catch (Exception error)
            {
                this.Traza.RegistrarExcepcion(Fenvavik.Util.Traza.AmbitoTraza.General, error);
            }
        }

        /// <summary>
        /// Same flow as CargarFondos for the mask catalog, using the CategoriaMascaras literals and
        /// Masks as the fallback title.
        /// </summary>
        private void CargarMascaras()
        {
            try
            {
                Modelo modelo = ObtenerModelo();

                if (!modelo.CatalogoMascaras.EsVacio)
                {
                    this.listaMascaras.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoMascaras);

                    this.comboMascaras.BeginUpdate();
                    try
                    {
                        this.comboMascaras.Items.Clear();
                        IList carpetas = modelo.CatalogoMascaras.CarpetaRaiz.Carpetas;
                        this.CargarComboMaterial(this.comboMascaras.Items, carpetas, "CategoriaMascaras", "Masks");

                        this.comboMascaras.SelectedIndex = 0;
                    }
                    finally
                    {
                        this.comboMascaras.EndUpdate();
                    }
                }

                this.listaMascaras.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingMascaras.Width, EstiloPresentacion.MiniaturasSpacingMascaras.Height);
            }
            catch (Exception error)
            {
                this.Traza.RegistrarExcepcion(Fenvavik.Util.Traza.AmbitoTraza.General, error);
            }
        }

        private void CargarTemas()
        {
            try
            {
                Modelo modelo = ObtenerModelo();

                Album album = modelo.Composicion.Album;
                if (album.DeshabilitarMenuPlantillas) return;

                this.comboDiseños.BeginUpdate();
                try
                {
                    this.comboDiseños.Items.Clear();
                    this.comboDiseños.Items.Add(null, Idiomas.LiteralesAplicacion.Todo);
                    foreach (TemaAlbum tema in album.CatalogoTemas.Temas)
                    {
                        if (tema.Disponible)
                        {
                            this.comboDiseños.Items.Add(tema, tema.Titulo);
                        }
                    }

                    this.comboDiseños.SelectedIndex = 0;
                }
                finally
                {
                    this.comboDiseños.EndUpdate();
                }
            }
            catch (Exception error)
            {
                this.Traza.RegistrarExcepcion(Fenvavik.Util.Traza.AmbitoTraza.General , error);
            }
        }

        private void CargarComboMaterial(
            ValueListItemsCollection combo, IList carpetas, string literalBase, string tituloBase)
        {
            combo.Add(null, Idiomas.LiteralesAplicacion.Todo);

            foreach (ItemCatalogoMaterial carpeta in carpetas)
            {    
                int indice = ObtenerIndiceCarpeta(carpeta);
                if(indice > 0)
                {
                    // For literalBase CategoriaCliparts, tituloBase Cliparts and index 2, this
                    // gives the key CategoriaCliparts2 and the default text Cliparts 2.
                    string literalCategoria = string.Format("{0}{1}", literalBase, indice);
                    string tituloCategoria = string.Format("{0} {1}", tituloBase, indice);
                    if (this.materialList == null)
                    {
                        combo.Add(carpeta, this.Traductor.Traducir(literalCategoria, tituloCategoria));
                    }
                    else
                    {
                        fenvavik.ProductModel.Material.Material material = BuscarMaterialPorCarpeta(carpeta);
                        if(material != null)
                        {
                            combo.Add(carpeta, material.MaterialName);
                        }
                        else
                        {
                            combo.Add(carpeta, this.Traductor.Traducir(literalCategoria, tituloCategoria));    
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// Returns the first material whose folder path equals the folder key after all backslashes
        /// are removed, compared case-insensitively, or null if there is none. Fondos\Flores and
        /// fondos\flores\ both reduce to fondosflores and so match. It iterates materialList, so it
        /// is only called when that list is not null.
        /// </summary>
        fenvavik.ProductModel.Material.Material BuscarMaterialPorCarpeta(ItemCatalogoMaterial carpeta)
        {
            foreach (fenvavik.ProductModel.Material.Material material in this.materialList)
            {
                string materialPath = material.MaterialFolderPath.Replace("\\","");
                string carpetaPath = carpeta.Clave.Replace("\\", "");
                if(string.Compare(materialPath,carpetaPath,true)==0)
                {
                    return material;
                }
            }
            return null;
        }        
    }
}
