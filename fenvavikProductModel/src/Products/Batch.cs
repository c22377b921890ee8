/*
 * Holds one batch record as a plain mutable object. Every property reads and writes its own
 * private field with no checks, so nothing ties BatchMinValue to BatchMaxValue or BatchMultiple,
 * and callers must set each needed value after construction.
 */
using System;


using System.Data.SqlClient;


namespace fenvavik.ProductModel.Products
{
    public class Batch
    {
        private int nBatchInternalID;
        private int nIdLaboratory;
        private int nIdLayout;
        private string sBatchName;
        private int nBatchMinValue;
        private int nBatchMaxValue;
        private int nBatchMultiple;
        private bool bBatchAutomatic;
        private int nBatchPrintMethod;
        private string sBatchRoute;
        private DateTime dCreationDate;
        private DateTime dLastModifyDate;
        private string sCreationUser;
        private string sLastModifyUser;

        /// <summary>
        /// Sets nothing, so until assigned the numeric fields are 0, BatchAutomatic is false, the
        /// strings are null and both dates are DateTime.MinValue.
        /// </summary>
        public Batch()
        {

        }

        public int BatchInternalID
        {
            get { return nBatchInternalID; }
            set { this.nBatchInternalID = value; }
        }

        public int IdLaboratory
        {
            get { return nIdLaboratory; }
            set { this.nIdLaboratory = value; }
        }

        public int IdLayout
        {
            get { return nIdLayout; }
            set { this.nIdLayout = value; }
        }

        public string BatchName
        {
            get { return sBatchName; }
            set { this.sBatchName = value; }
        }

        /// <summary>
        /// No check runs against BatchMaxValue, so a minimum larger than the maximum is stored as
        /// given.
        /// </summary>
        public int BatchMinValue
        {
            get { return nBatchMinValue; }
            set { this.nBatchMinValue = value; }
        }

        public int BatchMaxValue
        {
            get { return nBatchMaxValue; }
            set { this.nBatchMaxValue = value; }
        }

        /// <summary>
        /// Stored without validation; it stays 0 unless a caller sets it.
        /// </summary>
        public int BatchMultiple
        {
            get { return nBatchMultiple; }
            set { this.nBatchMultiple = value; }
        }

        public bool BatchAutomatic
        {
            get { return bBatchAutomatic; }
            set { this.bBatchAutomatic = value; }
        }

        public int BatchPrintMethod
        {
            get { return nBatchPrintMethod; }
            set { this.nBatchPrintMethod = value; }
        }

        public string BatchRoute
        {
            get { return sBatchRoute; }
            set { this.sBatchRoute = value; }
        }

        /// <summary>
        /// Neither date setter stamps the current time, so callers supply CreationDate and
        /// LastModifyDate themselves.
        /// </summary>
        public DateTime CreationDate
        {
            get { return dCreationDate; }
            set { this.dCreationDate = value; }
        }

        public DateTime LastModifyDate
        {
            get { return dLastModifyDate; }
            set { this.dLastModifyDate = value; }
        }

        /// <summary>
        /// User names are stored unvalidated and stay null until assigned.
        /// </summary>
        public string CreationUser
        {
            get { return sCreationUser; }
            set { this.sCreationUser = value; }
        }

        public string LastModifyUser
        {
            get { return sLastModifyUser; }
            set { this.sLastModifyUser = value; }
        }
    }
}
