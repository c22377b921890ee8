/*
 * Holds two boolean settings, Active and SendEmailWhenProduced, serialized as XML under a
 * SyncRemoteManagerStatus root element with no namespace.
 */
using System.Xml.Serialization;
using System.Xml;



namespace fenvavik.OrderLabManagerConfig
{  
    [XmlRootAttribute("SyncRemoteManagerStatus", Namespace = "", IsNullable = true)]
    public class SyncRemoteManagerStatus
    {
        #region Fields

        private bool active = false;
        private bool sendEmailWhenProduced = false;

        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; if an element is missing from the
        /// XML, its flag stays false.
        /// </summary>
        public SyncRemoteManagerStatus()
        {
            active = false;
            sendEmailWhenProduced = false;            
        }

        #endregion

        #region Properties

        [XmlElement("Active")]
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }


        [XmlElement("SendEmailWhenProduced")]
        public bool SendEmailWhenProduced
        {
            get { return sendEmailWhenProduced; }
            set { sendEmailWhenProduced = value; }
        }

        #endregion


    }
}
