/*
 * Defines named failure kinds for database, file, directory, XML, product, price and list
 * operations. The enum carries no logic, only labels that other code can pass or compare.
 */
namespace fenvavik.OrderLabManager
{
    public enum ExceptionTypes
    {
        /// <summary>
        /// No values are set explicitly, so CantInsertProduct is 0 and each later member is one
        /// higher. Adding or reordering members shifts every number after it.
        /// </summary>
        CantInsertProduct,
        CantLoadLabData,
        DirectorySourceNotFound,
        CantCreateDirectory,
        CantDeleteDirectory,
        CantSaveFileOnDisc,
        CantCreateFileStream,
        CantSerializeFile,
        FileDontExist,
        CantGetDataFromProduct,
        CantConnectToBD,
        CantCloseBD,
        NoLabData,
        NoPaperData,
        CantGetPaperData,
        NoAdjustmentsData,
        CantGetAdjustmentsData,
        NoProductsData,
        CantGetProducts,
        CantDeleteProducts,
        CantRenumerateProducts,
        CantInsertList,
        CantUpdateProduct,
        CantRegenerateDescription,
        CantDeleteProductFromList,
        CantDeleteList,
        CantImportOldXML,
        CantExportOldXML,
        CantInsertPrecio,
        CantInsertProductInList,
        CantGetPrizes,
        CantGetProductsFromList,
        CantDuplicateList,
        CantUpdateList,
        CantExportXML,
        CantGetList
    }
}
