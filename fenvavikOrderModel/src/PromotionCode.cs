using System;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Summary description for PromotionCode.
	/// </summary>
	[Serializable]
	public class PromotionCode
	{
		public PromotionCode()
		{
		}

		int nPromotionInternalID = 0;

		ulong nDealerID = 0;

		string sPromotionCode;

		string sCodeEndDate;

		/// <summary>
		/// Both usage counters start at zero; nothing here relates one to the other or stops either
		/// going negative.
		/// </summary>
		int nPromotionCodeTimesUsed = 0;

		int nPromotionCodeUsed = 0;

		string sPickPointID = null;

		/// <summary>
		/// Held as a single string here, unlike the ArrayList of product codes on Promotion, so any
		/// conversion between the two is up to the caller.
		/// </summary>
		string sProductCodes = null;

        /// <summary>
        /// PromotionInternalID
        /// </summary>
        public int PromotionInternalID
		{
			get { return nPromotionInternalID; }
			set { nPromotionInternalID = value; }
		}
		/// <summary>
		/// DealerID
		/// </summary>
		public ulong DealerID
		{
			get { return nDealerID; }
			set { nDealerID = value; }
		}
		/// <summary>
		/// PromotionCode
		/// </summary>
		public string PromotionCodeID
		{
			// Exposed as PromotionCodeID while the field is sPromotionCode.
			get { return sPromotionCode; }
			set { sPromotionCode = value; }
		}
		/// <summary>
		/// CodeEndDate
		/// </summary>
		public string CodeEndDate
		{
			// Kept as a string; the date is not parsed or compared here.
			get { return sCodeEndDate; }
			set { sCodeEndDate = value; }
		}
		/// <summary>
		/// PromotionCodeTimesUsed
		/// </summary>
		public int PromotionCodeTimesUsed
		{
			get { return nPromotionCodeTimesUsed; }
			set { nPromotionCodeTimesUsed = value; }
		}
		/// <summary>
		/// PromotionCodeUsed
		/// </summary>
		public int PromotionCodeUsed
		{
			get { return nPromotionCodeUsed; }
			set { nPromotionCodeUsed = value; }
		}

        /// <summary>
        /// PickPoint al que pertenece la promo
        /// </summary>
        public string PickPointID
        {
            get { return sPickPointID; }
            set { sPickPointID = value; }
        }
        /// <summary>
        /// PromotionProducts
        /// </summary>
        public string PromotionProducts
		{
			get { return sProductCodes; }
			set { sProductCodes = value; }
		}
	}
}
