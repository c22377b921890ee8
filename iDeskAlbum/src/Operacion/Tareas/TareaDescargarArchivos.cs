/*
 * Blocks a task until the image files used by the album composition have been fetched.
 * EfectuarTarea unwraps a Param holding the Modelo and runs the wait. Any exception from the wait
 * is logged under the performance trace and reported through EstablecerError rather than
 * propagated. The wait refreshes image usage counts and starts downloading used files, restricted
 * to locally processed ones. It then polls until every original is available or a read error
 * appears, pauses two seconds, and throws if an error was seen.
 */
using System;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;
using System.Threading;

namespace iDeskAlbum.Operacion.Tareas
{
    //------------------------------------------------
    public sealed class TareaDescargarArchivos : TareaBase
    {
        //------------------------------------------------
        public sealed class Param
        {
            public Param(Modelo modelo)
            {
                this.modelo = modelo;
            }

            public Modelo modelo;
        }

        //------------------------------------------------
        public TareaDescargarArchivos(IControlador controlador)
            : base(controlador)
        {
        }

        //------------------------------------------------
        protected override void EfectuarTarea(object parametrosTarea)
        {
            // The null check and the cast sit outside the try, so a missing or mistyped parameter
            // escapes the task instead of being reported through EstablecerError.
            if (parametrosTarea == null)
                throw new ArgumentNullException("parametrosTarea");
            Param parms = (Param)parametrosTarea;

            try
            {
                EsperarDescargaCompleta(parms.modelo);
            }
            catch (Exception ex)
            {
                // Only the message is kept; the exception's stack and type are not logged or
                // passed on.
                Traza.RegistrarError(AmbitoTraza.TPerfilRendimiento, ex.Message);
                EstablecerError(ex.Message);
            }
        }

        //------------------------------------------------
        private void EsperarDescargaCompleta(Modelo modelo)
        {
            // Usage counts are refreshed before the call that asks the catalogue for the used
            // files.
            modelo.Composicion.ActualizarCuentaDeUsoImagenes();
            bool soloProcesadasLocalmente = true;
            ArchivoCatalogoImagenes[] archivos =
                modelo.CatalogoImagenes.IniciarDescargaArchivosUtilizados(soloProcesadasLocalmente);
            // With nothing to download the method returns at once and skips the two-second pause.
            if (archivos.Length < 1)
                return; // No hay valores

            // Comprobar si existe un error de lectura en algún archivo

            bool completado;
            bool existeErrorLectura = false;
            // Each pass rescans from the first file. The first read error ends the loop, and the
            // first file whose original is missing causes a 200 ms sleep and a fresh pass. For
            // example, with three files where the second is still missing, a pass checks the
            // first, sleeps at the second, and starts again. The loop ends only when a pass finds
            // every original available or hits an error.
            do
            {
                completado = true;
                foreach (ArchivoCatalogoImagenes archivo in archivos)
                {
                    if (archivo.ExisteErrorLectura)
                    {
                        // No continuamos porque ha fallado la descarga de 
                        // al menos un archivo.
                        completado = true;
                        existeErrorLectura = true;
                        break;
                    }
                    if (!archivo.OriginalDisponible)
                    {
                        // Seguimos esperando, porque queda alguno por descargar
                        completado = false;
                        Thread.Sleep(200); // Mejor no exprimir tanto y esperar al menos 200 ms antes de comprobar el siguiente archivo.
                        break;
                    }
                }
            }
            while (!completado);

            // The pause runs in both outcomes, including just before the read-error exception is
            // thrown.
            Thread.Sleep(2000); // 2 segundos de cortesía!

            // The thrown exception is caught in EfectuarTarea, and its message goes to
            // EstablecerError.
            if (existeErrorLectura)
                throw new Exception("Error copying image files");
        }
    }
}
