/*
 * Declares the delegate types nested in the order-sending form: public signatures that take an
 * order, an order plus a warning flag, a dealer order number with or without a bool result, or an
 * FTP test message or percent.
 */
namespace fenvavik.iDesk.iDeskSendOrderManager
{
    public partial class SendOrderManagerControlNew : fenvavik.CommonControls.fenvavikForm
    {
        public delegate void DuplicateOrderEventHandler(fenvavik.OrderModel.Order pOrder);
        public delegate void OpenTPV(fenvavik.OrderModel.Order pOrder, bool warnuser);
        public delegate void OrderSending(string strDealerOrderNumber);
        public delegate void OrderSended(bool bEnviado, string strDealerOrderNumber);
        public delegate void OrderToCDFolder(fenvavik.OrderModel.Order pOrder);
        public delegate void TestFTPErrorEventHandler(string message);
        public delegate void TestFTPProgressEventHandler(int percent);
        /// <summary>
        /// The private delegates carry one string, bool or int, or nothing.
        /// </summary>
        private delegate void TextDelegate(string strText);
        private delegate void VoidDelegate();
        private delegate void BoolDelegate(bool bValue);
        private delegate void IntDelegate(int nValue);
    }
}
