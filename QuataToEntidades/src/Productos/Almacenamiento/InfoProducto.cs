/*
 * XML-serializable bundle of a product's stored state, grouping its product, attribute, production
 * and price-list parts with a version string.
 */
namespace QuataTo.Entidades.Productos.Almacenamiento
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable, XmlType(TypeName="InfoProducto")]
    public sealed class InfoProducto
    {
        public EstadoProducto Producto;
        public EstadoAtributosProducto Atributos;
        public EstadoProduccionProducto Produccion;
        public EstadoListaPreciosProducto Precios;
        /// <summary>
        /// Version starts as an empty string, not null.
        /// </summary>
        public string Version = string.Empty;
    }
}
