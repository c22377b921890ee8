/*
 * Carries the state of a mailbox maintenance step to event handlers. It holds the MailBox in hand,
 * the subfolder path, and a count and a current index for both mailboxes and subfolders, all
 * readable and writable.
 */
using System;

namespace fenvavik.OrderLabManagerConfig
{
    public class MailBoxMaintenanceArgs: EventArgs
    {
        private MailBox mailbox;
        private string subfolderpath;
        private int numberOfMailboxes;
        private int numberOfSubfolder;
        private int indexOfMailboxes;
        private int indexOfSubfolder;

        /// <summary>
        /// Leaves every count and index at zero and the mailbox and path null.
        /// </summary>
        public MailBoxMaintenanceArgs()
        {
        }

        /// <summary>
        /// The subfolder path comes fourth, between the subfolder count and the mailbox index, so
        /// the parameters are not in field order. Callers must pass arguments in this order, and
        /// because the four int parameters share a type, swapping two of them still compiles.
        /// </summary>
        public MailBoxMaintenanceArgs(MailBox mailbox, int numberOfMailboxes, int numberOfSubfolder, string subfolderpath,
                                        int indexOfMailboxes, int indexOfSubfolder)
        {
            this.mailbox = mailbox;
            this.numberOfMailboxes = numberOfMailboxes;
            this.numberOfSubfolder = numberOfSubfolder;
            this.indexOfMailboxes = indexOfMailboxes;
            this.indexOfSubfolder = indexOfSubfolder;
            this.subfolderpath = subfolderpath;
        }

        public MailBox Mailbox
        {
            get
            {
                return mailbox;
            }
            set
            {
                mailbox = value;
            }
        }

         public int NumberOfMailboxes
        {
            get
            {
                return numberOfMailboxes;
            }
            set
            {
                numberOfMailboxes = value;
            }
        }

         public int NumberOfSubfolder
        {
            get
            {
                return numberOfSubfolder;
            }
            set
            {
                numberOfSubfolder = value;
            }
        }
   
         /// <summary>
         /// No check ties an index to its count; the values are kept exactly as passed.
         /// </summary>
         public int IndexOfMailboxes
        {
            get
            {
                return indexOfMailboxes;
            }
            set
            {
                indexOfMailboxes = value;
            }
        }
        public int IndexOfSubfolder
        {
            get
            {
                return indexOfSubfolder;
            }
            set
            {
                indexOfSubfolder = value;
            }
        }

        public string Subfolderpath
        {
            get
            {
                return subfolderpath;
            }
            set
            {
                subfolderpath = value;
            }
        }
    }
}
