/*
 * Defines a drawing target with a GDI+-like API for shapes, shadows, text and images. A caller
 * sets the unit, offset and scale first, then draws. Outlines from CrearContorno can be filled
 * with FillPath or turned into regions by CrearRegion, and SetClip can then clip to those regions.
 * Save returns a state token that Restore later takes back.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenvavik.ImageAlbum.Renderizado
{
    public interface ISuperficieRenderizado
    {
        void PrepararSuperficie(GraphicsUnit unit, float offsetX, float offsetY, float scale);

        #region Metodos Save y Restore
        /// <summary>
        /// The token Restore accepts is the one Save returned, and through its Superficie property
        /// it still points to the surface that produced it.
        /// </summary>
        IEstadoSuperficie Save();
        void Restore(IEstadoSuperficie state);
        #endregion

        /// <summary>
        /// The outline returned here is IDisposable, so the caller owns it and must dispose of it
        /// once FillPath or CrearRegion has used it.
        /// </summary>
        IContornoRenderizado CrearContorno(PointF centro, float angulo, SizeF offset);

        IRegionRenderizado CrearRegion(IContornoRenderizado contorno);

        #region Propiedades
        Graphics GraphicsDeReferencia
        {
            get;
        }

        GraphicsUnit PageUnit
        {
            get;
        }

        float DpiX
        {
            get;
        }

        float PageScale
        {
            get;
        }
        #endregion

        #region Métodos heredados de la clase GDI+ Graphics
        /// <summary>
        /// One overload clips to a plain rectangle and the other to a region built from an outline;
        /// CombineMode sets how the new clip merges with the current one.
        /// </summary>
        void SetClip(RectangleF region, CombineMode combineMode);
        void SetClip(IRegionRenderizado region, CombineMode combineMode);
        void TranslateTransform(float dx, float dy);
        void RotateTransform(float angulo);
        #endregion

        #region Métodos de dibujo de alto nivel
        void FillEllipse(Brush brush, RectangleF caja);
        /// <summary>
        /// This overload takes a centre, size and angle, so it can describe rotated ellipses that a
        /// bounding rectangle alone cannot.
        /// </summary>
        void FillEllipse(Brush brush, PointF centro, SizeF tamaño, float angulo);
        void FillPolygon(Brush brush, PointF[] vertices);
        void FillPath(Brush brush, IContornoRenderizado path);

        void DibujarSombra(ConfiguracionSombra configuracion);

        void DrawEllipse(Pen pen, RectangleF caja);
        void DrawEllipse(Pen pen, PointF centro, SizeF tamaño, float angulo);
        void DrawPolygon(Pen pen, PointF[] vertices);
        #endregion

        #region Métodos de tratamiento de textos
        void DrawString(string texto, Font font, Brush brush, RectangleF cajaTexto, StringFormat sformat);
        SizeF MeasureString(string texto, Font font, SizeF tamañoTexto, StringFormat sformat);
        #endregion

        #region Métodos de tratamiento de imágenes
        void DibujarImagen(ConfiguracionImagen configuracion);
        #endregion

        #region Métodos de tratamiento de texto
        void DibujarBloqueTexto(BloqueTexto texto, Font font, Brush brush, bool sombreado, RectangleF cajaTexto);
        #endregion
    }
}
