using iDeskAlbum.Presentacion.Formularios;


namespace iDeskAlbum.Operacion 
{
    /// <summary>
    /// Clase basica para el controlador en el caso de usar los servicios del iDeskGift.
    /// Aqui se escriben los comandos de usuario y el comportamiento de la aplicacion
    /// </summary>
    public sealed class ControladorIDeskGift : Controlador
    {
        /// <summary>
        /// Receives every state change that NotificarEstadoOperacion maps to a host state.
        /// </summary>
        PhotoProducts.Albums.iDeskGiftControler deskControler;

        /// <summary>
        /// Constructor
        /// </summary>
        public ControladorIDeskGift(Fenvavik.Util.Traza.IContextoTraza traza, 
            PhotoProducts.Albums.iDeskGiftControler deskControler)
            : base(traza)
        {
            this.deskControler = deskControler;
        }


        /// <summary>
        /// Retorna el DeskController que intercambia notificacion de estados con el 
        /// entorno iDeskGift
        /// </summary>
        /// <returns></returns>
        public PhotoProducts.Albums.iDeskGiftControler ObtenerDeskController()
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
                this.Sesion, IdFormulario.FormMarco, typeof(FormIDeskGift), null);

            // Every state is accepted, and the main form is shown each time this runs.
            return true;
        }


        /// <summary>
        /// Notifica el estado de la operacion al entorno iDeskGift
        /// </summary>
        public override void NotificarEstadoOperacion(IdEstadoOperacion estado)
        {
            // traduce el estado al del entorno iDeskGift
            PhotoProducts.Albums.iDeskGiftState estadoDeskGift;
            // States with no matching host state reach the default branch and are not reported.
            switch (estado)
            {
                case IdEstadoOperacion.Inicializando:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Initializing;
                    break;
                case IdEstadoOperacion.Cargando:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Loading;
                    break;
                case IdEstadoOperacion.Componiendo:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Composing;
                    break;
                case IdEstadoOperacion.Editando:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Editing;
                    break;
                case IdEstadoOperacion.Produciendo:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Rendering;
                    break;
                case IdEstadoOperacion.Finalizado:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Finished;
                    break;
                case IdEstadoOperacion.Cancelado:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Cancelled;
                    break;
                case IdEstadoOperacion.ErrorRenderizado:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Error;
                    break;
                case IdEstadoOperacion.Guardado:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Saved;
                    break;
                case IdEstadoOperacion.Abortado:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Aborted;
                    break;
                case IdEstadoOperacion.Disposed:
                    estadoDeskGift = PhotoProducts.Albums.iDeskGiftState.Disposed;
                    break;
                default:
                    return;
            }
            this.ObtenerDeskController().OnStateChanged(estadoDeskGift);
        }
        #endregion
    }
}
