/*
 * Event handlers that move the workflow between its views: folder selection, the album, gift and
 * composer editors, print selection, terms of use, cart and summary. The handlers share instance
 * state rather than passing data, chiefly myOrder, myAlbum, pathToLoadAlbum, the infosNewAlbum
 * field and the upselling flag, so each one depends on what an earlier view left there. The usual
 * forward path is folder selection to album editor, print selection to more products, then terms
 * of use, cart and a summary popup, with payment dispatched from the summary's Next button. The
 * editor state handlers delete the temporary template, close upselling and reset pathToLoadAlbum
 * when an editing session ends.
 */
using System;
using System.IO;
using System.Drawing;
using System.Resources;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

using fenvavik.CommonControls;
using PhotoProducts.Albums;

using Infragistics.Win.UltraWinGrid;

namespace fenvavik.iDesk
{
	public partial class WorkFlowNew
	{
		#region CONTROL NAVEGACIÓN ViewSelectFolder IDesk
		/// <summary>
		/// Next on folder selection: with an empty pathToLoadAlbum it builds a new album catalog
		/// from the selected images; otherwise it reloads the saved album from that folder. It then
		/// disposes the drag bitmaps and opens the album editor. Any early return leaves the editor
		/// unopened.
		/// </summary>
		private void OnViewSelectFolder_ButtonNextClick(object sender, EventArgs e)
		{
			// Previous album info is released before any new album data is built.
			this.ReleaseOLDAlbumInfo();
			// Saving the last folder is best effort; any exception from the config save is
			// swallowed so navigation carries on.
			try
			{
				oConfig.InitialPath = oSelectFolderControl.LastSelectedPath;
				this.SaveIDeskConfig();
			}
			catch
			{
			}

			// This local shadows the field of the same name and is what finally reaches
			// OpenAlbumEditor.
			Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[] infosNewAlbum = null;
			string[] paths = null;
			Bitmap[] dragimages = null;

			fenvavik.ODBDManager.Orders.OrderControl oOrderControl;
			OrderModel.Order order;
			string sOrdersPath;
			int i;
			#region Obtiene paths e imagenes de arrastre del folder

			// Fills the selected file paths and their drag bitmaps as two parallel arrays.
			oSelectFolderControl.GetSelectedPathsAndBitmaps(out paths, out dragimages);

			#endregion
			#region Construye álbum y pasa imágenes a constructor del catálogo

			// An empty path means a new album built from the chosen images; a non-empty path means
			// an existing album folder is being reopened.
			if (this.pathToLoadAlbum == String.Empty)
			{
				if (dragimages.Length >0)
				{
					// Returns before any control is disabled, so a failed image-count check leaves
					// the form fully usable.
					if (!this.CheckNumberOfImagesPrerequisite(dragimages.Length))
					{
						return;
					}
					//Con una línea basta para que no se jodan los watchers
					oSelectFolderControl.StopLoading();
					// Folder and navigator actions are disabled while the catalog is built, so a
					// second click cannot start another build.
					oSelectFolderControl.EnableAction = false;

					this.oCatalogNavigatorControl.EnableContinue = false;
                    this.oCatalogNavigatorControl.EnableGoBack = false;
                    // The order is created for the product selected in the navigator before the
                    // catalog is built.
                    this.CreateOrder(this.oCatalogNavigatorControl.SelectedProduct);
					// The field is reused when it is already filled and is only built here when
					// null.
					if (this.infosNewAlbum == null)//si no está creado se hace. Lo estará cuando en upselling se genere en BackgroundWizardOperation
					{
						this.infosNewAlbum = this.ConstructCatalog(ref paths, ref dragimages, false);
						// A zero-length catalog means no usable image came through: the user is
						// alerted, the controls disabled above are re-enabled, and the handler
						// returns.
						if (this.infosNewAlbum.Length == 0)
						{
							this.AlertUserMinimumImages();
							
							//Vuelve a habilitar el formulario.
							oSelectFolderControl.EnableAction=true;

							//Con una línea basta para que no se jodan los watchers
							this.oCatalogNavigatorControl.EnableContinue = true;
							this.oCatalogNavigatorControl.EnableGoBack = true;

							return;
						}
					}
					// Copies the field into the local that is later handed to the editor.
					infosNewAlbum=this.infosNewAlbum;
				}
				else
				{
					// No images were selected at all: only the alert is shown, and no control
					// state has been changed yet.
					this.AlertUserMinimumImages();
					return;
				}

			}
			else
			{
				//Con una línea basta para que no se jodan los watchers
				oSelectFolderControl.StopLoading();
				oSelectFolderControl.EnableAction = false;

				this.oCatalogNavigatorControl.EnableContinue = false;
				this.oCatalogNavigatorControl.EnableGoBack = false;
				// Starts from an empty array, so the editor gets no new pictures unless images are
				// added below.
				infosNewAlbum = new Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[0];

				// Invoca la carga del álbum. No tiene que ser cdproduct
				this.oAlbumControl.WorkPath	= this.pathToLoadAlbum;

				// When adding more products the current myOrder is kept; otherwise the order is
				// read from order.xml in the album folder and rebound to a fresh available order.
				if (!this.bAddingMoreProducts)
				{
					try
					{						
                        // A plain load is tried first; if it throws, the same file is loaded again
                        // with the extra key argument.
                        this.myOrder=(OrderModel.Order)utils.ConfigManager.Load(Path.Combine(this.pathToLoadAlbum, "order.xml"),typeof(OrderModel.Order));
					 }
					catch 
					{
						this.myOrder=(OrderModel.Order)utils.ConfigManager.Load(Path.Combine(this.pathToLoadAlbum, "order.xml"),"ORDER_KEY_PLACEHOLDER",typeof(OrderModel.Order));
					}
					//añadido para solucionar problemas detectados en checkheap al añadir nuevos productos desde libre eleccion
					oOrderControl = new fenvavik.ODBDManager.Orders.OrderControl(bd);
					// Takes an available order for this dealer; its DealerOrderNumber names the
					// output folder under the send path, which is created if missing.
					order = oOrderControl.getAvailableOrder(myDealer.DealerInternalID);
					sOrdersPath = Path.Combine(fenvavik.iDesk.Common.Constants.iDeskConstants.GetSendFolderPath() , order.DealerOrderNumber);
					if (!Directory.Exists(sOrdersPath))
					{
						Directory.CreateDirectory(sOrdersPath);
					}
					// The reloaded order takes the new id, number and folder, and its jobs are
					// cleared, so it starts with zero jobs.
					myOrder.OrderID = order.OrderID;
					myOrder.DealerOrderNumber = order.DealerOrderNumber;
					myOrder.IOFPath = sOrdersPath;
					myOrder.NumberOfJobs = 0;
					myOrder.JobList = null;
				}
                //para que coja ya aqui el que sea por defecto.
                oAlbumControl.Order = myOrder;
				// album.xml is loaded with no fallback, so an exception here leaves the handler
				// with the controls still disabled.
				this.myAlbum=(ProductModel.Products.Album)utils.ConfigManager.Load(Path.Combine(this.pathToLoadAlbum, "album.xml"),typeof(ProductModel.Products.Album));
				try
				{
					// Copies the render settings from the first catalog album whose product code
					// matches. If none matches, the values loaded from album.xml stay.
					for(int asd=0;asd<this.oAlbumList.Length;asd++)
					{
						if(this.oAlbumList[asd].CodigoProducto==this.myAlbum.CodigoProducto)
						{
							this.myAlbum.RenderMode=this.oAlbumList[asd].RenderMode;
							this.myAlbum.RenderModeType=this.oAlbumList[asd].RenderModeType;
							break;
						}
					}
				}

				catch (System.Exception ex)
				{
                    // A failed lookup is only traced; the album keeps going with its loaded render
                    // settings.
                    TraceException(ex, "OnViewSelectFolder_ButtonNextClick", false, "Error obtaining product data CodigoProducto: {0} Producto: {1} Motivo: {2}", this.myAlbum.CodigoProducto, this.myAlbum.Nombre, ex.ToString());
				}
                // Extra images from the folder are added to a reopened album only when some were
                // selected and the workflow is not adding more products.
                if (dragimages.Length >0 && !this.bAddingMoreProducts)
				{
					infosNewAlbum = this.ConstructCatalog(ref paths, ref dragimages, false);
				}

			}

			#endregion
			#region Libera Imágenes de Arrastre

			// By this point the catalog has been built, so each non-null drag bitmap can be
			// disposed.
			if (dragimages != null)
			{
				for (i = 0; i < dragimages.Length; i++)
				{
					if (dragimages[i] != null)
					{
						dragimages[i].Dispose();
					}
				}
			}

			#endregion
			#region Ejecuta carga de la vista Designer Álbum

			// When an album was reopened without new images this receives the empty array set
			// above.
			OpenAlbumEditor(infosNewAlbum);

			#endregion
		}

		private void OnViewSelectFolder_OpenCartClick(Object sender, EventArgs e)
		{
			OpenOrderCart();
		}

		private void OnViewSelectFolder_OpenPriceListClick(Object sender, EventArgs e)
		{
			LoadPriceList();
		}

		/// <summary>
		/// Previous from folder selection: stops loading and deletes the temporary template, then
		/// picks the earlier view from which product lists are non-empty and whether the dealer has
		/// a promo URL.
		/// </summary>
		private void OnViewSelectFolder_ButtonPreviousClick(Object sender, EventArgs e)
		{
			this.oSelectFolderControl.StopLoading();
			this.DeleteTempTemplate();

			// No prints but at least one other product kind: go to the promo view if a URL exists,
			// otherwise to the catalog navigator or the module selection, and clear the folder
			// selection.
			if (this.myPrints.Length == 0)
			{
				if ((this.oCompList.Length > 0) || (this.oAlbumList.Length > 0) || (this.oGiftList.Length > 0))
				{
					if (this.myDealer.DealerPromoURL != "")
					{
						ShowView(this.oPromoControl);
					}
					else
					{
						if (this.mySelection == WorkFlowNew.ModuleSelection.ALBUMCOMPOSERGIFT)
							ShowView(this.oCatalogNavigatorControl);
						else
							ShowView(this.oSelectModuleControl);
					}
					this.oSelectFolderControl.ClearAll(null, null);
					return;
				}
			}

			// Only prints are available: the promo view is shown when a URL exists; without one
			// the handler returns and the current view stays.
			if ((this.myPrints.Length > 0) && (this.oCompList.Length == 0) && (this.oAlbumList.Length == 0) && (this.oGiftList.Length == 0))
			{
				if (this.myDealer.DealerPromoURL != "")
				{
					ShowView(this.oPromoControl);
				}
				return;
			}

			// All remaining cases fall back on the module selection mode.
			if (this.mySelection == WorkFlowNew.ModuleSelection.ALBUMCOMPOSERGIFT)
			{
				ShowView(this.oCatalogNavigatorControl);
				return;
			}

			ShowView(this.oSelectModuleControl);
		}

		#endregion
		#region CONTROL NAVEGACIÓN ViewCart IDesk
		/// <summary>
		/// Next on the cart: the checks run in a fixed order and stop at the first failure with a
		/// translated message. After them come the promotion, delivery cost and total, credit
		/// limits, and customer validation for account payments. The summary popup is shown last.
		/// </summary>
		private void OnViewCart_ButtonNextClick(Object sender,EventArgs e)
		{
			if (this.oCartControl.checkPaymentDataTermOfUse() == false) // Comprueba la aceptación de las condiciones del TPV
			{
				this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNeedAcceptUseBankData"),MessageType.Information,translator.Literal("accept"));
				return;
			}

			if (this.oCartControl.checkPaymentData() == false) // Comprueba los datos de pago
			{
				this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNeedInsertBankData"),MessageType.Information,translator.Literal("accept"));
				return;
			}

			if (this.oCartControl.checkCustomerData() == false) // Comprueba los datos de cliente cuando proceda
			{
				this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNeedInsertCustomerData"),MessageType.Information,translator.Literal("accept"));
				return;
			}

			if (this.oCartControl.checkBillingData() == false) // Comprueba los datos de billing cuando proceda
			{
				this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNeedInsertBillingData"),MessageType.Information,translator.Literal("accept"));
				return;
			}

			// Pick point and delivery address are only required when PickOrSend is not "NONE".
			if ((oCartControl.Order.PickOrSend != "NONE") && (this.oCartControl.checkPickpointSelected() == false)) // Comprueba la existencia de pickpoint cuando proceda
			{
				this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNeedChoosePickPoint"),MessageType.Information,translator.Literal("accept"));
				return;
			}

			if ((oCartControl.Order.PickOrSend != "NONE") && (this.oCartControl.checkAddressData() == false)) // Comprueba la existencia de dirección de entrega cuando proceda
			{
				this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNeedInsertAddressData"),MessageType.Information,translator.Literal("accept"));
				return;
			}

			if (this.oCartControl.checkPaybackData() == false) // Comprueba a cuenta de quien se cargan los gastos de devolución si es el cliente, debe estar seleccionado si quiere devolución en tienda
			{
				this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("Payback_Error"),MessageType.Information,translator.Literal("accept"));
				return;
			}
			
			// From here on myOrder is the cart's order, and later changes are written back to the
			// cart.
			this.myOrder = this.oCartControl.Order;

			// The promotion is reapplied when an applied promotion's code differs from the one
			// typed in the cart, or when no promotion is applied but the order carries a code.
			// Example: order code "A", cart field "B" leads to reapplying with "B".
			if (((this.myOrder.Promotion != null) && (this.oCartControl.Order.PromotionCode != this.oCartControl.PromotionCode)) || ((this.myOrder.Promotion == null) && (this.oCartControl.Order.PromotionCode != "")))
			{
				string verror;
				bool vok;
				verror = "";
				
				vok = SetOrderPromotion(true, oCartControl.PromotionCode, ref verror, true);

				// The cart is told the promotion result before a failure returns.
				oCartControl.UpdatePromoResults(vok,verror);
				if (!vok)
				{
					oMessageBoxControl.ShowMessage(myForm, verror, MessageType.Information, translator.Literal("accept"));
					return;
				}
			}


			string verror2;
			verror2 = "";
			// The delivery extra cost is computed before the total is refreshed on the next line,
			// so the total can include it.
			if (!this.CalculateOrderDeliveryExtraCost(this.myOrder, ref verror2))
			{
				oMessageBoxControl.ShowMessage(myForm, verror2, MessageType.Warning, translator.Literal("accept"));
				return;
			}
			this.ActualizaOrderPriceAmount(this.myOrder, false, true);

			// For PICK, four credit payment types are checked. The limit applies only when it is
			// positive and the amount is not negative. Example: limit 100, amount 120 is rejected;
			// limit 0 skips the check.
			if (this.myOrder.PickOrSend == "PICK")  // Comprueba el límite de crédito si es posible
			{
				if ((this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCustomerPick)
					|| (this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCard4PCustomerPick)
					|| (this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCardPCustomerPick)
					|| (this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCard4UPCustomerPick))
				{
					if ((this.myOrder.PaymentMethod.PaymentCreditLimit < this.myOrder.OrderPriceAmount) && (this.myOrder.OrderPriceAmount >= 0) && (this.myOrder.PaymentMethod.PaymentCreditLimit > 0))
					{
						this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNotEnoughCredit"),MessageType.Information,translator.Literal("accept"));
						return;
					}
				}
			}
			else
			{
				// For any other PickOrSend only CreditCustomerSend is limited, again only with a
				// positive limit.
				if ((this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCustomerSend)
					 && (this.myOrder.PaymentMethod.PaymentCreditLimit < this.myOrder.OrderPriceAmount) && (this.myOrder.PaymentMethod.PaymentCreditLimit > 0))
				{
					this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGNotEnoughCredit"),MessageType.Information,translator.Literal("accept"));
					return;
				}
			}
			// Comprueba la existencia de Datos de Fidelización y Saldos Disponibles

			if ((this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.BalanceCustomer) || (this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCustomer))
			{
				// Validación del cliente

				try
				{
					((Form)myForm).Cursor = Cursors.WaitCursor;

					IDeskWaitForm.ShowTitle = true;
					IDeskWaitForm.ShowMessage = false;
					IDeskWaitForm.ShowCancelButton = false;
					// RunValidateCustomer runs behind the wait form; a false ProcessResult means
					// the customer was rejected. Any exception shows the service error and
					// returns.
					IDeskWaitForm.Start(myForm, translator.Literal("MSGCheckingCustomer"), new WaitProcess(this.RunValidateCustomer),new object[0]);
			
					((Form)myForm).Cursor = Cursors.Default;
					if (IDeskWaitForm.ProcessResult == false)
					{
						oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGInvalidCustomer"),MessageType.Information,translator.Literal("accept"));
						this.oCartControl.SetErrorText(translator.Literal("MSGInvalidCustomer"),false);
						return;
					}
				}
				catch (Exception ex)
				{
					this.TraceException(ex, "OnViewCart_ButtonNextClick");
					oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGErrorManagementServiceFunctionServ"),MessageType.Warning,translator.Literal("LocaleAñadir"));
					return;
				}

				// Obtención de los datos del cliente

				try
				{
					((Form)myForm).Cursor = Cursors.WaitCursor;

					IDeskWaitForm.ShowTitle = true;
					IDeskWaitForm.ShowMessage = false;
					IDeskWaitForm.ShowCancelButton = false;
					// A second wait-form pass fetches the customer's data. The cart's customer is
					// then copied into myOrder, with the password taken from the cart.
					IDeskWaitForm.Start(myForm, translator.Literal("MSGCheckingCustomer"), new WaitProcess(this.RunGetCustomerInfo),new object[0]);
			
					((Form)myForm).Cursor = Cursors.Default;
					if (IDeskWaitForm.ProcessResult == false)
					{
						oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGInvalidCustomer"),MessageType.Information,translator.Literal("accept"));
						this.oCartControl.SetErrorText(translator.Literal("MSGInvalidCustomer"),false);
						return;
					}

					this.myOrder.Customer = this.oCartControl.Order.Customer;
					this.myOrder.Customer.CustomerPassword = this.oCartControl.Password;

				}
				catch (Exception ex)
				{
					this.TraceException(ex, "OnViewCart_ButtonNextClick");
					oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGErrorManagementServiceFunctionServ"),MessageType.Warning,translator.Literal("LocaleAñadir"));
					return;
				}

				// Links the order to the fetched customer's internal id only when a customer
				// object is present.
				if (this.myOrder.Customer != null)
				{ 
					this.myOrder.Customer.CreationUser = "ImageDesk";
					this.myOrder.CustomerID = this.myOrder.Customer.CustomerInternalID;
				}
			}
			else
			{
				// Other payment methods clear every identity and money field, so no earlier
				// customer data remains on the order.
				this.myOrder.Customer.CustomerInternalID = 0;
				this.myOrder.Customer.CustomerID = "";
				this.myOrder.Customer.CreationUser = "ImageDesk";
				this.myOrder.Customer.CustomerLogin = "";
				this.myOrder.Customer.CustomerPassword = "";
				this.myOrder.Customer.CustomerBalance = 0;
				this.myOrder.Customer.CustomerCredit = 0;
			}

			// Writes the updated order back to the cart.
			this.oCartControl.Order = this.myOrder;

			// The balance or credit must cover the total; an amount exactly equal to it passes.
			// Example: balance 30, total 30.01 is rejected.
			if ((this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.BalanceCustomer) && (this.myOrder.OrderPriceAmount > this.myOrder.Customer.CustomerBalance))
			{
				oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGNoMoneyInYourAccount"),MessageType.Information,translator.Literal("accept"));
				this.oCartControl.SetErrorText(translator.Literal("MSGNoMoneyInYourAccount"),false);
				return;
			}
			else if ((this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCustomer) && (this.myOrder.OrderPriceAmount > this.myOrder.Customer.CustomerCredit))
			{
				oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGNoCreditInYourAccount"),MessageType.Information,translator.Literal("accept"));
				this.oCartControl.SetErrorText(translator.Literal("MSGNoCreditInYourAccount"),false);
				return;
			}

			// The dealer id is always stamped. The internal id is zeroed again for non-account
			// payments.
			this.myOrder.Customer.DealerID = this.myDealer.DealerInternalID;
			if ((this.myOrder.PaymentMethod.PaymentType != OrderModel.PaymentMethod.enumPaymentMethod.BalanceCustomer) && (this.myOrder.PaymentMethod.PaymentType != OrderModel.PaymentMethod.enumPaymentMethod.CreditCustomer))
				this.myOrder.Customer.CustomerInternalID = 0;

			// SE CARGAN LOS DATOS DE LA VISTA SUMMARY
			this.oSummaryControl.Order = this.myOrder;
			// The summary's print button is visible only when the web service is used.
			this.oSummaryControl.PrintButtonVisible = oConfig.UseWebService;
			// SE MUESTRA LA VISTA SUMMARY
			if (this.oSummaryControl.ShowPopup() == DialogResult.OK)
			{
				// On OK the current cart is deleted, and the summary is loaded as a full view with
				// going back disabled.
				this.DeleteCurrentCart();
				this.oSummaryControl.ShowGoBack = false;
				this.oSummaryControl.Order = this.myOrder;
				this.LoadControl(this.oSummaryControl.Control);
				this.ShowView(this.oSummaryControl);
				this.ShowSummaryUserHelp();
			}
		}

		/// <summary>
		/// Previous on the cart: shows terms of use when the web service is used; otherwise it
		/// behaves like Previous on terms of use.
		/// </summary>
		private void OnViewCart_ButtonPreviousClick(object sender, EventArgs e)
		{
			if (this.oConfig.UseWebService == true)
			{
				this.ShowView(this.oTermsOfUseControl);
			}
			else
			{
				this.OnViewTermsOfUse_ButtonPreviousClick(sender, e);
			}
		}

		/// <summary>
		/// Checks a login through the customer web service. On success it loads the customer into
		/// the cart's order and sets mesg. It returns false after a message box if validation
		/// throws, and throws a translated exception if loading the customer fails.
		/// </summary>
		private bool OnViewCart_CheckLoginPassword(string login, string password, ref string mesg)
		{
			fenvavik.CustomerWebServices.CustomerWebServices oCustomerWebServices;
			bool booleanToken;
			try
			{
				this.TraceLog(this.myOrder, "OnViewCart_CheckLoginPassword", "LLAMADA WS -> isValidCustomer: comprobación cliente");
				// A service client is built on each call with the proxy settings from the user
				// config.
				oCustomerWebServices = new fenvavik.CustomerWebServices.CustomerWebServices(this.oWSconfig.CustomerServicesUrl,this.oWSconfig.WSTimeOut, this.userConfig.UseProxyServer, this.userConfig.ProxyServerAddress, this.userConfig.ProxyServerPort, this.userConfig.ProxyUser, this.userConfig.ProxyPassword);

				if (oCustomerWebServices.isValidCustomer(login, password, this.myDealer.DealerInternalID) == true)
				{
					this.TraceLog(this.myOrder, "OnViewCart_CheckLoginPassword", "Cliente valido");
					booleanToken = true;
				}
				else
				{
					this.TraceLog(this.myOrder, "OnViewCart_CheckLoginPassword", "Cliente NO valido");
					booleanToken = false;
				}
			}
			catch (Exception ex)
			{
				this.TraceException(ex, "OnViewCart_CheckLoginPassword", false, "LLAMADA WS -> isValidCustomer: comprobación cliente");
				oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGErrorManagementServiceFunctionServ"),MessageType.Warning,translator.Literal("LocaleAñadir"));
				return false;
			}

			if (booleanToken == true)
			{
				OrderModel.Customer oaCustomer;
				try
				{
					this.TraceLog(this.myOrder, "OnViewCart_CheckLoginPassword", "LLAMADA WS -> getCustomerInfoByLogin: comprobación cliente");
					oaCustomer = oCustomerWebServices.getCustomerInfoByLogin(login);
					this.oCartControl.Order.Customer = oaCustomer;
				}
				catch (Exception ex)
				{
					this.TraceException(ex, "OnViewCart_CheckLoginPassword", false, "LLAMADA WS -> getCustomerInfoByLogin: comprobación cliente");
					throw new Exception(translator.Literal("MSGErrorCustomerServiceFunction", "getCustomerInfoByLogin", "OnViewCart_CheckLoginPassword"));
				}
				mesg = this.translator.Literal("MSGValidCustomer");
				return true;
			}
			else
			{
				mesg = this.translator.Literal("MSGInvalidCustomer");
				return false;
			}
		}

		/// <summary>
		/// Applies the typed promotion code with false as the last argument, unlike the true passed
		/// in cart Next, and refreshes the total whatever the result.
		/// </summary>
		private bool OnViewCart_CheckPromo(string promoCode, ref string mesg)
		{
			bool b;
			
			b = SetOrderPromotion(true, promoCode, ref mesg, false);		
		 
			this.ActualizaOrderPriceAmount(this.myOrder, false, true);	

			return b;
		}

		#endregion
		#region CONTROL NAVEGACIÓN ViewSummary IDesk
		/// <summary>
		/// Next on the summary: a credit card payment above zero goes through PaidWithTPV. Success
		/// keeps going back enabled; failure ends the order. Card payments of zero or less, and
		/// non-card payments without the Standard send method, use PaidWithoutTPV; Standard sending
		/// shows the order output view.
		/// </summary>
		private void OnViewSummary_ButtonNextClick(Object sender, EventArgs e)
		{
			if (myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCard)
			{
				if (this.myOrder.OrderPriceAmount > 0)
				{
					if (this.PaidWithTPV(this.myOrder, false, true))
						this.oSummaryControl.ShowGoBack = true;
					else
						EndOrder();
				}
				else
					PaidWithoutTPV();
			}
			else
			{
				if (this.oConfig.SendMethod == OrderModel.enumSendMethods.Standard)
				{
					this.oOrderOutput.Order = this.myOrder;
					ShowView(this.oOrderOutput);
				}
				else
				{
					PaidWithoutTPV();
				}
			}
		}

		/// <summary>
		/// Previous on the summary. For card payments it acts only when orderToPaid is set and the
		/// user confirms cancelling; otherwise nothing happens.
		/// </summary>
		private void OnViewSummary_ButtonPreviousClick(Object sender, EventArgs e)
		{
			if (this.myOrder.PaymentMethod.PaymentType == OrderModel.PaymentMethod.enumPaymentMethod.CreditCard)
			{				
				if (orderToPaid != null)
				{
					if (oMessageBoxControl.ShowMessage(myForm, translator.Literal("SendOrderQuestionCancel",myOrder.DealerOrderNumber), MessageType.Information, translator.Literal("LocaleYes"), translator.Literal("LocaleNon")) == DialogResult.OK)
					{
						TraceLog(myOrder,"OnViewSummary_ButtonPreviousClick","Usuario cancel el pago con TPV al reiniciar el iDesk");
						// On confirmation the TPV payment is closed as Cancelled, the order is
						// ended, and the module selection and send manager are shown.
						EndTPVPaid((int)OrderModel.enumOrderStatus.Cancelled);
						EndOrder();
						ShowView(this.oSelectModuleControl);
						this.oSendOrderManager.Show();
					}
				}
			}
			else
			{
				this.ShowView(this.oSelectModuleControl);
				this.oSendOrderManager.Show();
				
				
				// Removes the delivery charge from the total: the extra cost when positive,
				// otherwise the base delivery cost. Example: total 50, extra 0, cost 5 gives 45.
				if (myOrder.PickOrSend == "SEND")
				{
					if (myOrder.DeliveryMethod.DeliveryExtraCost > 0)
						myOrder.OrderPriceAmount -= myOrder.DeliveryMethod.DeliveryExtraCost;
					else
						myOrder.OrderPriceAmount -= myOrder.DeliveryMethod.DeliveryCost;
				}
				// For PICK the pick point cost is taken off instead.
				if (myOrder.PickOrSend == "PICK")
				{
					myOrder.OrderPriceAmount -= myOrder.PickPoint.PickPointCost;
				}
				// After the module selection and send manager are shown, all views are hidden and
				// the cart is shown.
				this.HideViews();
				this.ShowView(this.oCartControl);
			}
		}

		private void OnViewSummary_ButtonPrintClick(object sender, System.EventArgs e)
		{
			this.PrintOrder();
		}

		/// <summary>
		/// The summary is confirmed only if saving and registering the order succeeds; otherwise it
		/// is cancelled.
		/// </summary>
		private void OnViewSummary_SummaryConfirmed()
		{
			if (this.SaveAndRegisterOrder())
				oSummaryControl.ConfirmSummary();
			else
				oSummaryControl.CancelSummary();
		}
		#endregion
		#region CONTROL DE NAVEGACIÓN: TermsOfUse
		/// <summary>
		/// Next on terms of use. In CD burning mode the order is registered in the database at
		/// once, its folder renamed, and it is marked paid and shown in output. Otherwise it checks
		/// acceptance, fills in order defaults and display options, and shows the cart.
		/// </summary>
		private void OnViewTermsOfUse_ButtonNextClick(object sender, EventArgs e)
		{
			if (this.oConfig.ProgramMode == ProgramMode.CDBurning)
			{
				if ((this.myDealer.PaymentMethodList != null && this.myDealer.PaymentMethodList.Length > 0))
				{
					// Only assigned when the dealer has at least one payment method; the first one
					// is taken.
					myOrder.PaymentMethod = myDealer.PaymentMethodList[0];
					myOrder.PaymentMethodID = myOrder.PaymentMethod.PaymentInternalID;
				}
				string pathOld = myOrder.IOFPath;
				// AddNewOrder takes the order by reference, and the new folder path is built from
				// the order's number after that call.
				dbOrderManager.AddNewOrder(ref myOrder);
				string pathNew = Path.Combine(fenvavik.iDesk.Common.Constants.iDeskConstants.GetSendFolderPath() , myOrder.DealerOrderNumber);

				// The folder is renamed only if the old one exists and the paths differ. IOFPath
				// changes only when the new folder exists after the move.
				if (Directory.Exists(pathOld))
				{
					this.TraceLog("OnViewTermsOfUse_ButtonNextClick", "CONSOLE -> Se renombra la carpeta del pedido. Antigua: {0} Nueva: {1}", pathOld, pathNew);
					if (pathOld != pathNew)
					{
						Directory.Move(pathOld, pathNew);
						if (Directory.Exists(pathNew))
						{
							myOrder.IOFPath = pathNew;
							this.TraceLog("OnViewTermsOfUse_ButtonNextClick", "CONSOLE -> Se ha renombrado con exito la carpeta del pedido. Nueva carpeta {0}", pathNew);
						}
					}
				}

				this.myOrder.StatusID = (int)OrderModel.enumOrderStatus.CDBurn;
				this.myOrder.Paid = true;
				dbOrderManager.ModifyOrder(ref myOrder);

				ShowView(oOrderOutput);
			}
			else
			{
				if (oTermsOfUseControl.ShowPreAcceptCheck) 
				{
					// After acceptance the check is cleared again, so the next order must be
					// accepted anew.
					if (oTermsOfUseControl.TermsOfUseAccepted == false)
					{
						oMessageBoxControl.ShowMessage(myForm,translator.Literal("MSGAcceptConditions"),MessageType.Information,translator.Literal("accept"));
						return;
					}
					else oTermsOfUseControl.TermsOfUseAccepted = false;
				}
			
				this.myOrder.Customer = fenvavik.OrderManager.CustomerManager.loadCustomer(bd); // carga los datos del customer por defecto para que no se queden anteriores en un nuevo order
		
				// Defaults to PICK at the dealer's first pick point, or "NONE" when there is none;
				// "NONE" skips the pick point and address checks in cart Next.
				myOrder.PickOrSend = "PICK";
				if (this.myDealer.PickPointList != null && this.myDealer.PickPointList.Length > 0)
				{
					this.myOrder.PickPoint = this.myDealer.PickPointList[0];
				}
				else
				{
					myOrder.PickOrSend = "NONE"; 
				}


				// A non-zero favourite pick point id replaces the pick point through a database
				// lookup; PickOrSend is left as set above.
				if (this.oConfig.FavouritePickPointID != 0)
				{
					oCartControl.FavouritePickPoint = true;
					fenvavik.ODBDManager.PickPoints.PickPointControl oPickPointControl;
					oPickPointControl = new fenvavik.ODBDManager.PickPoints.PickPointControl(bd);
					this.myOrder.PickPointID  = this.oConfig.FavouritePickPointID;
					this.myOrder.PickPoint = oPickPointControl.findPickPointByID(myOrder.PickPointID);
				}
				else oCartControl.FavouritePickPoint = false;
				
				if (this.myDealer.DeliveryMethodList != null && this.myDealer.DeliveryMethodList.Length > 0)
				{
					this.myOrder.DeliveryMethod = this.myDealer.DeliveryMethodList[0];
				}

				if (this.myDealer.PaymentMethodList.Length > 0)
				{
					this.myOrder.PaymentMethod = this.myDealer.PaymentMethodList[0];
				}

				// With no internet, the web service configured and an offline payment available,
				// the workflow switches to CD mode.
				if ((bInternet == false) && (oConfig.UseWebService == true) && (this.ExistePagoSinInternet() == true))
				{
					this.ChangeModeToCD();
				}
				// Delivery and billing sections are shown unless the software config hides them.
				oConfig.ShowDeliveryMethod = !softwareConfig.IDesk.HideDeliveryAddress;
				oCartControl.ShowDeliveryData = oConfig.ShowDeliveryMethod;
				if (!softwareConfig.IDesk.HideBillingAddress)
				{
					oCartControl.ShowBillingData = true;
				}
				else
				{
					oCartControl.ShowBillingData = false;
				}
				this.TraceLog("OnViewTermsOfUse_ButtonNextClick", "ShowBillingData -> {0}", oCartControl.ShowBillingData);

				oCartControl.Dealer = myDealer;
				oCartControl.Order = myOrder;
					
				// Without the web service, some info panels are hidden and the payment method gets
				// the generic translated text.
				if (!oConfig.UseWebService)
				{
					oCartControl.HideInfoPanels23();
					oCartControl.TraducirFormaPago(translator.Literal("CartGenFormaPago1"), translator.Literal("CartGenFormaPago1Desc"));
				}
				// The summary receives the order's job list before the cart is shown.
				oSummaryControl.PromoJobList= myOrder.JobList;
				HideViews();
				ShowView(oCartControl);
			}
		}	

		/// <summary>
		/// Previous on terms of use always returns to the more products view.
		/// </summary>
		private void OnViewTermsOfUse_ButtonPreviousClick(Object sender, EventArgs e)
		{
            HideViews();
            ShowView(this.oMoreProductsController);
		}
		#endregion
		#region METODOS DE NAVEGACION ViewAlbum
		/// <summary>
		/// Album editor states. Disposed and Finished both reset pathToLoadAlbum. Finished saves
		/// the job and closes upselling as successful. Cancelled and Error close upselling as
		/// failed and cancel. Saved only records the job.
		/// </summary>
		private void OnViewAlbum_StateChanged(Object sender, iDeskAlbumStateEventArgs e)
		{
			if (e.State == iDeskAlbumState.Disposed) 
			{
				this.DeleteTempTemplate();	
				this.AlbumDisposed();
				this.pathToLoadAlbum = String.Empty;
			}
			else if (e.State == iDeskAlbumState.Finished) 
			{
				// The job is saved before upselling is closed.
				AlbumSaved(e.Controller.EditJobId);
				this.EndUpselling(e.Controller.EditJobId, true);
				this.AlbumFinished();
				this.pathToLoadAlbum = String.Empty;
			}
			else if (e.State == iDeskAlbumState.Aborted) 
			{
				this.DeleteTempTemplate();
				this.EndUpselling(e.Controller.EditJobId, false);
				// An abort with no job id and no jobs in the order counts as a cancellation;
				// otherwise the work done so far is kept as finished.
				if ((e.Controller.EditJobId == null || e.Controller.EditJobId == "") && (GetNumberOfJobs() == 0))
					this.AlbumCancelledOrAborted();
				else
				{
					this.AlbumFinished();
					this.pathToLoadAlbum = String.Empty;
				}
			}
			else if ((e.State == iDeskAlbumState.Cancelled) || (e.State == iDeskAlbumState.Error)) 
			{
				this.DeleteTempTemplate();
				this.EndUpselling(e.Controller.EditJobId, false);
				this.AlbumCancelledOrAborted();
			}
			else if (e.State == iDeskAlbumState.Saved) 
			{
				AlbumSaved(e.Controller.EditJobId);
			}
		}

		/// <summary>
		/// Does nothing unless upselling is running, and clears the flag first so it acts once. On
		/// failure it aborts the editor's job when its id parses as a ulong, ignoring parse errors;
		/// on success it aborts the job stored in upsellingJobID.
		/// </summary>
		private void EndUpselling(string albumjobid, bool finishOK)
		{
			if (!this.runningupselling)
				return;
			this.runningupselling = false;
			if (!finishOK)
			{
				if (albumjobid != null && albumjobid != String.Empty)
				{
					try
					{
						ulong id = ulong.Parse(albumjobid);
						DeleteJob(id);
					}
					catch {}
				}
			}
			else
			{
				DeleteJob(this.upsellingJobID);
			}

		}

		/// <summary>
		/// Marks the first job with a matching id as Aborted and stops. The job stays in the list,
		/// and an unknown id changes nothing.
		/// </summary>
		private void DeleteJob(ulong jobID)
		{
			for (int i=0;i<this.myOrder.JobList.Length;i++)
			{
				OrderModel.Job job = this.myOrder.JobList[i];
				if (job.JobID == jobID)
				{
					job.StatusID = (int)OrderModel.enumJobStatus.Aborted;
					return;
				}
			}

		}

		#endregion

		#region METODOS DE NAVEGACION ViewGift
		/// <summary>
		/// Gift editor states: Disposed and Aborted delete the temporary template, Finished
		/// finishes, Cancelled and Error delete it and cancel. Other states are ignored.
		/// </summary>
		private void OnViewGift_StateChanged(Object sender, iDeskGiftStateEventArgs e)
		{
			if (e.State == iDeskGiftState.Disposed) this.DeleteTempTemplate();
			else if (e.State == iDeskGiftState.Aborted) this.DeleteTempTemplate();
			else if (e.State == iDeskGiftState.Finished) AlbumFinished();
			else if ((e.State == iDeskGiftState.Cancelled) || (e.State == iDeskGiftState.Error)) 
			{
				this.DeleteTempTemplate();
				AlbumCancelledOrAborted();
			}
		}
		#endregion
		#region METODOS DE NAVEGACION ViewComposer
		/// <summary>
		/// Composer states map the same way as gift states.
		/// </summary>
		private void OnViewComposer_StateChanged(Object sender, iDeskComposerStateEventArgs e)
		{

			if (e.State == iDeskComposerState.Disposed)
			{
				this.DeleteTempTemplate();
			}
			else if (e.State == iDeskComposerState.Aborted)
			{
				this.DeleteTempTemplate();
			}
			else if (e.State == iDeskComposerState.Finished)
			{
				AlbumFinished();
			}
			else if ((e.State == iDeskComposerState.Cancelled) || (e.State == iDeskComposerState.Error)) 
			{
				this.DeleteTempTemplate();
				AlbumCancelledOrAborted();
			}
		}
		#endregion
		#region CONTROL DE NAVEGACIÓN: SelectPrintFiles
		/// <summary>
		/// Previous on print selection: it proceeds straight away when no copies are chosen,
		/// otherwise only after the user confirms losing them.
		/// </summary>
		private void OnViewPrint_ButtonPreviousClick(Object sender, EventArgs e)
		{
			if ((this.oPrintControl.NumCopiesTotalAllProducts == 0) ||
				(this.oMessageBoxControl.ShowMessage(this.myForm,this.translator.Literal("MSGLostSelectedPrints"),MessageType.Information, translator.Literal("LocaleYes"), translator.Literal("LocaleNon"))==DialogResult.OK))
			{
				this.oPrintControl.ClearImages();
				// Outside the adding-more-products flow the order and persistent image table are
				// dropped and module selection is shown; inside it the current order goes back to
				// the more products view.
				if (!this.bAddingMoreProducts)
				{
					this.myOrder = null;
					this.hashImagesPersistant.Clear();
					this.ShowView(this.oSelectModuleControl);
				}
				else
				{
					oMoreProductsController.Order = this.myOrder;
					this.ShowView(this.oMoreProductsController);
				}
			}
		}

		/// <summary>
		/// Next on print selection: remembers the folder and takes the order from the print control
		/// before clearing its images, then shows an editable more products view.
		/// </summary>
		private void OnViewPrint_ButtonNextClick(Object sender, EventArgs e)
		{ 
			oConfig.InitialPath = oPrintControl.LastSelectedPath; 
			this.myOrder = this.oPrintControl.Order;
			this.oPrintControl.ClearImages();
			
            oMoreProductsController.Order = this.myOrder;
            oMoreProductsController.ReadOnly = false;
			this.ShowView(this.oMoreProductsController);
		}
		#endregion
	}
}
