using fenvavik.ODBDManager.Bases;
using fenvavik.utils.Database;
using fenvavik.ProductModel.Material;

namespace fenvavik.PRBDManager.Materials
{
	/// <summary>
	/// Which materials (cliparts, textures) have been downloaded (PRMATERIALS).
	/// </summary>
	public class MaterialControl : BaseControl
	{
		public MaterialControl(DataBaseConnection bd)
			: base(bd) { }

		/// <summary>
		/// Every material of the table, with whether it has been downloaded.
		/// </summary>
		public Material[] findAllMaterials()
		{
			return FindRows<Material>("SELECT MaterialID, Downloaded AS MaterialDownloaded, MaterialName, MaterialFolderPath, MaterialZipPath, MaterialIconPath, MaterialForceDownload, MaterialMode, MaterialLanguageVariable FROM PRMATERIALS ORDER BY MaterialID");
		}

		public void markAsDownloadByMaterialID(uint materialID, bool downloaded, bool transaction)
		{
			if (transaction) bd.BeginTransaction();
			if (bd.DoCommand("UPDATE PRMATERIALS SET Downloaded = ? WHERE MaterialID = ?", downloaded, materialID) == 0)
				bd.DoCommand("INSERT INTO PRMATERIALS (MaterialID, Downloaded) VALUES (?, ?)", materialID, downloaded);
			if (transaction) bd.CommitTransaction();
		}
	}
}
