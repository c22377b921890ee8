/*
 * Carries the payment details of one payer as plain strings: bank account data, credit card data,
 * and payback card and coupon numbers. Alongside these it keeps an internal ID and creation and
 * last-change stamps, each made of a date and a user. Every property reads and writes its backing
 * field with no validation or formatting, so values are stored exactly as given. The copy
 * constructor duplicates another instance field by field.
 */
using System;
using System.Xml.Serialization;

namespace fenvavik.OrderModel
{
	public class PaymentData
	{
		private int	mPaymentDataInternalId;
		
		/// <summary>
		/// These stay at DateTime.MinValue until set, since nothing in this class assigns them.
		/// </summary>
		private DateTime mCreationDate ;
		private DateTime mLastModifyDate ;
		private string	 mCreationUser;
		private string   mLastModifyUser;

		private string	mRefNumber;
		private string	mAccountNumber;
		private string	mAccountHolder;
		private string	mAccountBankName;
		private string	mAccountBankCode;
		private string	mCreditCardNumber;
		private string	mCreditCardHolder;
		/// <summary>
		/// Kept as a string, so its format is whatever the caller supplies.
		/// </summary>
		private string	mCreditCardExpDate;
		private string	mCreditCardCCV;
        private string mPaybackCardNumber;
        private string mPaybackCouponNumber;
		public int PaymentDataInternalID
		{
			get { return mPaymentDataInternalId; }
			set { mPaymentDataInternalId = value; }
		}
		public DateTime CreationDate
		{
			get { return mCreationDate; }
			set { mCreationDate = value; }
		}
		public DateTime LastModifyDate
		{
			get { return mLastModifyDate; }
			set { mLastModifyDate = value; }
		}
		public string CreationUser
		{
			get { return mCreationUser; }
			set { mCreationUser = value; }
		}
		public string LastModifyUser
		{
			get { return mLastModifyUser; }
			set { mLastModifyUser = value; }
		}
		public string RefNumber
		{
			get { return mRefNumber; }
			set { mRefNumber = value; }
		}
		public string AccountNumber
		{
			get { return mAccountNumber; }
			set { mAccountNumber = value; }
		}
		public string AccountHolder
		{
			get { return mAccountHolder; }
			set { mAccountHolder = value; }
		}
		public string AccountBankName
		{
			get { return mAccountBankName; }
			set { mAccountBankName = value; }
		}
		public string AccountBankCode
		{
			get { return mAccountBankCode; }
			set { mAccountBankCode = value; }
		}
		public string CreditCardNumber
		{
			get { return mCreditCardNumber; }
			set { mCreditCardNumber = value; }
		}
		public string CreditCardHolder
		{
			get { return mCreditCardHolder; }
			set { mCreditCardHolder = value; }
		}
		public string CreditCardExpDate
		{
			get { return mCreditCardExpDate; }
			set { mCreditCardExpDate = value; }
		}
		public string CreditCardCCV
		{
			get { return mCreditCardCCV; }
			set { mCreditCardCCV = value; }
		}
        public string PaybackCardNumber
        {
            get { return this.mPaybackCardNumber; }
            set { this.mPaybackCardNumber = value; }
        }
        public string PaybackCouponNumber
        {
            get { return this.mPaybackCouponNumber; }
            set { this.mPaybackCouponNumber = value; }
        }
		public PaymentData()
		{
		}

		/// <summary>
		/// Copies every field of pay. The strings are shared references, which is harmless because
		/// .NET strings are immutable. A null pay gives an empty instance with a zero ID, null
		/// strings and DateTime.MinValue dates.
		/// </summary>
		public PaymentData(PaymentData pay)
		{
			if (pay!=null)
			{
				AccountBankCode = pay.AccountBankCode;
				AccountBankName = pay.AccountBankName;
				AccountHolder = pay.AccountHolder;
				AccountNumber = pay.AccountNumber;
				// The card fields are copied through their backing fields and the rest through
				// properties. Since every accessor is a plain field read or write, both routes
				// give the same result.
				mCreditCardCCV = pay.mCreditCardCCV;
				mCreditCardExpDate = pay.mCreditCardExpDate;
				mCreditCardHolder = pay.mCreditCardHolder;
				mCreditCardNumber = pay.mCreditCardNumber;
				CreationDate = pay.CreationDate;
				CreationUser = pay.CreationUser;
				LastModifyDate = pay.LastModifyDate;
				LastModifyUser = pay.LastModifyUser;
				RefNumber = pay.RefNumber;
				PaymentDataInternalID = pay.PaymentDataInternalID;
                PaybackCardNumber = pay.PaybackCardNumber;
                PaybackCouponNumber = pay.PaybackCouponNumber;
			}			
		}
	}
}
