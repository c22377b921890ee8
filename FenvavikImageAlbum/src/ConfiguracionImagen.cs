using System;

using System.Drawing;
using System.Drawing.Imaging;

using Fenvavik.Util.Imagenes;

namespace Fenvavik.ImageAlbum {
    /// <summary>
    /// Configuración aplicable a una imagen asociada a una zona de figura.
    /// </summary>
    public sealed class ConfiguracionImagen {
        /// <summary>
        /// Imagen de la zona imagen.
        /// </summary>
        public Image Imagen;
        /// <summary>
        /// Ajuste de la imagen que indicá cómo se apaisa, centra, etcétera.
        /// </summary>
        public AjusteImagen Ajuste;
        /// <summary>
        /// Centro del marco.
        /// </summary>
        public PointF CentroMarcoMm;
        /// <summary>
        /// Caja del marco, alternativamente se puede indicar el centro, pero si ambos son especificados, se deben corresponder.
        /// </summary>
        public RectangleF CajaMarcoMm;
        /// <summary>
        /// Ángulo del marco.
        /// </summary>
        public float AnguloMarco = 0f;
        /// <summary>
        /// Indica si el gestor de presentaciones de imágenes debe considerar el canal alfa.
        /// </summary>
        /// <remarks>
        /// En realidad esto es una reminiscencia de antiguas versiones. Ahora siempre tiene que ser <b>true</b> porque nos hace falta
        /// el canal alfa para saber qué hay transparente en la imagen y así poder asociarle una forma. En Redoble ya pintamos nosotros las imágenes (véase
        /// la superclase <c>ContextoPresentacion</c>).
        /// </remarks>
        public bool RequiereCanalAlfa = false;
        /// <summary>
        /// Indica si el sistema de mejoras de la imagen debe desactivarse.
        /// </summary>
        /// <remarks>
        /// En realidad, se desactiva si en <b>Ajuste</b> está vacía la lista AlJpeg. Lo que falta que desactiven es la lista AlPresentación
        /// aunque es bastante probable que eso no se utilice nunca.<br/>
        /// Es una reminiscencia de cuando se utilizaban las operaciones EnderezarA y CentrarCanales con la lista AlPresentación. Aunque
        /// nos parecía que podían desactivarse en ciertos casos, pensamos que eran muy importantes y las dejamos en ambos.
        /// </remarks>
        public bool DesactivarMejoraAutomatica = false;
        #region Las siguientes tres variables se utilizan para representar los pixels empleados por la imagen y su assembling

        /// <summary>
        /// El rectángulo de píxeles en el JPG a partir del cual se recuperó o rederizó la imagen utilizada.
        /// </summary>
        public RectangleF AreaImagenPx;
        /// <summary>
        /// Área del marco en píxeles relativo al mismo JPG que la imagen.
        /// </summary>
        public RectangleF AreaMarcoPx;
        /// <summary>
        /// Área del corte en la foto expresado en píxeles.
        /// </summary>
        public RectangleF AreaCropPx;
        #endregion
        #region Las siguientes tres variables se utilizan para representar los milímetros utilizados por el assembling

        /// <summary>
        /// Área del bounding box de la figura en milímetros.
        /// </summary>
        public RectangleF AreaBordesMm;
        /// <summary>
        /// Los vértices de la figura contenida en milímetros.
        /// </summary>
        public PointF[] VerticesBordesMm;
        #endregion

        /// <summary>
        /// Field initialisers run before either constructor body, but both constructors assign this
        /// value explicitly anyway.
        /// </summary>
        public TipoForma FormaMarco = TipoForma.Rectangulo;

        /// <summary>
        /// Construye la configuración de la imagen con un marco no rectangular (indica dónde está su centro y orientación)
        /// que ha sido definida en la personalización en cliente.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">La imagen o el ajuste son <b>null</b>.</exception>
        public ConfiguracionImagen(Image imagen, AjusteImagen ajuste, PointF centroMarco, float anguloMarco, bool requiereCanalAlfa, bool desactivarMejora, TipoForma formaMarco) {
            // Null checks come first so no field is assigned when construction fails.
            if (imagen == null) throw new ArgumentNullException("imagen");
            if (ajuste == null) throw new ArgumentNullException("ajuste");
            Imagen = imagen;
            Ajuste = ajuste;
            RequiereCanalAlfa = requiereCanalAlfa;
            AnguloMarco = anguloMarco;
            // Only the centre is set here, so CajaMarcoMm stays an empty rectangle for frames
            // built this way.
            CentroMarcoMm = centroMarco;
            // The caller's flag is combined with the flag read from the adjustment's operation
            // list, so either source alone disables enhancement.
            DesactivarMejoraAutomatica = desactivarMejora || ajuste.Operaciones.TieneMejoraAutomaticaDesactivada;
            FormaMarco = formaMarco;
        }

        /// <summary>
        /// Construye la configuración de la imagen con un marco rectangular (indica dónde está y con qué tamaño).
        /// </summary>
        /// <exception cref="System.ArgumentNullException">La imagen o el ajuste son <b>null</b>.</exception>
        public ConfiguracionImagen(Image imagen, AjusteImagen ajuste, RectangleF cajaMarcoMm, bool requiereCanalAlfa) {
            if (imagen == null) throw new ArgumentNullException("imagen");
            if (ajuste == null) throw new ArgumentNullException("ajuste");
            Imagen = imagen;
            Ajuste = ajuste;
            RequiereCanalAlfa = requiereCanalAlfa;
            // A rectangular frame is always unrotated; only the centre-based constructor accepts
            // an angle.
            AnguloMarco = 0f;
            CajaMarcoMm = cajaMarcoMm;
            // The centre is derived from the box so both descriptions of the frame agree; a box at
            // (10, 20) sized 40 by 30 gives the centre (30, 35).
            CentroMarcoMm = Fenvavik.Geometria.RectanguloF.ObtenerCentro(cajaMarcoMm);
            // The flag is read from the adjustment's operation list, as in the non-rectangular one.
            DesactivarMejoraAutomatica = ajuste.Operaciones.TieneMejoraAutomaticaDesactivada;
            FormaMarco = TipoForma.Rectangulo;
        }

        /// <summary>
        /// Dice si el marco asociado es una elipse.
        /// </summary>
        public bool EsElipse { get { return (TipoForma.Elipse == FormaMarco); } }

        /// <summary>
        /// <para>
        ///     Devuelve la posición de la figura, es decir, donde está su centro medida en milímetros.
        /// </para>
        /// <para>
        ///     Para los marcos en forma de elipse devuelve <b>PointF.Empty</b>; en los demás casos devuelve
        ///     <b>CentroMarcoMm</b>.
        /// </para>
        /// </summary>
        public PointF PosicionMm {
            get {
                // Elliptical frames report an empty position instead of their centre, so callers
                // must not read an ellipse's location through this property.
                if (EsElipse) return PointF.Empty;
                return CentroMarcoMm;
            }
        }
    }
}
