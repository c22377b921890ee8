/*
 * Event data and delegates for reading a disc: progress reports the current sector against the
 * highest sector and carries an abort flag, while the data-read result only tells whether a disc
 * was found.
 */
using System;

namespace GardeRio.Components
{
    #region Clase ReadProgressEventArgs

    public class ReadProgressEventArgs : EventArgs
    {
        public ReadProgressEventArgs(Int32 sector, Int32 maxSector, bool abort) {
            this.sector = sector;
            this.maxsector = maxSector;
            this.abort = abort;
        }

        public Int32 Sector
        {
            get { return sector; }
        }

        public Int32 Maxsector
        {
            get { return maxsector; }
        }

        public bool Abort
        {
            get { return abort; }
            // Abort is the only writable member, so a handler can set it on the args object it
            // receives.
            set { abort = value; }
        }

        private System.Int32 sector;
        private System.Int32 maxsector;
        private bool abort;
    }

    #endregion

    #region Clase DataReadEventArgs

    public class DataReadEventArgs : System.EventArgs
    {
        private bool mdiscfound;

        /// <summary>
        /// The found flag is fixed at construction; DiscFound only reads it.
        /// </summary>
        public DataReadEventArgs(bool mdiscfound)
        {
            this.mdiscfound = mdiscfound;
        }

        public bool DiscFound
        {
            get { return mdiscfound; }
        }
    }

    #endregion

    #region Delegados
    
    public delegate void CdDataReadEventHandler(object sender, DataReadEventArgs ea);
    public delegate void CdReadProgressEventHandler(object sender, ReadProgressEventArgs ea);

    #endregion
}
