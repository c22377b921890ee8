using System;
using System.Data;

namespace fenvavik.ProductModel.DataSets
{
    /// <summary>
    /// Textos de los objetos del catalogo por idioma, guardados con MultiLanguage.
    /// </summary>
    public class MultiLangDS : DataSet
    {
        public MultiLangDS()
        {
            this.DataSetName = "MultiLangDS";
        }
    }
}
