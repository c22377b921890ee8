using fenvavik.ODBDManager.Bases;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Materials
{
	/// <summary>
	/// Which materials (cliparts, textures) have been downloaded (PRMATERIALS).
	/// </summary>
	public class MaterialControl : BaseControl
	{
		public MaterialControl(DataBaseConnection bd)
			: base(bd) { }

		public void markAsDownloadByMaterialID(uint materialID, bool downloaded, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			if (bd.DoCommand("UPDATE PRMATERIALS SET Downloaded = ? WHERE MaterialID = ?", downloaded, materialID) == 0)
				bd.DoCommand("INSERT INTO PRMATERIALS (MaterialID, Downloaded) VALUES (?, ?)", materialID, downloaded);
			if (transaction) bd.CommitTransaction();
		}
	}
}
