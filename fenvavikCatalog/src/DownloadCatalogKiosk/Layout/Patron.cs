/*
 * Defines four layout options, declared in order with no explicit values.
 */
namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    public enum Patron
    {
        IdBatch_NameBatch,
        IdBatch_NameProduct_Paper,
        List_DealerNumber,
        IdBatch_NameBatch_Paper,
    }
}
