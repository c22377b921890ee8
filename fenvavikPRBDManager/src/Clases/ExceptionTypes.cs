/*
 * Error codes for failed operations on products, lists, prices, lab, paper and adjustment data,
 * the database connection, disk files and directories, and XML import and export. The names each
 * give one cause.
 */
namespace fenvavik.PRBDManager.Clases
{
    public enum ExceptionTypes
    {
        /// <summary>
        /// Values are implicit, starting at 0 and rising by one in declared order. Inserting or
        /// reordering members renumbers every later code and makes the trailing numbers wrong.
        /// </summary>
        CantInsertProduct,	//0
        CantLoadLabData,	//1
        DirectorySourceNotFound,	//2
        CantCreateDirectory,	//3
        CantDeleteDirectory,	//4
        CantSaveFileOnDisc,	//5
        CantCreateFileStream,	//6
        CantSerializeFile,	//7
        FileDontExist,	//8
        CantGetDataFromProduct,	//9
        CantConnectToBD,	//10
        CantCloseBD,	//11
        NoLabData,		//12
        NoPaperData,		//13
        CantGetPaperData,	//14
        NoAdjustmentsData,		//15
        CantGetAdjustmentsData,	//16
        NoProductsData,		//17
        CantGetProducts,	//18
        CantDeleteProducts,	//19
        CantRenumerateProducts,	//20
        CantInsertList,		//21
        CantUpdateProduct,	//22
        CantRegenerateDescription,	//23
        CantDeleteProductFromList,	//24
        CantDeleteList,		//25
        CantImportOldXML,	//26
        CantExportOldXML,	//27
        CantInsertPrecio,	//28
        CantInsertProductInList,	//29
        CantGetPrizes,		//30
        CantGetProductsFromList,	//31
        CantDuplicateList,		//32
        CantUpdateList,		//33
        CantExportXML,		//34
        CantGetList,			//35
    }
}
