/*
 * Carries the data for handlers of UpdateImageEventHandler: an optional FolderData, plus an
 * integer Present, a Template string and a PosIni/PosEnd pair. Only FolderData can be set through
 * a constructor. The other values are set through properties and default to zero or null.
 */
using System;

namespace fenvavik.iDesk
{
    #region UpdateImageEventArgs

    public class UpdateImageEventArgs : EventArgs
    {
        int _present;
        string _template;
        int _posIni;
        int _posEnd;

        /// <summary>
        /// Leaves FolderData null, so handlers must check it before use.
        /// </summary>
        public UpdateImageEventArgs()
        {
        }

        public UpdateImageEventArgs(FolderData folderData)
        {
            FolderData = folderData;
        }

        /// <summary>
        /// Auto-property with no backing field of its own, unlike the other members.
        /// </summary>
        public FolderData FolderData { get; set; }

        public int Present
        {
            get
            {
                return _present;
            }
            set
            {
                _present = value;
            }
        }

        public string Template
        {
            get
            {
                return _template;
            }
            set
            {
                _template = value;
            }
        }

        /// <summary>
        /// PosIni and PosEnd are stored separately with no check that PosIni does not exceed
        /// PosEnd.
        /// </summary>
        public int PosIni
        {
            get
            {
                return _posIni;
            }
            set
            {
                _posIni = value;
            }
        }

        public int PosEnd
        {
            get
            {
                return _posEnd;
            }
            set
            {
                _posEnd = value;
            }
        }
    }

    #endregion

    #region Delegates

    /// <summary>
    /// Delegate to handle UpdateImageEvent event
    /// </summary>
    public delegate void UpdateImageEventHandler(object sender, UpdateImageEventArgs args);

    #endregion


}
