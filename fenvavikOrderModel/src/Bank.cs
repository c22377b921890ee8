/*
 * Holds one bank-data record linked to a dealer: an integer id, a dealer identifier, four strings
 * and an integer type, each exposed by a get/set property that stores the value as given, with no
 * validation or conversion.
 */
namespace fenvavik.OrderModel
{
	/// <summary>
	/// Bank
	/// </summary>
	public class Bank
	{
        public Bank()
        {

        }

        /// <summary>
        /// Numeric fields start at 0 and string fields at null until their setters run.
        /// </summary>
        int nIdBankData = 0;
		ulong nDealerInternalID = 0;
		string sBankDataFuc;
		string sBankDataTerminalCode;
		string sBankDataAcquireBin;
		string sBankDataPassword;
        int nBankDataType = 0;
		
		public int IdBankData
		{
			get { return nIdBankData; }
			set { nIdBankData = value; }
		}
		
		/// <summary>
		/// DealerInternalID
		/// </summary>
		public ulong DealerID
		{
			// The public name DealerID reads and writes the field nDealerInternalID; there is no
			// separate dealer field.
			get { return nDealerInternalID; }
			set { nDealerInternalID = value; }
		}
		/// <summary>
		/// BankDataFuc
		/// </summary>
		public string BankDataFuc
		{
			get { return sBankDataFuc; }
			set { sBankDataFuc = value; }
		}
		/// <summary>
		/// BankDataTerminalCode
		/// </summary>
		public string BankDataTerminalCode
		{
			get { return sBankDataTerminalCode; }
			set { sBankDataTerminalCode = value; }
		}
		/// <summary>
		/// BankDataAcquireBin
		/// </summary>
		public string BankDataAcquireBin
		{
			get { return sBankDataAcquireBin; }
			set { sBankDataAcquireBin= value; }
		}
		/// <summary>
		/// BankDataPassword
		/// </summary>
		public string BankDataPassword
		{
			get { return sBankDataPassword; }
			set { sBankDataPassword = value; }
        }

        /// <summary>
        /// BankDataType
        /// </summary>
        public int BankDataType
        {
            get { return nBankDataType; }
            set { nBankDataType = value; }
        }
        
    }
}
