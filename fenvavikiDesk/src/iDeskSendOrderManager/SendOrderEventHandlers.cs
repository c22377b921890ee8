using System;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    public delegate void SendImageLoadedEventHandler(object sender, SendOrderEventArgs e);
    public delegate void SendProgressEventHandler(object sender, SendOrderEventArgs e);
    public delegate void SendStatusEventHandler(object sender, SendOrderEventArgs e);
    public delegate void SendCancelledEventHandler(object sender, SendOrderEventArgs e);
    public delegate void PrepareProgressEventHandler(object sender, PrepareOrderEventArgs e);
    /// <summary>
    /// Asks the program to open the card payment page of an unpaid TPV order; true if it did.
    /// </summary>
    public delegate bool OpenTPVEventHandler(object sender, ManageOrderEventArgs e);
    public delegate void ResendToCdOrFolderEventHandler(object sender, ManageOrderEventArgs e);
    public delegate void DuplicateOrderEventHandler(object sender, ManageOrderEventArgs e);

    /// <summary>
    /// Progress of the preparation of an order (packing), 0 to 100.
    /// </summary>
    public class PrepareOrderEventArgs : SendOrderEventArgs
    {
        private double progresspercent;

        public PrepareOrderEventArgs(SendOrderData orderdata, double progresspercent)
            : base(orderdata)
        {
            this.progresspercent = progresspercent;
        }

        public double ProgressPercent
        {
            get { return progresspercent; }
        }
    }
}
