using fenvavik.OrderModel;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    /// <summary>
    /// Sends one order to the laboratory: PrepareToSend checks (and packs) it, Send uploads it.
    /// </summary>
    public interface IOrderSender
    {
        bool PrepareToSend(enumFTPType ftptype, Laboratory laboratory, SendOrderData orderData);
        bool Send();
        bool CanCancelOrder { get; set; }
        void CancelOrder();
        void Stop();

        event SendImageLoadedEventHandler ImageLoaded;
        event SendProgressEventHandler Progress;
        event SendStatusEventHandler Status;
        event SendCancelledEventHandler Cancelled;
        event PrepareProgressEventHandler PrepareProgress;
    }
}
