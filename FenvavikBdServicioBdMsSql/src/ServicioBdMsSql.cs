using System.Collections.Specialized;
using System.Data.SqlClient;
using Fenvavik.Util.Traza;

namespace Fenvavik.Bd.ServicioBd.MsSql
{
    /// <summary>
    ///    Clase para la gestión de la base de datos.
    /// </summary>
    public sealed class ServicioBdMsSql : ServicioBdBase, IServicioBd
    {
        /// <summary>
        /// Crea un servicio de base de datos MS-SQL
        /// </summary>
        /// <param name="traza">Contexto de la traza</param>
        /// <param name="parametros">Colección con los parámetros del servicio</param>
        public ServicioBdMsSql(IContextoTraza traza, NameValueCollection parametros) : base(traza, parametros)
        {
        }
        #region Miembros de IServicioBd

        /// <summary>
        /// Crea una nueva sesión de acceso a base de datos
        /// </summary>
        /// <param name="parametros">Parámetros de la sesión</param>
        /// <returns>Interfaz de la sesión creada</returns>
        public ISesionBd CrearSesion(NameValueCollection parametros)
        {
            // Every call builds and registers a fresh session; nothing is reused here, unlike the
            // default and auxiliary getters.
            var sesion = new SesionBdMsSql(this,parametros);
            AgregarSesion(sesion);
            return sesion;
        }
        
        /// <summary>
        ///     Crea una nueva sesión de acceso a BD.
        /// </summary>
        /// <returns>Interfaz de la sesión creada.</returns>
        public ISesionBd CrearSesion()
        {
            var sesion = new SesionBdMsSql(this,Parametros);
            AgregarSesion(sesion);
            return sesion;
        }

        /// <summary>
        ///     Obtiene una sesión predeterminada de acceso a base de datos.
        /// </summary>
        /// <remarks>
        ///     Si ya existe una sesión predeterminada se devuelve esta;
        ///     en caso contrario se crea una nueva, se establece como
        ///     predeterminada y se registra.
        ///</remarks>
        /// <returns>Interfaz de la sesión creada.</returns>
        public ISesionBd ObtenerSesionPredeterminada()
        {
            // Lazy creation: the first call builds the default session and later calls return that
            // same instance. The check and the set are not under a lock here, so concurrent first
            // calls can each create and register a session.
            var s = SesionPredeterminada;
            if (s != null)
                return s;
            // The default session uses the service-wide Parametros, not per-call settings, so
            // every caller of this method shares one configuration.
            var sesion = new SesionBdMsSql(this,Parametros);
            EstablecerSesionPredeterminada(sesion);
            // The session is also added to the general session list, so it is tracked like any
            // session from CrearSesion, besides being held as the default.
            AgregarSesion(sesion);
            return sesion;
        }

        /// <summary>
        ///     Obtiene una sesión auxiliar de acceso a base de datos.
        /// </summary>
        /// <remarks>
        ///     Si ya existe una sesión auxiliar se devuelve esta;
        ///     en caso contrario se crea una nueva, se establece como
        ///     auxiliar y se registra.
        ///</remarks>
        /// <returns>Interfaz de la sesión</returns>
        public ISesionBd ObtenerSesionAuxiliar()
        {
            var s = SesionAuxiliar;
            if (s != null)
                return s;
            // The auxiliary session is kept apart from the default one, so callers get a second
            // shared session with the same service parameters.
            var sesion = new SesionBdMsSql(this,Parametros);
            EstablecerSesionAuxiliar(sesion);
            AgregarSesion(sesion);
            return sesion;
        }

        #endregion
    }
}
