/*
 * Looks up a dealer's bank record in the ODDEALERBANKDATA table and maps it into a Bank object.
 * findBankByDealerInternalID builds and runs the query through the database object held by
 * BaseControl, then passes the first result row to returnDataRegistry. returnDataRegistry fills
 * each property, replacing database nulls with 0 or an empty string.
 */
using System;
using fenvavik.ODBDManager.Bases;
using System.Data;
using fenvavik.OrderModel;
using fenvavik.utils.Database;

namespace fenvavik.ODBDManager.Banks
{
    /// <summary>
    /// Dealer bank information
    /// </summary>
    public class BankControl: BaseControl
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="bd">MYSQLDataBase</param>
        public BankControl(MYSQLDataBase bd)
            : base(bd) { }

        /// <summary>
        /// Same as the MySQL constructor, but for an Access database; either one is passed to
        /// BaseControl as the bd used for queries.
        /// </summary>
        public BankControl(AccessDatabase bd)
            : base(bd) { }


        /// <summary>
        /// Returns Bank Information associated to a dealer with  vnDealerInternalId as ID<br/>
        /// If there is no Bank associated to that Dealer returns null
        /// </summary>
        /// <param name="vnDealerInternalID">Dealer Internal ID</param>
        /// <returns>Bank</returns>
        public Bank findBankByDealerInternalID(ulong vnDealerInternalID)
        {
            // Declared outside the try so the catch block can include the query text in its error
            // message.
            string sSql = "";

            try
            {
                DataSet matrizResultado = new DataSet();
                
                // The ulong is written as plain digits, so 42 gives "SELECT * FROM
                // ODDEALERBANKDATA WHERE DealerID=42".
                sSql = " SELECT * FROM ODDEALERBANKDATA WHERE DealerID=" + vnDealerInternalID.ToString();
                                
                bd.DoQuery(sSql, matrizResultado);

                // If several rows match, only the first is mapped.
                if (matrizResultado.Tables[0].Rows.Count > 0)
                {
                    return returnDataRegistry(matrizResultado.Tables[0].Rows[0]);
                }
                else
                    return null;

            }

            catch (Exception ex)
            {
                // Any failure, including parse errors raised while mapping the row, is rethrown
                // with the method signature and SQL, keeping the original exception as inner.
                throw new Exception("public Bank findBankByDealerInternalID(ulong vnDealerInternalID):" + sSql, ex);
            }
        }

        /// <summary>
        /// Returns DataRow content into a asociated Bank object
        /// </summary>
        /// <param name="rRow">Current Datarow</param>
        /// <returns>Bank</returns>
        private Bank returnDataRegistry(DataRow rRow)
        {
            Bank poBank = new Bank();

            // Every column follows this pattern: a numeric value is converted with ToString then
            // Parse, so text that does not fit the target type throws.
            if (System.DBNull.Value != rRow["IdBankData"])
                poBank.IdBankData = int.Parse(rRow["IdBankData"].ToString());
            else
                poBank.IdBankData = 0;

            if (System.DBNull.Value != rRow["DealerID"])
                poBank.DealerID = ulong.Parse(rRow["DealerID"].ToString());
            else
                poBank.DealerID = 0;

            if (System.DBNull.Value != rRow["BankDataFuc"])
                poBank.BankDataFuc = rRow["BankDataFuc"].ToString();
            else
                poBank.BankDataFuc = "";

            if (System.DBNull.Value != rRow["BankDataTerminalCode"])
                poBank.BankDataTerminalCode = rRow["BankDataTerminalCode"].ToString();
            else
                poBank.BankDataTerminalCode = "";

            if (System.DBNull.Value != rRow["BankDataPassword"])
                poBank.BankDataPassword = rRow["BankDataPassword"].ToString();
            else
                poBank.BankDataPassword = "";

            if (System.DBNull.Value != rRow["BankDataType"])
                poBank.BankDataType = int.Parse(rRow["BankDataType"].ToString());
            else
                poBank.BankDataType = 0;

            if (System.DBNull.Value != rRow["BankDataAcquireBin"])
                poBank.BankDataAcquireBin = rRow["BankDataAcquireBin"].ToString();
            else
                poBank.BankDataAcquireBin = "";

            // Every property has been set by this point, using a default where the column was
            // null.
            return poBank;


        }
    }
}
