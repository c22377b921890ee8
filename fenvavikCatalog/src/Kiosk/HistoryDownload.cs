/*
 * Serializable record of one download run: start and end text, flags for error, user cancel and
 * retry, and a list of actions.
 */
using System;

namespace fenvavik.Kiosk
{
    [Serializable()]
    public class HistoryDownload
    {
        public string DateStart = "";
        public string DateEnd = "";
        public string FormatDate;
        public bool Error = false;
        public bool UserCancel = false;
        public bool Retry = false;

        /// <summary>
        /// XML serialization writes this list as an Actions element with one Action element per
        /// item, and HistoryAction is the only item type declared for it.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Action", typeof(HistoryAction))]
        [System.Xml.Serialization.XmlArray("Actions")]
        public System.Collections.ArrayList Actions = new System.Collections.ArrayList();
    }
}
