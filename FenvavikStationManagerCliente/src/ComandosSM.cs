namespace Fenvavik.StationManager.Cliente
{
    /// <summary>
    /// Comandos del StationManager
    /// </summary>
    public sealed class ComandosSM
    {
        /// <summary>
        /// The private constructor prevents instances; the class only holds the command texts
        /// passed to ProcesarComando.
        /// </summary>
        private ComandosSM()
        {
            //Clase de textos de comandos
        }
        /// <summary>
        /// Finalizar proceso StationManager
        /// </summary>
        public static readonly string Finalizar = "PROCESO_FINALIZAR";
        /// <summary>
        /// Mostrar interfaz del StationManager
        /// </summary>
        public static readonly string MostrarConsola = "CONSOLA_MOSTRAR";
        /// <summary>
        /// Ocultar interfaz del StationManager
        /// </summary>
        public static readonly string OcultarConsola = "CONSOLA_OCULTAR";
        /// <summary>
        /// Mostrar ventana de configuración
        /// </summary>
        public static readonly string MostrarConfigurar = "CONSOLA_CONFIGURAR";
        /// <summary>
        /// Mostrar ventana de lista de productos
        /// </summary>
        public static readonly string MostrarProductos = "CONSOLA_PRODUCTOS";
    }
}
