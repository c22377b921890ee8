/*
 * Edits the text and formatting of the text frame selected in a linked composition editor, using a
 * rich text box and a toolbar of font, size, alignment, style, colour and direction tools. After
 * the base form setup, Preparar registers the commands and fills the combo boxes.
 * EditarMarcoSeleccionado does nothing until AsociarEditor has supplied the editor; it then loads
 * the selected frame and its font manager into shared fields, and Actualizar copies the frame's
 * theme into the toolbar. Button commands reach TEXTO, while the combos and the palette apply
 * font, size or colour through the composition editor. CargandoDatos is raised while code fills
 * controls, so change handlers that test it do not write back into the frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.Aplicacion;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Tipografia;
using Fenvavik.Win32;
using Comando=Fenvavik.Aplicacion.Operacion.Comando;
using iDeskAlbum.Controles.PaletaColor;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Vistas;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Validacion;

namespace iDeskAlbum.Controles.EditorTexto
{
	/// <summary>
	/// Control para editar un texto
    /// </summary>
	public class CtlEditorTexto : Vista
	{
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the frame's text; its TextChanged handler sends every edit to the composition
        /// editor.
        /// </summary>
        private RichTextBox editTexto;
        /// <summary>
        /// Size combo, found by key in PrepararControles; every entry holds the point size as a
        /// string.
        /// </summary>
        private ComboBoxTool comboTamañoTexto;
        private FontListTool comboFuente;
        /// <summary>
        /// Palette hosted inside the TEXTO_COLOR popup tool; picking a colour raises
        /// AlSeleccionarColor.
        /// </summary>
        private CtrlPaletaColor ctrlPaletaColor;

        private Infragistics.Win.Misc.UltraGroupBox groupBox1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerTexto;
        private System.Windows.Forms.Panel Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea Dock_Area_Bottom;
        /// <summary>
        /// Kept so the colour handler can close the popup once a colour has been picked.
        /// </summary>
        private PopupControlContainerTool popupPaletaColor;


        /// <summary>
        /// Frame being edited, or null when no text frame is selected; TEXTO, Actualizar and the
        /// text handler return early on null.
        /// </summary>
        private MarcoTexto marcoSeleccionado = null;
        /// <summary>
        /// Font manager of the selected frame, used to check that fonts and style combinations
        /// exist; it is set and cleared together with marcoSeleccionado.
        /// </summary>
        private GestorFuentesAlbum gestorFuentes = null;
        /// <summary>
        /// While true, ActualizarFormatoTexto leaves the text box's font alone.
        /// </summary>
        private bool esModoPlainText = false;
        private CtrlEditorComposicion editorComposicion;

        /// <summary>
        /// Tool keys computed once from the IdComando names, so they match the keys given to the
        /// tools in InitializeComponent and can index toolbars.Tools.
        /// </summary>
        private static readonly string TEXTO_CENTRO = IdComando.TEXTO_CENTRO.ToString();
        private static readonly string TEXTO_DERECHA = IdComando.TEXTO_DERECHA.ToString();
        private static readonly string TEXTO_IZQUIERDA = IdComando.TEXTO_IZQUIERDA.ToString();
        private static readonly string TEXTO_CURSIVA = IdComando.TEXTO_CURSIVA.ToString();
        private static readonly string TEXTO_NEGRITA = IdComando.TEXTO_NEGRITA.ToString();
        private static readonly string TEXTO_SUBRAYADO = IdComando.TEXTO_SUBRAYADO.ToString();
        private static readonly string TEXTO_SOMBREADO = IdComando.TEXTO_SOMBREADO.ToString();
        private static readonly string TEXTO_VERTICAL = IdComando.TEXTO_VERTICAL.ToString();
        private static readonly string TEXTO_RTL = IdComando.TEXTO_RTL.ToString();



		#region Constructor

		/// <summary>
		///  Constructor
		/// </summary>
		public CtlEditorTexto()
		{
			InitializeComponent();

            // Repaints the whole control on every resize, not only the newly exposed area.
            SetStyle(ControlStyles.ResizeRedraw, true);
		}

		#endregion

		#region Inicialización

        /// <summary>
        ///  Se llama al establecer el formulario.
        /// </summary>
        protected override void AlEstablecerFormulario()
        {
            base.AlEstablecerFormulario();
            // Runs after the base call, because Preparar uses Formulario to translate the toolbar.
            Preparar();
    
        }

        /// <summary>
        /// Prepara los editores de texto.
        /// </summary>
        private void Preparar()
        {
            // Raised during setup so that handlers testing CargandoDatos ignore any change events
            // fired meanwhile.
            CargandoDatos = true;

            EstablecerModoPlainText();

            PrepararComandos();

            PrepararControles();
            CargandoDatos = false;
        }

        /// <summary>
        /// Establece el cuadro de edición en modo plain text.
        /// </summary>
        private void EstablecerModoPlainText()
        {
            // Asks the rich edit control for plain text mode through EM_SETTEXTMODE; the flag then
            // records that mode for ActualizarFormatoTexto.
            Win32Api.SendMessage(editTexto.Handle, Win32Api.EM_SETTEXTMODE, 1, 0);
            esModoPlainText = true;
        }

		#endregion

		#region Comandos

        /// <summary>
        /// Prepara los comandos
        /// </summary>
	    private void PrepararComandos()
        {
            Comando comando;
            UltraToolbarsManager toolbars = toolbarsManagerTexto;

            // The font and size commands get no handler, because their combos are handled by
            // ToolValueChanged in PrepararControles. The nine button commands below share TEXTO,
            // which tells them apart by the command key.
            comando = Comandos.AgregarComando(this, IdComando.TEXTO_FUENTE, toolbars);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_TAMAÑO, toolbars);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_NEGRITA, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_CURSIVA, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_SUBRAYADO, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_IZQUIERDA, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_CENTRO, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_DERECHA, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_SOMBREADO, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_VERTICAL, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);

            comando = Comandos.AgregarComando(this, IdComando.TEXTO_RTL, toolbars);
            comando[this].AlEfectuarComando += new System.EventHandler(TEXTO);
	    }

		
        /// <summary>
        /// Prepara los controles asociados a los comandos
		/// </summary>
		private void PrepararControles()
		{
            UltraToolbarsManager toolbars = toolbarsManagerTexto;
			// Toolbar captions are translated before the tools are looked up and configured.
			TraductorForm.TraducirComponente(Formulario,toolbars);

            ToolBase herramientaBase;

            //  Campo de color
            herramientaBase = toolbars.Tools[IdComando.TEXTO_COLOR.ToString()];
            popupPaletaColor = herramientaBase as PopupControlContainerTool;
           


            //  Campo de tamaño de fuente
            herramientaBase = toolbars.Tools[IdComando.TEXTO_TAMAÑO.ToString()];
            comboTamañoTexto = herramientaBase as ComboBoxTool;

            Infragistics.Win.ValueList tamaños = new Infragistics.Win.ValueList();
            // Each size is stored as a string in both DisplayText and DataValue. AplicarFuente
            // later parses the combo text, so choosing 24 yields "24" and then a size of 24.
            int[] escala = new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 32, 36, 40, 44, 48, 54, 60, 66, 72, 80, 96 };

            foreach (int punto in escala)
            {
                ValueListItem item = new ValueListItem();
                String tam = punto.ToString();

                item.DisplayText = tam;
                item.DataValue = tam;

                tamaños.ValueListItems.Add(item);
            }
            comboTamañoTexto.ValueList = tamaños;

            // The value is cleared before the handler is attached, so this initial assignment
            // never reaches AplicarFuente.
            comboTamañoTexto.Value = "";
            comboTamañoTexto.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(comboTamañoTexto_ValueChanged);
 



            //  Campo de fuente.
            herramientaBase = toolbars.Tools[IdComando.TEXTO_FUENTE.ToString()];
            comboFuente = herramientaBase as FontListTool;

            // As with the size combo, it starts empty and gets its handler only afterwards.
            comboFuente.Value = "";
            comboFuente.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(comboFuente_ValueChanged);
 

		}

		#endregion

        /// <summary>
        /// Asocial un editor de composición
        /// </summary>
        /// <param name="editorComposicion"></param>
        public void AsociarEditor(CtrlEditorComposicion editorComposicion)
        {
            if (editorComposicion == null)
            {
                // A null editor is rejected here, so later handlers can rely on a non-null editor
                // once one has been associated.
                throw new ArgumentNullException("editorComposicion");
            }

            this.editorComposicion = editorComposicion;
        }

		/// <summary>
        /// Cargar material del control.
		/// </summary>
		public void CargarMaterial()
		{
            // Loading material here means filling the colour palette from the model's background
            // configuration.
            CargarColores();
        }

        #region Carga datos editor
        /// <summary>
        /// Cargar colores del tema
        /// </summary>
        private void CargarColores()
        {
            try
            {
                // Any failure while reading the model or loading the palette is written to the
                // trace with IU scope and is not rethrown.
                Modelo modelo = ObtenerModelo();
                ctrlPaletaColor.CargarConfiguracion(modelo.CatalogoTexturas.ConfiguracionFondos);

            }
            catch (Exception exc)
            {
                Traza.RegistrarExcepcion(AmbitoTraza.IU, exc);

            }
        }
       
        
        #endregion

        /// <summary>
        /// Edita el marco de texto seleccionado.
        /// </summary>
        public void EditarMarcoSeleccionado()
        {
            // Clearing the frame and manager first means that if nothing is selected, the frame and
            // font manager left here are null rather than those of the frame edited before.
            marcoSeleccionado = null;
            gestorFuentes = null;

            // Without an associated editor, both fields stay null and toolbar actions are ignored.
            if (editorComposicion == null)
                return;

            // The same applies when the selection is not a text frame.
            if (!editorComposicion.EsMarcoTextoSeleccionado) 
                return;

            marcoSeleccionado = editorComposicion.ObtenerMarcoTextoSeleccionado();
            if (marcoSeleccionado == null)
                return;

            gestorFuentes = marcoSeleccionado.GestorFuentesAlbum;
            // CargandoDatos is not raised around this assignment, so when it is false the
            // TextChanged handler passes the loaded text back through EstablecerTextoMarco.
            editTexto.Text = marcoSeleccionado.Texto;

            Figura figura = marcoSeleccionado.Figura;
            TemaFigura tema = figura.ObtenerTema();

            AtributoGrafico atributo = tema.EstiloTexto.Texto;
            // A theme whose text attribute is AtributoNulo gets a normal black font from the
            // attribute's manager, so the toolbar refresh that follows has real font values to
            // read.
            if (atributo is AtributoNulo)
            {
                tema.EstiloTexto.Texto = atributo.GestorAtributos.FuenteNormal(Color.Black);
            }

            // Copies the frame's current styles into the toolbar buttons and combos.
            Actualizar();
        }

        /// <summary>
        /// Gestor de la orden de texto
        /// </summary>
        /// <param name="sender">Comando</param>
        /// <param name="e">Parámetros</param>
        private void TEXTO(Object sender, EventArgs e)
        {
            if (marcoSeleccionado == null)
                return;

            Figura figura = marcoSeleccionado.Figura;

            // The sender is the Comando, and its key is parsed back into IdComando ignoring case;
            // for example, the key "TEXTO_NEGRITA" becomes IdComando.TEXTO_NEGRITA.
            Comando comando = (Comando) sender;
            IdComando idComando = (IdComando) Enum.Parse(typeof(IdComando), comando.Clave.ToString(), true);

            // Obtenemos el botón que ha originado el evento
            UltraToolbarsManager toolbars = toolbarsManagerTexto;
            // The button's Checked state is taken as the wanted state; a tool that is not a
            // StateButtonTool counts as unchecked.
            StateButtonTool boton = toolbars.Tools[comando.Clave.ToString()] as StateButtonTool;

            bool marcado = (boton != null) ? boton.Checked : false;

            TemaFigura tema = figura.ObtenerTema();
            AtributoGrafico atributo = tema.EstiloTexto.Texto;
            // EstiloFuente is an enum, so estilo is a local copy; a change reaches the frame only
            // when it is assigned back below.
            EstiloFuente estilo = atributo.EstiloFuente;

            // Establecemos los valores
            switch (idComando)
            {
                // Masking with 0xFF00 keeps the upper eight bits and clears the lower eight before
                // the chosen flag is added; for example, 0x0102 becomes 0x0100. If the button is
                // unchecked, only the clearing happens. The Alineación option set has AllowAllUp
                // false, which keeps one alignment button down.
                case IdComando.TEXTO_CENTRO:
                    // Limpiamos todos los de texto y texto marco
                    atributo.AlineacionTexto &= (AlineacionTexto) 0xFF00;

                    if (marcado) atributo.AlineacionTexto |= AlineacionTexto.Centrar;
                    break;
                case IdComando.TEXTO_DERECHA:
                    atributo.AlineacionTexto &= (AlineacionTexto) 0xFF00;

                    if (marcado) atributo.AlineacionTexto |= AlineacionTexto.Derecha;
                    break;
                case IdComando.TEXTO_IZQUIERDA:
                    atributo.AlineacionTexto &= (AlineacionTexto) 0xFF00;
                    if (marcado) atributo.AlineacionTexto |= AlineacionTexto.Izquierda;
                    break;
                case IdComando.TEXTO_CURSIVA:
                    // The new combination is stored only if the manager has that style for the
                    // current font. For example, with Negrita set, checking Cursiva tries
                    // Negrita|Cursiva; if that style does not exist the attribute stays as it was,
                    // and the Actualizar at the end resets the button to the stored state.
                    if (!marcado) { estilo &= ~EstiloFuente.Cursiva; }
                    else estilo |= EstiloFuente.Cursiva;

                    if (gestorFuentes.ExisteEstiloFuente(atributo.Fuente, estilo))
                    {
                        atributo.EstiloFuente = estilo;
                    }
                    break;
                case IdComando.TEXTO_NEGRITA:
                    if (!marcado) { estilo &= ~EstiloFuente.Negrita; }
                    else estilo |= EstiloFuente.Negrita;

                    if (gestorFuentes.ExisteEstiloFuente(atributo.Fuente, estilo))
                    {
                        atributo.EstiloFuente = estilo;
                    }
                    break;
                case IdComando.TEXTO_SOMBREADO:
                    // Shading is a decoration flag, so it is applied with no font-style check.
                    if (!marcado) atributo.DecoracionFuente &= ~DecoracionFuente.Sombreado;
                    else atributo.DecoracionFuente |= DecoracionFuente.Sombreado;
                    break;
                case IdComando.TEXTO_SUBRAYADO:
                    if (!marcado) estilo &= ~EstiloFuente.Subrayado;
                    else estilo |= EstiloFuente.Subrayado;

                    if (gestorFuentes.ExisteEstiloFuente(atributo.Fuente, estilo))
                    {
                        atributo.EstiloFuente = estilo;
                    }
                    break;
                case IdComando.TEXTO_VERTICAL:
                    if (!marcado) tema.TextoVertical = false;
                    else tema.TextoVertical = true;
                    break;
                case IdComando.TEXTO_RTL:
                    // Checking this also adds the Izquierda alignment flag before setting the
                    // theme flag; unchecking only clears the theme flag.
                    if (!marcado) tema.TextoDerecha = false;
                    else
                    {
                        atributo.AlineacionTexto |= AlineacionTexto.Izquierda;
                        tema.TextoDerecha = true;
                    }
                    break;
                // Colour, size and font are applied by their own controls, so these keys leave
                // without redrawing.
                case IdComando.TEXTO_COLOR: case IdComando.TEXTO_TAMAÑO: case IdComando.TEXTO_FUENTE:
                    return;
                default:
                    return;
            }


            // The figure is redrawn first; the toolbar is then refreshed from the stored values,
            // so the buttons show what was actually applied.
            editorComposicion.InvalidarFigura(figura);
            Actualizar();
        }

        /// <summary>
        /// Actualiza la barra de herramientas de edición de texto
        /// </summary>
        private void Actualizar()
        {
            if (marcoSeleccionado == null) return;

            Figura figura = marcoSeleccionado.Figura;

            // Raised while the combos are filled, so their ToolValueChanged handlers do not call
            // AplicarFuente with the values just read.
            CargandoDatos = true;

            ActualizarBarraTexto(figura);
            ActualizarFormatoTexto(figura);

            CargandoDatos = false;
        }

        /// <summary>
        /// Comprueba si una fuente es incrustable.
        /// </summary>
        /// <param name="fuente">Nombre de la fuente.</param>
        /// <returns>True cuando la fuente es incrustable.</returns>
        private bool ComprobarFuenteIncrustable(String fuente)
        {
            bool esIncrustable;
            bool licenciaOtorgada;

            // Gives three outcomes: a font that cannot be embedded is refused silently; an
            // embeddable font without a granted licence is refused with a warning; only an
            // embeddable, licensed font returns true.
            gestorFuentes.EsFuenteIncrustable(fuente, out esIncrustable, out licenciaOtorgada);

            if (!esIncrustable)
                return false;

            if (!licenciaOtorgada)
            {
                string mensaje = LiteralesAlbum.FuenteNoIncrustableMsg;
                // If the localised message has no "{0}" placeholder, one is appended so the font
                // name still appears; for example, "No se puede incrustar" becomes "No se puede
                // incrustar{0}".
                if (mensaje.IndexOf("{0}") < 0) mensaje += "{0}";
                MessageBox.Show(ParentForm, 
                                String.Format(mensaje, fuente),
                                LiteralesAlbum.FuenteNoIncrustableTit, 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Aplica la fuente y su tamaño
        /// </summary>
        private void AplicarFuente()
        {
            // Nothing is applied while no font is selected in the list.
            if (comboFuente.SelectedIndex < 0) return;

            String fuente = comboFuente.Value.ToString();
            if (!ComprobarFuenteIncrustable(fuente))
            {
                // The rejected font is deselected with CargandoDatos raised, so the selection
                // change does not re-enter AplicarFuente through comboFuente_ValueChanged.
                CargandoDatos = true;
                comboFuente.SelectedIndex = -1;
                CargandoDatos = false;
                return;
            }


            if (gestorFuentes.ExisteFuente(fuente))
            {
                // The combo text is read by LectorValor.LeerF with 0 as its second argument. Only
                // a positive result is applied, so a result of 0 or below changes nothing.
                float tamaño = LectorValor.LeerF(comboTamañoTexto.Text, 0);
                if (tamaño > 0)
                {
                    // Font and size are always applied together, which is why a size or a font
                    // change both go through this method.
                    editorComposicion.AplicarEstiloMarcoTexto(fuente, tamaño);
                    Actualizar();
                }
            }
        }

        /// <summary>
        /// Actualiza la barra de herramientas de texto
        /// </summary>
        /// <param name="figura">Figura a tratar</param>
        private void ActualizarBarraTexto(Figura figura)
        {
            TemaFigura tema = figura.ObtenerTema();
            AtributoGrafico atributo = tema.EstiloTexto.Texto;

            //  Estilos
            UltraToolbarsManager toolbars = toolbarsManagerTexto;
            StateButtonTool boton;

            // The centre button is also shown checked when the alignment is Ninguno.
            boton = toolbars.Tools[TEXTO_CENTRO] as StateButtonTool;
            boton.Checked = ((((int)atributo.AlineacionTexto & (int)AlineacionTexto.Centrar) != 0)
                            || (atributo.AlineacionTexto == AlineacionTexto.Ninguno));

            boton = toolbars.Tools[TEXTO_DERECHA] as StateButtonTool;
            boton.Checked = (((int)atributo.AlineacionTexto & (int)AlineacionTexto.Derecha) != 0);

            boton = toolbars.Tools[TEXTO_IZQUIERDA] as StateButtonTool;
            boton.Checked = (((int)atributo.AlineacionTexto & (int)AlineacionTexto.Izquierda) != 0);

            boton = toolbars.Tools[TEXTO_CURSIVA] as StateButtonTool;
            boton.Checked = ((int)atributo.EstiloFuente & (int)EstiloFuente.Cursiva) != 0;

            boton = toolbars.Tools[TEXTO_NEGRITA] as StateButtonTool;
            boton.Checked = ((int)atributo.EstiloFuente & (int)EstiloFuente.Negrita) != 0;

            boton = toolbars.Tools[TEXTO_SUBRAYADO] as StateButtonTool;
            boton.Checked = ((int)atributo.EstiloFuente & (int)EstiloFuente.Subrayado) != 0;

            boton = toolbars.Tools[TEXTO_SOMBREADO] as StateButtonTool;
            boton.Checked = ((int)atributo.DecoracionFuente & (int)DecoracionFuente.Sombreado) != 0;

            boton = toolbars.Tools[TEXTO_VERTICAL] as StateButtonTool;
            boton.Checked = tema.TextoVertical;

            boton = toolbars.Tools[TEXTO_RTL] as StateButtonTool;
            boton.Checked = tema.TextoDerecha;

            // Los datos generales
            if (!gestorFuentes.ExisteFuente(atributo.Fuente))
            {
                atributo.Fuente = "Arial";
            }

            // Size is shown with TamañoFuente.ToString(), the same text that AplicarFuente parses
            // back.
            comboTamañoTexto.Value = atributo.TamañoFuente.ToString();
            comboFuente.Value = atributo.Fuente;
            
        }
        
        /// <summary>
        /// Actualiza el formato del texto.
        /// </summary>
        /// <param name="figura">Figura a tratar.</param>
        private void ActualizarFormatoTexto(Figura figura)
        {
            if (marcoSeleccionado == null) return;

            // Outside plain text mode, the whole box is shown in the frame's font at a fixed 18
            // points. The attribute is duplicated first, so the frame's own size is untouched.
            if (!esModoPlainText)
            {
                TemaFigura tema = figura.ObtenerTema();
                AtributoGrafico atributo = tema.EstiloTexto.Texto.Duplicar();

                atributo.TamañoFuente = MagnitudGrafica.Pt(18.0F);

                editTexto.SelectAll();
                // The Graphics object is needed only to build the Font and is disposed right
                // after.
                using (Graphics graficos = CreateGraphics())
                {
                    Font fuente = atributo.Font(graficos);
                    editTexto.SelectionFont = fuente;
                }
                // Puts the caret at the end of the text with nothing selected.
                editTexto.Select(editTexto.TextLength, 0);
            }
        }

        #region Eventos

        /// <summary>
        /// Evento producido cuando cambia el texto del cuadro de edición.
        /// </summary>
        /// <param name="sender">Objeto que produjo el evento.</param>
        /// <param name="e">Parámetros.</param>
        private void editTexto_TextChanged(Object sender, EventArgs e)
        {
            // Changes made while the control is being filled are ignored.
            if (CargandoDatos) return;
            if (marcoSeleccionado == null)  return;

            // The whole text is sent on every change, not only the edited part.
            editorComposicion.EstablecerTextoMarco(editTexto.Text);
        }

        /// <summary>
        /// Cuando se selecciona el color
        /// </summary>
        /// <param name="sender">Objeto que produjo el evento.</param>
        /// <param name="e">Parámetros.</param>
        private void ctrlPaletaColor_AlSeleccionarColor(object sender, EventArgs e)
        {
            // Applies the colour, returns focus to the text box, closes the popup and refreshes
            // the toolbar, in that order.
            editorComposicion.AplicarEstiloMarcoTexto(ctrlPaletaColor.ColorSeleccionado);
            editTexto.Focus();
            popupPaletaColor.ClosePopup();
            Actualizar();
        }


        /// <summary>
        /// Evento producido cuando cambia el tamaño del texto.
        /// </summary>
        /// <param name="sender">Objeto que produjo el evento.</param>
        /// <param name="e">Parámetros.</param>
        private void comboTamañoTexto_ValueChanged(object sender, ToolEventArgs e)
        {
            // Ignored while the toolbar is being filled from the frame.
            if (CargandoDatos) return;
            AplicarFuente();
        }


        /// <summary>
        /// Evento producido cuando cambia la fuente.
        /// </summary>
        /// <param name="sender">Objeto que produjo el evento.</param>
        /// <param name="e">Parámetros.</param>
        private void comboFuente_ValueChanged(object sender, ToolEventArgs e)
        {
            // Ignored while the toolbar is being filled from the frame.
            if (CargandoDatos) return;
            AplicarFuente();
        }

        /// <summary>
        /// Evento producido cuando se hace un click en la barra de herramientas.
        /// </summary>
        /// <param name="sender">Objeto que produjo el evento.</param>
        /// <param name="e">Parámetros.</param>
        private void toolbarsManagerTexto_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Only the tool key is passed on; the command registered with that key in
            // PrepararComandos carries the handler.
            Comandos.DiferirComando(e.Tool.Key);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Libera los recursos utilizados
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container owns the toolbar manager, so disposing it releases the
            // toolbar too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

		#region Diseñador de ventana de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("Alineación");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("Estilo");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool1 = new Infragistics.Win.UltraWinToolbars.FontListTool("TEXTO_FUENTE");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("TEXTO_TAMAÑO");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_IZQUIERDA", "Alineación");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_CENTRO", "Alineación");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_DERECHA", "Alineación");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_NEGRITA", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_CURSIVA", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_SUBRAYADO", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_SOMBREADO", "");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("TEXTO_COLOR");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_VERTICAL", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_RTL", "");
            Infragistics.Win.UltraWinToolbars.FontListTool fontListTool2 = new Infragistics.Win.UltraWinToolbars.FontListTool("TEXTO_FUENTE");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("TEXTO_TAMAÑO");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_NEGRITA", "");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtlEditorTexto));
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_CURSIVA", "");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_SUBRAYADO", "");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_IZQUIERDA", "Alineación");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_CENTRO", "Alineación");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_DERECHA", "Alineación");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_SOMBREADO", "");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("TEXTO_COLOR");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_VERTICAL", "");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("TEXTO_RTL", "");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ctrlPaletaColor = new iDeskAlbum.Controles.PaletaColor.CtrlPaletaColor();
            this.editTexto = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.toolbarsManagerTexto = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.Fill_Panel = new System.Windows.Forms.Panel();
            this.Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerTexto)).BeginInit();
            this.Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlPaletaColor
            // 
            this.ctrlPaletaColor.BackColor = System.Drawing.Color.Silver;
            this.ctrlPaletaColor.ColorSeleccionado = System.Drawing.Color.Empty;
            this.ctrlPaletaColor.Location = new System.Drawing.Point(364, 8);
            this.ctrlPaletaColor.Name = "ctrlPaletaColor";
            this.ctrlPaletaColor.Size = new System.Drawing.Size(92, 132);
            this.ctrlPaletaColor.TabIndex = 5;
            this.ctrlPaletaColor.Visible = false;
            this.ctrlPaletaColor.AlSeleccionarColor += new System.EventHandler(this.ctrlPaletaColor_AlSeleccionarColor);
            // 
            // editTexto
            // 
            this.editTexto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editTexto.DetectUrls = false;
            this.editTexto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTexto.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTexto.Location = new System.Drawing.Point(3, 16);
            this.editTexto.MaxLength = 2048;
            this.editTexto.Name = "editTexto";
            this.editTexto.Size = new System.Drawing.Size(554, 126);
            this.editTexto.TabIndex = 1;
            this.editTexto.Text = "";
            this.editTexto.TextChanged += new System.EventHandler(this.editTexto_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctrlPaletaColor);
            this.groupBox1.Controls.Add(this.editTexto);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 145);
            this.groupBox1.SupportThemes = false;
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "Escribe aquí el texto";
            // 
            // toolbarsManagerTexto
            // 
            this.toolbarsManagerTexto.AlwaysShowFullMenus = true;
            this.toolbarsManagerTexto.DesignerFlags = 1;
            this.toolbarsManagerTexto.DockWithinContainer = this;
            this.toolbarsManagerTexto.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.toolbarsManagerTexto.LockToolbars = true;
            this.toolbarsManagerTexto.MdiMergeable = false;
            optionSet1.AllowAllUp = false;
            this.toolbarsManagerTexto.OptionSets.Add(optionSet1);
            this.toolbarsManagerTexto.OptionSets.Add(optionSet2);
            this.toolbarsManagerTexto.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.toolbarsManagerTexto.ShowFullMenusDelay = 500;
            this.toolbarsManagerTexto.ShowQuickCustomizeButton = false;
            this.toolbarsManagerTexto.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.WindowsXPCommand;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(409, 169);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(440, 48);
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Hidden;
            ultraToolbar1.ShowInToolbarList = false;
            ultraToolbar1.Text = "UltraToolbar1";
            fontListTool1.InstanceProps.Width = 210;
            comboBoxTool1.InstanceProps.Width = 70;
            stateButtonTool1.InstanceProps.IsFirstInGroup = true;
            stateButtonTool4.InstanceProps.IsFirstInGroup = true;
            popupControlContainerTool1.InstanceProps.IsFirstInGroup = true;
            stateButtonTool8.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fontListTool1,
            comboBoxTool1,
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            popupControlContainerTool1,
            stateButtonTool8,
            stateButtonTool9});
            this.toolbarsManagerTexto.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.toolbarsManagerTexto.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            fontListTool2.SharedProps.Caption = "Fuente";
            fontListTool2.SharedProps.Category = "Texto";
            fontListTool2.SharedProps.ToolTipText = "Fuente";
            comboBoxTool2.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            comboBoxTool2.SharedProps.Caption = "Tamaño";
            comboBoxTool2.SharedProps.Category = "Texto";
            comboBoxTool2.SharedProps.ToolTipText = "Tamaño del texto";
            valueList1.DropDownListMinWidth = 0;
            comboBoxTool2.ValueList = valueList1;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            stateButtonTool10.SharedProps.AppearancesSmall.Appearance = appearance1;
            stateButtonTool10.SharedProps.Caption = "Negrita";
            stateButtonTool10.SharedProps.Category = "Texto";
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            stateButtonTool11.SharedProps.AppearancesSmall.Appearance = appearance2;
            stateButtonTool11.SharedProps.Caption = "Cursiva";
            stateButtonTool11.SharedProps.Category = "Texto";
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            stateButtonTool12.SharedProps.AppearancesSmall.Appearance = appearance3;
            stateButtonTool12.SharedProps.Caption = "Subrayado";
            stateButtonTool12.SharedProps.Category = "Texto";
            stateButtonTool13.OptionSetKey = "Alineación";
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            stateButtonTool13.SharedProps.AppearancesSmall.Appearance = appearance4;
            stateButtonTool13.SharedProps.Caption = "Izquierda";
            stateButtonTool13.SharedProps.Category = "Texto";
            stateButtonTool14.OptionSetKey = "Alineación";
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            stateButtonTool14.SharedProps.AppearancesSmall.Appearance = appearance5;
            stateButtonTool14.SharedProps.Caption = "Centro";
            stateButtonTool14.SharedProps.Category = "Texto";
            stateButtonTool15.OptionSetKey = "Alineación";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            stateButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance6;
            stateButtonTool15.SharedProps.Caption = "Derecha";
            stateButtonTool15.SharedProps.Category = "Texto";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            stateButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance7;
            stateButtonTool16.SharedProps.Caption = "Sombreado";
            stateButtonTool16.SharedProps.Category = "Texto";
            popupControlContainerTool2.Control = this.ctrlPaletaColor;
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            popupControlContainerTool2.SharedProps.AppearancesSmall.Appearance = appearance8;
            popupControlContainerTool2.SharedProps.Caption = "Color";
            popupControlContainerTool2.SharedProps.Category = "Texto";
            popupControlContainerTool2.SharedProps.ToolTipText = "Color";
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            stateButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance9;
            stateButtonTool17.SharedProps.Caption = "Vertical";
            stateButtonTool17.SharedProps.Category = "Texto";
            stateButtonTool17.SharedProps.ToolTipText = "Texto vertical";
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            stateButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance10;
            stateButtonTool18.SharedProps.Caption = "Derecha a izquierda";
            stateButtonTool18.SharedProps.Category = "Texto";
            stateButtonTool18.SharedProps.ToolTipText = "Texto derecha a izquierda";
            this.toolbarsManagerTexto.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fontListTool2,
            comboBoxTool2,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            stateButtonTool13,
            stateButtonTool14,
            stateButtonTool15,
            stateButtonTool16,
            popupControlContainerTool2,
            stateButtonTool17,
            stateButtonTool18});
            this.toolbarsManagerTexto.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerTexto_ToolClick);
            // 
            // Fill_Panel
            // 
            this.Fill_Panel.Controls.Add(this.groupBox1);
            this.Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Fill_Panel.Location = new System.Drawing.Point(0, 27);
            this.Fill_Panel.Name = "Fill_Panel";
            this.Fill_Panel.Size = new System.Drawing.Size(560, 145);
            this.Fill_Panel.TabIndex = 0;
            // 
            // Dock_Area_Left
            // 
            this.Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this.Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this.Dock_Area_Left.Name = "Dock_Area_Left";
            this.Dock_Area_Left.Size = new System.Drawing.Size(0, 145);
            this.Dock_Area_Left.ToolbarsManager = this.toolbarsManagerTexto;
            // 
            // Dock_Area_Right
            // 
            this.Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this.Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Dock_Area_Right.Location = new System.Drawing.Point(560, 27);
            this.Dock_Area_Right.Name = "Dock_Area_Right";
            this.Dock_Area_Right.Size = new System.Drawing.Size(0, 145);
            this.Dock_Area_Right.ToolbarsManager = this.toolbarsManagerTexto;
            // 
            // Dock_Area_Top
            // 
            this.Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this.Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this.Dock_Area_Top.Name = "Dock_Area_Top";
            this.Dock_Area_Top.Size = new System.Drawing.Size(560, 27);
            this.Dock_Area_Top.ToolbarsManager = this.toolbarsManagerTexto;
            // 
            // Dock_Area_Bottom
            // 
            this.Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this.Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Dock_Area_Bottom.Location = new System.Drawing.Point(0, 172);
            this.Dock_Area_Bottom.Name = "Dock_Area_Bottom";
            this.Dock_Area_Bottom.Size = new System.Drawing.Size(560, 0);
            this.Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerTexto;
            // 
            // CtlEditorTexto
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.Fill_Panel);
            this.Controls.Add(this.Dock_Area_Left);
            this.Controls.Add(this.Dock_Area_Right);
            this.Controls.Add(this.Dock_Area_Top);
            this.Controls.Add(this.Dock_Area_Bottom);
            this.Name = "CtlEditorTexto";
            this.Size = new System.Drawing.Size(560, 172);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerTexto)).EndInit();
            this.Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
