/*
 * Five kinds of data-access failure: missing rows and failed load, insert, modify or delete.
 */
namespace fenvavik.PRBDManager.Exceptions
{
    public enum ExceptionTypes
    {
        RowsNotFound,
        CantLoadData,
        CantInsertData,
        CantModifyData,
        CantDeleteData
    }
}
