/*
 * Carries the GIFT product attributes as public fields, serialized to XML under the type name
 * AtributosGIFT; strings start empty and each instance gets its own dimension object.
 */
using System;
using System.Xml.Serialization;
using QuataTo.Entidades.Productos.Almacenamiento.Concrete;

namespace QuataTo.Entidades.Productos.Almacenamiento
{
    [Serializable()]
    [XmlType(TypeName = "AtributosGIFT")]
    public sealed class EstadoAtributosGIFT : EstadoAtributosProducto
    {
        public EstadoDimensionProducto Dimension = new EstadoDimensionProducto();
        public String SuperficiePapel = String.Empty;
        public String Ajuste = String.Empty;
        public Int32 GrosorBorde;
    }
}
