/*
 * Handles part of the workflow's work with products, the print module, album templates and the
 * diagnostic log. OpenTemplate shows a wait form that runs RunOpenTemplate with the product as its
 * only parameter. When the product's file is missing, that worker first asks ReloadTemplatePath to
 * look the product up again by code. The worker's four results come back into shared fields,
 * including rangoAlbum. RecomendedRange and CheckNumberOfImagesPrerequisite read rangoAlbum, so
 * they only constrain the image count after a template has been opened. Every error path reports
 * through the TraceLog, TraceError, TraceWarning and TraceException overloads, which all end in
 * IxTrace with this class's FILE_NAME and CLASS_NAME.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;

using fenvavik;
using fenvavik.CommonControls;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDeskDownloadCatalog;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using fenvavik.utils;
using fenvavik.utils.Diagnostic;


using Products = fenvavik.ProductModel.Products;
using Constants = fenvavik.iDesk.Common.Constants;

namespace fenvavik.iDesk
{
	/// <summary>
	/// A parameterless callback that returns a bool.
	/// </summary>
	public delegate bool KeyClosing();

	/// <summary>
	/// A callback taking a product and returning a bool; OpenTemplate has a matching signature, so
	/// it can be bound to this type.
	/// </summary>
	public delegate bool SelectedProduct(Products.Product product);

	/// <summary>
	/// Control de flujo de la aplicación
	/// </summary>
	public partial class WorkFlowNew
	{
		#region Métodos RestrictedCollection Status
        /// <summary>
        /// Adjusts the module selector and the catalog navigator when the configuration restricts
        /// the collection by the first job. It does nothing while no module is selected
        /// (ModuleSelection.NONE) or when the flag is off.
        /// </summary>
        private void SetRestrictedCollectionStatus()
        {
            if (oConfig.RestrictedCollectionByFirstJob == true && mySelection != ModuleSelection.NONE)
            {

                // Any module other than PRINT hides the copies option. The load-album option and
                // saved products are only enabled when the navigator's last selected product is an
                // album.
                if (mySelection != ModuleSelection.PRINT)
                {
                    oSelectModuleControl.VisibleCopias = false;
                    oCatalogNavigatorControl.SetRestrictedCollectionStatus();
                    oSelectModuleControl.VisibleLoadAlbum = oCatalogNavigatorControl.LastSelectedProduct is Products.Album;
                    oMoreProductsController.AddSavedProducts = (oCatalogNavigatorControl.LastSelectedProduct is Products.Album);
                }
                else
                {
                    // In the print module, albums, album loading and saved products are all turned
                    // off.
                    oSelectModuleControl.VisibleAlbums = false;
                    oSelectModuleControl.VisibleLoadAlbum = false;
                    oMoreProductsController.AddSavedProducts = false;
                }
            }
        }

        /// <summary>
        /// Only delegates to the navigator; nothing on the selector or the more-products controller
        /// is reset here.
        /// </summary>
        private void RestoreRestrictedCollectionStatus()
        {
            oCatalogNavigatorControl.RestoreRestrictedCollectionStatus();
        }
		#endregion
		#region Métodos ImprimirPedido

        /// <summary>
        /// Prints the order on the configured print template. It works on the order returned by
        /// RemoveJobsFromOrder, recalculating that order's price amount before printing. The
        /// currency format and the promotion-to-send-cost setting come from configuration.
        /// </summary>
        private void PrintOrder()
        {
            try
            {
                // Printing uses o rather than myOrder directly, and the price update below is
                // applied to o.
                fenvavik.OrderModel.Order o = RemoveJobsFromOrder(myOrder);
                ActualizaOrderPriceAmount(o, false, true);
                fenvavik.PrintModule.PrintModule pm = new fenvavik.PrintModule.PrintModule(translator, oConfig.CurrencyFormat, softwareConfig.IDesk.ApplyPromotionToSendCost);

                pm.print(Constants.iDeskConstants.GetPrintTemplate(), o);
            }
            catch (Exception ex)
            {
                this.TraceException(ex, "PrintOrder");
            }
        }
		#endregion

		#region Delegado CargandoPlantilla KeyPress

        /// <summary>
        /// Runs RunOpenTemplate on IDeskWaitForm with the product as parameter 0, then copies its
        /// four results into fields. The results are read by index in the order RunOpenTemplate's
        /// SetResults writes them: template path, temporary copy path, the flag set when that copy
        /// was made, and the sheet range. There is no catch, so an exception from Start or from a
        /// result cast reaches the caller, but the cursor is still restored.
        /// </summary>
        private bool OpenTemplate(fenvavik.ProductModel.Products.Product product)
        {
			bool			result = false;

            try
            {
                myForm.Cursor = Cursors.WaitCursor;

				// The title is shown, while the message and cancel button are hidden, so the open
				// cannot be cancelled from the wait form.
				IDeskWaitForm.ShowTitle = true;
				IDeskWaitForm.ShowMessage = false;
				IDeskWaitForm.ShowCancelButton = false;
                IDeskWaitForm.Start(myForm, translator.Literal("MSGOpenTemplate"), new WaitProcess(this.RunOpenTemplate), product);
                this.pathToOriginalTemplate = (string)IDeskWaitForm.GetResults(0);
                this.pathToDecryptedTemplate = (string)IDeskWaitForm.GetResults(1);
                this.encriptedTemplate = (bool)IDeskWaitForm.GetResults(2);
                this.rangoAlbum = (RangoHojasAuto)IDeskWaitForm.GetResults(3);

                // The outcome is the one reported by the worker.
                result = IDeskWaitForm.ProcessResult;
            }
            finally
            {
                myForm.Cursor = Cursors.Default;
            }
			
			return result;
		}

        /// <summary>
        /// Looks up the product's catalog record by product code, using a different manager for
        /// album, gift or composition. The stored relative path is prefixed with the catalog root
        /// for the configured web-service mode. If nothing is found, the type is not one of the
        /// three, or the lookup throws, path stays empty and templatepath keeps its incoming value.
        /// </summary>
        private void ReloadTemplatePath(fenvavik.ProductModel.Products.Product product, ref string templatepath)
        {
            string path = "";

            try
            {
                if (product is Products.Album)
                {
                    PRBDManager.Albums.AlbumControl cacont = new fenvavik.PRBDManager.Albums.AlbumControl(this.bd);
                    fenvavik.ProductModel.Products.Album album = cacont.findAlbumByProductCode(product.CodigoProducto);

                    if (album != null)
                    {
                        path = album.Path;
                    }
                }
                else if (product is Products.Gift)
                {
                    PRBDManager.Gifts.GiftControl gift = new fenvavik.PRBDManager.Gifts.GiftControl(this.bd);
                    fenvavik.ProductModel.Products.Gift regalo = gift.findGiftByProductCode(product.CodigoProducto);

                    if (regalo != null)
                    {
                        path = regalo.Path;
                    }
                }
                else if (product is Products.Composition)
                {
                    PRBDManager.Compositions.CompositionControl composition = new fenvavik.PRBDManager.Compositions.CompositionControl(this.bd);
                    fenvavik.ProductModel.Products.Composition composicion = composition.findCompositionByProductCode(product.CodigoProducto);

                    if (composicion != null)
                    {
                        path = composicion.Path;
                    }
                }
            }
            catch (Exception ex)
            {
                this.TraceException(ex, "ReloadTemplatePath");
            }

            // The null check only matters here, since a null product matches none of the type
            // tests above and leaves path empty.
            if (product != null && path != "")
            {
                // Only album products get this path written back; a gift or composition whose path
                // is found here only updates templatepath.
                templatepath = Constants.iDeskConstants.GetCatalogoPath(oConfig.UseWebService) + path;
                if (product is Products.Album)
                {
                    ((fenvavik.ProductModel.Products.Album)product).Path = templatepath;
                }
            }
        }


        /// <summary>
        /// Worker run by the wait form. It resolves the product's template file, reads its summary
        /// to learn whether the file is private, and for albums works out the automatic sheet
        /// range. Depending on configuration it then writes a temporary copy or rewrites the
        /// summary. The finally block always publishes the four results and stops the wait form,
        /// even after an exception, with whatever values were reached.
        /// </summary>
        private void RunOpenTemplate()
        {
            RangoHojasAuto rangoAlbum = null;
			string templatepath = "";
			string tempname = "";
			bool swicheo = false;
			
			try
			{
                // Parameter 0 is the product passed to IDeskWaitForm.Start by OpenTemplate; a
                // non-product yields null and skips all work, returning empty paths.
                fenvavik.ProductModel.Products.Product product = IDeskWaitForm.GetParam(0) as Products.Product;

                if (product != null)
			    {
                    if (product is Products.Album)
                    {
                        templatepath = ((Products.Album)product).Path;
                    }
                    else if (product is Products.Gift)
                    {
                        templatepath = ((Products.Gift)product).Path;
                    }
                    else if (product is Products.Composition)
                    {
                        templatepath = ((Products.Composition)product).Path;
                    }

                    // For a product of none of the three types, templatepath is still empty here,
                    // so the reload path is taken.
                    if (!File.Exists(templatepath))
                    {
                        // Nunca debería pasar: Si el producto tiene una ruta incorrecta, el
                        // producto ni debería figurar en el navegador al no ser posible
                        // descargar el thumbnail
                        // Comprobación del refresco del PRBD por si no se ha hecho. Si es así, se busca de nuevo la plantilla por código de producto
                        this.ReloadTemplatePath(product, ref templatepath);
                    }

                    // The laboratory's crypt word is the key for reading private templates and for
                    // writing summaries.
                    string clavecontrasena = this.myLaboratory.LaboratoryCryptWord;
                    bool esprivado = false;

                    using (LectorAlbum la = new LectorAlbum())
                    {
                        // Only the summary is read at first, to learn whether the template is
                        // private before opening the full album with or without the key.
                        using (SumarioAlbum sig = la.LeerSumarioAlbum(templatepath))
                        {
                            esprivado = sig.EsPrivado;
                        }

                        // Only albums get a sheet range; for gifts and compositions the published
                        // rangoAlbum stays null, which turns off the image-count checks.
                        if (product is Products.Album)
                        {
                            Products.Album productAlbum = (Products.Album)product;
                            // The product's minimum and maximum sheet counts and its
                            // photos-per-sheet limits are packed into the range passed to
                            // DeterminarRangoHojasModoAuto.
                            RangoHojas rangoAlbumAuto = new RangoHojas(productAlbum.MinHojas, productAlbum.MaxHojas);
                            RangoHojasProducto neWrangoAlbumAuto = new RangoHojasProducto(rangoAlbumAuto, 0, 0, 0, 0, 0, productAlbum.MaximoFotosPorHoja, productAlbum.MinimoFotosPorHoja);

                            if (esprivado)
                            {
                                using (Album album = la.LeerAlbum(templatepath, clavecontrasena))
                                {
                                    rangoAlbum = album.DeterminarRangoHojasModoAuto(neWrangoAlbumAuto);
                                }
                            }
                            else
                            {
                                using (Album album = la.LeerAlbum(templatepath))
                                {
                                    rangoAlbum = album.DeterminarRangoHojasModoAuto(neWrangoAlbumAuto);
                                }
                            }
                        }
                    }
                   
					// With template encryption on, the template is first copied to the temp folder
					// under a timestamped name with an .imx-tmp extension. The copy path is
					// published as the temporary template and the flag is set to true.
					if(softwareConfig.IDesk.EncryptTemplates)
					{
						string folder = System.IO.Path.GetTempPath();
						// The name is day, month, year, then hours, minutes, seconds and four
						// fractional-second digits, so two opens in the same second still get
						// different names unless they fall in the same ten-thousandth of a second.
						string path = Path.Combine(folder, DateTime.Now.ToString("ddMMyyyy_HHmmssffff") + ".imx-tmp");
						// Overwrite is true, so an existing file with the same name is replaced.
						File.Copy(templatepath, path, true);

						bool togenerateasbuild = true;
						// A non-private template has its summary saved back to the original file
						// with the key. A private one is read from the temporary copy with the
						// key, and that copy's summary is saved without a key.
						if(!esprivado)
						{
							string originalfile = templatepath;

							using(LectorAlbum la = new LectorAlbum(togenerateasbuild))
							{
								using (Album album = la.LeerAlbum(templatepath))
								{
									la.GuardarSumarioAlbum(album, originalfile, clavecontrasena);
								}
							}
						}
						else
						{
							string newpath = path;

							using(LectorAlbum la = new LectorAlbum(togenerateasbuild))
							{
								using (Album album = la.LeerAlbum(path, clavecontrasena))
								{
									la.GuardarSumarioAlbum(album, newpath);
								}
							}
						}
						
						swicheo = true;
						tempname = path;
					}
					else if(esprivado)
					{
						bool	togenerateasbuild	= true;
						string	originalfile		= templatepath;

						using(LectorAlbum la = new LectorAlbum(togenerateasbuild))
						{
							using (Album album = la.LeerAlbum(templatepath, clavecontrasena))
							{
								la.GuardarSumarioAlbum(album, originalfile);
							}
						}

						swicheo = false;
					}
				}
			}
			catch (Exception ex)
			{
				// The third argument false is passed to WriteException as showdialog.
				this.TraceException(ex,"RunOpenTemplate",false);
                // The finally block still publishes the local rangoAlbum, and OpenTemplate then
                // overwrites this field with that published value.
                this.rangoAlbum = null;
			}
			finally
			{
				IDeskWaitForm.SetResults(templatepath, tempname, swicheo, rangoAlbum);
				IDeskWaitForm.Stop(true);
			}
        }
		#endregion

		#region PrerequisitosAlbum

        /// <summary>
        /// Returns the minimum photo count of the last opened template's range, or -1 when no range
        /// is known, for example after a gift or a failed open.
        /// </summary>
        private int RecomendedRange()
        {
            if (rangoAlbum == null)
            {
                return -1;
            }

            return rangoAlbum.FotosMinimo;
        }

        /// <summary>
        /// Decides whether the user may continue with numberOfSelectedImages photos. With no known
        /// range it always allows it. Otherwise a count below FotosMinimo is handled by template
        /// type.
        /// </summary>
        private bool CheckNumberOfImagesPrerequisite(int numberOfSelectedImages)
        {
            if (rangoAlbum == null)
            {
                return true;
            }

            bool result = true;

            switch (rangoAlbum.TipoPlantilla)
            {
                // Every type except Maxhoja only recommends the minimum: the user is asked, and
                // the result is true only if the dialog returns OK. For example, 12 selected with
                // a minimum of 20 shows the question, and cancelling returns false.
                default:
                    if (numberOfSelectedImages < rangoAlbum.FotosMinimo)
                    {
                        string message;
                        // The literal receives the selected count as {0}, the minimum as {1}, a
                        // line break as {2} and the quoted translated "cancel" label as {3}.
                        message = string.Format(translator.Literal("MSGSelectNumImageRecommendUser"),
                                                                    numberOfSelectedImages, 
                                                                    rangoAlbum.FotosMinimo, "\r\n",
                                                                    "\"" + translator.Literal("cancel") + "\"");

                        result = DialogResult.OK == oMessageBoxControl.ShowMessage(myForm, message, MessageType.Question, translator.Literal("accept"), translator.Literal("cancel"));
                    }
                    break;
                // For Maxhoja the minimum is mandatory: with 12 selected and a minimum of 20, an
                // error is shown and false is returned without a choice.
                case TipoPlantillaAlbum.Maxhoja:
                    if (numberOfSelectedImages < rangoAlbum.FotosMinimo)
                    {
                        string message;
                        message = string.Format(translator.Literal("MSGSelectNumImageMustUser"),
                                                     numberOfSelectedImages,
                                                     rangoAlbum.FotosMinimo);

                        oMessageBoxControl.ShowMessage(myForm, message, MessageType.Error, translator.Literal("accept"));

                        return false;
                    }
                    break;
            }

            return result;
        }

		#endregion

		#region Trace

        /// <summary>
        /// Writes a header, the order's identifiers, amounts, linked-record IDs, status and each
        /// job to the trace. Any exception while reading the order, including a null order, is
        /// swallowed, so the remaining lines are skipped but the footer is still written.
        /// </summary>
        private void TraceOrder(fenvavik.OrderModel.Order order)
        { 
            TraceLog("TraceOrder", "________ DETALLE PEDIDO ________");

            try
            {
                TraceLog("TraceOrder", "  DealerOrderNumer: {0} OrderID: {1} DealerID: {2} CustormerID: {3}"                   ,order.DealerOrderNumber                ,order.OrderID          ,order.DealerID             ,order.CustomerID);
                TraceLog("TraceOrder", "  SoftwareID:{0} SoftwareVersion: {1}"                                                  ,order.SoftwareID                       ,order.SoftwareVersion);
                TraceLog("TraceOrder", "  Path: {0}"                                                                            ,order.IOFPath);
                TraceLog("TraceOrder", "  OrderPriceAmount:{0} PaymentMethod:{1} Pagado: {2}"                                   ,order.OrderPriceAmount                 ,order.PaymentMethod    ,order.Paid); 
                // Each linked object is checked for null and replaced by a "... is NULL" text, so
                // a missing object shows in the log instead of throwing.
                TraceLog("TraceOrder", "  BillingID={0} Billing.BillingInternalID={1}"                                          ,order.BillingID                        ,order.Billing != null  ? order.Billing.BillingInternalID.ToString() : "Billing is NULL");
                TraceLog("TraceOrder", "  CustomerID={0} Customer.CustomerInternalID={1}"                                       ,order.CustomerID                       ,order.Customer != null ? order.Customer.CustomerInternalID.ToString() : "Customer is NULL");
                TraceLog("TraceOrder", "  DeliveryID={0} DeliveryMethod.DeliveryID={1}"                                         ,order.DeliveryID                       ,order.DeliveryMethod != null ?  order.DeliveryMethod.DeliveryID.ToString() : "DeliveryMethod is NULL");
                TraceLog("TraceOrder", "  PickPointID={0} PickPoint.PickPointInternalID={1}"                                    ,order.PickPointID                      ,order.PickPoint != null ? order.PickPoint.PickPointInternalID.ToString() : "PickPoint is NULL");
                TraceLog("TraceOrder", "  RecipientID={0} Recipient.RecipientInternalID={1}"                                    ,order.RecipientID                      ,order.Recipient != null ? order.Recipient.RecipientInternalID.ToString() : "Recipient is NULL");
                TraceLog("TraceOrder", "  RetailID={0} Retail.RetailInternalID={1}"                                             ,order.RetailID                         ,order.Retail != null ?  order.Retail.RetailInternalID.ToString() : "Retail is NULL");
                TraceLog("TraceOrder", "  PaymentMethodID={0} PaymentMethod.PaymentInternalID={1}"                              ,order.PaymentMethodID                  ,order.PaymentMethod != null ?  order.PaymentMethod.PaymentInternalID.ToString() : "PaymentMethod is NULL");
                TraceLog("TraceOrder", "  PaymentDataID={0} PaymentData.PaymentDataID={1}"                                      ,order.PaymentDataID                    ,order.PaymentData != null ?  order.PaymentData.PaymentDataInternalID.ToString() : "Payment is NULL");
			    // An array length of -1 means the array is null, which tells it apart from an
			    // empty list.
			    TraceLog("TraceOrder", "  NumberOfJobs:{0} (ArrayLength: {1}) NumberOfFrames:{2} (ArrayLength: {3})"            ,order.NumberOfJobs                     ,order.JobList != null ? order.JobList.Length : -1                      ,order.NumberOfFrames                       ,order.FrameList != null ? order.FrameList.Length : -1);
                TraceLog("TraceOrder", "  Status[{0}]: {1} Mensage: {2}"                                                        ,order.StatusID                         ,GetStatusDescription(order.StatusID)   ,order.StatusMessage);
                
                if (order.JobList != null)
			    {
				    TraceLog("TraceOrder", "  Lista de trabajos");
				    foreach (OrderModel.Job job in order.JobList)
				    {
                        // The job status is cast to ODBDManager.Status.enumStatus so the log shows
                        // its enum name rather than the raw number.
                        TraceLog("TraceOrder", "    Job[{0}/{1}] ID: {2} Quantity:{3} PriceAmount:{4} WorkType: {5} Status: {6}"    ,job.JobNumber  ,order.JobList.Length    ,job.JobID  ,job.JobQuantity   ,job.JobPriceAmount ,job.WorkType,(ODBDManager.Status.enumStatus)job.StatusID);
                        TraceLog("TraceOrder", "      Product[{0}]: {1}"                                                    ,job.LocalProductCode                           ,job.LocalProductCodeDescription);
                        TraceLog("TraceOrder", "      NumberOfFrames:{0} (ArrayLength: {1})"                                ,job.ListCount                                  ,job.FramesJobList != null ? job.FramesJobList.Length : -1);
				    }
			    }
            }
            catch
            { 
            }

			TraceLog("TraceOrder", "________   FIN DETALLE   ________");
        }

        /// <summary>
        /// Maps the order status ids listed below to their Spanish text for TraceOrder; any other
        /// id, including 0 or a negative value, comes back as its plain number.
        /// </summary>
        private string GetStatusDescription(int statusID)
        { 
            switch (statusID)
            { 
                case 1:
                    return "Para procesar";
                case 2:
                    return "Error";
                case 3:
                    return "EnProceso";
                case 4:
                    return "Procesado";
                case 5:
                    return "Cancelado";
                case 6:
                    return "No pagado";
                case 7:
                    return "Pagado";
                case 8:
                    return "Cerrado";
                case 9:
                    return "Creado";
                case 10:
                    return "Confirmado";
                case 11:
                    return "Enviando";
                case 12:
                    return "No enviado";
                case 13:
                    return "Pago retornado";
                case 14:
                    return "Producido";
                case 15:
                    return "Enviado";
                case 16:
                    return "Pendiente renderizar";
                case 17:
                    return "Renderizando";
                case 18:
                    return "Renderizado";
                case 19:
                    return "Para descargar";
                case 20:
                    return "Descargado";
                case 21:
                    return "Produccion cancelada";
                case 22:
                    return "Descargando";
                case 23:
                    return "Pago autorizado";
                case 24:
                    return "Pago denegado";
              
                default:
                    return statusID.ToString();
            }
        }

        /// <summary>
        /// Prefixes the message with the order's DealerOrderNumber in brackets, or "??" when the
        /// order is null, before the information-level write.
        /// </summary>
        private void TraceLog(fenvavik.OrderModel.Order order, string functionname, string message, params object[] list)
        {
            string prefix = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";

            message = prefix + message;

            TraceLog(functionname, message, list);
        }

        private void TraceLog(string functionname, string message, params object[] list)
        {
            // string.Format is skipped when there are no arguments, so a message containing braces
            // is written as is instead of being parsed as a format string.
            if (list == null || list.Length == 0)
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(message, fenvavik.utils.Diagnostic.TraceLevel.Information, fenvavik.utils.Diagnostic.TraceType.TraceWrite, FILE_NAME, functionname, CLASS_NAME);
            }
            else
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list), fenvavik.utils.Diagnostic.TraceLevel.Information, fenvavik.utils.Diagnostic.TraceType.TraceWrite, FILE_NAME, functionname, CLASS_NAME);
            }
        }

        /// <summary>
        /// Same as TraceLog, but written with TraceType.TraceInit to mark the start of a traced
        /// operation.
        /// </summary>
        private void TraceLogInit(string functionname, string message, params object[] list)
        {
            if (list == null || list.Length == 0)
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(message, fenvavik.utils.Diagnostic.TraceLevel.Information, fenvavik.utils.Diagnostic.TraceType.TraceInit, FILE_NAME, functionname, CLASS_NAME);
            }
            else
            {
                fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list), fenvavik.utils.Diagnostic.TraceLevel.Information, fenvavik.utils.Diagnostic.TraceType.TraceInit, FILE_NAME, functionname, CLASS_NAME);
            }
        }

        /// <summary>
        /// Unlike TraceLog, this always runs string.Format, so the message must be a valid format
        /// string even when no arguments are given.
        /// </summary>
        private void TraceLogEnd(string functionname, string message, params object[] list)
        {
            fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list), fenvavik.utils.Diagnostic.TraceLevel.Information, fenvavik.utils.Diagnostic.TraceType.TraceEnd, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Lets the caller choose the trace level and type; the message always goes through
        /// string.Format.
        /// </summary>
        private void TraceLog(string functionname, fenvavik.utils.Diagnostic.TraceLevel tracelevel, fenvavik.utils.Diagnostic.TraceType tracetype, string message, params object[] list)
        {
            fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list), tracelevel, tracetype, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Adds the same order-number prefix as TraceLog before the error write.
        /// </summary>
        private void TraceError(fenvavik.OrderModel.Order order, string functionname, string message, params object[] list)
        {
            string prefix = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";

            message = prefix + message;

            TraceError(functionname, message, list);
        }

        /// <summary>
        /// Uses WriteLogAndError at MajorError level rather than WriteLog; the message always goes
        /// through string.Format.
        /// </summary>
        private void TraceError(string functionname, string message, params object[] list)
        {
            fenvavik.utils.Diagnostic.IxTrace.WriteLogAndError(string.Format(message, list), fenvavik.utils.Diagnostic.TraceLevel.MajorError, fenvavik.utils.Diagnostic.TraceType.TraceError, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Adds the same order-number prefix as TraceLog before the warning write.
        /// </summary>
        private void TraceWarning(fenvavik.OrderModel.Order order, string functionname, string message, params object[] list)
        {
            string prefix = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";

            message = prefix + message;

            TraceWarning(functionname, message, list);
        }


        /// <summary>
        /// Warning-level write; the message always goes through string.Format.
        /// </summary>
        private void TraceWarning(string functionname, string message, params object[] list)
        {
            fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list), fenvavik.utils.Diagnostic.TraceLevel.Warning, fenvavik.utils.Diagnostic.TraceType.TraceWarning, FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Builds a "Pedido [number]" text and passes it as the message to the overload taking a
        /// message and arguments, with no arguments. That text is therefore logged above the
        /// exception and shown by WriteException without a dialog.
        /// </summary>
        private void TraceException(fenvavik.OrderModel.Order order, Exception ex, string functionname)
        {
            string prefix = "Pedido [" + (order != null ? order.DealerOrderNumber : "??") + "]";

            string err = prefix ;
            
            TraceException(ex, functionname, err);
        }

        /// <summary>
        /// Logs the full exception text at MajorError and hands it to WriteException with
        /// showdialog fixed to false.
        /// </summary>
        private void TraceException(Exception ex, string functionname)
        {
            bool showException = false;

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(ex.ToString(), fenvavik.utils.Diagnostic.TraceLevel.MajorError, fenvavik.utils.Diagnostic.TraceType.TraceError, FILE_NAME, functionname, CLASS_NAME);
            fenvavik.utils.Diagnostic.IxTrace.WriteException(ex, showException);
        }

        /// <summary>
        /// Same as the overload above, but the caller decides whether WriteException shows a
        /// dialog.
        /// </summary>
        private void TraceException(Exception ex, string functionname, bool showdialog)
        {
            fenvavik.utils.Diagnostic.IxTrace.WriteLog(ex.ToString(), fenvavik.utils.Diagnostic.TraceLevel.MajorError, fenvavik.utils.Diagnostic.TraceType.TraceError, FILE_NAME, functionname, CLASS_NAME);
            fenvavik.utils.Diagnostic.IxTrace.WriteException(ex, showdialog);
        }

        /// <summary>
        /// The formatted message is logged on the line before the exception text and also passed to
        /// WriteException together with the exception.
        /// </summary>
        private void TraceException(Exception ex, string functionname, bool showdialog, string message, params object[] list)
        {
            fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.ToString(), fenvavik.utils.Diagnostic.TraceLevel.MajorError, fenvavik.utils.Diagnostic.TraceType.TraceError, FILE_NAME, functionname, CLASS_NAME);
            fenvavik.utils.Diagnostic.IxTrace.WriteException(string.Format(message, list), ex, showdialog);
        }

        /// <summary>
        /// Same as the overload above with showdialog fixed to false; the message always goes
        /// through string.Format.
        /// </summary>
        private void TraceException(Exception ex, string functionname, string message, params object[] list)
        {
            bool showException = false;

            fenvavik.utils.Diagnostic.IxTrace.WriteLog(string.Format(message, list) + "\r\n" + ex.ToString(), fenvavik.utils.Diagnostic.TraceLevel.MajorError, fenvavik.utils.Diagnostic.TraceType.TraceError, FILE_NAME, functionname, CLASS_NAME);
            fenvavik.utils.Diagnostic.IxTrace.WriteException(string.Format(message, list), ex, showException);
        }

        /// <summary>
        /// Adds the bracketed order number, or "??", in front of the message before delegating.
        /// </summary>
        private void TraceException(fenvavik.OrderModel.Order order, Exception ex, string functionname, string message, params object[] list)
        {
            string prefix = "[" + (order != null ? order.DealerOrderNumber : "??") + "]: ";

            message = prefix + message;

            TraceException(ex, functionname, message, list);            
        }
		#endregion

		#region Enumerados Adicionales

        /// <summary>
        /// Only NONE has an explicit value; the others follow as 1, 2 and 3.
        /// SetRestrictedCollectionStatus treats NONE as no module chosen.
        /// </summary>
        private enum ModuleSelection { NONE = 0, PRINT, ALBUMCOMPOSERGIFT, UPLOAD};

        /// <summary>
        /// Flags enum: each member is a single bit, so several states can be combined with bitwise
        /// OR and tested with a mask.
        /// </summary>
        [Flags]
        private enum InternetConnectionState : int
        {
			INTERNET_CONNECTION_MODEM		= 0x1,
			INTERNET_CONNECTION_LAN			= 0x2,
			INTERNET_CONNECTION_PROXY		= 0x4,
			INTERNET_RAS_INSTALLED			= 0x10,
			INTERNET_CONNECTION_OFFLINE		= 0x20,
			INTERNET_CONNECTION_CONFIGURED	= 0x40,
		}

		#endregion
	}
}
