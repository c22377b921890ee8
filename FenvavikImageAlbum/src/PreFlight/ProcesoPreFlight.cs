using System;
using System.IO;
using System.Text;
using System.Diagnostics;

using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.PreFlight
{
    /// <summary>
    /// Lanza el proceso preflight ejecutando la aplicación QuadaLorAlbumPreFlight.
    /// </summary>
    public sealed class ProcesoPreFlight : EmisorTraza
    {
        #region Constantes - parámetros de línea de comandos

        /// <summary>
        /// Nombre del parámetro para la ubicación del archivo de configuración.
        /// </summary>
        public static readonly string ParamNameConfig = "config";

        /// <summary>
        /// Nombre del parámetro para la ubicación del archivo de spool.
        /// </summary>
        public static readonly string ParamNameInput = "input";

        /// <summary>
        /// Nombre del parámetro para el nivel de consulta.
        /// </summary>
        public static readonly string ParamNameLevel = "level";

        /// <summary>
        /// Nombre del parámetro para la ubicación del archivo de traza.
        /// </summary>
        public static readonly string ParamNameLogfile = "logfile";

        /// <summary>
        /// Nombre del parámetro para el lenguaje que utilizarán los mensajes del archivo de traza.
        /// </summary>
        public static readonly string ParamNameLanguage = "lang";

        /// <summary>
        /// Nombre del parámetro para la carpeta donde están los codecs, dlls, drivers, ICM, LUT, etc.
        /// </summary>
        public static readonly string ParamNameCodecs = "codecs";

        /// <summary>
        /// Nombre del ejecutable (incluyendo la extensión).
        /// </summary>
        public static readonly string NombreEjecutable = "QuadaLorAlbumPreFlight.exe";

        #endregion

        #region Variables locales

        /// <summary>
        /// Set from another thread to stop waiting. It is volatile so the polling loop sees the
        /// change.
        /// </summary>
        public volatile bool AbandonarEspera;

        private string ubicacionEjecutable;
        private string carpetaCodecs;
        private int processExitCode;
        /// <summary>
        /// Shared buffer, cleared on each call. Two simultaneous Ejecutar calls on one instance
        /// would mix their arguments.
        /// </summary>
        private StringBuilder sbuilder = new StringBuilder();
        private ProcessStartInfo processStartInfo = new ProcessStartInfo();

        #endregion
        
        #region Constructor y destructor

        /// <summary>
        /// Inicializa el proceso con el gestor de traza y la ubicación del ejecutable.
        /// </summary>
        /// <param name="traza">Contexto de traza.</param>
        /// <param name="ubicacionEjecutable">Ubicación del ejecutable QuadaLorAlbumPreFlight.exe</param>
        /// <exception cref="System.ArgumentNullException">
        /// Parámetro(s) <paramref name="ubicacionEjecutable"/> y/o <paramref name="carpetaCodecs"/>
        /// en <see cref="Null"/> [Nothing].
        /// </exception>
        public ProcesoPreFlight(IContextoTraza traza, string ubicacionEjecutable,
            string carpetaCodecs)
            : base(traza)
        {
            if (ubicacionEjecutable == null)
            {
                throw new ArgumentNullException("ubicacionEjecutable");
            }

            if (carpetaCodecs == null)
            {
                throw new ArgumentNullException("carpetaCodecs");
            }

            this.ubicacionEjecutable = this.DeterminarUbicacionEjecutable(ubicacionEjecutable);
            this.carpetaCodecs = carpetaCodecs;
        }

        // si el usuario escribe solamente la ubicación del ejecutable,
        // esta función le añade el nombre del archivo.
        private string DeterminarUbicacionEjecutable(string ubicacionEjecutable)
        {
            // Compared case-insensitively. For example, "C:\Tools\QUADALORALBUMPREFLIGHT.EXE"
            // is used as given.
            string ubicacion = ubicacionEjecutable.ToLower();

            if (ubicacion.EndsWith(NombreEjecutable.ToLower()))
            {
                return ubicacionEjecutable;
            }

            // A folder path gets "bin\" plus the executable name. For example, "C:\Tools" becomes
            // "C:\Tools\bin\QuadaLorAlbumPreFlight.exe".
            return Path.Combine(ubicacionEjecutable, "bin\\" + NombreEjecutable);
        }

        #endregion
        
        #region Funciones públicas

        public void Ejecutar(string idioma, string nivel, string ubicacionSpool, out bool esOk)
        {
            if (idioma == null)
            {
                throw new ArgumentNullException("idioma");
            }

            if (nivel == null)
            {
                throw new ArgumentNullException("nivel");
            }

            if (ubicacionSpool == null)
            {
                throw new ArgumentNullException("ubicacionSpool");
            }

            // The log sits next to the spool file. For example, "C:\jobs\a.prn" gives
            // "C:\jobs\a_pf.log".
            string ubicacionTraza = this.ComponerUbicacionArchivoTraza(ubicacionSpool);            
            string param = this.ComponerParametros(idioma, nivel, ubicacionTraza, ubicacionSpool);
            // Launch failures are caught and logged inside, so this call does not throw for them.
            // The exit code then keeps the Desconocida value.
            this.EjecutarProceso(param);
            // The check passes only when the exit code equals SituacionPreFlight.Ok. An abandoned
            // wait or a failed start leaves Desconocida.
            esOk = (SituacionPreFlight.Ok == this.processExitCode);
        }

        private string ComponerUbicacionArchivoTraza(string ubicacionSpool)
        {
            return Path.Combine(Path.GetDirectoryName(ubicacionSpool),
                Path.GetFileNameWithoutExtension(ubicacionSpool) + "_pf.log");
        }

        private string ComponerParametros(string idioma, string nivel, string ubicacionTraza, string ubicacionSpool)
        {
            // componer parámetros.
            sbuilder.Length = 0;

            // Each argument is written as name="value" with a trailing space. Quotes are stripped
            // from values so none can close the quoting early.
            sbuilder.Append(ParamNameLanguage);
            sbuilder.Append("=\"").Append(SinComillas(idioma)).Append("\" ");

            sbuilder.Append(ParamNameLevel);
            sbuilder.Append("=\"").Append(SinComillas(nivel)).Append("\" ");

            sbuilder.Append(ParamNameInput);
            sbuilder.Append("=\"").Append(SinComillas(ubicacionSpool)).Append("\" ");

            sbuilder.Append(ParamNameLogfile);
            sbuilder.Append("=\"").Append(SinComillas(ubicacionTraza)).Append("\" ");

            sbuilder.Append(ParamNameCodecs);
            sbuilder.Append("=\"").Append(SinComillas(this.carpetaCodecs)).Append("\" ");

            return sbuilder.ToString();
        }

        // evita que un valor con comillas altere los parámetros de la línea de comandos.
        private static string SinComillas(string valor)
        {
            // Strips every double quote. A value containing quotes is passed on without them
            // rather than rejected. Trailing backslashes are doubled so they stay literal
            // before the closing quote.
            if (valor == null)
            {
                return null;
            }

            string limpio = valor.Replace("\"", string.Empty);
            int barrasFinales = limpio.Length - limpio.TrimEnd('\\').Length;
            return limpio + new string('\\', barrasFinales);
        }

        /// <summary>
        /// Código devuelto por el proceso.
        /// </summary>
        public int ProcessExitCode
        {
            get
            {
                return this.processExitCode;
            }
        }
        #endregion
        
        #region Funciones privadas

        private void EjecutarProceso(string args)
        {
            ProcessStartInfo psi = this.processStartInfo;
            psi.ErrorDialog = false;
            psi.RedirectStandardError = false;
            psi.RedirectStandardInput = false;
            psi.RedirectStandardOutput = false;
            // Started directly rather than through the shell, so FileName has to be the executable
            // path itself.
            psi.UseShellExecute = false;
            psi.CreateNoWindow = false;
            psi.Arguments = args;
            psi.FileName = this.ubicacionEjecutable;

            try
            {
                this.EsperarProcesoFinalizado();
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarErrorF(AmbitoTraza.Alplicación, 
                    "Cannot run preflight process [{0}]. {1}", psi.FileName, ex.Message);
            }
        }

        private void EsperarProcesoFinalizado()
        {
            // Reset before starting, so a wait that fails or is abandoned never reports a previous
            // run's exit code.
            this.processExitCode = SituacionPreFlight.Desconocida;
            // Cleared here, so a stop request made before this call has no effect.
            this.AbandonarEspera = false;

            // Disposing the Process object releases only the handle. An abandoned process keeps
            // running.
            using (Process procPreFlight = Process.Start(this.processStartInfo))
            {
                while (!this.AbandonarEspera)
                {
                    // Polls every 2000 ms, so a stop request is noticed within about two seconds.
                    if (procPreFlight.WaitForExit(2000))
                    {
                        this.processExitCode = procPreFlight.ExitCode;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
