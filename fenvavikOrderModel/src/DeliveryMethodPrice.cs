/*
 * Holds one delivery price entry as a mutable object: a delivery ID, a price entry ID, an integer
 * From/To pair, a price value, an area ID and a free-cost amount. Each is exposed through a plain
 * get/set property with no checks. Instances are either built empty and filled through the
 * properties, or cloned from another instance with the copy constructor.
 */
using System;
using System.Xml.Serialization;

namespace fenvavik.OrderModel
{
    /// <summary>
    /// Marks the type for runtime serialization, which works on the private fields rather than on
    /// the properties.
    /// </summary>
    [Serializable]
    public class DeliveryMethodPrice
    {
        private int mDeliveryID;
        private int mDeliveryPriceID;
        private int mDeliveryPriceFrom;
        private int mDeliveryPriceTo;
        private double mDeliveryPriceValue;
        private int mDeliveryPriceArea;
        private string[] strPostalCodes;
        private double mDeliveryFreeCost;

        /// <summary>
        /// Copies only the delivery ID, price ID, From/To bounds and price value, so area ID and
        /// free cost keep their default of zero in the copy. A null argument yields an instance
        /// with every field at its default.
        /// </summary>
        public DeliveryMethodPrice(DeliveryMethodPrice deliveryMethodPrice)
        {
            if (deliveryMethodPrice != null)
            {
                this.mDeliveryID = deliveryMethodPrice.DeliveryID;
                this.mDeliveryPriceID = deliveryMethodPrice.mDeliveryPriceID;
                this.mDeliveryPriceFrom = deliveryMethodPrice.mDeliveryPriceFrom;
                this.mDeliveryPriceTo = deliveryMethodPrice.mDeliveryPriceTo;
                this.mDeliveryPriceValue = deliveryMethodPrice.mDeliveryPriceValue;
            }
        }
        public DeliveryMethodPrice()
        {
        }

        public int DeliveryID
        {
            get { return this.mDeliveryID; }
            set { this.mDeliveryID = value; }
        }

        public int DeliveryPriceID
        {
            get { return this.mDeliveryPriceID; }
            set { this.mDeliveryPriceID = value; }
        }

        public int DeliveryPriceFrom
        {
            get { return this.mDeliveryPriceFrom; }
            set { this.mDeliveryPriceFrom = value; }
        }

        public int DeliveryPriceTo
        {
            get { return this.mDeliveryPriceTo; }
            set { this.mDeliveryPriceTo = value; }
        }

        public double DeliveryPriceValue
        {
            get { return this.mDeliveryPriceValue; }
            set { this.mDeliveryPriceValue = value; }
        }

        public int DeliveryPriceAreaID
        {
            get { return this.mDeliveryPriceArea; }
            set { this.mDeliveryPriceArea = value; }
        }

        public double DeliveryFreeCost
        {
            get { return this.mDeliveryFreeCost; }
            set { this.mDeliveryFreeCost = value; }
        }
    }
}
