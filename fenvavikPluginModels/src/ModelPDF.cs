/*
 * Turns one job of an order into a PDF and offers a dialog for relating product codes to a design
 * and a print. ProcessOrder takes the order as a DataSet, or reads it from an Access database
 * through ProccesDataOrder. It then looks up the product's design and print in the saved
 * configuration and hands all of it to ProcessPDF. ProcessPDF's progress and error events land in
 * two fields: the percent is clamped and passed on through OrderLabManagerPluginProgress, and the
 * last error text becomes the status message when the job fails. Config must create the four
 * product controls on the given database before ProcessDataConfig reads them to fill the dialog.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using fenvavik.OrderLabManager.Plugin;
using fenvavik.PrintLayouts;
using fenvavik.ProductModel.Customers;
using fenvavik.OrderLabManager.Common;
using System.Reflection;
using fenvavik.PluginModels.Configuracion;
using fenvavik.utils.Database;
using fenvavik.ProductModel.Products;
using System.Drawing;
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Gifts;
using fenvavik.PRBDManager.Compositions;
using fenvavik.PRBDManager.Prints;
using fenvavik.ODBDManager.Orders;
using fenvavik.ODBDManager.Jobs;
using PelbeRa;
using PelbeRa.Configuracion;


namespace fenvavik.PluginModels
{
    /// <summary>  
    /// <para>Descripción: Modelo para la generacion de pdf</para>
    /// @version 1.0  
    /// </summary>  
    public class ModelPDF : OrderLabManagerPlugin, IPlugin
    {

        /// <summary>
        /// These four controls are created by Config on the database it receives and read by
        /// ProcessDataConfig, so they stay null until Config has run.
        /// </summary>
        PRBDManager.Albums.AlbumControl oPRAlbumControl = null;
        PRBDManager.Gifts.GiftControl oPRGiftControl = null;
        PRBDManager.Compositions.CompositionControl oPRCompositionControl = null;
        PRBDManager.Prints.PrintControl oPRPrintControl = null;
        ODBDManager.Orders.OrderControl oDBOrderControl = null;
        ODBDManager.Jobs.JobControl oDBJobControl = null;
        /// <summary>
        /// Form used by ProcessOrder for the product relation, design and print lookups; Config
        /// opens its own local form instead.
        /// </summary>
        FomrConfig2 frmConfig = null;

        /// <summary>
        /// Last percent reported by ProcessPDF; it is set to 100 once a job succeeds and is clamped
        /// to 0..100 before it is raised.
        /// </summary>
        private int m_iPercent = 0;
        /// <summary>
        /// Text of the latest ProcessPDF error message, which ProcessOrder copies into
        /// statusMessage when ProcessJob2 fails.
        /// </summary>
        private string strLastError = "";



        public ModelPDF()
        {
            try
            {
               
            }
            catch(Exception exception)
            {
                MessageBox.Show(exception.Message + exception.StackTrace);
            }

        }

        /// <summary>  
        /// <para>
        /// Procesa un order 
        /// </para>  
        /// </summary>  
        /// <param name="jobID">id del job</param>
        /// <param name="parameters">datos adicionales</param>  
        /// <returns>resultado del procesado</returns>  
        public int ProcessOrder(int jobID, ref string statusMessage, params Object[] parameters)
        {
            // Returns 0 when the PDF is made and -1 otherwise. Each early -1 sets statusMessage,
            // but an exception only shows a message box and leaves statusMessage as the caller
            // passed it.
            int iResult = 0;
            string strAlbumName = "";
            string strPrintName = "";
            fenvavik.PrintLayouts.Layout objAlbum = null;
            ProductPDF2 objPrint = null;
            ProcessPDF pdf = null;
            DataSet dsOrder;
            string productID = "";

            try
            {

                // parameters[0] is the order DataSet holding a "Jobs" table, or the database the
                // order of the job is read from; a missing or other argument throws and ends in the
                // catch below.
                dsOrder = parameters[0] as DataSet ?? ProccesDataOrder((AccessDatabase)parameters[0], jobID);
                frmConfig = new FomrConfig2();
                Config objConfig = frmConfig.GetConfig();
               
                // Only the first row of Jobs is read, so that job's product code chooses the
                // design and print; an empty Jobs table throws and ends in the catch.
                productID = dsOrder.Tables["Jobs"].Rows[0]["LocalProductCode"].ToString();

                // ObtenerRelacion fills both names for the product. For example, a product related
                // to a design but to no print passes this call and stops at the print check below,
                // before anything is drawn.
                if (!frmConfig.ObtenerRelacion(productID, ref strAlbumName, ref strPrintName))
                {
                    statusMessage = "No se encontro configuracion para el producto "+productID;
                    return -1;
                }

                if (strAlbumName == "")
                {
                    statusMessage = "El producto "+productID+" no tiene relacionado ningún diseño";
                    return -1;
                }

                if (strPrintName == "")
                {
                    statusMessage = "El producto " + productID + " no tiene ninguna impresión asignada";
                    return -1;
                }





                // The names are resolved to configured objects; a name that is kept in the
                // relation but is no longer configured gives null here.
                objAlbum = frmConfig.ObtenerDiseñoByName(strAlbumName);
                if (objAlbum == null)
                {
                    statusMessage = "El diseño " + strAlbumName + " no esta configurado";
                    return  -1;

                }

                objPrint = frmConfig.ObtenerImpresionByName(strPrintName);
                if (objPrint == null)
                {
                    statusMessage = "La impresión " + strPrintName + " no esta configurada";
                    return -1;
                }

                // Handlers are attached before ProcessJob2 runs, so progress reaches the host
                // during the job and strLastError already holds the message when ProcessJob2
                // returns false.
                pdf = new ProcessPDF();
                pdf.ONPercentProgress += new ProcessPDF.OnPercentProgress(pdf_ONPercentProgress);
                pdf.ONErrorMessage += new ProcessPDF.OnErrorMessage(pdf_ONErrorMessage);

                if (!pdf.ProcessJob2(jobID, objPrint, dsOrder, objAlbum))
                {
                    statusMessage = strLastError;
                    return -1;

                }

                // The final report is set to 100 so the host sees completion even when the last
                // value ProcessPDF reported was lower.
                m_iPercent = 100;
                CalcularProgreso();

                return 0;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + exception.StackTrace);
                return -1;
            }
        }




        /// <summary>  
        /// <para>
        /// Indica si el modelo tiene cuadro de configuracion
        /// </para>  
        /// </summary>  
        /// <returns>Si posee o no, cuadro de configuracion</returns> 
        public bool HasConfig { get { return true; } }


        /// <summary>  
        /// <para>
        /// Informacion del plugin con icono, nombre, etc....
        /// </para>  
        /// </summary>  
        /// <returns>Información del plugin</returns> 
        public OrderLabManagerPluginInfo PluginInfo
        {
            get
            {
                try
                {
                    // The icon is an embedded resource of this assembly. When it is not found the
                    // stream is null, the Bitmap constructor throws, and the property returns null
                    // after the message box.
                    return new OrderLabManagerPluginInfo(new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.PluginModels.adobe_pdf.png")),
                        "Plugin PDF", "1.0.0.0",false);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message + exception.StackTrace);
                    return null;
                }
            }
        }

        /// <summary>  
        /// <para>
        /// Abre el cuadro de configuracion
        /// </para>  
        /// </summary>  
        /// <returns>Resultado de la abertura de cuadro de configuración</returns> 
        public string Config(params Object[] parameters)
        {
            AccessDatabase MyDB;
            FomrConfig2 frmConfig= null;
            DataSet ds = null;
            try
            {
                // parameters[0] must be the AccessDatabase. A null array returns a message
                // instead, while an empty array or another type throws and is caught below.
                if (parameters == null) return "no se encuentra la bd";
                MyDB = (AccessDatabase)parameters[0];
                // The controls are stored in fields because ProcessDataConfig reads them from
                // there, so they must be created before that call.
                oPRAlbumControl = new PRBDManager.Albums.AlbumControl(MyDB);
                oPRCompositionControl = new PRBDManager.Compositions.CompositionControl(MyDB);
                oPRGiftControl = new PRBDManager.Gifts.GiftControl(MyDB);
                oPRPrintControl = new PRBDManager.Prints.PrintControl(MyDB);

                ds = ProcessDataConfig();

                // ShowDialog blocks until the user closes the form, which is disposed right after.
                frmConfig = new FomrConfig2(ds);
                frmConfig.ShowDialog();
                frmConfig.Dispose();
                frmConfig = null;
                

            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + exception.StackTrace);
                // Both paths return the calling assembly's location, so the result does not tell
                // success from failure.
                return Assembly.GetCallingAssembly().Location;
            }
            return Assembly.GetCallingAssembly().Location;
            
        }

        /// <summary>
        /// Builds one untyped table with every print, album, composition and gift product, giving
        /// its code, name, description, work type and size, for the configuration form.
        /// </summary>
        private DataSet ProcessDataConfig()
        {
            Print[] arrPrints = null;
            Composition[] arrCompositions = null;
            Album[] arrAlbums = null;
            Gift[] arrGifts = null;

            // Each lookup has its own catch, so when one kind fails its array stays null and its
            // loop adds no rows, while the other kinds still load.
            try
            {
                arrPrints = oPRPrintControl.findAllPrints();
                
            }
           
            catch
            {
                arrPrints = null;
            }

            try
            {
                

                arrAlbums = oPRAlbumControl.findAllAlbums();
                
            }
            
            catch
            {
                arrAlbums = null;
            }

            try
            {


                arrCompositions = oPRCompositionControl.findAllCompositions();
                
            }
            catch
            {
                arrCompositions = null;
            }

            try
            {
                arrGifts = oPRGiftControl.findAllGifts();
              
            }
            
            catch
            {
                arrGifts = null;
            }


            //Procesamos los datos que nos han llegado

            DataSet dsConfig = new DataSet();
            // Columns added by name alone hold strings, so IDs, widths and heights are stored as
            // text, e.g. a width of 20 becomes "20".
            dsConfig.Tables.Add();
            dsConfig.Tables[0].Columns.Add("IdProducto");
            dsConfig.Tables[0].Columns.Add("Nombre");
            dsConfig.Tables[0].Columns.Add("CodigoProducto");
            // This column is filled from each product's Descripcion.
            dsConfig.Tables[0].Columns.Add("DescripcionExtendida");
            dsConfig.Tables[0].Columns.Add("WorkType");
            dsConfig.Tables[0].Columns.Add("Width");
            dsConfig.Tables[0].Columns.Add("Height");
            
            object[] objData = new object[7];


            // Rows come in a fixed order: all prints, then albums, compositions and gifts. For
            // example, 2 prints and 1 gift give rows 0 and 1 for the prints and row 2 for the
            // gift.
            for (int i = 0; ((arrPrints != null) && (i < arrPrints.Length)); i++)
            {

                // A fresh array for each row keeps the rows' values apart, and its seven positions
                // follow the column order above.
                objData = new object[7];
                objData[0] = arrPrints[i].IDProducto;
                objData[1] = arrPrints[i].Nombre;
                objData[2] = arrPrints[i].CodigoProducto;
                objData[3] = arrPrints[i].Descripcion;
                objData[4] = arrPrints[i].WorkType;
                objData[5] = arrPrints[i].Width;
                objData[6] = arrPrints[i].Height;
                dsConfig.Tables[0].Rows.Add(objData);
            }

            for (int i = 0; ((arrAlbums != null) && (i < arrAlbums.Length)); i++)
            {

                objData = new object[7];
                objData[0] = arrAlbums[i].IDProducto;
                objData[1] = arrAlbums[i].Nombre;
                objData[2] = arrAlbums[i].CodigoProducto;
                objData[3] = arrAlbums[i].Descripcion;
                objData[4] = arrAlbums[i].WorkType;
                objData[5] = arrAlbums[i].Width;
                objData[6] = arrAlbums[i].Height;
                dsConfig.Tables[0].Rows.Add(objData);
            }

            for (int i = 0; ((arrCompositions != null) && (i < arrCompositions.Length)); i++)
            {

                objData = new object[7];
                objData[0] = arrCompositions[i].IDProducto;
                objData[1] = arrCompositions[i].Nombre;
                objData[2] = arrCompositions[i].CodigoProducto;
                objData[3] = arrCompositions[i].Descripcion;
                objData[4] = arrCompositions[i].WorkType;
                objData[5] = arrCompositions[i].Width;
                objData[6] = arrCompositions[i].Height;
                dsConfig.Tables[0].Rows.Add(objData);
            }

            for (int i = 0; ((arrGifts != null) && (i < arrGifts.Length)); i++)
            {

                objData = new object[7];
                objData[0] = arrGifts[i].IDProducto;
                objData[1] = arrGifts[i].Nombre;
                objData[2] = arrGifts[i].CodigoProducto;
                objData[3] = arrGifts[i].Descripcion;
                objData[4] = arrGifts[i].WorkType;
                objData[5] = arrGifts[i].Width;
                objData[6] = arrGifts[i].Height;
                dsConfig.Tables[0].Rows.Add(objData);
            }

            return dsConfig;
        }

        /// <summary>
        /// The order of the job (ODJOBS.JobInternalID = jobID) as ProcessPDF reads it: OrderData,
        /// Jobs (with the job's internal id as JobID) and Frame_Job, whose frames are also Frames,
        /// row for row; in the database the frames of a job point at the order's own job id.
        /// </summary>
        private DataSet ProccesDataOrder(AccessDatabase db, int jobID)
        {
            // Each query has a single "?" placeholder, for which DoQuery is given jobID.
            string[,] tables = {
                { "OrderData", "SELECT o.* FROM ODORDERDATA o JOIN ODJOBS j ON j.OrderID = o.OrderID WHERE j.JobInternalID = ?" },
                { "Jobs", "SELECT JobInternalID AS JobID, JobNumber, LocalProductCode, JobQuantity, BorderColor, BorderWidth, PrintWidth, PrintHeight FROM ODJOBS WHERE JobInternalID = ?" },
                { "Frame_Job", "SELECT j.JobInternalID, fj.PrintsRequested, fj.ProductAdjust, f.ImageID, f.ImageName FROM ODJOBS j"
                    + " JOIN ODFRAMESJOB fj ON fj.OrderID = j.OrderID AND fj.JobInternalID = j.JobID"
                    + " JOIN ODFRAMES f ON f.OrderID = fj.OrderID AND f.FrameID = fj.FrameInternalID"
                    + " WHERE j.JobInternalID = ? ORDER BY fj.FramesJobInternalID" } };
            DataSet dsOrder = new DataSet();
            // The loop relies on each DoQuery call leaving its result in a table named "Table".
            // Renaming it at once frees that name for the next query, so the three results keep
            // their own names.
            for (int i = 0; i < tables.GetLength(0); i++)
            {
                db.DoQuery(tables[i, 1], dsOrder, jobID);
                dsOrder.Tables["Table"].TableName = tables[i, 0];
            }
            // Copy duplicates both structure and rows, so Frames and Frame_Job can be changed
            // independently; for a job with 3 frames both hold the same 3 rows in
            // FramesJobInternalID order.
            DataTable frames = dsOrder.Tables["Frame_Job"].Copy();
            frames.TableName = "Frames";
            dsOrder.Tables.Add(frames);
            return dsOrder;
        }

        /// <summary>
        /// Raises progress only when the host has subscribed. Out-of-range values are clamped
        /// first, e.g. 130 is sent as 100 and -5 as 0, and the clamped value is kept in m_iPercent.
        /// </summary>
        private void CalcularProgreso()
        {
            if (OrderLabManagerPluginProgress != null)
            {
                if (m_iPercent < 0) m_iPercent = 0;
                if (m_iPercent > 100) m_iPercent = 100;
                OrderLabManagerPluginProgress(m_iPercent);
            }
        }

       
        #region IPlugin Miembros



        public event OnOrderLabManagerPluginStart OrderLabManagerPluginStart;

        /// <summary>
        /// Raised through CalcularProgreso with a percent from 0 to 100.
        /// </summary>
        public event OnOrderLabManagerPluginProgress OrderLabManagerPluginProgress;

        public event OnOrderLabManagerPluginEnd OrderLabManagerPluginEnd;

        #endregion

        /// <summary>
        /// Called by ProcessPDF while ProcessJob2 runs; it forwards each reported percent to the
        /// host through CalcularProgreso.
        /// </summary>
        private void pdf_ONPercentProgress(int percent)
        {
            m_iPercent = percent;
            CalcularProgreso();
        }

        /// <summary>
        /// Keeps only the latest message, so a later error overwrites an earlier one, and the field
        /// keeps its value from one job to the next.
        /// </summary>
        private void pdf_ONErrorMessage(string Message)
        {
            strLastError = Message;
        }
    }
}
