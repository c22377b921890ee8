using System;
using System.IO;
using System.Threading;
using System.Data;
using System.Xml;
using System.Collections.Specialized;
using System.Diagnostics;
using Fenvavik.StationManager.Cliente.Ws;

namespace Fenvavik.StationManager.Cliente
{
    /// <summary>
    /// Cliente de StationManager
    /// </summary>
    public sealed class ClienteStationManager : IDisposable
    {
        /// <summary>
        /// Dirección predeterminada
        /// </summary>
        public static readonly string DIRECCION_PREDETERMINADA = "127.0.0.1";
        /// <summary>
        /// Puerto predeterminado
        /// </summary>
        public static readonly int PUERTO_PREDETERMINADO = 8088;
        /// <summary>
        /// Puerto de escucha
        /// </summary>
        public static readonly string PARAMETRO_PUERTO = "StationManager.Puerto";
        /// <summary>
        /// Dirección de escucha
        /// </summary>
        public static readonly string PARAMETRO_DIRECCION = "StationManager.Dirección";
        /// <summary>
        /// Puerto de escucha
        /// </summary>
        private int puerto;
        /// <summary>
        /// Dirección de escucha
        /// </summary>
        private string servidor;
        /// <summary>
        /// Clave de la sesión de cliente
        /// </summary>
        private string claveSesion;
        /// <summary>
        /// Interface webservice al sistema StationManager
        /// </summary>
        private readonly StationManagerWs stationManagerWs = new StationManagerWs();
        /// <summary>
        /// Ubicación del webservice
        /// </summary>
        private string stationManagerWsUrl = String.Empty;
        /// <summary>
        /// Gestor de bloqueos
        /// </summary>
        private GestorBloqueos gestorBloqueos = new GestorBloqueos();
        /// <summary>
        /// Inicializar una nueva instancia con la dirección y puerto predeterminados
        /// </summary>
        /// <param name="claveSesion">Clave de la sesión de cliente</param>
        public ClienteStationManager(string claveSesion)
        {
            // The session key still goes through the same null and blank checks as in the other
            // constructors.
            Inicializar(claveSesion, DIRECCION_PREDETERMINADA, PUERTO_PREDETERMINADO);
        }
        /// <summary>
        /// Registrar que estamos activos y liberar recursos si la sesión finaliza
        /// </summary>
        public void Dispose()
        {
            // claveSesion is never empty after construction, because Inicializar rejects blank
            // keys. It is emptied in the finally block, so a second Dispose skips ending the
            // session again.
            if (claveSesion.Length > 0)
            {
                try
                {
                    // Errors are swallowed so that Dispose never throws and the lock manager below
                    // is still released even when the service is unreachable.
                    FinalizarSesionCliente();
                }
                catch
                {
                }
                finally
                {
                    claveSesion = String.Empty;
                }
            }

            // The field is set to null after disposal, so repeated Dispose calls do not dispose
            // the lock manager twice.
            if (gestorBloqueos != null)
            {
                gestorBloqueos.Dispose();
                gestorBloqueos = null;
            }
        }
        /// <summary>
        /// Indica si el servidor tiene una actualización disponible para
        /// este cliente
        /// </summary>
        /// <returns>Sí existe una actualización remota</returns>
        public bool ExisteActualizacionRemota()
        {
            UbicacionEjecutable carpeta = new UbicacionEjecutable();
            return false;
        }
        /// <summary>
        /// Iniciar actualización remota de archivos ejecutables
        /// </summary>
        /// <returns>Sí existe una actualización remota</returns>
        public bool IniciarDescargaRemota()
        {
            StationManagerWs webServiceSM = PrepararStationManagerWs();
            return false;
        }
        /// <summary>
        /// Inicializar una nueva instancia con la dirección y puerto indicado por los
        /// parámetros tomados de una coileccion NameValueCollection
        /// </summary>
        /// <param name="claveSesion">Clave de la sesión de cliente</param>
        /// <param name="parametros">coleccion NameValueCollection de parámetros</param>
        public ClienteStationManager(string claveSesion, NameValueCollection parametros)
        {
            // Both address and port must be present in the collection; there is no fallback to the
            // defaults in this constructor.
            if (parametros == null)
                throw new ArgumentNullException("parametros");

            string direccion = parametros[PARAMETRO_DIRECCION];
            if (direccion == null)
                throw new ClienteStationManagerException(String.Format("Falta parámetro [{0}]", PARAMETRO_DIRECCION));

            string puerto = parametros[PARAMETRO_PUERTO];
            if (puerto == null)
                throw new ClienteStationManagerException(String.Format("Falta parámetro [{0}]", PARAMETRO_PUERTO));

            int numeroPuerto = 0;
            try
            {
                // A port that is not numeric or does not fit in an int is reported with the
                // parameter name, not the parse error.
                numeroPuerto = int.Parse(puerto);
            }
            catch
            {
                throw new ClienteStationManagerException(String.Format("Parámetro incorrecto [{0}]", PARAMETRO_PUERTO));
            }

            Inicializar(claveSesion, direccion, numeroPuerto);
        }
        /// <summary>
        /// Inicializar una nueva instancia con la dirección y puerto indicado
        /// </summary>
        /// <param name="claveSesion">Clave de la sesión de cliente</param>
        /// <param name="servidor">Dirección del servidor</param>
        /// <param name="puerto">puerto del servidor</param>
        public ClienteStationManager(string claveSesion, string servidor, int puerto)
        {
            Inicializar(claveSesion, servidor, puerto);
        }
        /// <summary>
        /// Inicializarse con la dirección y puerto indicado
        /// </summary>
        /// <param name="claveSesion">Clave de la sesión de cliente</param>
        /// <param name="servidor">Dirección del servidor</param>
        /// <param name="puerto">puerto del servidor</param>
        private void Inicializar(string claveSesion, string servidor, int puerto)
        {
            if (claveSesion == null)
                throw new ArgumentNullException("claveSesion");
            if (servidor == null)
                throw new ArgumentNullException("servidor");

            // Surrounding spaces are removed, so a key of only whitespace is rejected the same way
            // as an empty one.
            claveSesion = claveSesion.Trim();
            if (claveSesion.Length < 1)
                throw new ArgumentException("claveSesion");

            this.claveSesion = claveSesion;
            // The port is not range-checked here; an invalid value only fails when the URL is
            // composed on the first call.
            this.puerto = puerto;
            this.servidor = servidor;
            // An empty cached URL marks the address as stale, so
            // PrepararStationManagerWs rebuilds it from the host and port on the first call.
            this.stationManagerWsUrl = String.Empty;
        }
        /// <summary>
        /// Puerto de escucha
        /// </summary>
        public int Puerto
        {
            get
            {
                return puerto;
            }
            set
            {
                puerto = value;
                // Clearing the cached URL forces the next call to rebuild it with the new port.
                stationManagerWsUrl = String.Empty;
            }
        }
        /// <summary>
        /// Dirección de escucha
        /// </summary>
        public string Direccion
        {
            get
            {
                return servidor;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("Direccion");

                servidor = value;
                // Clearing the cached URL forces the next call to rebuild it with the new address.
                stationManagerWsUrl = String.Empty;
            }
        }
        /// <summary>
        /// Componer una url sustituyendo la máquina de la url indicada por
        /// la dirección de escucha y utilizando el puerto de escucha indicado
        /// </summary>
        /// <param name="url">Url original</param>
        /// <returns>Url compuesta con el equipo y puerto indicado</returns>
        private string ComponerUrl(string url)
        {
            UriBuilder uriBuilder = new UriBuilder(url);
            uriBuilder.Host = this.servidor;
            uriBuilder.Port = this.puerto;

            return uriBuilder.ToString();
        }
        /// <summary>
        /// Preparar el web service del SM
        /// </summary>
        /// <returns>Web service del SM preparado</returns>
        private StationManagerWs PrepararStationManagerWs()
        {
            // An empty URL marks the proxy address as stale. The Puerto and Direccion setters
            // clear it, so the next call rebuilds the address from the current host and port, and
            // later calls reuse it without rebuilding.
            if (this.stationManagerWsUrl.Length < 1)
            {
                stationManagerWsUrl = this.ComponerUrl(this.stationManagerWs.Url);
                this.stationManagerWs.Url = this.stationManagerWsUrl;
            }

            return this.stationManagerWs;
        }
        /// <summary>
        /// Esperar respuesta del webservice
        /// </summary>
        /// <param name="asyncResult">Objeto asincrono a esperar</param>
        /// <param name="ws">WebService</param>
        private void EsperarRespuestaWs(IAsyncResult asyncResult, System.Web.Services.Protocols.WebClientProtocol ws)
        {
            // Every web service call in this class funnels through here, so 90000 ms (90 s) is the
            // longest any single call blocks. On timeout the request is aborted before throwing,
            // so the pending call is not left running. The caller's End call is then never
            // reached.
            if (!asyncResult.AsyncWaitHandle.WaitOne(90000, false))
            {
                ws.Abort();
                throw new ClienteStationManagerException("El servicio web no ha respondido en el tiempo de espera indicado");
            }
        }
        /// <summary>
        /// Indicar si se puede conectar con el StationManager
        /// </summary>
        /// <returns>Sí se puede conectar</returns>
        public bool EsPosibleConectar()
        {
            // The "s" sortable format (for example "2000-01-31T13:45:00") gives a text that
            // changes on every call. A reply equal to it proves the service actually echoed this
            // request.
            string textoEnviar = DateTime.Now.ToString("s");
            string textoRecibido = String.Empty;

            try
            {
                textoRecibido = this.PingStationManager(textoEnviar);
            }
            catch
            {
                // Any failure, including the 90 s timeout or an argument error, is reported as
                // "cannot connect" instead of propagating.
                textoRecibido = String.Empty;
            }

            // Only an exact echo counts as connected; an empty or different reply returns false.
            return 0 == String.Compare(textoEnviar, textoRecibido);
        }
        /// <summary>
        /// Iniciar el proceso StationManager
        /// </summary>
        /// <returns>Sí el proceso ha sido iniciado o ya está iniciado</returns>
        public bool IniciarStationManager()
        {
            // A service that is already running is not started a second time.
            if (EsPosibleConectar())
                return true;

            UbicacionEjecutable ubicacionEjecutable = new UbicacionEjecutable();
            string ubicacion = ubicacionEjecutable.ToString();
            // An empty executable location means there is nothing to launch, so the method reports
            // failure without trying.
            if (ubicacion.Length < 1)
                return false;

            // Any failure of Process.Start, such as a missing file or no permission, is turned
            // into a false return.
            bool iniciado = false;
            try
            {
                Process.Start(ubicacion);

                //Dar un tiempo para que funcione el camarero
                Thread.Sleep(10000);

                iniciado = true;
            }
            catch
            {
                iniciado = false;
            }

            if (!iniciado)
                return iniciado;

            // After the fixed 10 s start-up pause, the check runs at most three times: once here,
            // then twice more after 5 s waits each. That is about 20 s of sleeping in the worst
            // case, plus the time each ping takes, up to 90 s per ping.
            bool conectado = this.EsPosibleConectar();

            // The for-increment re-checks the connection after each sleep, so the loop exits as
            // soon as a ping succeeds.
            for (int intentos = 0; !conectado && intentos < 2; conectado = this.EsPosibleConectar(), intentos++)
            {
                Thread.Sleep(5000);
            }

            return conectado;
        }
        /// <summary>
        /// Comprobar funcionamiento de canal con servidor
        /// </summary>
        /// <param name="texto">Texto para comprobar canal</param>
        /// <returns>Texto recibido del servidor</returns>
        public string PingStationManager(string texto)
        {
            if (texto == null)
                throw new System.ArgumentNullException("texto");
            // Texts longer than 1024 characters are rejected before contacting the service.
            if (texto.Length > 1024)
                throw new System.ArgumentOutOfRangeException("texto");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginPing(texto, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                // Faults raised by the proxy when ending the call are rewrapped, so callers only
                // need to catch ClienteStationManagerException. A timeout from EsperarRespuestaWs
                // already arrives as that type.
                return webServiceSM.EndPing(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener la versión del StationManager
        /// </summary>
        /// <returns>Versión del StationManager</returns>
        public Version ObtenerVersionStationManager()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerVersion(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            Version retorno = null;
            try
            {
                string versionString = webServiceSM.EndObtenerVersion(webServiceAsyncResult);
                // A version text that Version cannot parse is also reported as
                // ClienteStationManagerException, because the parse happens inside the try block.
                retorno = new Version(versionString);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
            return retorno;
        }
        /// <summary>
        /// Crear nuevo pedido
        /// </summary>
        /// <returns>Descriptor de nuevo pedido creado</returns>
        public DescriptorPedido CrearPedido()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginCrearPedido(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                // The new descriptor is built inside the try block, so a reply that cannot be
                // turned into a descriptor is also wrapped.
                return new DescriptorPedido(webServiceSM.EndCrearPedido(webServiceAsyncResult));
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener descriptor de un pedido a partir de su clave
        /// </summary>
        /// <param name="clavePedido">Clave del pedido</param>
        /// <returns>Descriptor del pedido</returns>
        public DescriptorPedido ObtenerDescriptorPedido(string clavePedido)
        {
            if (clavePedido == null)
                throw new ArgumentNullException("clavePedido");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerDescriptorPedido(clavePedido, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return new DescriptorPedido(webServiceSM.EndObtenerDescriptorPedido(webServiceAsyncResult));
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Iniciar proceso de carga de un pedido
        /// </summary>
        /// <param name="descriptor">Descriptor del proceso</param>
        /// <param name="confirmado">Indicar sí el pedido ha sido confirmado</param>
        /// <returns>Ubicación de la carpeta donde almacenar los elementos del pedido</returns>
        public string IniciarPedido(DescriptorPedido descriptor, bool confirmado)
        {
            if (descriptor == null)
                throw new ArgumentNullException("descriptor");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            // Only the order key is sent; the rest of the descriptor stays on the client.
            webServiceAsyncResult = webServiceSM.BeginIniciarPedido(descriptor.ClavePedido, confirmado, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndIniciarPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Descartar pedido que no ha terminado de almacenarse
        /// </summary>
        /// <param name="descriptor">Descriptor del proceso</param>
        public void DescartarPedido(DescriptorPedido descriptor)
        {
            if (descriptor == null)
                throw new ArgumentNullException("descriptor");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginDescartarPedido(descriptor.ClavePedido, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndDescartarPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Enviar un pedido para almacenarlo en el Station Manager
        /// </summary>
        /// <param name="archivoPedido">Pedido para almacenar</param>
        /// <returns>Clave del pedido almacenado</returns>
        public string ProcesarPedido(ArchivoIOFPedido archivoPedido)
        {
            if (archivoPedido == null)
                throw new ArgumentNullException("archivoPedido");
            if (archivoPedido.EsVacio)
                throw new ArgumentException("archivoPedido vacío");

            // The image folder stored in the order file is used, so it goes through the same
            // folder check as an explicit path.
            return this.ProcesarPedido(archivoPedido, archivoPedido.UbicacionImagenes);
        }
        /// <summary>
        /// Enviar un pedido para almacenarlo en el Station Manager
        /// </summary>
        /// <param name="archivoPedido">Pedido para almacenar</param>
        /// <param name="carpetaImagenes">Carpeta de imágenes</param>
        /// <returns>Clave del pedido almacenado</returns>
        public string ProcesarPedido(ArchivoIOFPedido archivoPedido, string carpetaImagenes)
        {
            if (archivoPedido == null)
                throw new ArgumentNullException("archivoPedido");
            if (archivoPedido.EsVacio)
                throw new ArgumentException("archivoPedido vacío");
            if (carpetaImagenes == null)
                throw new ArgumentNullException("carpetaImagenes");
            // Paths of zero or one character skip the existence check and are passed on unchanged.
            // Longer paths must name an existing folder on this machine.
            if (carpetaImagenes.Length > 1 && !Directory.Exists(carpetaImagenes))
                throw new Exception("Imposible acceder a la carpeta de imágenes");

            string pedido = archivoPedido.Xml.OuterXml;
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            // The service receives the file location and the image folder, not the order XML, so
            // the file must be readable by the service process.
            webServiceAsyncResult = webServiceSM.BeginProcesarPedido(archivoPedido.UbicacionArchivo, carpetaImagenes, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndProcesarPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Agregar un pedido al Station Manager
        /// </summary>
        /// <param name="archivoPedido">Pedido para agregar</param>
        /// <returns>Clave del pedido almacenado</returns>
        public string AgregarPedido(ArchivoIOFPedido archivoPedido)
        {
            if (archivoPedido == null)
                throw new ArgumentNullException("archivoPedido");
            if (archivoPedido.EsVacio)
                throw new ArgumentException("archivoPedido vacío");

            // The image folder stored in the order file is used, so it goes through the same
            // folder check as an explicit path.
            return this.AgregarPedido(archivoPedido, archivoPedido.UbicacionImagenes);
        }
        /// <summary>
        /// Agregar un pedido al Station Manager
        /// </summary>
        /// <param name="archivoPedido">Pedido para agregar</param>
        /// <param name="carpetaImagenes">Carpeta de imágenes</param>
        /// <returns>Clave del pedido almacenado</returns>
        public string AgregarPedido(ArchivoIOFPedido archivoPedido, string carpetaImagenes)
        {
            if (archivoPedido == null)
                throw new ArgumentNullException("archivoPedido");
            if (archivoPedido.EsVacio)
                throw new ArgumentException("archivoPedido vacío");
            if (carpetaImagenes == null)
                throw new ArgumentNullException("carpetaImagenes");
            if (carpetaImagenes.Length > 1 && !Directory.Exists(carpetaImagenes))
                throw new Exception("Imposible acceder a la carpeta de imágenes");

            string pedido = archivoPedido.Xml.OuterXml;
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            // Unlike ProcesarPedido, the order content is sent as XML text, so the service does
            // not need access to the order file.
            webServiceAsyncResult = webServiceSM.BeginAgregarPedido(pedido, carpetaImagenes, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndAgregarPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Confirmar un pedido para iniciar su producción
        /// </summary>
        /// <param name="clavePedido">Pedido a confirmar</param>
        public void ConfirmarPedido(string clavePedido)
        {
            if (clavePedido == null)
                throw new ArgumentNullException("clavePedido");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginConfirmarPedido(clavePedido, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndConfirmarPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Cancelar un pedido que no ha comenzado a producirse
        /// </summary>
        /// <param name="clavePedido">Pedido a cancelar</param>
        public void CancelarPedido(string clavePedido)
        {
            if (clavePedido == null)
                throw new ArgumentNullException("clavePedido");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginCancelarPedido(clavePedido, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndCancelarPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener si un pedido se ha almacenado en el StationManager
        /// </summary>
        /// <param name="clavePedido">Clave del pedido</param>
        /// <param name="msDeEsperaMaximo">Tiempo de espera máximo</param>
        /// <returns>Situación del pedido: -1 no está almacenado, 100 está almacenado completamente,
        /// entre 0 y 99 indica su porcentaje de almacenamiento, otro valor negativo si se produce un error.</returns>
        public int ComprobarPedidoAlmacenado(string clavePedido, int msDeEsperaMaximo)
        {
            if (clavePedido == null)
                throw new ArgumentNullException("clavePedido");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();

            DateTime time_iniciado = DateTime.Now;
            int retorno = 0;
            do
            {
                IAsyncResult webServiceAsyncResult;
                webServiceAsyncResult = webServiceSM.BeginComprobarPedidoAlmacenado(clavePedido, null, null);
                this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
                try
                {
                    retorno = webServiceSM.EndComprobarPedidoAlmacenado(webServiceAsyncResult);
                    // A negative value (not stored, or an error) and a value of 100 or more (fully
                    // stored) are final states, so they return at once without waiting further.
                    if (retorno < 0)
                        return retorno;
                    else if (retorno >= 100)
                        return retorno;
                }
                catch (Exception e)
                {
                    throw new ClienteStationManagerException(e.Message, e);
                }

                // With msDeEsperaMaximo zero or negative, the service is queried exactly once. The
                // elapsed time is already greater than or equal to the limit, so the loop breaks
                // before any sleep.
                TimeSpan tiempoEspera = DateTime.Now - time_iniciado;
                if (tiempoEspera.TotalMilliseconds >= msDeEsperaMaximo)
                    break;

                // Polling happens at most once per second, and faster only when the total wait is
                // under a second. For example, a wait of 300 ms sleeps 300 ms before the second
                // query.
                Thread.Sleep(Math.Min(msDeEsperaMaximo, 1000));
            }
            while (true);

            // On timeout the last percentage seen, from 0 to 99, is returned, so the caller can
            // tell partial progress apart from the final states.
            return retorno;
        }
        /// <summary>
        /// Establecer un mensaje de situación para un pedido
        /// </summary>
        /// <param name="clavePedido">Clave del pedido</param>
        /// <param name="mensaje">Mensaje para situación del pedido</param>
        public void EstablecerMensajeSituacionPedido(string clavePedido, string mensaje)
        {
            if (clavePedido == null)
                throw new ArgumentNullException("clavePedido");
            if (mensaje == null)
                throw new ArgumentNullException("mensaje");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginEstablecerMensajeSituacionPedido(clavePedido, mensaje, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndEstablecerMensajeSituacionPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener un dataSet con los datos de situacion de un pedido
        /// </summary>
        /// <param name="clavePedido">Clave del pedido</param>
        /// <returns>dataSet con los datos de situacion del pedido</returns>
        public DataSet ObtenerDataSetSituacionPedido(string clavePedido)
        {
            if (clavePedido == null)
                throw new ArgumentNullException("clavePedido");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerSituacionPedido(clavePedido, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerSituacionPedido(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener una estructura con los datos de situacion de un pedido
        /// </summary>
        /// <param name="clavePedido">Clave del pedido</param>
        /// <returns>Estructura con los datos de situacion del pedido</returns>
        public SituacionPedido ObtenerSituacionPedido(string clavePedido)
        {
            DataSet dataSet = this.ObtenerDataSetSituacionPedido(clavePedido);
            DataTable dataTable = dataSet.Tables["SITUACION_PEDIDO"];
            // Only the first row of SITUACION_PEDIDO is used. A missing table or no rows is
            // treated as failure rather than returning an empty result.
            if (dataTable == null || dataTable.Rows.Count < 1)
                throw new ClienteStationManagerException("Imposible obtener situación pedido");

            return new SituacionPedido(dataTable.Rows[0]);
        }
        /// <summary>
        /// Obtener un dataSet con los datos de estadistica de produccion desde que se
        /// inicio la aplicacion
        /// </summary>
        /// <returns>dataSet con los datos de estadistica de produccion</returns>
        public DataSet ObtenerDataSetEstadisticaProduccion()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerEstadisticaProduccion(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerEstadisticaProduccion(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener una estructura con los datos de estadistica de produccion desde que se
        /// inicio la aplicacion
        /// </summary>
        /// <returns>Estructura con los datos de estadistica de produccion</returns>
        public EstadisticaProduccion ObtenerEstadisticaProduccion()
        {
            DataSet dataSet = this.ObtenerDataSetEstadisticaProduccion();
            DataTable dataTable = dataSet.Tables["ESTADISTICA"];
            // Only the first row of ESTADISTICA is used. A missing table or no rows is treated as
            // failure.
            if (dataTable == null || dataTable.Rows.Count < 1)
                throw new ClienteStationManagerException("Imposible obtener estadística producción");

            return new EstadisticaProduccion(dataTable.Rows[0]);
        }
        /// <summary>
        /// Obtener un dataSet con los datos de grupos de productos
        /// </summary>
        /// <param name="codigoCategoria">Código de la categoría</param>
        /// <returns>dataSet con la lista de productos de la categoria</returns>
        public DataSet ObtenerListaProductos(string codigoCategoria)
        {
            if (codigoCategoria == null)
                throw new ArgumentNullException("codigoCategoria");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerListaProductos(codigoCategoria, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerListaProductos(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener cantidad de trabajos disponibles para capturar imágenes de los productos indicados
        /// </summary>
        /// <param name="codigoCategoria">Código de la categoría</param>
        /// <returns>cantidad de trabajos disponibles de los productos indicados</returns>
        public int ObtenerProductosDisponibles(string codigoCategoria)
        {
            if (codigoCategoria == null)
                throw new ArgumentNullException("codigoCategoria");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerProductosDisponibles(codigoCategoria, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerProductosDisponibles(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener un dataSet con los datos de costes fijos de las aplicaciones
        /// </summary>
        /// <returns>dataSet con coles fijos de las aplicaciones</returns>
        public DataSet ObtenerCostesFijos()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerCostesFijos(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerCostesFijos(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener un dataSet con las carpetas de origen y capturas
        /// </summary>
        /// <returns>dataSet con las carpetas de origen y capturas</returns>
        public DataSet ObtenerCarpetasCaptura()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerCarpetasCaptura(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            DataSet retorno = null;
            try
            {
                retorno = webServiceSM.EndObtenerCarpetasCaptura(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
            return retorno;
        }
        /// <summary>
        /// Obtener la ubicación de las plantillas de una categoría
        /// </summary>
        /// <param name="codigoCategoria">Código de la categoría</param>
        /// <returns>Ubicación de las plantillas</returns>
        public string ObtenerUbicacionPlantillas(string codigoCategoria)
        {
            if (codigoCategoria == null)
                throw new ArgumentNullException("codigoCategoria");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerUbicacionPlantillas(codigoCategoria, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerUbicacionPlantillas(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Indicar si una aplicacion necesita ser configurada
        /// </summary>
        /// <param name="claveAplicacion">Nombre de la aplicacion</param>
        /// <returns>verdadero si la aplicacion requiere configuracion</returns>
        public bool AplicacionRequiereConfigurar(string claveAplicacion)
        {
            // The start attempt's result is ignored. If the service still cannot be reached, the
            // call below fails with the usual timeout or fault.
            if (!EsPosibleConectar())
                IniciarStationManager();

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
      		webServiceAsyncResult = webServiceSM.BeginRequiereConfigurar(claveAplicacion, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndRequiereConfigurar(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtiene la carpeta local definida para la aplicacion
        /// </summary>
        /// <param name="aplicacion">Nombre de la aplicacion</param>
        /// <returns>Carpeta local definida para la aplicacion</returns>
        public string ObtenerCarpetaLocalAplicacion(string aplicacion)
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerCarpetaLocalAplicacion(aplicacion, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerCarpetaLocalAplicacion(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtiene el path definido para la aplicacion
        /// </summary>
        /// <param name="aplicacion">Nombre de la aplicacion</param>
        /// <returns>Path definido para la aplicacion</returns>
        /// <remarks>
        /// Si el path incluye la cadena de texto "%LOCALDIR%" esta se
        ///	debera sustituir por la carpeta local de aplicaciones,
        ///	que se puede obtener utilizando el metodo ObtenerCarpetaLocalAplicacion
        /// </remarks>
        public string ObtenerPathAplicacion(string aplicacion)
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerPathAplicacion(aplicacion, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerPathAplicacion(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Establece la licencia de una aplicacion utilizando codigo de licencia xml
        /// </summary>
        /// <param name="aplicacion">Nombre de la aplicacion</param>
        /// <param name="licencia">Codigo xml de la licencia</param>
        /// <returns>Indica sí la licencia ha sido aceptada</returns>
        public bool EstablecerLicenciaAplicacion(string aplicacion, string licencia)
        {
            if (aplicacion == null)
                throw new ArgumentNullException("aplicacion");
            if (licencia == null)
                throw new ArgumentNullException("licencia");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginEstablecerLicenciaAplicacion(aplicacion, licencia, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndEstablecerLicenciaAplicacion(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Procesar comando del StationManager
        /// </summary>
        /// <param name="comando">Comando</param>
        public void ProcesarComando(string comando)
        {
            if (comando == null)
                throw new ArgumentNullException("comando");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginProcesarComando(comando, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndProcesarComando(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtiene la configuracion de la aplicacion como un DataSet
        /// según la estructura de datos proporcionada por la aplicacion
        /// </summary>
        /// <param name="aplicacion">Nombre de la aplicacion</param>
        /// <returns>Configuracion de la aplicacion</returns>
        public DataSet ObtenerConfiguracionAplicacion(string aplicacion)
        {
            if (aplicacion == null)
                throw new ArgumentNullException("aplicacion");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerConfiguracionAplicacion(aplicacion, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                return webServiceSM.EndObtenerConfiguracionAplicacion(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Establece la configuracion de la aplicacion como un DataSet
        /// según la estructura de datos proporcionada por la aplicacion
        /// </summary>
        /// <param name="aplicacion">Nombre de la aplicacion</param>
        /// <param name="dataSet">Configuracion de la aplicacion</param>
        public void EstablecerConfiguracionAplicacion(string aplicacion, DataSet dataSet)
        {
            if (aplicacion == null)
                throw new ArgumentNullException("aplicacion");
            if (dataSet == null)
                throw new ArgumentNullException("dataSet");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginEstablecerConfiguracionAplicacion(aplicacion, dataSet, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndEstablecerConfiguracionAplicacion(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Iniciar la sesión de cliente.
        /// Cada cliente sólo puede iniciar una única sesión.
        /// </summary>
        public void IniciarSesionCliente()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            // The session key fixed at construction identifies this client. The same key is used
            // by the locks, logging and messaging calls.
            webServiceAsyncResult = webServiceSM.BeginIniciarSesionCliente(this.claveSesion, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndIniciarSesionCliente(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Finalizar la sesión de cliente
        /// </summary>
        public void FinalizarSesionCliente()
        {
            // Local locks are released before the remote session ends, so this client holds no
            // objects once the session is gone. If the remote call then fails, the local locks
            // stay released.
            gestorBloqueos.LiberarTodo();

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginFinalizarSesionCliente(this.claveSesion, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndFinalizarSesionCliente(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// bloquear objeto con la clave indicada.
        /// Sólo un cliente puede bloquear un objeto determinado.
        /// </summary>
        /// <param name="claveObjeto">Clave del objeto</param>
        /// <param name="msDeEsperaMaximo">Tiempo de espera máximo</param>
        public ResultadoBloqueo BloquearObjeto(string claveObjeto, int msDeEsperaMaximo)
        {
            if (claveObjeto == null)
                throw new ArgumentNullException("claveObjeto");

            // These locks are kept by the local lock manager, not by the service.
            // FinalizarSesionCliente and Dispose release all of them.
            return gestorBloqueos.BloquearObjeto(claveObjeto, msDeEsperaMaximo);
        }
        /// <summary>
        /// Obtener la ubicación de la localización de configuración de SM
        /// </summary>
        /// <returns>Ubicación de carpeta local de configuración</returns>
        public string UbicacionCarpetaConfig()
        {
            UbicacionCfg ubicacion = new UbicacionCfg();
            return ubicacion.ToString();
        }
        /// <summary>
        /// bloquear objeto con la clave indicada.
        /// Sólo un cliente puede bloquear un objeto determinado.
        /// </summary>
        /// <param name="claveObjeto">Clave del objeto</param>
        /// <param name="msDeEsperaMaximo">Tiempo de espera máximo</param>
        public ResultadoBloqueo BloquearObjetoRemoto(string claveObjeto, int msDeEsperaMaximo)
        {
            if (claveObjeto == null)
                throw new ArgumentNullException("claveObjeto");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();

            // This follows the same polling scheme as ComprobarPedidoAlmacenado but retries every
            // 250 ms. The lock is held on the service under this client's session key.
            DateTime time_iniciado = DateTime.Now;
            while (true)
            {
                IAsyncResult webServiceAsyncResult;
                webServiceAsyncResult = webServiceSM.BeginBloquearObjeto(this.claveSesion, claveObjeto, null, null);
                this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
                try
                {
                    if (webServiceSM.EndBloquearObjeto(webServiceAsyncResult))
                        return ResultadoBloqueo.Ok;
                }
                catch
                {
                    // Errors while ending the call become a result value instead of an exception.
                    // A 90 s response timeout still throws, because it happens before this try
                    // block.
                    return ResultadoBloqueo.ErrorAlIntentarBloquear;
                }

                // With msDeEsperaMaximo zero or negative, the lock is attempted exactly once
                // before returning TiempoDeEsperaExcedido.
                TimeSpan tiempoEspera = DateTime.Now - time_iniciado;
                if (tiempoEspera.TotalMilliseconds >= msDeEsperaMaximo)
                    break;

                // The sleep is capped at 250 ms, or at the whole wait when that is shorter.
                Thread.Sleep(Math.Min(msDeEsperaMaximo, 250));
            }

            return ResultadoBloqueo.TiempoDeEsperaExcedido;
        }
        /// <summary>
        /// liberar objeto con la clave indicada.
        /// </summary>
        /// <param name="claveObjeto">Clave del objeto a liberar</param>
        public void LiberarObjeto(string claveObjeto)
        {
            if (claveObjeto == null)
                throw new ArgumentNullException("claveObjeto");

            // This releases only a lock taken with BloquearObjeto. Remote locks need
            // LiberarObjetoRemoto.
            gestorBloqueos.LiberarObjeto(claveObjeto);
        }
        /// <summary>
        /// liberar objeto con la clave indicada.
        /// </summary>
        /// <param name="claveObjeto">Clave del objeto a liberar</param>
        public void LiberarObjetoRemoto(string claveObjeto)
        {
            if (claveObjeto == null)
                throw new ArgumentNullException("claveObjeto");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginLiberarObjeto(this.claveSesion, claveObjeto, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndLiberarObjeto(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Registrar un suceso de SM
        /// </summary>
        /// <param name="formato">Texto del suceso a formatear</param>
        /// <param name="args">Distintos objetos como argumentos</param>
        public void RegistrarSuceso(string formato, params object[] args)
        {
            if (formato == null)
                throw new ArgumentNullException("formato");

            // A format string that does not match args throws FormatException here, before
            // anything is sent, and it is not wrapped.
            string textoFormateado = String.Format(formato, args);
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginRegistrarSuceso(this.claveSesion, textoFormateado, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndRegistrarSuceso(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Registrar una advertencia de SM
        /// </summary>
        /// <param name="formato">Texto del suceso a formatear</param>
        /// <param name="args">Distintos objetos como argumentos</param>
        public void RegistrarAdvertencia(string formato, params object[] args)
        {
            if (formato == null)
                throw new ArgumentNullException("formato");

            // A format string that does not match args throws FormatException here, before
            // anything is sent, and it is not wrapped.
            string textoFormateado = String.Format(formato, args);
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginRegistrarAdvertencia(this.claveSesion, textoFormateado, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndRegistrarAdvertencia(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Registrar una error de SM
        /// </summary>
        /// <param name="formato">Texto del suceso a formatear</param>
        /// <param name="args">Distintos objetos como argumentos</param>
        public void RegistrarError(string formato, params object[] args)
        {
            if (formato == null)
                throw new ArgumentNullException("formato");

            // A format string that does not match args throws FormatException here, before
            // anything is sent, and it is not wrapped.
            string textoFormateado = String.Format(formato, args);
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginRegistrarError(this.claveSesion, textoFormateado, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndRegistrarError(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Enviar mensaje a cliente
        /// </summary>
        /// <param name="claveSesionDestino">Clave sesión destino</param>
        /// <param name="mensaje">Mensaje a enviar</param>
        public void EnviarMensaje(string claveSesionDestino, string mensaje)
        {
            if (claveSesionDestino == null)
                throw new ArgumentNullException("claveSesionDestino");
            if (mensaje == null)
                throw new ArgumentNullException("mensaje");

            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            // The sender is always this client's own session key; only the destination is chosen
            // by the caller.
            webServiceAsyncResult = webServiceSM.BeginEnviarMensaje(this.claveSesion, claveSesionDestino, mensaje, null,
                                                                    null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndEnviarMensaje(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Recibir mensajes de la sesión de cliente
        /// </summary>
        /// <returns>Mensajes recibidos ordenados por prioridad</returns>
        public MensajeSM[] RecibirMensajes()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginRecibirMensajes(this.claveSesion, null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                MensajeCliente[] mensajesCliente;
                mensajesCliente = webServiceSM.EndRecibirMensajes(webServiceAsyncResult);

                // An empty reply yields a new empty array, so callers never need to check for
                // null.
                if (mensajesCliente.Length < 1)
                    return new MensajeSM[0];

                MensajeSM[] retorno = new MensajeSM[mensajesCliente.Length];
                // Messages are copied in the order the service returned them, without reordering.
                for (int indice = 0; indice < retorno.Length; indice++)
                {
                    MensajeCliente m = mensajesCliente[indice];
                    retorno[indice] = new MensajeSM(m.Id, m.Emisor, m.Destino, m.Mensaje);
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// establecer prioridad baja del proceso StationManager
        /// </summary>
        public void EstablecerPrioridadBaja()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginPrioridadBaja(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndPrioridadBaja(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// establecer prioridad normal del proceso StationManager
        /// </summary>
        public void EstablecerPrioridadNormal()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginPrioridadNormal(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                webServiceSM.EndPrioridadNormal(webServiceAsyncResult);
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
        /// <summary>
        /// Obtener información del proceso StationManager
        /// </summary>
        /// <returns>Información del StationManager</returns>
        public InfoStationManager ObtenerInfoStationManager()
        {
            StationManagerWs webServiceSM = this.PrepararStationManagerWs();
            IAsyncResult webServiceAsyncResult;
            webServiceAsyncResult = webServiceSM.BeginObtenerInfoStationManager(null, null);
            this.EsperarRespuestaWs(webServiceAsyncResult, webServiceSM);
            try
            {
                // The raw reply is converted into InfoStationManager inside the try block, so
                // conversion errors are wrapped as well.
                return new InfoStationManager(webServiceSM.EndObtenerInfoStationManager(webServiceAsyncResult));
            }
            catch (Exception e)
            {
                throw new ClienteStationManagerException(e.Message, e);
            }
        }
    }
}
