using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Reflection;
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

        /// <summary>
        /// Lee del catalogo del laboratorio un producto por cada fila de dtTipo (tabla Print,
        /// Album, Gift o Composition), en el mismo orden: la fila i da el producto i. Los datos
        /// comunes vienen de la fila de dtProducto con el mismo CodigoProducto; una columna de
        /// dtTipo con el nombre de una propiedad del producto la rellena. Un codigo sin fila en
        /// dtProducto va a arBadProductos y uno sin fila en dtPrecios a arBadPrecios.
        /// </summary>
        protected static T[] interpretarCatalogo<T>(DataTable dtProducto, DataTable dtTipo, DataTable dtPrecios,
            ref ArrayList arBadProductos, ref ArrayList arBadPrecios, string labName, int workType) where T : Product, new()
        {
            T[] productos = new T[dtTipo.Rows.Count];
            for (int i = 0; i < dtTipo.Rows.Count; i++)
            {
                DataRow row = dtTipo.Rows[i];
                T p = new T();
                foreach (PropertyInfo prop in typeof(T).GetProperties())
                {
                    if (prop.CanWrite && (prop.PropertyType.IsPrimitive || prop.PropertyType == typeof(string))
                        && dtTipo.Columns.Contains(prop.Name) && row[prop.Name] != DBNull.Value)
                        prop.SetValue(p, Convert.ChangeType(row[prop.Name], prop.PropertyType, CultureInfo.InvariantCulture), null);
                }
                p.CodigoProducto = row["CodigoProducto"].ToString();
                p.iWorkType = workType;
                p.WorkType = ((enumWorkTypes)workType).ToString().ToUpper();
                p.Orden = i + 1;
                p.NivelOptimizacion = 100;
                p.Blocked = false;
                p.Remoto = labName;
                if (dtTipo.Columns.Contains("PathThumbnail"))
                    p.PathMiniatura = row["PathThumbnail"].ToString();
                if (dtTipo.Columns.Contains("Modified"))
                    p.DateModified = row["Modified"].ToString();

                DataRow[] prod = dtProducto.Select("CodigoProducto='" + p.CodigoProducto.Replace("'", "''") + "'");
                if (prod.Length == 0)
                    arBadProductos.Add(p.CodigoProducto);
                else
                {
                    p.CodigoFacturacion = prod[0]["CodigoFacturacion"].ToString();
                    p.Nombre = prod[0]["Nombre"].ToString();
                    p.Descripcion = prod[0]["Descripcion"].ToString();
                    p.ErrDPI = int.Parse(prod[0]["ErrDPI"].ToString());
                    p.MinDPI = int.Parse(prod[0]["MinDPI"].ToString());
                }
                if (dtPrecios == null || dtPrecios.Select("CodigoProducto='" + p.CodigoProducto.Replace("'", "''") + "'").Length == 0)
                    arBadPrecios.Add(p.CodigoProducto);
                productos[i] = p;
            }
            return productos;
        }
    }
}
