/*
 * XML-serializable album theme state: a customer-picture flag that starts true and a theme list
 * that starts empty rather than null.
 */
namespace QuataTo.Entidades.Productos.Almacenamiento
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable, XmlType(TypeName="EstadoTemaAlbum")]
    public sealed class EstadoTemaAlbum
    {
        public bool CustomerPictureTheme = true;
        public ItemTema[] ListaTemas = new ItemTema[0];
    }
}
