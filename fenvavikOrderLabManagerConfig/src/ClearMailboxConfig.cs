/*
 * Holds the settings for clearing a mailbox as an object XmlSerializer writes and reads under a
 * ClearMailboxConfig root. They are an automatic flag, two day counts, a last maintenance date, a
 * trash folder, and two flags named for deleting files and for moving them to the recycling bin.
 */
using System;
using System.Xml.Serialization;

namespace fenvavik.OrderLabManagerConfig
{
    [XmlRootAttribute("ClearMailboxConfig", Namespace = "", IsNullable = true)]
    public class ClearMailboxConfig
    {
        private bool automatic;
        private int periodicitydays;
        private int olderdays;
        private DateTime lastMaintenaceDate;
        private string trashfolder;
        private bool deletefiles;
        private bool movetorecyclingbin;

        /// <summary>
        /// These defaults apply whenever the XML lacks an element: a 7-day period, a 15-day age,
        /// automatic off, and moving to the recycling bin rather than deleting.
        /// </summary>
        public ClearMailboxConfig()
        {
            automatic = false;
            periodicitydays = 7;
            olderdays = 15;
            // Takes the local time at construction, so a new config carries that moment as its
            // last maintenance date until a stored value is read over it.
            lastMaintenaceDate = DateTime.Now;
            trashfolder = "";
            deletefiles = false;
            movetorecyclingbin = true;
        }

        /// <summary>
        /// No range check is made here, so zero or negative day counts are accepted as given.
        /// </summary>
        [XmlElement("PeriodicityDays")]
        public int PeriodicityDays
        {
            get
            {
                return periodicitydays;
            }
            set
            {
                periodicitydays = value;
            }
        }


        [XmlElement("Automatic")]
        public bool Automatic
        {
            get
            {
                return automatic;
            }
            set
            {
                automatic = value;
            }
        }

        [XmlElement("OlderDays")]
        public int OlderDays
        {
            get
            {
                return olderdays;
            }
            set
            {
                olderdays = value;
            }
        }


        [XmlElement("LastMaintenaceDate")]
        public DateTime LastMaintenaceDate
        {
            get
            {
                return lastMaintenaceDate;
            }
            set
            {
                lastMaintenaceDate = value;
            }
        }

        [XmlElement("TrashFolder")]
        public string TrashFolder
        {
            get
            {
                return trashfolder;
            }
            set
            {
                trashfolder = value;
            }
        }

        [XmlElement("DeleteFiles")]
        public bool DeleteFiles
        {
            get
            {
                return deletefiles;
            }
            set
            {
                deletefiles = value;
            }
        }

        /// <summary>
        /// Nothing here keeps this and DeleteFiles exclusive, so both can be true at once.
        /// </summary>
        [XmlElement("MoveToRecyclingBin")]
        public bool MoveToRecyclingBin
        {
            get
            {
                return movetorecyclingbin;
            }
            set
            {
                movetorecyclingbin = value;
            }
        }

        
    }
}
