/*
 * Holds the batch type definitions and the product-to-batch relations, built from two data tables
 * and combined with another instance by Merge. Both arrays stay null when their table is null or
 * empty. Merge indexes this instance's entries by IdBatchType and IdProduct, lays the other
 * instance's entries over them according to two keep flags, and writes the arrays back only after
 * every step has succeeded.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Collections;
using System.Data;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    [Serializable()]
    public class ConfigBatchType
    {
        BatchType[] oBatch;
        BatchProduct[] oBatchProduct;

        public ConfigBatchType()
    {
    }

        /// <summary>
        /// No exception is caught here. A missing column, a DBNull value (whose text is empty) or
        /// text that Convert cannot parse, such as a BatchAutomatic value other than True or False,
        /// throws out of the constructor.
        /// </summary>
        public ConfigBatchType(DataTable dtBatchType, DataTable dtProductdtBatchType)
    {
        ArrayList arrBatch = new ArrayList();
        ArrayList arrProductBatch = new ArrayList();

        if (dtBatchType != null && dtBatchType.Rows.Count > 0)
        {
        BatchType oBatchType;
        foreach (DataRow row in dtBatchType.Rows)
        {
        oBatchType = new BatchType();
        oBatchType.Automatic = Convert.ToBoolean(row["BatchAutomatic"].ToString());
        oBatchType.IdBatchType = Convert.ToInt32(row["IdBatch"].ToString());
        oBatchType.IdLayout = Convert.ToInt32(row["IdLayout"].ToString());
        oBatchType.Multiplo = Convert.ToInt32(row["BatchMultiple"].ToString());
        oBatchType.Nombre = row["BatchName"].ToString();
        oBatchType.ValorMaximo = Convert.ToInt32(row["BatchMaxValue"].ToString());
        oBatchType.ValorMinimo = Convert.ToInt32(row["BatchMinValue"].ToString());

        arrBatch.Add(oBatchType);
        }
        }

        // The relation table's IdBatch is parsed with int.Parse, and CodigoProducto becomes the
        // product key used by Merge.
        if (dtProductdtBatchType != null && dtProductdtBatchType.Rows.Count > 0)
        {
        BatchProduct oBatchProd;
        foreach (DataRow row in dtProductdtBatchType.Rows)
        {
            oBatchProd = new BatchProduct();
            oBatchProd.IdBatchType = int.Parse(row["IdBatch"].ToString());
            oBatchProd.IdProduct = row["CodigoProducto"].ToString();
            arrProductBatch.Add(oBatchProd);
            }
        }

        if (arrBatch.Count > 0)
            oBatch = (BatchType[])arrBatch.ToArray(typeof(BatchType));
        if (arrProductBatch.Count > 0)
            oBatchProduct = (BatchProduct[])arrProductBatch.ToArray(typeof(BatchProduct));
    }

public BatchType[] BatchType { get { return oBatch; } set { oBatch = value; } }
    public BatchProduct[] BatchProduct { get { return oBatchProduct; } set { oBatchProduct = value; } }

    /// <summary>
    /// Returns false when configBatchType is null or on any exception; for example, two local
    /// entries with the same IdBatchType or IdProduct make Hashtable.Add throw. Since the fields
    /// are assigned only at the end, a failed merge leaves this instance unchanged.
    /// </summary>
    public bool Merge(ConfigBatchType configBatchType, bool mantenerBaches, bool manterRelacionProductosBaches)
    {
        Hashtable htBatchType = new Hashtable();
        Hashtable htProductToBatch = new Hashtable();

        try
        {
            if (configBatchType == null)
                return false;

            if (oBatch != null && oBatch.Length > 0)
                for (int i = 0; i < oBatch.Length; i++)
                {
                    htBatchType.Add(oBatch[i].IdBatchType, oBatch[i]);
                }

            if (oBatchProduct != null && oBatchProduct.Length > 0)
                for (int i = 0; i < oBatchProduct.Length; i++)
                {
                    htProductToBatch.Add(oBatchProduct[i].IdProduct, oBatchProduct[i]);
                }


            if (configBatchType.BatchType != null && configBatchType.BatchType.Length > 0)
                for (int i = 0; i < configBatchType.BatchType.Length; i++)
                {
                    // When mantenerBaches is true, the local definition for an existing id is
                    // kept; when false, the incoming one replaces it. Duplicates inside the
                    // incoming array follow the same rule against the first one added.
                    if (!htBatchType.ContainsKey(configBatchType.BatchType[i].IdBatchType))
                    {
                        htBatchType.Add(configBatchType.BatchType[i].IdBatchType, configBatchType.BatchType[i]);
                    }
                    else if (!mantenerBaches)
                    {
                        htBatchType[configBatchType.BatchType[i].IdBatchType] = configBatchType.BatchType[i];
                    }
                    
                }

            if (configBatchType.BatchProduct != null && configBatchType.BatchProduct.Length > 0)
                for (int i = 0; i < configBatchType.BatchProduct.Length; i++)
                {
                    // A product keeps at most one batch relation, and
                    // manterRelacionProductosBaches decides whether the local or the incoming
                    // relation survives.
                    if (!htProductToBatch.ContainsKey(configBatchType.BatchProduct[i].IdProduct))
                    {
                        htProductToBatch.Add(configBatchType.BatchProduct[i].IdProduct, configBatchType.BatchProduct[i]);
                    }
                    else if (!manterRelacionProductosBaches)
                    {
                        htProductToBatch[configBatchType.BatchProduct[i].IdProduct] = configBatchType.BatchProduct[i];
                    }
                }

            // The Count guards mean an empty result never overwrites the arrays. The rebuilt order
            // follows the Hashtable and is unspecified, and entries taken from configBatchType are
            // shared by reference, not copied.
            if (htProductToBatch.Count > 0) {
                ArrayList arr = new ArrayList();
                arr.AddRange(htProductToBatch.Values);
                this.oBatchProduct = (BatchProduct[])arr.ToArray(typeof(BatchProduct));
            }

            if (htBatchType.Count > 0) {
                ArrayList arr = new ArrayList();
                arr.AddRange(htBatchType.Values);
                this.oBatch = (BatchType[])arr.ToArray(typeof(BatchType));
            }

            return true;

        }
        catch (Exception e) {
            string msg = e.Message;
            return false;
        }

    }
}
}
