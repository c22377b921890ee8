/*
 * Holds one pairing of an integer batch type id with a string product id, exposed through plain
 * get/set properties.
 */
namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
  public class BatchProduct
  {
    public BatchProduct() { }

    private int _iIdBatchType;
    public int IdBatchType 
    {
      get { return _iIdBatchType; }
      set { _iIdBatchType = value; }
    }
    
    private string _iIdProduct;
    public string IdProduct
    {
      get { return _iIdProduct; }
      set { _iIdProduct = value; }
    }
  }
}
