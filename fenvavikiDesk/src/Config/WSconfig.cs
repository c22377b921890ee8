/*
 * Holds the web service endpoint URLs for orders, customers, products, management and the updater,
 * plus a call timeout. The URLs start empty and the timeout starts from a shared constant.
 * ToString lists every public property by reflection between rules of asterisks.
 */
using System.Xml.Serialization;

namespace fenvavik.iDesk
{
	public class WSconfig
	{
        private string mOrderServicesUrl = "";
        private string mCustomerServicesUrl = "";
        private string mProductServicesUrl = "";
        private string mManagementServicesUrl = "";
        private string mUpdaterServicesUrl = "";

        /// <summary>
        /// The setter below accepts any int, zero or negative included, with no range check.
        /// </summary>
        private int wsTimeOut = Common.Constants.iDeskConstants.IDESK_WS_DEFAULT_TIMEOUT;  //default = 1 minute
	
		public WSconfig()
		{
            
		}

        public string ProductServicesUrl
        {
            set { this.mProductServicesUrl = value; }
            get { return this.mProductServicesUrl; }
        }
        
        public string OrderServicesUrl
        {
            set { this.mOrderServicesUrl = value; }
            get { return this.mOrderServicesUrl; }
        }
        
        public string CustomerServicesUrl
        {
            set { this.mCustomerServicesUrl = value; }
            get { return this.mCustomerServicesUrl; }
        }

        public string ManagementServicesUrl
        {
            set { this.mManagementServicesUrl = value; }
            get { return this.mManagementServicesUrl; }
        }

        public string UpdaterServicesUrl
        {
            set { this.mUpdaterServicesUrl = value; }
            get { return this.mUpdaterServicesUrl; }
        }

        public int WSTimeOut
        {
            set { this.wsTimeOut = value; }
            get { return this.wsTimeOut; }
        }

        /// <summary>
        /// Return a string representation of the current object.
        /// </summary>
        public override string ToString()
        {
            string result = "WSConfig";
            try
            {
                result = "**************** WSConfig ***************\r\n";

                // Each property becomes one "Name: value" line; a null value prints NULL, while an
                // empty URL shows as nothing after the colon.
                foreach (System.Reflection.PropertyInfo prop in this.GetType().GetProperties())
                {
                    if (prop.GetValue(this, null) != null)
                    {
                        result = result + prop.Name + ": " + prop.GetValue(this, null).ToString();
                    }
                    else
                    {
                        result = result + prop.Name + ": NULL";
                    }
                    result += "\r\n";
                }
                result += "*******************************************";
            }
            catch
            {
            }
            // If reflection or a getter throws, the empty catch keeps the partial text, which then
            // lacks the closing rule.
            return result;
        }
    }
}
