using System;
using fenvavik.ODBDManager.Bases;
using fenvavik.ProductModel;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.FolderStructs
{
	/// <summary>
	/// The catalog's folders (PRFOLDERSTRUCT). The transaction flags run the statement in a
	/// transaction of its own.
	/// </summary>
	public class FolderStructControl : BaseControl
	{
		public FolderStructControl(DataBaseConnection bd)
			: base(bd) { }

		public FolderStruct[] findAllFolderStructs()
		{
			return FindRows<FolderStruct>("SELECT * FROM PRFOLDERSTRUCT ORDER BY FolderOrder, IdFolder");
		}

		public bool isExistsFolderStruct(int idFolder)
		{
			return Convert.ToInt32(bd.DoScalar("SELECT COUNT(*) FROM PRFOLDERSTRUCT WHERE IdFolder = ?", idFolder)) > 0;
		}

		/// <summary>
		/// The path of the folder named like the member (the folder names follow enumFolderStruct);
		/// null when there is none.
		/// </summary>
		public string giveFolderPath(enumFolderStruct folder)
		{
			return (string)bd.DoScalar("SELECT FolderPath FROM PRFOLDERSTRUCT WHERE FolderName = ?", folder.ToString());
		}

		public void insertAccess(ref FolderStruct folder, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			folder.IdFolder = (int)InsertRow("PRFOLDERSTRUCT", "IdFolder", folder);
			if (transaction) bd.CommitTransaction();
		}

		public void modify(ref FolderStruct folder, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			UpdateRow("PRFOLDERSTRUCT", "IdFolder", folder);
			if (transaction) bd.CommitTransaction();
		}

		public void delete(ref FolderStruct folder, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			bd.DoCommand("DELETE FROM PRFOLDERSTRUCT WHERE IdFolder = ?", folder.IdFolder);
			if (transaction) bd.CommitTransaction();
		}
	}
}
