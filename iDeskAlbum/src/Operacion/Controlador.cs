using System;
using Fenvavik.Util.Traza;

using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

using Fenvavik.Infra.Aplicacion.Operacion;

using iDeskAlbum.Operacion.Tareas;
using iDeskAlbum.Presentacion.Formularios;
using Fenvavik.ImageAlbum.Productos;


namespace iDeskAlbum.Operacion
{
    /// <summary>
    /// Clase basica para controladores de la aplicacion ImageDesK Album.
    /// En la clase derivada se escriben los comandos de usuario y el comportamiento
    /// de la aplicacion.
    /// </summary>
    public abstract class Controlador : ControladorInfragistics
    {
        /// <summary>
        /// The main form is only assigned by a derived class; every method that calls
        /// ObtenerFormulario assumes that has already happened.
        /// </summary>
        protected FormMarco        formularioMarco;
        protected FormEditorTexto  formEditorTexto;

        /// <summary>
        /// Each derived class maps these states to its host; the base class reports Cargando,
        /// Componiendo and Disposed itself.
        /// </summary>
        public abstract void NotificarEstadoOperacion(IdEstadoOperacion estado);


        /// <summary>
        /// Constructor.
        /// </summary>
        public Controlador(IContextoTraza traza)
            : base(traza)
        {
            // Runs during base construction, so the FINALIZAR_OPERACION command exists before any
            // session starts.
            this.Preparar();
        }


        /// <summary>
        /// Prepara los comandos de la clase
        /// </summary>
        private void Preparar()
        {
            // registra el comando FINALIZAR_OPERACION
            Comando comando = this.Comandos.AgregarComando(this, IdComando.FINALIZAR_OPERACION);
            // The handler only notifies Disposed; releasing forms and tasks is left to
            // FinalizarOperacion.
            comando[this].AlEfectuarComando += new EventHandler(FINALIZAR_OPERACION);
        }


        #region Sesion

        /// <summary>
        /// Notifica al controlador que se ha iniciado la sesion
        /// </summary>
        protected override void AlIniciarSesion(Fenvavik.Aplicacion.Operacion.ISesionAplicacion sesion)
        {
        }


        /// <summary>
        /// Notifica al controlador que se ha finalizado la sesion
        /// </summary>
        protected override void AlFinalizarSesion()
        {
            // libera la memoria asignada a formularios usados en la operacion
            this.formEditorTexto = null;
            // Only the references are dropped here; closing or disposing the text editor form
            // happens in FinalizarOperacion.
            this.formularioMarco = null;
        }

        #endregion


        #region Objetos Aplicacion

        /// <summary>
        /// Retorna la aplicacion que creo el controlador
        /// </summary>
        /// <returns></returns>
        public Aplicacion ObtenerAplicacion()
        {
            // The cast throws if the session was created by a different application type.
            return (Aplicacion)this.Sesion.Aplicacion;
        }


        /// <summary>
        /// Retorna el modelo de datos
        /// </summary>
        /// <returns></returns>
        public Modelo ObtenerModelo()
        {
            return (Modelo)this.Sesion.Modelo;
        }


        /// <summary>
        /// Retorna la composicion en el modelo de datos
        /// </summary>
        /// <returns></returns>
        public ComposicionAlbum ObtenerComposicion()
        {
            return this.ObtenerModelo().Composicion;
        }


        /// <summary>
        /// Retorna la referencia al formulario principal de la aplicacion
        /// </summary>
        /// <returns></returns>
        public FormMarco ObtenerFormulario()
        {
            // Null until InterpretarEstado shows the main form, and null again after the session
            // ends.
            return this.formularioMarco;
        }


        /// <summary>
        /// Retorna la referencia al formulario de edicion de texto
        /// </summary>
        /// <returns></returns>
        public FormEditorTexto ObtenerFormEditorTexto()
        {
            // Created lazily on first use and kept until FinalizarOperacion or the end of the
            // session clears it.
            if (this.formEditorTexto == null)
            {
                this.formEditorTexto = (FormEditorTexto) this.Formularios.PrepararFormulario(
                    this.Sesion, IdFormulario.FormEditorTexto, typeof(FormEditorTexto), null);
            }

            return this.formEditorTexto;
        }

        #endregion


        #region Inicio y Fin de Operacion

        /// <summary>
        /// Prepara los datos de la operacion
        /// </summary>
        public void PrepararOperacion()
        {
            // Steps run in order: start the order, read its information, load products, start the
            // catalogues, then check that there is something to open. An exception at any step
            // defers an abort with no message.
            Modelo modelo = this.ObtenerModelo();

            try
            {
                // inicio de datos del modelo
                modelo.IniciarPedido();

                // obtiene la informacion del pedido
                modelo.ObtenerInformacionPedido();

                // cargar la lista de productos
                if (!modelo.CargarListaProductos())
                {
                    // The abort is deferred rather than run now, so it executes after this method
                    // returns.
                    this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO, 
                        Idiomas.LiteralesAplicacion.ErrorProductosNoInstalados);
                    return;
                }

                // iniciar tareas de catalogacion/carga de material y archivos
                this.IniciarCatalogacionTexturas();
                // The catalogue tasks are started and not awaited; EsperarCatalogoCargado later
                // waits for the photo catalogue.
                this.IniciarCatalogacionCliparts();
                this.IniciarCatalogacionMascaras();
                this.IniciarCatalogacionFotos();

                // comprueba si existe plantilla de producto
                string ubicacionArchivo = modelo.ExistePlantillaPredeterminada();
                // A product template takes precedence; a saved order is only checked when there is
                // no template. Both lookups are expected to return an empty string, not null, when
                // nothing exists.
                if (ubicacionArchivo.Length < 1)
                {
                    // comprueba si existe un pedido a cargar
                    ubicacionArchivo = modelo.ExistePedidoACargar();
                    // With neither a template nor a saved order there is nothing to open, so the
                    // order is aborted.
                    if (ubicacionArchivo.Length < 1)
                    {
                        this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO, 
                            Idiomas.LiteralesAplicacion.ErrorLeerPlantilla);
                        return;
                    }
                }
            }
            catch
            {
                // aborta el pedido
                this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO);
            }
        }


        #region Indexacion

        /// <summary>
        /// Comienza la catalogacion de texturas
        /// </summary>
        private void IniciarCatalogacionTexturas()
        {
            Aplicacion aplicacion = this.ObtenerAplicacion();
            Modelo modelo = this.ObtenerModelo();

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaCatalogarTexturas,
                typeof(TareaCatalogarTexturas));
            TareaCatalogarTexturas.Param param = new TareaCatalogarTexturas.Param(
                modelo);
            // Textures, cliparts and masks are each catalogued from their own subfolder of the
            // configured material folder (Fondos, Cliparts, Mascaras), as the material download
            // lays them.
            param.carpeta = System.IO.Path.Combine(aplicacion.Entorno.ExpandirVariables(
                aplicacion.Configuracion.CarpetaMaterial), "Fondos");

            this.Tareas.IniciarTarea(tarea, param);
        }


        /// <summary>
        /// Comienza la catalogacion de cliparts
        /// </summary>
        private void IniciarCatalogacionCliparts()
        {
            Aplicacion aplicacion = this.ObtenerAplicacion();
            Modelo modelo = this.ObtenerModelo();

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaCatalogarCliparts,
                typeof(TareaCatalogarCliparts));
            TareaCatalogarCliparts.Param param = new TareaCatalogarCliparts.Param(
                modelo);
            param.carpeta = System.IO.Path.Combine(aplicacion.Entorno.ExpandirVariables(
                aplicacion.Configuracion.CarpetaMaterial), "Cliparts");

            this.Tareas.IniciarTarea(tarea, param);
        }


        /// <summary>
        /// Comienza la catalogacion de marcos
        /// </summary>
        private void IniciarCatalogacionMascaras()
        {
            Aplicacion aplicacion = this.ObtenerAplicacion();
            Modelo modelo = this.ObtenerModelo();

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaCatalogarMascaras,
                typeof(TareaCatalogarMascaras));
            TareaCatalogarMascaras.Param param = new TareaCatalogarMascaras.Param(
                modelo);
            param.carpeta = System.IO.Path.Combine(aplicacion.Entorno.ExpandirVariables(
                aplicacion.Configuracion.CarpetaMaterial), "Mascaras");

            this.Tareas.IniciarTarea(tarea, param);
        }


        /// <summary>
        /// Comienza la catalogacion de albumes predefinidos
        /// </summary>
        private void IniciarCatalogacionPlantillas()
        {
            Modelo modelo = this.ObtenerModelo();

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaCatalogarAlbumes,
                typeof(TareaCatalogarAlbumes));
            TareaCatalogarAlbumes.Param param = new TareaCatalogarAlbumes.Param(modelo);
            // Limits how many folder levels the album catalogue descends.
            param.profundidaMaxima = 4;

            this.Tareas.IniciarTarea(tarea, param);
        }


        /// <summary>
        /// Comienza la catalogacion de fotos
        /// </summary>
        private void IniciarCatalogacionFotos()
        {
            Modelo modelo = this.ObtenerModelo();

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaCatalogarImagenes,
                typeof(TareaCatalogarImagenes));
            TareaCatalogarImagenes.Param param = new TareaCatalogarImagenes.Param(
                modelo);

            this.Tareas.IniciarTarea(tarea, param);
        }

        #endregion

        /// <summary>
        /// Prepara la finalizacion de la operacion
        /// </summary>
        public void FinalizarOperacion()
        {
            // A form that was never shown cannot be closed, so it is disposed instead; both paths
            // leave the reference cleared.
            if (this.formEditorTexto != null)
            {
                if (this.formEditorTexto.Created)
                {
                    // cierra el formulario
                    this.formEditorTexto.Close();
                }
                else
                {
                    // deshace la asignacion de recursos
                    this.formEditorTexto.Dispose();
                }
                this.formEditorTexto = null;
            }

            // vacia el portapapeles interno
            Fenvavik.ImageAlbum.Presentacion.GestorPortapapeles.Vaciar();

            // finaliza datos de la operacion
            try
            {
                // Failures are swallowed so that closing the order does not stop the pending tasks
                // from being discarded.
                this.ObtenerModelo().CerrarPedido();
            }
            catch
            {
            }

            // descarta tareas pendientes y en ejecucion
            try
            {
                this.Tareas.VaciarTareas();
            }
            catch
            {
            }
        }

        #endregion


        #region Prioridad de comandos

        /// <summary>
        /// Canaliza el inicio del pedido segun el estado actual
        /// </summary>
        public void IniciarOperacion()
        {
            // A saved order takes precedence over a product template here, the reverse of the
            // check in PrepararOperacion. The flag set below later decides whether
            // ConfirmarVariantes skips template selection.
            Modelo modelo = this.ObtenerModelo();

            // comprueba si el pedido se continua
            string ubicacionArchivo = modelo.ExistePedidoACargar();
            if (ubicacionArchivo.Length > 0)
            {
                modelo.ContinuandoPedidoAlmacenado = true;

                this.Comandos.DiferirComando(IdComando.CARGAR_PEDIDO);
                return;
            }
            modelo.ContinuandoPedidoAlmacenado = false;

            // comprueba si el pedido incluye una plantilla de inicio
            ubicacionArchivo = modelo.ExistePlantillaPredeterminada();
            if (ubicacionArchivo.Length > 0)
            {
                this.Traza.RegistrarSucesoF(AmbitoTraza.Comando, "The product template is [{0}]", ubicacionArchivo);

                // carga la plantilla
                this.Comandos.DiferirComando(IdComando.INICIAR_PEDIDO_PREDETERMINADO);
                return;
            }

            // no se ha especificado plantilla de inicio
            this.Traza.RegistrarSuceso(AmbitoTraza.Comando, "No product template was specified");

            this.Comandos.DiferirComando(IdComando.INICIAR_PEDIDO);
        }


        /// <summary>
        /// Carga un pedido en curso
        /// </summary>
        public void CargarPedido()
        {
            try
            {
                // Any exception while starting the load, including a missing order product, is
                // logged and turns into an abort with the load error message.
                this.IniciarCargaPedido();
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarExcepcion(AmbitoTraza.Comando, ex);

                this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO, 
                    Idiomas.LiteralesAplicacion.ErrorCargarTrabajo);
            }
        }


        /// <summary>
        /// Inicia la operacion de carga de pedido
        /// </summary>
        private void IniciarCargaPedido()
        {
            Modelo modelo = this.ObtenerModelo();

            // obtiene el producto utilizado en el pedido
            Producto producto = modelo.ObtenerProductoPedido();
            // Assumes the order product exists; a null product throws and is handled by
            // CargarPedido.
            this.Traza.RegistrarSucesoF(AmbitoTraza.Comando, "Order product is [{0}]", producto.CodigoProducto);

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaCargarPedido,
                typeof(TareaCargarPedido));
            TareaCargarPedido.Param param = new TareaCargarPedido.Param(modelo, producto, 
                modelo.ObtenerUbicacionCarpetaCargar());

            this.Tareas.IniciarTarea(tarea, param);

            // avisa al entorno de la operacion
            this.NotificarEstadoOperacion(IdEstadoOperacion.Cargando);
        }


        /// <summary>
        /// Comienza la seleccion de plantilla predefinida
        /// </summary>
        public void ComenzarComposicion()
        {
            ComposicionAlbum composicion = this.ObtenerComposicion();

            // With no variants to choose, the flow goes straight to template selection.
            if (composicion.SelectorVariantes.EsVacio)
            {
                this.Comandos.DiferirComando(IdComando.ELEGIR_PLANTILLA);
            }
            else
            {
                this.Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
            }
        }


        /// <summary>
        /// Comienza la edicion del producto
        /// </summary>
        public void ComenzarEdicion()
        {
            this.Comandos.DiferirComando(IdComando.COMENZAR_EDICION);
        }


        /// <summary>
        /// Continua la edicion de un pedido asegurandose de que se cumplen los pasos necesarios
        /// </summary>
        public void ContinuarEdicion()
        {
            ComposicionAlbum composicion = this.ObtenerComposicion();

            // Same test as ComenzarComposicion, but with no variants it resumes editing instead of
            // choosing a template.
            if (composicion.SelectorVariantes.EsVacio)
            {
                this.Comandos.DiferirComando(IdComando.COMENZAR_EDICION);
            }
            else
            {
                this.Comandos.DiferirComando(IdComando.ELEGIR_VARIANTE);
            }
        }


        /// <summary>
        /// Carga la plantilla predeterminada
        /// </summary>
        public void CargarPlantillaPrederminada()
        {
            Modelo modelo = this.ObtenerModelo();
            try
            {
                // Every failure that throws becomes an abort with the template error message; a
                // missing summary or product is handled inside the overload.
                this.CargarPlantillaPrederminada(modelo.UbicacionPlantillaPredeterminada);
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarErrorF(AmbitoTraza.Datos, "Cannot load product template. {0}", 
                    ex.Message);

                this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,
                    Idiomas.LiteralesAplicacion.ErrorLeerPlantilla);
            }
        }
            

        /// <summary>
        /// Comienza la carga de plantilla
        /// </summary>
        private void CargarPlantillaPrederminada(string ubicacionArchivo)
        {
            Modelo modelo = this.ObtenerModelo();

            // lee el archivo y crea los objetos del producto
            using (Fenvavik.ImageAlbum.SumarioAlbum sumario = modelo.CargarSumarioAlbum(ubicacionArchivo))
            {
                // A file that cannot be read gives a null summary; a using block accepts null, so
                // this check is what stops the load.
                if (sumario == null)
                {
                    this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,
                        Idiomas.LiteralesAplicacion.ErrorLeerPlantilla);
                    return;
                }

                string codigoProducto = sumario.CodigoProducto;
                Producto producto = modelo.ObtenerProducto(codigoProducto);
                // The template may name a product that is not installed; that case is treated as
                // an unreadable template.
                if (producto == null)
                {
                    this.Traza.RegistrarErrorF(AmbitoTraza.Comando, "The product does not exists [{0}]", 
                        codigoProducto);

                    this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,
                        Idiomas.LiteralesAplicacion.ErrorLeerPlantilla);
                    return;
                }
                this.Traza.RegistrarSucesoF(AmbitoTraza.Comando, "The order product is [{0}]", codigoProducto);

                // inicia la tarea
                TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaAbrirAlbum,
                    typeof(TareaAbrirAlbum));
                TareaAbrirAlbum.Param param = new TareaAbrirAlbum.Param(modelo, producto);
                param.ubicacion = ubicacionArchivo;                

                this.Tareas.IniciarTarea(tarea, param);
            }
        }

        #endregion







        /// <summary>
        /// Espera a que termine la catalogacion para comenzar la maquetacion de fotos
        /// </summary>
        /// <param name="fotosDisponibles"></param>
        /// <returns></returns>
        public bool EsperarCatalogoCargado(out int fotosDisponibles)
        {
            Modelo modelo = this.ObtenerModelo();

            // espera a que el catalogo haya terminado
            CatalogoImagenes catalogo = modelo.CatalogoImagenes;
            bool abortar = false;
            bool terminado = false;
            // Waits in one-second slices: 60 attempts × 1000 ms gives about one minute before
            // giving up. Each slice can also report an abort.
            const int LIMITE_INTENTOS = 60;
            for (int intento = 0; intento <  LIMITE_INTENTOS; intento++)
            {
                terminado = catalogo.EsperarCargado(1000, out abortar);
                if (terminado || abortar)
                {
                    break;
                }
            }
            // A timeout and an abort are treated the same way: the order is aborted and no photos
            // are reported.
            if (!terminado || abortar)
            {
                this.Comandos.DiferirComando(IdComando.ABORTAR_PEDIDO,
                    Idiomas.LiteralesAplicacion.ErrorLeerCatalogo);

                fotosDisponibles = 0;
                return false;
            }
            fotosDisponibles = catalogo.ContarArchivosUtilizables();;

            return true;
        }


        /// <summary>
        /// Comienza la composicion del album con la modalidad indicada
        /// </summary>
        /// <param name="modalidad">Modalidad de la maquetacion</param>
        /// <param name="asignarImagenes">True si se asignan imagenes a los marcos vacios</param>
        public void ComponerAlbum(ModalidadMaquetacion modalidad, bool asignarImagenes)
        {
            int fotosDisponibles;
            // Composition needs a finished photo catalogue; when waiting fails, the abort has
            // already been deferred.
            if (!this.EsperarCatalogoCargado(out fotosDisponibles))
            {
                return;
            }
            Modelo modelo = this.ObtenerModelo();
            Configuracion.ConfiguracionAplicacion configuracion = this.ObtenerAplicacion().Configuracion;

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaComponerAlbum,
                typeof(TareaComponerAlbum));
            TareaComponerAlbum.Param param = new TareaComponerAlbum.Param(modelo, modalidad);
            param.asignarImagenes = asignarImagenes;
            // The background opacity percentage comes from the application configuration, not from
            // the caller.
            param.porcentajeOpacidadFondo = configuracion.OpacidadFondo;

            this.Tareas.IniciarTarea(tarea, param);

            // cambia a la vista que muestrta la organizacion que se va a usar
            this.ObtenerFormulario().ActivarVista(IdVista.VistaConfigurandoAlbum);

            // avisa al entorno de la operacion
            this.NotificarEstadoOperacion(IdEstadoOperacion.Componiendo);
        }


        /// <summary>
        /// Prepara todo para guardar el pedido
        /// </summary>
        public void IniciarAlmacenamientoPedido()
        {
            Modelo modelo = this.ObtenerModelo();

            // obtiene el producto utilizado en el pedido
            Producto producto = modelo.ObtenerProductoPedido();
            // Assumes the order product exists; a null product throws here.
            this.Traza.RegistrarSucesoF(AmbitoTraza.Comando, "The order product is [{0}]", producto.CodigoProducto);

            // inicia la tarea
            TareaBase tarea = this.Tareas.ObtenerTarea(IdTarea.TareaGuardarPedido,
                typeof(TareaGuardarPedido));
            TareaGuardarPedido.Param param = new TareaGuardarPedido.Param(modelo, 
                modelo.ObtenerUbicacionCarpetaGuardar());

            this.Tareas.IniciarTarea(tarea, param);
        }


        #region Core

        /// <summary>
        /// Cancela desde el editor de productos ya sea con VARIANTES o sin ellas
        /// </summary>
        public void CancelarVariantes()
        {
            Modelo modelo = this.ObtenerModelo();

            // comprueba si cancelado desde modo plantilla
            if (modelo.EsModoPlantillaPredeterminada)
            {
                // como se cancelo desde una plantilla predeterminada, cancela pedido
                this.Comandos.DiferirComando(IdComando.CANCELAR_PEDIDO);
                return;
            }

            // no se ha seleccionado producto aun
            this.Comandos.DiferirComando(IdComando.ELEGIR_PRODUCTO);
        }


        /// <summary>
        /// Confirma las variantes que se tengan y continua el pedido en marcha
        /// </summary>
        public void ConfirmarVariantes()
        {
            Modelo modelo = this.ObtenerModelo();

            // comprueba si se esta continuando un pedido
            if (modelo.ContinuandoPedidoAlmacenado)
            {
                // ya estan definidas las variables del producto, solo faltan decisiones del disenador
                this.Comandos.DiferirComando(IdComando.COMENZAR_EDICION);
                return;
            }

            // continua con la maquetacion
            this.Comandos.DiferirComando(IdComando.ELEGIR_PLANTILLA);
        }


        /// <summary>
        /// Comienza la correccion de ojos rojos
        /// </summary>
        public void ComenzarEdicionRedEyes(ArchivoCatalogoImagenes imagen)
        {
            // The model is updated before the view switch, so the red-eye view opens with the
            // editing state already prepared.
            this.ObtenerModelo().ComenzarEdicionRedEyes(imagen);

            // muestra las capas de edicion
            this.ObtenerFormulario().TransicionAVista(IdVista.VistaRedEyes);
        }


        /// <summary>
        /// Opens advanced adjustment for the given frame in the model, then switches to the
        /// adjustments view.
        /// </summary>
        public void ComenzarEdicionAvanzada(MarcoConImagen marco)
        {
            this.ObtenerModelo().ComenzarEdicionAvanzada(marco);

            // muestra las capas de edicion
            this.ObtenerFormulario().TransicionAVista(IdVista.VistaAjustes);
        }


        /// <summary>
        /// Cancela la correccion de ojos rojos
        /// </summary>
        public void CancelarEdicionRedEyes()
        {
            // Every cancel and confirm path for both editors returns to the product editing view.
            this.ObtenerModelo().CancelarEdicionRedEyes();

            // muestra las capas de edicion
            this.ObtenerFormulario().TransicionAVista(IdVista.VistaEditarProducto);
        }


        /// <summary>
        /// Cancela la correccion avanzada de marco
        /// </summary>
        public void CancelarEdicionAvanzada()
        {
            this.ObtenerModelo().CancelarEdicionAvanzada();

            // muestra las capas de edicion
            this.ObtenerFormulario().TransicionAVista(IdVista.VistaEditarProducto);
        }


        /// <summary>
        /// Confirma la correccion de ojos rojos
        /// </summary>
        public void ConfirmarEdicionRedEyes(System.Drawing.Size marco, System.Drawing.Rectangle[] regiones)
        {
            this.ObtenerModelo().ConfirmarEdicionRedEyes(marco, regiones);

            // muestra las capas de edicion
            this.ObtenerFormulario().TransicionAVista(IdVista.VistaEditarProducto);
        }


        /// <summary>
        /// Confirma la correccion avanzada de marco
        /// </summary>
        public void ConfirmarEdicionAvanzada()
        {
            this.ObtenerModelo().ConfirmarEdicionAvanzada();

            // muestra las capas de edicion
            this.ObtenerFormulario().TransicionAVista(IdVista.VistaEditarProducto);
        }

        #endregion


        #region Manejadores de eventos

        /// <summary>
        /// Notifica que la operacion se puede liberar
        /// </summary>
        private void FINALIZAR_OPERACION(object sender, EventArgs e)
        {
            // Runs when the FINALIZAR_OPERACION command fires and tells the host that the
            // operation can be released.
            this.NotificarEstadoOperacion(IdEstadoOperacion.Disposed);
        }
        #endregion
    }
}
