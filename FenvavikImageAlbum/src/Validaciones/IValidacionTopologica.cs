using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Validaciones
{
    /// <summary>
    /// Esta interfaz representa un conjunto de métodos para verificar que no existen conflictos de solapes topológicos entre dos
    /// figuras.
    /// </summary>
    public interface IValidacionTopologica
    {
        /// <summary>
        /// Método de inicialización de validador. Este evento se invocará solo una vez, después del cual se invocarán la batería de métodos de validación.
        /// </summary>
        void IniciarValidacion(Diseño diseño);

        /// <summary>
        /// Comprueba que una determinada capa no entra en conflicto consigo misma. Este método en la práctica determina la validez de una imagen.
        /// </summary>
        bool ExisteConflictoIndividual(Capa capa, Figura figura);

        /// <summary>
        /// Comprueba que dos capas no entran en conflicto, superposición no válida
        /// </summary>
        bool ExisteConflictoMutuo(Capa capa1, Figura figura1, Capa capa2, Figura figura2);
    }
}
