using System;
using fenvavik.OrderModel;
using fenvavik.utils.IOF3;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    /// <summary>
    /// State of the order being sent, shared by SendOrderManager, the sender and the view: the
    /// order, its IOF, the files to send, the step, the progress and the last error.
    /// </summary>
    public class SendOrderData
    {
        private DiccionarioPlus translator;

        public Order Order;
        public IOF3 IOF;
        /// <summary>Path of the order's iof.xml.</summary>
        public string IOFPath = "";
        public string[] OrderFiles = new string[0];
        /// <summary>The packed order (FTPZIP).</summary>
        public string FileToSendFilePath = "";
        public SendStep SendStep = SendStep.NONE;
        public ProgressStatistics Statistics;

        public SendErrorCode ErrorCode = SendErrorCode.NONE;
        public string ErrorDetail = "";
        public string ErrorMessage = "";
        public string ErrorInformation = "";
        public Exception Exception;

        public SendOrderData(DiccionarioPlus translator)
        {
            this.translator = translator;
        }

        public void Reset()
        {
            Order = null;
            IOF = null;
            IOFPath = "";
            OrderFiles = new string[0];
            FileToSendFilePath = "";
            SendStep = SendStep.NONE;
            Statistics = null;
            ErrorCode = SendErrorCode.NONE;
            ErrorDetail = "";
            ErrorMessage = "";
            ErrorInformation = "";
            Exception = null;
        }

        /// <summary>
        /// Keeps the error for the view: the message is the literal "SendOrderError_" + code.
        /// </summary>
        public void SetError(SendErrorCode code, string detail, Exception ex)
        {
            ErrorCode = code;
            ErrorDetail = detail ?? "";
            Exception = ex;
            ErrorMessage = (translator != null) ? translator.Literal("SendOrderError_" + code.ToString()) : code.ToString();
            ErrorInformation = (ex != null) ? ex.Message : "";
        }
    }
}
