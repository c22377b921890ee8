using iDeskAlbum.Presentacion.Formularios;


namespace iDeskAlbum.Operacion 
{
    /// <summary>
    /// Clase basica para el controlador en el caso de usar los servicios del iDeskAlbum.
    /// Aqui se escriben los comandos de usuario y el comportamiento de la aplicacion
    /// </summary>
    public sealed class ControladorIDeskAlbum : Controlador
    {
        /// <summary>
        /// Receives every state change that NotificarEstadoOperacion maps to a host state.
        /// </summary>
        PhotoProducts.Albums.iDeskAlbumControler deskControler;

        /// <summary>
        /// Constructor
        /// </summary>
        public ControladorIDeskAlbum(Fenvavik.Util.Traza.IContextoTraza traza, 
            PhotoProducts.Albums.iDeskAlbumControler deskControler)
            : base(traza)
        {
            this.deskControler = deskControler;
        }


        /// <summary>
        /// Retorna el DeskController que intercambia notificacion de estados con el 
        /// entorno iDeskAlbum
        /// </summary>
        /// <returns></returns>
        public PhotoProducts.Albums.iDeskAlbumControler ObtenerDeskController()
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
                this.Sesion, IdFormulario.FormMarco, typeof(FormIDeskAlbum), null);

            // Every state is accepted, and the main form is shown each time this runs.
            return true;
        }


        /// <summary>
        /// Notifica el estado de la operacion al entorno iDeskAlbum
        /// </summary>
        public override void NotificarEstadoOperacion(IdEstadoOperacion estado)
        {
            // traduce el estado al del entorno iDeskAlbum
            PhotoProducts.Albums.iDeskAlbumState estadoDeskAlbum;
            // States with no matching host state reach the default branch and are not reported.
            switch (estado)
            {
                case IdEstadoOperacion.Inicializando:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Initializing;
                    break;
                case IdEstadoOperacion.Cargando:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Loading;
                    break;
                case IdEstadoOperacion.Componiendo:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Composing;
                    break;
                case IdEstadoOperacion.Editando:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Editing;
                    break;
                case IdEstadoOperacion.Produciendo:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Rendering;
                    break;
                case IdEstadoOperacion.Finalizado:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Finished;
                    break;
                case IdEstadoOperacion.Cancelado:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Cancelled;
                    break;
                case IdEstadoOperacion.ErrorRenderizado:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Error;
                    break;
                case IdEstadoOperacion.Guardado:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Saved;
                    break;
                case IdEstadoOperacion.Abortado:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Aborted;
                    break;
                case IdEstadoOperacion.Disposed:
                    estadoDeskAlbum = PhotoProducts.Albums.iDeskAlbumState.Disposed;
                    break;
                default:
                    return;
            }
            this.ObtenerDeskController().OnStateChanged(estadoDeskAlbum);
        }
        #endregion
    }
}
