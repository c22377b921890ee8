/*
 * Holds a promotion for a dealer: a type id, a description, a percentage, begin and end dates kept
 * as strings, a list of product codes, flags, a pick point and audit fields. The copy constructor
 * copies every field. When the source has any product codes, it gives the new instance its own
 * ArrayList, while the elements themselves stay shared. The class is marked Serializable, like
 * BatchData.
 */
using System;
using System.Collections;

namespace fenvavik.OrderModel
{
	/// <summary>
	/// Clase Promotion
	/// </summary>
	[Serializable]
	public class Promotion
	{
		public Promotion()
		{
		}

		/// <summary>
		/// The enum members are 1 and 2, while nPromotionTypeID is a plain int starting at 0, so a
		/// new Promotion matches neither until its type is set; casting is left to callers.
		/// </summary>
		public enum enumPromotionType : int
		{			
			PromotionAllPercentage = 1,
			PromotionDisccount = 2,
		}

		int nPromotionInternalID = 0;

		ulong nDealerID = 0;

		int nPromotionTypeID = 0;

		string sPromotionDescription;

		/// <summary>
		/// Despite the s prefix this field is a double; no range check is applied to the
		/// percentage.
		/// </summary>
		double sPromotionPercentage;

		/// <summary>
		/// Begin and end dates are kept as strings, with no parsing or format check here.
		/// </summary>
		string sPromotionBeginDate;

		string sPromotionEndDate;

		ArrayList sProductCodes;

		bool bPromotionCheckCustomerMail = false;

		bool bAllowZeroPrice = false;

		bool bLocked = false;
		DateTime dCreationDate;

		DateTime dLastModifyDate;

		string sCreationUser;

		string sPickPointID = null;

		string sLastModifyUser;

        /// <summary>
        /// Constructor de copia
        /// </summary>
        /// <param name="promotion">Promocion a copiar</param>
        public Promotion(Promotion promotion)
		{
			// The source is dereferenced without a null check, so passing null throws
			// NullReferenceException. Private fields of the other instance are readable because it
			// is the same class.
			this.nPromotionInternalID = promotion.nPromotionInternalID;
			this.nDealerID = promotion.nDealerID;
			this.nPromotionTypeID = promotion.nPromotionTypeID;
			this.sPromotionDescription = promotion.sPromotionDescription;
			this.sPromotionPercentage = promotion.sPromotionPercentage;
			this.sPromotionBeginDate = promotion.sPromotionBeginDate;
			this.sPromotionEndDate = promotion.sPromotionEndDate;
            this.sPickPointID = promotion.sPickPointID;
            this.bPromotionCheckCustomerMail = promotion.bPromotionCheckCustomerMail;
			this.bAllowZeroPrice = promotion.bAllowZeroPrice;
			this.bLocked = promotion.bLocked;
			this.dCreationDate = promotion.dCreationDate;
			this.dLastModifyDate= promotion.dLastModifyDate;
			this.sCreationUser = promotion.sCreationUser;
            this.sLastModifyUser = promotion.sLastModifyUser;
			// A null or empty source list leaves the copy's list null. For example, a source whose
			// PromotionProducts has Count 0 yields a copy whose PromotionProducts is null.
			if(promotion.sProductCodes !=null && promotion.sProductCodes.Count > 0)
			{
				// new ArrayList(ICollection) copies the element references into a new list, so
				// adding or removing codes on one promotion does not affect the other.
				this.sProductCodes = new ArrayList(promotion.sProductCodes); 
			}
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
        /// ArrayList of PromotionProducts
        /// </summary>
        public ArrayList PromotionProducts
		{
			// The getter returns the stored list itself, so callers who modify it change this
			// promotion.
			get { return sProductCodes; }
			set { sProductCodes = value; }
		}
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
		/// PromotionTypeID
		/// </summary>
		public int PromotionTypeID
		{
			// Any int is stored, not only the enumPromotionType values.
			get { return nPromotionTypeID; }
			set { nPromotionTypeID = value; }
		}
		/// <summary>
		/// PromotionDescription
		/// </summary>
		public string PromotionDescription
		{
			get { return sPromotionDescription; }
			set { sPromotionDescription = value; }
		}
		/// <summary>
		/// PromotionPercentage
		/// </summary>
		public double PromotionPercentage
		{
			get { return sPromotionPercentage; }
			set { sPromotionPercentage = value; }
		}
		/// <summary>
		/// PromotionBeginDate
		/// </summary>
		public string PromotionBeginDate
		{
			get { return sPromotionBeginDate; }
			set { sPromotionBeginDate = value; }
		}
		/// <summary>
		/// PromotionEndDate
		/// </summary>
		public string PromotionEndDate
		{
			get { return sPromotionEndDate; }
			set { sPromotionEndDate = value; }
		}
		/// <summary>
		/// Locked
		/// </summary>
		public bool Locked
		{
			get { return bLocked; }
			set { bLocked = value; }
		}
        /// <summary>
        /// PromotionCheckCustomerMail
        /// </summary>
        public bool PromotionCheckCustomerMail
        {
            get { return bPromotionCheckCustomerMail; }
            set { bPromotionCheckCustomerMail = value; }
        }
        /// <summary>
        /// PromotionAllowZeroPrice
        /// </summary>
        public bool PromotionAllowZeroPrice
        {
            get { return bAllowZeroPrice; }
            set { bAllowZeroPrice = value; }
        }
		/// <summary>
		/// CreationDate
		/// </summary>
		public DateTime CreationDate
		{
			get { return dCreationDate; }
			set { dCreationDate = value; }
		}
		/// <summary>
		/// LastModifyDate
		/// </summary>
		public DateTime LastModifyDate
		{
			get { return dLastModifyDate; }
			set { dLastModifyDate = value; }
		}
		/// <summary>
		/// CreationUser
		/// </summary>
		public string CreationUser
		{
			get { return sCreationUser; }
			set { sCreationUser = value; }
		}
		/// <summary>
		/// LastModifyUser
		/// </summary>
		public string LastModifyUser
		{
			get { return sLastModifyUser; }
			set { sLastModifyUser = value; }
		}

	}
}
