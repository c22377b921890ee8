/*
 * Holds batch types and product-to-batch assignments as two arrays, built from two DataTables or
 * loaded by serialization. Merge folds another instance into this one. Batch types are keyed by
 * IdBatchType and assignments by IdProduct, and the two flags decide whether existing local
 * entries win over incoming ones. Either array stays null when there is nothing to fill it.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
using System.Windows.Forms;
using fenvavik.Catalog.DownloadCatalogKiosk.Layout;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
	[System.Serializable]
	public class ConfigBatchType
	{
		/// <summary>
		/// Null until a non-empty table, a setter or Merge provides entries, so readers must check
		/// for null as well as empty.
		/// </summary>
		BatchType[] oBatch;
		BatchProduct[] oBatchProduct;		
		
		public ConfigBatchType()
		{
		}

		/// <summary>
		/// Conversion errors are not caught and escape the constructor. A DBNull cell turns into
		/// "", which Convert.ToInt32 rejects, and BatchAutomatic must read "True" or "False",
		/// because "1" throws.
		/// </summary>
		public ConfigBatchType(DataTable dtBatchType, DataTable dtProductdtBatchType)
		{
			ArrayList alBatchType = new ArrayList();
			ArrayList alproductBacthType =	new ArrayList();
			BatchType bacthOb;

			//construyo lista de baches
			if(dtBatchType != null && dtBatchType.Rows.Count>0)
			{				
				foreach(DataRow l in dtBatchType.Rows)
				{
					bacthOb = new BatchType();
					bacthOb.Automatic = Convert.ToBoolean(l["BatchAutomatic"].ToString());
					bacthOb.IdBatchType = Convert.ToInt32(l["IdBatch"].ToString());
					bacthOb.IdLayout = Convert.ToInt32(l["IdLayout"].ToString());
					bacthOb.Multiplo = Convert.ToInt32(l["BatchMultiple"].ToString());
					bacthOb.Nombre = l["BatchName"].ToString();
					bacthOb.ValorMaximo = Convert.ToInt32(l["BatchMaxValue"].ToString());
					bacthOb.ValorMinimo = Convert.ToInt32(l["BatchMinValue"].ToString());
					alBatchType.Add(bacthOb);
				}
			}

			BatchProduct productoBatch;

			if (dtProductdtBatchType != null && dtProductdtBatchType.Rows.Count  >0)
			{
				foreach (DataRow p in dtProductdtBatchType.Rows)
				{
					productoBatch = new BatchProduct();
					productoBatch.IdBatchType = int.Parse(p["IdBatch"].ToString());
					productoBatch.IdProduct = p["CodigoProducto"].ToString();

					alproductBacthType.Add(productoBatch);
				}
			}

			// An empty table leaves the array null rather than zero-length, which is what Merge
			// and the properties then see.
			if (alBatchType.Count > 0)
			{
				oBatch =(BatchType[])alBatchType.ToArray(typeof(BatchType));
			}
			if (alproductBacthType.Count > 0 )
			{
				oBatchProduct = (BatchProduct[]) alproductBacthType.ToArray(typeof(BatchProduct));
			}
		}

		public BatchType[] BatchType
		{ 
			get 
			{
				return oBatch;				
			}
			set 
			{ 
				oBatch = value; 
			}
		}
		
		public BatchProduct[] BatchProduct
		{ 
			get 
			{
				return oBatchProduct;				
			}
			set 
			{ 
				oBatchProduct = value; 
			}
		}

		/// <summary>
		/// Returns false for a null argument or any exception, for example duplicate ids already in
		/// this instance. Both arrays are reassigned only in the last step, so a failure leaves
		/// them unchanged.
		/// </summary>
		public bool Merge(ConfigBatchType configBatchType, bool mantenerBaches, bool manterRelacionProductosBaches)
		{
			Hashtable batchTypeHash= new Hashtable();
			Hashtable bacthProductTypeHash = new Hashtable();
			try
			{
				if(configBatchType == null)
				{
					return false;
				}

				// 1. Parsear manualConfigBatchType -> Hasher Actual
				if(this.oBatch != null && this.oBatch.Length>0)
				{
					for(int i=0; i<this.oBatch.Length; i++)
					{
						batchTypeHash.Add(this.oBatch[i].IdBatchType, this.oBatch[i]);
					}
				}
				if(this.oBatchProduct != null && this.oBatchProduct.Length>0)
				{
					for(int i=0; i<this.oBatchProduct.Length; i++)
					{
						// Keying by product means each product ends up assigned to exactly one
						// batch type.
						bacthProductTypeHash.Add(this.oBatchProduct[i].IdProduct, this.oBatchProduct[i]);
					}
				}

				// 2. Parsear configBatchType que esperamos que sea el que viene del server ->HasherNew
				if(configBatchType.BatchType != null && configBatchType.BatchType.Length>0)
				{
					for(int i=0; i<configBatchType.BatchType.Length; i++)
					{
						// Example: local batch 5 named A and incoming batch 5 named B keep A when
						// mantenerBaches is true and take B when it is false. An incoming batch 7
						// is always added.
						if(!batchTypeHash.ContainsKey(configBatchType.BatchType[i].IdBatchType))
						{
							batchTypeHash.Add(configBatchType.BatchType[i].IdBatchType, configBatchType.BatchType[i]);
						}
						else
						{
							if(!mantenerBaches)
							{
								batchTypeHash[configBatchType.BatchType[i].IdBatchType] = configBatchType.BatchType[i];
							}
						}
					}
				}
				if(configBatchType.BatchProduct != null && configBatchType.BatchProduct.Length>0)
				{
					for(int i=0; i<configBatchType.BatchProduct.Length; i++)
					{
						if(!bacthProductTypeHash.ContainsKey(configBatchType.BatchProduct[i].IdProduct))
						{
							bacthProductTypeHash.Add(configBatchType.BatchProduct[i].IdProduct, configBatchType.BatchProduct[i]);
						}
						else
						{
							if(!manterRelacionProductosBaches)
							{
								bacthProductTypeHash[configBatchType.BatchProduct[i].IdProduct] = configBatchType.BatchProduct[i];
							}
						}
					}
				}

				// 3. ActualizarformConfig con HasherNew.
				if(bacthProductTypeHash.Count>0)
				{
					// Values come out of the Hashtable in no defined order, so array order can
					// change after every merge.
					ArrayList manualBacthProductTypeArray = new ArrayList();
					manualBacthProductTypeArray.AddRange(bacthProductTypeHash.Values);
					this.oBatchProduct = (BatchProduct[]) manualBacthProductTypeArray.ToArray(typeof(BatchProduct));
				}

				if(batchTypeHash.Count>0)
				{
					ArrayList manualBacthTypeArray = new ArrayList();
					manualBacthTypeArray.AddRange(batchTypeHash.Values);
					this.oBatch = (BatchType[]) manualBacthTypeArray.ToArray(typeof(BatchType));
				}
				return true;
				
			}
			catch(Exception e)
			{
				string i = e.Message;
				return false;
			}
		}
	}
}
