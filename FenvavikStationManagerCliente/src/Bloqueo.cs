using System;
using System.Threading;

namespace Fenvavik.StationManager.Cliente {
    /// <summary>
    /// Permite que un proceso asevere la exclusividad sobre cualquier objeto o recurso.
    /// </summary>
    /// <remarks>
    /// Es indispensable liberar los objetos instanciados de esta clase mediante su método Dispose()
    /// para evitar fugas de memoria dentro de las aplicaciones que la usen.
    /// </remarks>
    public sealed class Bloqueo : IDisposable {
        /// <summary>
        /// Clave del objeto bloqueado.
        /// </summary>
        private string claveObjeto;
        /// <summary>
        /// Sincronizador que contiene el bloqueo sobre el objeto.
        /// </summary>
        private Mutex sincronizador;
        /// <summary>
        /// Indica si el sincronizador mantiene el bloqueo.
        /// </summary>
        private bool mantieneBloqueado;

        /// <summary>
        /// Crea un nuevo bloqueo sobre el objeto identificado con <paramref name="claveObjeto"/>.
        /// </summary>
        /// <param name="claveObjeto">
        /// Clave del objeto a bloquear.
        /// </param>
        public Bloqueo(string claveObjeto) {
            // A null name would create an unnamed mutex visible only to this process.
            if(claveObjeto==null)
                throw new ArgumentNullException("claveObjeto");
            this.claveObjeto=claveObjeto;
            // Passing true asks for ownership at construction; mantieneBloqueado is true only if
            // the named mutex was newly created here, so an instance may start already holding the
            // lock and Bloquear then returns Ok without waiting.
            sincronizador=new Mutex(true, claveObjeto, out mantieneBloqueado);
        }
        /// <summary>
        /// Libera el bloqueo entablado sobre el objeto.
        /// </summary>
        public void Dispose() {
            // An owned lock is released before this handle is closed, so others acquire it
            // cleanly; a second Dispose does nothing.
            if(sincronizador!=null) {
                try {
                    Liberar();
                } finally {
                    sincronizador.Close();
                    sincronizador=null;
                }
            }
        }

        /// <summary>
        /// Clave del objeto sobre el que el sincronizador ejerce el bloqueo.
        /// </summary>
        public string ClaveObjeto {
            get {
                return claveObjeto;
            }
        }

        /// <summary>
        /// Intenta bloquear el objeto identificado por la clave contenida en esta instancia para que ningún
        /// otro proceso pueda bloquearlo hasta que este método llame a <see cref="Liberar"/>.
        /// </summary>
        /// <param name="msDeEsperaMaximo">
        /// Tiempo en milisegundos que durante el que el hilo de ejecución actual podrá esperar mientras
        /// se bloquea el objeto antes de dar por expirada la operación.
        /// </param>
        /// <returns>
        /// <see cref="ResultadoBloqueo.Ok"/>
        /// si el objeto ha quedado bloqueado exitosamente por este proceso, o bien
        /// <see cref="ResultadoBloqueo.TiempoDeEsperaExcedido"/>
        /// si ha expirado el plazo de espera establecido en <paramref name="msDeEsperaMaximo"/> sin
        /// que el objeto haya quedado bloqueado por este proceso.
        /// </returns>
        public ResultadoBloqueo Bloquear(int msDeEsperaMaximo) {
            if(sincronizador==null)
                throw new ObjectDisposedException("Bloqueo");
            // A mutex is reentrant per thread, so skipping a second wait keeps the ownership count
            // at one and a single Liberar frees it.
            if(mantieneBloqueado)
                return ResultadoBloqueo.Ok;
            else
                if(sincronizador.WaitOne(msDeEsperaMaximo, false)) {
                    mantieneBloqueado=true;
                    return ResultadoBloqueo.Ok;
                } else
                    return ResultadoBloqueo.TiempoDeEsperaExcedido;
        }
        /// <summary>
        /// Libera el objeto identificado por la clave contenida en esta instancia. Es obligatorio que haya sido
        /// bloqueado con anterioridad mediante <see cref="Bloquear"/>.
        /// </summary>
        public void Liberar() {
            if(sincronizador==null)
                throw new ObjectDisposedException("Bloqueo");
            if(!mantieneBloqueado)
                return;
            // ReleaseMutex must run on the same thread that acquired the mutex, or it throws
            // ApplicationException.
            sincronizador.ReleaseMutex();
            mantieneBloqueado=false;
        }
    }
}
