using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Renderizado
{
    /// <summary>
    /// Esta interfaz expone un servicio para que el AlbumControl pueda imprimir un álbum. La idea es
    /// que en lugar de imprimir sobre el AlbumControl, se cree una nueva instancia de un AlbumControl
    /// 'fantasma', y se imprima en el.
    /// </summary>
    public interface IRenderizadorDiseño
    {
        /// <summary>
        /// Superficie donde se realiza el renderizado.
        /// </summary>
        ISuperficieRenderizado Superficie
        {
            // Surface all layer and figure drawing goes to during this render.
            get;
        }

        /// <summary>
        /// Método que debe invocarse antes de comenzar a renderizar una capa. Se indica en que 
        /// ámbitos nace cada capa. El primero contiene a las siguientes y el último solo contiene 
        /// las figuras del álbum.
        /// 
        /// ALBUM -> TRAMOS -> HOJAS -> FORMA -> Figuras
        /// </summary>
        /// <param name="capa">Capa que se renderizará.</param>
        void ComenzarCapa(Capa capa);

        /// <summary>
        /// Este método se invocará al finalizar el renderizado de una capa.
        /// </summary>
        void FinalizarCapa();

        /// <summary>
        /// Este método se invocará antes de comenzar a renderizar cada figura incluida en una capa.
        /// </summary>
        /// <param name="capa">Capa contenedora de la figura.</param>
        /// <param name="figura">Figura que se renderizará.</param>
        void ComenzarFigura(Capa capa, Figura figura);

        /// <summary>
        /// Este método se invocará al finalizar de renderizar una figura concreta.
        /// </summary>
        void FinalizarFigura();
    }
}
