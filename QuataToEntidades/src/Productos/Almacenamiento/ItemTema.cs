/*
 * XML-serializable theme entry, written under the type name Tema, tying a theme id to an album, a
 * file and a sort order.
 */
namespace QuataTo.Entidades.Productos.Almacenamiento
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable, XmlType(TypeName="Tema")]
    public sealed class ItemTema
    {
        public string IdTema;
        public string IdAlbum;
        public string Fichero;
        public int Orden;
        /// <summary>
        /// The date bounds default to the full DateTime range, and each entry starts active.
        /// </summary>
        public DateTime DateFrom = DateTime.MinValue;
        public DateTime DateTo = DateTime.MaxValue;
        public bool Activo = true;
    }
}
