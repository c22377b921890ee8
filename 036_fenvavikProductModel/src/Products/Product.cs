using System;
using System.Xml.Serialization;

namespace fenvavik.ProductModel.Products
{
    /// <summary>
    /// Producto del catalogo; Print, Album, Gift y Composition lo amplian con sus datos propios.
    /// </summary>
    [Serializable]
    public class Product
    {
        /// <summary>Tipos de trabajo (iWorkType), los mismos numeros que enumWorkTypes.</summary>
        public const int PRINT = 1;
        public const int ALBUM = 2;
        public const int GIFT = 3;
        public const int COMPOSITION = 4;

        public uint IDProducto { get; set; }
        public int iWorkType { get; set; }
        /// <summary>PRINT, ALBUM, GIFT o COMPOSITION, como se escribe en el pedido.</summary>
        public string WorkType { get; set; }
        public int iMetodoProduccion { get; set; }
        public int NivelOptimizacion { get; set; }
        public string CodigoFacturacion { get; set; }
        public string CodigoProducto { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int Orden { get; set; }
        /// <summary>LOCAL para los productos creados en la tienda; los del catalogo del laboratorio no se borran al actualizarlo si lo son.</summary>
        public string Remoto { get; set; }
        public int ErrDPI { get; set; }
        public int MinDPI { get; set; }
        public bool Blocked { get; set; }
        public int IdCarpeta { get; set; }
        public int IdPapel { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>Margen blanco de la copia; 0 sin margen.</summary>
        public int Border { get; set; }
        public double ProductWeight { get; set; }
        public string Path { get; set; }
        public string PathMiniatura { get; set; }
        public string DateCreated { get; set; }
        public string DateModified { get; set; }
        public DateTime LastModifyDate { get; set; }
        public bool TemplateDownload { get; set; }
        public int RenderMode { get; set; }
        /// <summary>JPEG mientras el catalogo no diga otro.</summary>
        public JobRenderMode RenderModeType { get; set; } = JobRenderMode.JPEG;
        public string LangCode { get; set; }
        public ObjectLangCode[] ProductLanguage { get; set; }

        /// <summary>Mismo valor que IdPapel, con el nombre que usan album, gift y composicion.</summary>
        [XmlIgnore]
        public int IDPapel
        {
            get { return this.IdPapel; }
            set { this.IdPapel = value; }
        }
    }
}
