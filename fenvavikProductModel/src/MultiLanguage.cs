/*
 * Loads translated names and descriptions from a file and gives each product copies of the entries
 * whose IDObject equals its IDProducto. loadLanguage must run before the private fill step, which
 * reads the obj array that loadLanguage sets. saveLanguage passes the whole instance to
 * ConfigManager to write.
 */
using fenvavik.ProductModel.Products;
using fenvavik.ProductModel.DataSets;
using fenvavik.utils;

namespace fenvavik.ProductModel
{
    public class MultiLanguage
    {        
        public ObjectLangCode[] folders;
        public ObjectLangCode[] products;
        public ObjectLangCode[] obj;
        public MultiLangDS ds = new MultiLangDS();
        public MultiLanguage()
        {
        }
        /// <summary>
        /// Fills prints, albums, compositions and gifts in that order, then returns true.
        /// </summary>
        public bool loadLanguage(string strPath, ref Album[] albums, ref Print[] prints, ref Composition[] comp, ref Gift[] gifts)
        {
            
            this.obj = (ObjectLangCode[])ConfigManager.Load(strPath, typeof(ObjectLangCode[]));                        
            this.TranslateAndFillProducts(prints);
            this.TranslateAndFillProducts(albums);
            this.TranslateAndFillProducts(comp);
            this.TranslateAndFillProducts(gifts);
            return true;
        }          
        private void TranslateAndFillProducts(fenvavik.ProductModel.Products.Product[] p)
        {
            // A null product array is skipped, so any of the four lists may be absent.
            if(p == null)
                return;            
            int cant = 0;
            int j = 0;            
            // Two passes per product: the first counts matches to size the array exactly, the
            // second copies them. With three entries carrying IDObject 7, product 7 gets an array
            // of length three; a product with no match gets an empty array.
            for(int i = 0; i < p.Length; i++)
            {                
                for (int k = 0; k < this.obj.Length; k++)
                {                                         
                    if (this.obj[k].IDObject == p[i].IDProducto)
                        cant++;   
                }                                
                p[i].ProductLanguage = new ObjectLangCode[cant];
                for (int k = 0; k < this.obj.Length; k++)
                {                    
                    if (this.obj[k].IDObject == p[i].IDProducto)
                    {
                        // Each match is copied into a new ObjectLangCode, so products do not share
                        // instances with obj.
                        p[i].ProductLanguage[j] = new ObjectLangCode();
                        p[i].ProductLanguage[j].IDObject = p[i].IDProducto;
                        p[i].ProductLanguage[j].LangCode = this.obj[k].LangCode;
                        p[i].ProductLanguage[j].LangDescripcion = this.obj[k].LangDescripcion;
                        p[i].ProductLanguage[j].LangDescripcionDetallada = this.obj[k].LangDescripcionDetallada;
                        p[i].ProductLanguage[j].LangNombre = this.obj[k].LangNombre;
                        j++;
                    }
                }
                // Resetting the index and count keeps one product's matches from shifting or
                // enlarging the next product's array.
                j = 0;
                cant = 0;
            }                        
        }
        //Saves the current Language to a file.
        public void saveLanguage(string strPath)
        {            
            ConfigManager.Save(strPath,this);                        
        }                   
    }
}
