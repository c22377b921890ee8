using System;
using System.Drawing.Drawing2D;

using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Renderizado
{
    /// <summary>
    /// Esta interfaz expone un servicio para que el AlbumControl pueda imprimir un álbum. La idea es
    /// que en lugar de imprimir sobre el AlbumControl, se cree una nueva instancia de un AlbumControl
    /// 'fantasma', y se imprima en el.
    /// </summary>
    public interface IRenderizadorAlbum : IRenderizadorDiseño
    {
        /// <summary>
        /// Cada componente del render de un álbum indica la versión de su asociado, de tal modo que si
        /// por compatibilidad se debiera, entonces se puede cambiar el comportamiento respecto a la versión.
        /// </summary>
        Version VersionRenderizador
        {
            // Lets callers adapt behaviour to the renderer version when compatibility needs it.
            get;
        }

        /// <summary>
        /// Este método indica que se va a comenzar el proceso de renderizado.
        /// </summary>
        /// <param name="tarea">Tarea a renderizar.</param>
        /// <param name="trabajo">Trabajo asociado a la tarea.</param>
        /// <param name="parametros">Objeto con parámetros generales para la configuración del álbum generado.</param>
        void ComenzarTrabajo(TareaRenderizadoAlbum tarea, TrabajoRenderizadoAlbum trabajo, ParametrosRenderizado parametros);

        /// <summary>
        /// Este método indica que se ha finalizado el proceso de renderizado. Más adelante ya no se llamará más
        /// al método IRenderizadorAlbum.ComenzarTrabajo.
        /// </summary>
        void FinalizarTrabajo();

        /// <summary>
        /// comienza el procesado de una hoja de un álbum.
        /// </summary>
        /// <param name="hoja">Página de la composición que especifica esta hoja del álbum.</param>
        void ComenzarHoja(PaginaComposicion hoja, ConfiguracionHoja configuracionHoja);

        /// <summary>
        /// Finaliza el procesado de la hoja en curso.
        /// </summary>
        /// <returns>
        /// Objeto con los datos de la hoja renderizada.
        /// </returns>
        HojaRenderizada FinalizarHoja();
    }
}
