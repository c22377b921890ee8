namespace Fenvavik.Util.Imagenes.Operaciones
{
    using System;

    /// <summary>
    /// Operación aritmética binaria sobre bloques de imágenes en formato ARGB.
    /// </summary>
    /// <summary xml:lang="es">
    /// Operación aritmética binaria sobre bloques de imágenes en formato ARGB.
    /// </summary>
    public abstract class OperacionBinaria
    {
        /// <summary>
        /// Evalua la operación sobre dos pixeles en formato ARGB.
        /// </summary>
        /// <param name="srcA">Primer operando</param>
        /// <param name="srcB">Segundo operando</param>
        /// <returns>Resultado de la operación.</returns>
        public abstract PixelARGB Efectuar(PixelARGB srcA, PixelARGB srcB);

        /// <summary>
        /// Evalua la operación sobre dos imágenes en formato ARGB (srcA = srcA + srcB) almacenando el resultado en la imagen A.
        /// </summary>
        /// <param name="srcA">Primer operando</param>
        /// <param name="srcB">Segundo operando</param>
        /// <param name="width">Ancho de las imágenes</param>
        /// <param name="height">Alto de las imágenes</param>
        /// <param name="strideA">Número en bytes de la alineación de las filas en la imagen A.</param>
        /// <param name="strideB">Número en bytes de la alineación de las filas en la imagen B.</param>
        [CLSCompliant(false)]
        public abstract unsafe void Efectuar(PixelARGB *srcA, PixelARGB *srcB, int width, int height, int strideA, int strideB);

        /// <summary>
        /// Evalua la operación sobre dos imágenes en formato ARGB (dst = srcA + srcB) almacenando el resultado en la imagen destino.
        /// </summary>
        /// <param name="dst">Buffer destino</param>
        /// <param name="srcA">Primer operando</param>
        /// <param name="srcB">Segundo operando</param>
        /// <param name="width">Ancho de las imágenes</param>
        /// <param name="height">Alto de las imágenes</param>
        /// <param name="strideA">Número en bytes de la alineación de las filas en la imagen A.</param>
        /// <param name="strideB">Número en bytes de la alineación de las filas en la imagen B.</param>
        /// <param name="strideDst">Número en bytes de la alineación de las filas en la imagen destino.</param>
        [CLSCompliant(false)]
        public abstract unsafe void Efectuar(PixelARGB *dst, PixelARGB *srcA, PixelARGB *srcB, int width, int height, int strideA, int strideB, int strideDst);
    }
}
