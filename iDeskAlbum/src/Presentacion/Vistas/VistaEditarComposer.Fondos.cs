/*
 * Manages the paper background of the selected composition page and the layer selector.
 * PrepararMenuCapas fills the layer combo. CargarFondos and CargarColores load the texture catalog
 * and the palette configuration from the model. The palette event handlers and the public setters
 * change the selected page's paper colour or texture. Every change is skipped when no page is
 * selected or the page's background is locked, and each change calls VaciarDeshacer on the editor
 * first.
 */
using System;
using System.Collections;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using iDeskAlbum.Operacion;
using iDeskAlbum.Idiomas;

namespace iDeskAlbum.Presentacion.Vistas
{
    public partial class VistaEditarComposer : VistaEditarComposerBase
    {
        /// <summary>
        /// Holds no state of its own and reads the value from the desk controller on every access.
        /// </summary>
        protected override bool AdvancedColor
        {
            get { return this.modIDESK.DeskController.AdvancedColor; }
        }

        /// <summary>
        /// Returns without changes if the toolbar has no MenuCapas tool. If the tool exists but is
        /// not a ComboBoxTool, comboCapas is left null and nothing else is wired.
        /// </summary>
        private void PrepararMenuCapas()
        {
            UltraToolbarsManager tbsManager = this.ObtenerToolbarsManager();
            string nombreCombo = IdMenu.MenuCapas.ToString();
            if (!tbsManager.Tools.Exists(nombreCombo))
            {
                return;
            }

            comboCapas = tbsManager.Tools[nombreCombo] as ComboBoxTool;
            if (comboCapas == null)
            {
                return;
            }

            // The order of the items matters: index 0 maps to CapasConocidas.Fotos and index 1 to
            // CapasConocidas.Papel.
            ValueList valueList = new ValueList();

            ValueListItem valueListItem = new ValueListItem();
            valueListItem.DisplayText = LiteralesAplicacion.CapaMarcos;
            valueListItem.DataValue = CapasConocidas.Fotos;
            valueList.ValueListItems.Add(valueListItem);

            valueListItem = new ValueListItem();
            valueListItem.DisplayText = LiteralesAplicacion.CapaFondo;
            valueListItem.DataValue = CapasConocidas.Papel;
            valueList.ValueListItems.Add(valueListItem);

            comboCapas.ValueList = valueList;
            // The initial selection is set before comboCapas_ToolValueChanged is attached, so that
            // handler is not subscribed yet when this first value is set.
            comboCapas.SelectedIndex = 0;
            comboCapas.ToolValueChanged += new ToolEventHandler(this.comboCapas_ToolValueChanged);
        }

        /// <summary>
        /// The list and the combo are filled only when the texture catalog is not empty. The
        /// thumbnail spacing is applied in either case, and any exception is logged instead of
        /// being thrown to the caller.
        /// </summary>
        protected override void CargarFondos()
        {
            try
            {

                Modelo modelo = this.ObtenerModelo();
                if (!modelo.CatalogoTexturas.EsVacio)
                {
                    this.listaFondos.CargarCatalogo(modelo.Album.GestorImagenes, modelo.CatalogoTexturas);

                    // EndUpdate runs in the finally block, so the combo leaves update mode even if
                    // loading the categories throws.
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
            catch (Exception ex)
            {
                this.Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
            }
        }

        /// <summary>
        /// Passes the catalog's background configuration to the palette button, and logs any
        /// failure instead of rethrowing it.
        /// </summary>
        protected override void CargarColores()
        {
            try
            {

                Modelo modelo = this.ObtenerModelo();
                this.botonPaletaColor.CargarConfiguracion(modelo.CatalogoTexturas.ConfiguracionFondos);

            }
            catch (Exception ex)
            {
                this.Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
            }
        }

        /// <summary>
        /// Clearing the background means painting the paper white. The lock test here repeats the
        /// one inside EstablecerColorFondoPapel.
        /// </summary>
        private void paletaColor_AlBorrarFondo(object sender, EventArgs e)
        {
            if (!editorComposicion.ExistePaginaSeleccionada)
            {
                return;
            }
            PaginaComposicionBase paginaComposicion = editorComposicion.ObtenerPaginaSeleccionada();
            if (paginaComposicion.EsFondoBloqueado)
            {
                return;
            }
            this.EstablecerColorFondoPapel(Color.White);
        }

        /// <summary>
        /// This handler has no lock test of its own and relies on EstablecerColorFondoPapel to
        /// reject a locked background.
        /// </summary>
        private void paletaColor_AlSeleccionarColor(object sender, EventArgs e)
        {
            if (!editorComposicion.ExistePaginaSeleccionada)
            {
                return;
            }
            this.EstablecerColorFondoPapel(this.botonPaletaColor.ColorSeleccionado);
        }

        public void EstablecerColorFondoPapel(Color color)
        {
            if (!this.ExistePaginaSeleccionada)
            {
                return;
            }

            PaginaComposicionBase pagina = this.ObtenerPaginaSeleccionada();
            if (pagina.EsFondoBloqueado)
            {
                return;
            }
            
            // VaciarDeshacer is called before the colour is applied and only after both guards
            // pass, so a rejected call leaves the editor untouched.
            this.editorComposicion.VaciarDeshacer();
            this.editorComposicion.EstablecerColorFondoPapel(color);
        }

        /// <summary>
        /// Follows the same guards and call order as EstablecerColorFondoPapel, but passes the
        /// texture name through to the editor.
        /// </summary>
        public void EstablecerTexturaFondoPapel(string textura)
        {
            if (!this.ExistePaginaSeleccionada)
            {
                return;
            }

            PaginaComposicionBase pagina = this.ObtenerPaginaSeleccionada();
            if (pagina.EsFondoBloqueado)
            {
                return;
            }

            this.editorComposicion.VaciarDeshacer();
            this.editorComposicion.EstablecerTexturaFondoPapel(textura);
        }
    }
}
