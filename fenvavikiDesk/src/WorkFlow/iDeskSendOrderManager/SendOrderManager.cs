/*
 * Saves orders and their customer, pick point, frames and jobs through the database controls, and
 * sends waiting orders to their laboratory over FTP. Public calls from outside take orderLock,
 * place the order in the shared myOrder field and run private helpers that read and update that
 * field. The first constructor also starts a background loop that every ten seconds looks for
 * orders with StatusID 11. For each one, the loop uses the laboratory's FTP settings to create a
 * remote directory named after the order's IOF folder, then marks the order SENDED through
 * SetOrderStatus, which takes the same lock as the outside calls.
 */
using System;
using fenvavik.utils.Database;
using fenvavik.ODBDManager.Customers;
using fenvavik.ODBDManager.Laboratories;
using fenvavik.ODBDManager.PickPoints;
using fenvavik.ODBDManager.PaymentMethods;
using Infragistics.Win;
using System.Windows.Forms;
using fenvavik.ODBDManager.Frames;
using fenvavik.ODBDManager.Jobs;
using fenvavik.ODBDManager.FramesJobs;
using fenvavik.ODBDManager.Orders;
using fenvavik.utils.FTP;
using System.IO;
using System.Threading;
using fenvavik.utils.MultiLanguage;
 

namespace fenvavik.iDesk.iDeskSendOrderManager
{
    public class SendOrderManager : Form
    {
        public OrderControl oOrderControl;
        private CustomerControl oCustomerControl;
        private LaboratoryControl oLaboratoryControl;
        private PickPointControl oPickPointControl;
        private JobControl oJobControl;
        private FrameControl oFrameControl;
        private FramesJobControl oFrameJobControl;
        private PaymentMethodControl oPaymentMethodControl;

        private AccessDatabase bd;
        /// <summary>
        /// The order the private helpers read and update; it is set only under orderLock by the
        /// public methods.
        /// </summary>
        private fenvavik.OrderModel.Order myOrder;
        /// <summary>
        /// Set by the monitor loop before each EnviarDirectorio call, which passes it to
        /// SetOrderStatus; it is written outside orderLock.
        /// </summary>
        private fenvavik.OrderModel.Order myOrderToSend;
        private Thread thSend;
        private FTPFactory ftp;
        private bool bThread = true;
        /// <summary>
        /// Keeps outside calls and the monitor thread's SetOrderStatus from overwriting myOrder
        /// while another helper is still using it.
        /// </summary>
        private readonly object orderLock = new object();


        private DiccionarioPlus dicPlus;
        private fenvavik.OrderWebServices.OrderWebServices ows;




        public SendOrderManager(AccessDatabase pbd, fenvavik.OrderWebServices.OrderWebServices pOws, DiccionarioPlus pDicPlus)
        {
            bd = pbd;
            ows = pOws;
            dicPlus = pDicPlus;
            ftp = new FTPFactory();
            oOrderControl = new OrderControl(bd);
            oCustomerControl = new CustomerControl(bd);
            oLaboratoryControl = new LaboratoryControl(bd);
            oPickPointControl = new PickPointControl(bd);
            oJobControl = new JobControl(bd);
            oFrameControl = new FrameControl(bd);
            oFrameJobControl = new FramesJobControl(bd);
            oPaymentMethodControl = new PaymentMethodControl(bd);

            // The monitor thread is a background thread. Nothing shown sets bThread to false, so
            // the loop runs until the process ends.
            thSend = new Thread(new ThreadStart(MonitorizarPedidos));
            thSend.IsBackground = true;

            // If Start throws, the exception is dropped and the instance works without the monitor
            // loop.
            try
            {
                thSend.Start();
            }
            catch { };
        }

        /// <summary>
        /// Builds the controls without the web service, FTP client, payment method control or
        /// monitor thread. SetOrderStatus only updates the database on an instance built this
        /// way.
        /// </summary>
        public SendOrderManager(AccessDatabase pbd, DiccionarioPlus pDicPlus)
        {
            bd = pbd;
            dicPlus = pDicPlus;
            oOrderControl = new OrderControl(bd);
            oCustomerControl = new CustomerControl(bd);
            oLaboratoryControl = new LaboratoryControl(bd);
            oPickPointControl = new PickPointControl(bd);
            oJobControl = new JobControl(bd);
            oFrameControl = new FrameControl(bd);
            oFrameJobControl = new FramesJobControl(bd);
        }





        /// <summary>
        /// Passes only the order to insertAccess; unlike ModifyOrder, it does not save the
        /// customer, pick point, frames or jobs itself.
        /// </summary>
        public void AddNewOrder(ref fenvavik.OrderModel.Order pOrder)
        {
            lock (orderLock)
            {
                myOrder = pOrder;
                InsertOrder();
            }
        }

        public void ModifyOrder(ref fenvavik.OrderModel.Order pOrder)
        {
            lock (orderLock)
            {
                myOrder = pOrder;
                UpdateOrder();
            }
        }

        public void SetOrderStatus(ref fenvavik.OrderModel.Order pOrder, Int32 pStatus)
        {
            lock (orderLock)
            {
                myOrder = pOrder;
                ChangeOrderStatus(pStatus);
            }
            // Reports the status of pOrder to the web service. Only the FTP-enabled constructor
            // sets ows.
            if (ows != null)
                ows.changeOrderStatus(pOrder.DealerOrderNumber, pStatus);
        }



        /// <summary>
        /// The true flag is passed as given; what insertAccess does with it is decided by
        /// OrderControl.
        /// </summary>
        private void InsertOrder()
        {
            oOrderControl.insertAccess(ref myOrder, true);
        }

        /// <summary>
        /// Saves the related records first so that the new CustomerID and PickPointID are already
        /// on myOrder when the order itself is modified at the end.
        /// </summary>
        private void UpdateOrder()
        {
            if (myOrder.Customer != null)
            {
                // An ID of 0 marks a customer not yet stored, for example CustomerID 0 leads to an
                // insert that writes the new CustomerInternalID back, while 42 leads to a modify.
                if (myOrder.CustomerID == 0)
                    InsertCustomer();
                else
                    UpdateCustomer();
            }

            if (myOrder.PickPoint != null)
            {
                if (myOrder.PickPointID == 0)
                    InsertPickPoint();
                else
                    UpdatePickPoint();
            }


            if (myOrder.FrameList != null)
                InsertFrames();

            if (myOrder.JobList != null)
                InsertJobs();
            
            // Runs last, so an exception from InsertCustomer or InsertJobs leaves the order row
            // unmodified.
            oOrderControl.modify(ref myOrder, false, this, this);
        }

        private void UpdateCustomer()
        {
            fenvavik.OrderModel.Customer myCustomer;
            myCustomer = myOrder.Customer;
            oCustomerControl.modify(ref myCustomer, false, this, this);
            // The customer goes by ref, so any object modify puts in its place is kept on the
            // order.
            myOrder.Customer = myCustomer;
        }

        private void InsertCustomer()
        {

            try
            {
                fenvavik.OrderModel.Customer myCustomer;
                myCustomer = myOrder.Customer;
                oCustomerControl.insert(ref myCustomer, false, this, this);
                myOrder.Customer = myCustomer;
                myOrder.CustomerID = myCustomer.CustomerInternalID;
            }
            catch (Exception ex)
            {
                // The stack trace goes to the trace output and the exception reaches the caller,
                // which ends UpdateOrder before the order is modified.
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
                throw ex;
            }

        }

        private void InsertPickPoint()
        {

            fenvavik.OrderModel.PickPoint myPickPoint;
            myPickPoint = myOrder.PickPoint;
            oPickPointControl.insert(ref myPickPoint, false, this, this);            
            myOrder.PickPoint = myPickPoint;
            // Copies the new internal ID to the order so the final modify in UpdateOrder stores
            // the link.
            myOrder.PickPointID = myPickPoint.PickPointInternalID;



        }

        private void UpdatePickPoint()
        {

            fenvavik.OrderModel.PickPoint myPickPoint;
            myPickPoint = myOrder.PickPoint;
            myOrder.PickPoint = myPickPoint;
            // Calls no control; it only copies the pick point's own internal ID into PickPointID.
            myOrder.PickPointID = myPickPoint.PickPointInternalID;



        }

        private void InsertFrames()
        {
            foreach (fenvavik.OrderModel.Frame pFrame in myOrder.FrameList)
            {

                // A new Frame is built from each entry, and that new object gets the order's ID
                // when its OrderID is 0, for example 0 becomes myOrder.OrderID 57, while 40 is
                // kept.
                fenvavik.OrderModel.Frame myFrame = new fenvavik.OrderModel.Frame(pFrame);
                if (myFrame.OrderID == 0)
                {
                    myFrame.OrderID = myOrder.OrderID;
                }
                
                oFrameControl.insert(ref myFrame, false, this, this);
            }
        }

        private void InsertJobs()
        {
            try
            {
                foreach (fenvavik.OrderModel.Job pJob in myOrder.JobList)
                {

                    fenvavik.OrderModel.Job myJob = new fenvavik.OrderModel.Job(pJob);
                    if (myJob.OrderID == 0)
                        myJob.OrderID = myOrder.OrderID;

                    // The ID returned by insert is kept on the job so its frame jobs can point to
                    // it below.
                    myJob.JobID = oJobControl.insert(ref myJob, false, this, this);

                    if (myJob.FramesJobList != null)
                    {
                        foreach (fenvavik.OrderModel.FramesJob pFrameJob in myJob.FramesJobList)
                        {
                            fenvavik.OrderModel.FramesJob myFrameJob = new fenvavik.OrderModel.FramesJob(pFrameJob);
                            // A frame job with JobInternalID 0 is tied to the job just inserted; a
                            // non-zero value is left as it is.
                            if (myFrameJob.JobInternalID == 0)
                                myFrameJob.JobInternalID = myJob.JobID;

                            oFrameJobControl.insert(ref myFrameJob, false, this, this);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
                throw ex;
            }
        }

        private void ChangeOrderStatus(int pStatus)
        {

            // The database row is found by DealerOrderNumber, and StatusID on myOrder changes only
            // after changeStatus returns, so a throw leaves the old value.
            oOrderControl.changeStatus(myOrder.DealerOrderNumber, pStatus, false);
            myOrder.StatusID = pStatus; 
        
        }

        private void MonitorizarPedidos()
        {
            while (bThread)
            {
                fenvavik.OrderModel.Order[] resultSet = null;
                string strIOFPath = "";


                // A null result means nothing to send this pass and only a trace line is written.
                resultSet = oOrderControl.findOrdersByStatusID(11);
                if (resultSet != null)
                {

                    // The loop variable shadows the myOrder field, so the monitor never touches
                    // the order that outside calls work on.
                    foreach (fenvavik.OrderModel.Order myOrder in resultSet)
                    {
                        strIOFPath = myOrder.IOFPath;
                        myOrderToSend = myOrder;
                        // Picks the laboratory by the order's DealerID. An order without a
                        // laboratory is skipped.
                        fenvavik.OrderModel.Laboratory myLabData = getOrderLabFTPData(myOrder);
                        if (myLabData == null)
                            continue;

                        ftp.OnUploadFile += new FTPFactory.OnUploadProgress(ftp_OnUploadFile);
                        ftp.setRemoteHost(myLabData.LaboratoryFtpAddress);
                        ftp.setRemotePass(myLabData.LaboratoryFtpPassword);
                        ftp.setRemotePort(myLabData.LaboratoryPort);
                        ftp.setRemoteUser(myLabData.LaboratoryFtpUser);

                        // Writes the FTP client's text form to the trace output before the send.
                        System.Diagnostics.Trace.WriteLine(ftp.ToString());
                        EnviarDirectorio(strIOFPath);
                        System.Diagnostics.Trace.WriteLine(strIOFPath);
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("No hay pedidos por procesar...");
                }

                // Waits 10,000 ms, ten seconds, between passes, whether or not orders were found.
                Thread.Sleep(10000);
            }
        }

        private void EnviarDirectorio(string strDir)
        {
            try
            { 
                string[] arFiles = System.IO.Directory.GetFiles(strDir);

                // Needs exactly one XML file in the folder, for example zero or two XML files
                // return before any FTP login and leave the order for the next pass.
                if (!(System.IO.Directory.GetFiles(strDir, "*.xml").Length == 1))
                    return;

                ftp.setRemotePath(".");
                ftp.login();
                ftp.chdir(".");
                DirectoryInfo myDirInfo = new DirectoryInfo(strDir);
                // An error from mkdir is ignored, so when the directory already exists the chdir
                // into it still runs.
                try
                { ftp.mkdir("./" + myDirInfo.Name); }
                catch { };
                // The remote directory takes the local folder's last name, for example a folder
                // ending in 12345 gives ./12345.
                ftp.chdir("./" + myDirInfo.Name);
                System.Diagnostics.Trace.WriteLine("Directorio FTP creado: " + myDirInfo.Name);
                ftp.close();

                // Once sent, the order leaves status 11, which the loop searches for; a failed
                // send keeps it there and is tried again on the next pass.
                SetOrderStatus(ref myOrderToSend, (int)fenvavik.ODBDManager.Status.enumStatus.SENDED);
            }
            catch (Exception ex)
            {
                // SetOrderStatus runs inside this try, so an error from the database or the
                // web-service status call is also only traced.
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }
        }


        fenvavik.OrderModel.Laboratory getOrderLabFTPData(fenvavik.OrderModel.Order pOrder)
        {
            // The laboratory found for the order's DealerID supplies the host, user, password and
            // port that MonitorizarPedidos gives the FTP client.
            return oLaboratoryControl.findLaboratoryByDealerID(pOrder.DealerID);
            
        }

        void ftp_OnUploadFile(int iProgress, string strFile)
        {
            //Aqui se puede saber el % de la subida del archivo
        }
    }
}
