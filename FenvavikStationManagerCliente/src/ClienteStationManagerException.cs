using System;

namespace Fenvavik.StationManager.Cliente
{
    /// <summary>
    /// Excepción de ClienteStationManager
    /// </summary>
    public sealed class ClienteStationManagerException : Exception
    {
        /// <summary>
        /// Inicializar con mensaje por defecto
        /// </summary>
        public ClienteStationManagerException():
            base("StationManager client")
        {
        }
        /// <summary>
        /// Inicializar con texto indicado
        /// </summary>
        /// <param name="message">Texto de error</param>
        public ClienteStationManagerException(string message):
            base("StationManager client. " + message)
        {
        }
        /// <summary>
        /// Inicializar un error interno
        /// </summary>
        /// <param name="message">Texto de error</param>
        /// <param name="inner">Excepción interna</param>
        public ClienteStationManagerException(string message, Exception inner):
            base("StationManager client. " + message, inner)
        {
        }
    }
}
