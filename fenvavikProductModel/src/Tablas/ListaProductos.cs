using System;

namespace fenvavik.ProductModel.Tablas
{
    /// <summary>
    /// Cabecera de la lista de productos: IDContador crece con cada version del catalogo.
    /// </summary>
    [Serializable]
    public class ListaProductos
    {
        public int IDLista { get; set; }
        public int IDContador { get; set; }
        public string FechaModificacion { get; set; }
    }
}
