/*
 * Holds one country record (numeric ID, name and an extra price stored as a double) and is marked
 * serializable so instances can go through runtime serialization.
 */
using System;

namespace fenvavik.OrderModel
{
    [Serializable]
    public class Country
    {
        private int idCountry;
        private string strName;
        private double mCountryExtraPrice; 

        public Country(int idCountry, string strName, double mCountryExtraPrice)
        {
            this.idCountry = idCountry;
            this.strName = strName;
            this.mCountryExtraPrice = mCountryExtraPrice;
        }

        /// <summary>
        /// Leaves every field at its default (ID 0, name null, price 0.0) until the setters fill
        /// it.
        /// </summary>
        public Country()
        {

        }

        public int IDCountry
        {
            set { idCountry =value; }
            get { return idCountry; }
        }
        public string CountryName
        {
            set { strName =value; }
            get { return strName; }
        }

        public double CountryExtraPrice
        {
            set { mCountryExtraPrice = value; }
            get { return mCountryExtraPrice; }
        }
    }
}
