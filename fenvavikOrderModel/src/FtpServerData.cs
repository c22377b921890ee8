/*
 * Carries one FTP server record tied to a laboratory ID, with name, address, port and creation and
 * last-change audit data. It is exposed as plain get/set properties over private fields, with no
 * validation or logic between them.
 */
using System;

namespace fenvavik.OrderModel
{
    public class FtpServerData
    {
        private int nFtpServerInternalID ;
        private int nIdLaboratory ;
        private string sFtpServerName;
        private string sFtpServerAddress;
        private int nFtpServerPort ;
        /// <summary>
        /// Both DateTime fields stay at DateTime.MinValue until set, because no constructor assigns
        /// them.
        /// </summary>
        private DateTime dCreationDate ;
        private DateTime dLastModifyDate ;
        private string sCreationUser;
        private string sLastModifyUser;


        /// <summary>
        /// Assigns nothing, so the int fields start at 0 and the strings at null.
        /// </summary>
        public FtpServerData()
        {
        }

        public int FtpServerInternalID
        {
            get { return nFtpServerInternalID ; }
            set { nFtpServerInternalID = value; }
        }

        public int IdLaboratory
        {
            get { return nIdLaboratory ; }
            set { nIdLaboratory = value; }
        }

        /// <summary>
        /// Null or empty names and addresses are stored and returned unchanged.
        /// </summary>
        public string FtpServerName
        {
            get { return sFtpServerName; }
            set { sFtpServerName = value; }
        }

        public string FtpServerAddress
        {
            get { return sFtpServerAddress; }
            set { sFtpServerAddress = value; }
        }

        /// <summary>
        /// Any int is accepted and returned as is, and this class enforces no port range.
        /// </summary>
        public int FtpServerPort
        {
            get { return nFtpServerPort; }
            set { nFtpServerPort = value; }
        }

        public DateTime CreationDate
        {
            get { return dCreationDate; }
            set { dCreationDate = value; }
        }

        public DateTime LastModifyDate
        {
            get { return dLastModifyDate; }
            set { dLastModifyDate = value; }
        }

        public string CreationUser
        {
            get { return sCreationUser; }
            set { sCreationUser = value; }
        }

        public string LastModifyUser
        {
            get { return sLastModifyUser; }
            set { sLastModifyUser = value; }
        }
       
    }
}
