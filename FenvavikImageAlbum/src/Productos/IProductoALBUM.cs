using System.Drawing;

using Fenvavik.IOF;

namespace Fenvavik.ImageAlbum.Productos
{
    /// <summary>
    /// Printed dimensions and paper surfaces for each part of an album product: sheets, cover
    /// lining, front cover and back cover.
    /// </summary>
    public interface IProductoALBUM
    {
        SizeF TamañoHojas
        {
            get;
        }

        PaperSurfaceIOF SuperficieHojas
        {
            get;
        }

        SizeF TamañoForro
        {
            get;
        }

        PaperSurfaceIOF SuperficieForro
        {
            get;
        }

        SizeF TamañoTapa
        {
            get;
        }

        PaperSurfaceIOF SuperficieTapa
        {
            get;
        }

        SizeF TamañoContratapa
        {
            get;
        }

        PaperSurfaceIOF SuperficieContratapa
        {
            get;
        }

        /// <summary>
        /// When true, the lining width is not fixed and must not drop below AnchuraMinimaForro.
        /// </summary>
        bool EsForroVariable
        {
            get;
        }

        float AnchuraMinimaForro
        {
            get;
        }

        /// <summary>
        /// When true, the front cover width may vary, bounded below by AnchuraMinimaTapa.
        /// </summary>
        bool EsTapaVariable
        {
            get;
        }

        float AnchuraMinimaTapa
        {
            get;
        }

        /// <summary>
        /// When true, the back cover width may vary, bounded below by AnchuraMinimaContratapa.
        /// </summary>
        bool EsContratapaVariable
        {
            get;
        }

        float AnchuraMinimaContratapa
        {
            get;
        }

        /// <summary>
        /// ParametroLomoA and ParametroLomoB are the two spine settings each product exposes; how
        /// they combine is left to the implementing product.
        /// </summary>
        float ParametroLomoA
        {
            get;
        }

        float ParametroLomoB
        {
            get;
        }
    }

    /// <summary>
    /// Only PorHojas, PorTramos and PorHojasAdicionales name a rule; Desconocido is the zero
    /// default, so an unset value reads as unknown.
    /// </summary>
    public enum ModoFacturacionPorHojas
    {
        /// <summary>
        /// El tipo de facturación se desconoce o no está definido.
        /// </summary>
        Desconocido = 0,
        /// <summary>
        /// El número de hojas se calcula en base al número de hojas contenidas en el albúm.
        /// </summary>
        PorHojas = 1,
        /// <summary>
        /// El número de hojas se calcula en base al número de los tramos, dentro de cada tramo 
        /// al número de hojas se le suma con el número de múltiplo asociado al tramo.
        /// <para>Este tipo de facturación está pensado para foto-libros, donde solo 
        /// se pide una cantidad de '8 hojas' como base de facturación, las hojas
        /// se pueden presentar en tramos de a 8, 12 o 16 hojas. Así el precio para un álbúm de 8 hojas
        /// se calcula con la tarifa normal, el de 16 hojas, se multiplica la tarifa por 2, el de 24 por 3, y así sucesivamente.</para>
        /// </summary>
        PorTramos = 2,
        /// <summary>
        /// El número de hojas se calcula en base al número de los tramos adicionales, la facturación incluye una cantidad mínima de hojas.
        /// Las hojas adicionales se presupuestan como un bloque de X hojas a igual precio que las hojas base, con un incremento (impacto)
        /// en el precio por cada bloque añadido.
        /// </summary>
        PorHojasAdicionales = 3,
        /// <summary>
        /// Modos con que el editor informa de la facturación del producto según su precio: por
        /// hojas (unidad), por área, lineal o fija.
        /// </summary>
        POR_HOJAS = PorHojas,
        POR_AREA = 4,
        LINEAL = 5,
        FIJO = 6
    }
}
