/*
 * Holds a printer status code, a queue time, a loaded flag and a last-load time as plain get/set
 * properties, with no checks or links between them.
 */
using System;

namespace QuataTo.Entidades.Produccion
{
    public class StatusAIO
    {
        private int m_status = 0;
        private int m_delay = 0;
        private bool m_loaded = false;

        /// <summary>
        /// Never initialized here, so LastLoaded reads as DateTime.MinValue until assigned,
        /// whatever Loaded says.
        /// </summary>
        private DateTime m_dataLastLoaded;

        public int PrinterStatus
        {
            get { return m_status; }
            set { m_status = value; }
        }

        public int PrinterQueueTime
        {
            get { return m_delay; }
            set { m_delay = value; }
        }

        public bool Loaded
        {
            get { return m_loaded; }
            set { m_loaded = value; }
        }

        public DateTime LastLoaded
        {
            get { return m_dataLastLoaded; }
            set { m_dataLastLoaded = value; }
        }
    }
}
