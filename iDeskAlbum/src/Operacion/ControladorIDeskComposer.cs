using iDeskAlbum.Presentacion.Formularios;


namespace iDeskAlbum.Operacion 
{
    /// <summary>
    /// Clase basica para el controlador en el caso de usar los servicios del iDeskComposer.
    /// Aqui se escriben los comandos de usuario y el comportamiento de la aplicacion
    /// </summary>
    public sealed class ControladorIDeskComposer : Controlador
    {
        /// <summary>
        /// Receives every state change that NotificarEstadoOperacion maps to a host state.
        /// </summary>
        PhotoProducts.Albums.iDeskComposerControler deskControler;

        /// <summary>
        /// Constructor
        /// </summary>
        public ControladorIDeskComposer(Fenvavik.Util.Traza.IContextoTraza traza, 
            PhotoProducts.Albums.iDeskComposerControler deskControler)
            : base(traza)
        {
            this.deskControler = deskControler;
        }


        /// <summary>
        /// Retorna el DeskController que intercambia notificacion de estados con el 
        /// entorno iDeskComposer
        /// </summary>
        /// <returns></returns>
        public PhotoProducts.Albums.iDeskComposerControler ObtenerDeskController()
        {
            return this.deskControler;
        }
        #region Sesion

        /// <summary>
        /// Interpreta el estado de la sesion mostrando el formulario principal
        /// </summary>
        /// <param name="estado"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        protected override bool InterpretarEstado(object estado, object[] parametros)
        {
            // muestra el formulario
            this.formularioMarco = (iDeskAlbum.Presentacion.Formularios.FormMarco)
                this.Formularios.MostrarFormulario(
                this.Sesion, IdFormulario.FormMarco, typeof(FormIDeskComposer), null);

            // Every state is accepted, and the main form is shown each time this runs.
            return true;
        }


        /// <summary>
        /// Notifica el estado de la operacion al entorno iDeskComposer
        /// </summary>
        public override void NotificarEstadoOperacion(IdEstadoOperacion estado)
        {
            // traduce el estado al del entorno iDeskComposer
            PhotoProducts.Albums.iDeskComposerState estadoDeskComposer;
            // States with no matching host state reach the default branch and are not reported.
            switch (estado)
            {
                case IdEstadoOperacion.Inicializando:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Initializing;
                    break;
                case IdEstadoOperacion.Cargando:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Loading;
                    break;
                case IdEstadoOperacion.Componiendo:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Composing;
                    break;
                case IdEstadoOperacion.Editando:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Editing;
                    break;
                case IdEstadoOperacion.Produciendo:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Rendering;
                    break;
                case IdEstadoOperacion.Finalizado:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Finished;
                    break;
                case IdEstadoOperacion.Cancelado:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Cancelled;
                    break;
                case IdEstadoOperacion.ErrorRenderizado:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Error;
                    break;
                case IdEstadoOperacion.Guardado:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Saved;
                    break;
                case IdEstadoOperacion.Abortado:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Aborted;
                    break;
                case IdEstadoOperacion.Disposed:
                    estadoDeskComposer = PhotoProducts.Albums.iDeskComposerState.Disposed;
                    break;
                default:
                    return;
            }
            this.ObtenerDeskController().OnStateChanged(estadoDeskComposer);
        }
        #endregion
    }
}
