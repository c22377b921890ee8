/*
 * Carries the Payback promotion settings: whether it is active on pick and on send, a fixed part
 * of the card number, and whether the coupon code box is visible. The XmlRoot attribute lets
 * XmlSerializer read and write it as a Payback element with no namespace. ToString lists the
 * public properties by reflection.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace fenvavik.iDesk
{
    [XmlRoot("Payback", Namespace="", IsNullable=true)]
    public class Payback
    {
        private bool activeOnPick = false;
        private bool activeOnSend = false;
        private string fixedcardnumber = "000000";
        private bool showCouponCode = true;

        /// <summary>
        /// Repeats the field initializers, so every new instance starts with both flags off, card
        /// part "000000" and the coupon box shown, including one that XmlSerializer creates before
        /// it fills elements.
        /// </summary>
        public Payback()
        {
            this.activeOnPick = false;
            this.activeOnSend = false;
            this.fixedcardnumber = "000000";
            this.showCouponCode = true;
        }

        [Description("Determina si la opción de promoción Payback está activa")]
        public bool ActiveOnPick
        {
            set { this.activeOnPick = value; }
            get { return this.activeOnPick; }
        }

        [Description("Determina si la opción de promoción Payback está activa")]
        public bool ActiveOnSend
        {
            set { this.activeOnSend = value; }
            get { return this.activeOnSend; }
        }

        [Description("Parte del número de la tarjeta Payback que es fija")]
        public string FixedCardNumber
        {
            set { this.fixedcardnumber = value; }
            get { return this.fixedcardnumber; }
        }

        [Description("Determina si la casilla de código de promoción está visible")]
        public bool ShowCouponCode
        {
            set { this.showCouponCode = value; }
            get { return this.showCouponCode; }
        }                

        public override string ToString()
        {
            string result = "Payback";
            try
            {
                result = "\r\nPayback\r\n";
                // Reflection finds every public property, so any new one is listed too; each line
                // is tab-indented, and a null value prints as NULL.
                foreach (System.Reflection.PropertyInfo prop in this.GetType().GetProperties())
                {
                    if (prop.GetValue(this, null) != null)
                    {
                        result = result + "\t" + prop.Name + ": " + prop.GetValue(this, null).ToString();
                    }
                    else
                    {
                        result = result + "\t" + prop.Name + ": NULL";
                    }
                    result += "\r\n";
                }
            }
            catch
            {
            }
            // If a getter throws, the empty catch keeps the text built so far and returns it.
            return result;
        }
    }
}
