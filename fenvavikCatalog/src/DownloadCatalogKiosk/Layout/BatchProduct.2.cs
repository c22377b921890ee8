/*
 * Pairs a product code with the id of its batch type. ConfigBatchType builds these from table
 * rows, and its Merge keys them by IdProduct, so one product maps to one batch.
 */
namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    public class BatchProduct
    {
        private int _iIdBatchType;
        private string _iIdProduct;

        public int IdBatchType
        {
            get
            {
                return _iIdBatchType;
            }
            set
            {
                _iIdBatchType = value;
            }
        }

        public string IdProduct
        {
            get
            {
                return _iIdProduct;
            }
            set
            {
                _iIdProduct = value;
            }
        }
    }
}
