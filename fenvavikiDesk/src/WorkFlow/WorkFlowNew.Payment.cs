using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;
using fenvavik.CommonControls;
using fenvavik.utils;
using fenvavik.utils.MultiLanguage;
using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Interfaces;
using fenvavik.iDesk.Common.Constants;
using fenvavik.OrderWebServices;
using fenvavik.OrderModel;
using fenvavik.UpdaterWebServices;
using fenvavik.ProductModel;
using fenvavik.ProductWebServices;
using fenvavik.ManagementWebServices;
using fenvavik.PRBDManager;

namespace fenvavik.iDesk
{
	public partial class WorkFlowNew
	{
		public void ShowView(INavigable view)
		{
			TraceLog("ShowView","Navegacion -> Cierra[{0}] Abre[{1}]",currentview!=null?currentview.GetType().Name:"SIN VISTA",view!=null?view.GetType().Name:"¡NO ES VISTA!");
			if(view==oMoreProductsController || currentview == oMoreProductsController)
			{
				SaveCurrentCart();
			}
			if(view==oSelectModuleControl)
			{
				UpdateCurrentSelection();
				SetRestrictedCollectionStatus();
			}
			if(view==oMoreProductsController)
			{
				UpdateCurrentSelection();
				SetRestrictedCollectionStatus();
			}
			if(startsduplicateorder && view==oSelectModuleControl && myOrder!=null)
			{
				startsduplicateorder = false;//Para no casar esto mil veces
				TraceLog("ShowView","Abriendo SelectModule con carrito publicado -> Se abrirá el carrito");
				OnViewSendOrderManager_ButtonDuplicateOrderClick(this, new iDeskSendOrderManager.ManageOrderEventArgs(myOrder));
			}
			else if(view != null)
			{
				if(currentview != null)
					currentview.Hide(); //Si no es nulo escondo la actual
				currentview = view;//nuevaVista
				view.Show(); //Muestro la nueva vista
			}
			else
			{
				TraceError("ShowView","Se intenta navegar a una vista no navegable");
				throw new Exception("Not a valid iDesk View");
			}
		}

		public void ShowView_Splash()
		{
			if(oSplashControl!=null)
			{
				TraceLogInit("ShowView_Splash","Navegacion -> Abre vista: Splash");
				oSplashControl.ShowSplash();
			}
			else
			{
				TraceError("ShowView_Splash","Navegacion -> No puede abrir vista: Splash");
			}
		}

		public void HideView_Splash()
		{
			if(oSplashControl!=null)
			{
				TraceLog("HideView_Splash","Navegacion -> Cierra vista: Splash");
				oSplashControl.HideSplash();
			}
			else
			{
				TraceError("ShowView_Splash","Navegacion -> No puede cerrar vista: Splash");
			}
		}

		// calcula el precio total del pedido
		public void ActualizaOrderPriceAmount(Order order, bool updatejobs, bool setpromotion)
		{
			double discount=0;
			// Job prices are summed freshly on every call, so the total never accumulates across
			// calls; jobs with StatusID 5 are left out of the sum and of the product promotion.
			order.OrderPriceAmount = 0;
			// 1. recorro los jobs e incremento el precio del pedido por cada job
			if(order.JobList != null)
			    foreach(Job j in order.JobList)
				{
					if(j.StatusID != 5)
						order.OrderPriceAmount += j.JobPriceAmount;
				}

			// 2. Si hay promocion
			if(setpromotion && order.Promotion != null)
			{
				// A product promotion discounts only the first non-excluded job whose
				// LocalProductCode is in PromotionProducts, then stops. Any later matching jobs
				// keep their full price.
				if(order.Promotion.PromotionProducts!=null && order.Promotion.PromotionProducts.Count>0)
				{//Si fueran las promociones por productos
					foreach(Job j in order.JobList)
					{		
						if(j.StatusID != 5)
						{
							bool found = false;
							foreach(string p in order.Promotion.PromotionProducts)
							{
								if(j.LocalProductCode==p)
								{
									found = true;
									break;
								}
							}
							if(found)
							{
								double newlocalprice = ApplyDiscountToPrice(j.JobPriceAmount,order.Promotion,out discount);
								// Only the difference is taken off the order total, so the total
								// stays right whether or not the job price itself is overwritten.
								// Example: job 20, 10% promotion gives 18, and the total drops by
								// 2.
								double removefromorder = j.JobPriceAmount-newlocalprice;
								if(updatejobs)
									j.JobPriceAmount = newlocalprice;
								order.OrderPriceAmount-=removefromorder;
								break;
							}
						}
					}
				}
				else if(!softwareConfig.IDesk.ApplyPromotionToSendCost )//Si no afecta a los gastos de envio los añadimos después
					order.OrderPriceAmount = ApplyDiscountToPrice(order.OrderPriceAmount,order.Promotion,out discount);
			}

			// añado el precio del unico metodo de envio seleccionado
			if(order.PickOrSend == "SEND" && order.DeliveryMethod!=null)
			{
				// With dynamic costs, a positive extra cost is used in place of the base delivery
				// cost, because DeliveryExtraCost already holds the base cost plus the extras;
				// otherwise it is added to the base cost.
				if(order.DeliveryMethod.DeliveryExtraCost > 0)
				   order.OrderPriceAmount += softwareConfig.IDesk.DynamicCosts ? order.DeliveryMethod.DeliveryExtraCost : order.DeliveryMethod.DeliveryCost + order.DeliveryMethod.DeliveryExtraCost;
				else
				   order.OrderPriceAmount += order.DeliveryMethod.DeliveryCost;
			}
			else if(order.PickOrSend == "PICK" && order.PickPoint != null)
			{
				order.OrderPriceAmount += order.PickPoint.PickPointCost;
			}
			
			// como hay promocion entonces habrá que añadir (restar) el coste del envio al total del pedido
			if(setpromotion && order.Promotion!=null)
			{
				// An order-wide promotion that includes shipping is applied here, after the
				// shipping cost has been added, so it reduces the full total.
				if(order.Promotion.PromotionProducts==null || order.Promotion.PromotionProducts.Count<=0)
				{
					if(softwareConfig.IDesk.ApplyPromotionToSendCost )
					    order.OrderPriceAmount = ApplyDiscountToPrice(order.OrderPriceAmount,order.Promotion,out discount);
				}
			}
			// discount holds only the last ApplyDiscountToPrice result. It stays 0 when no
			// promotion applies or no job matches.
			order.PromotionDiscount = discount;
		}

		/// <summary>
		/// Returns the price after the promotion and never goes below 0. If the promotion is larger
		/// than the price, the discount is capped at the price. PromotionTypeID 1 means
		/// PromotionPercentage is a percentage; any other type treats it as a fixed amount.
		/// Example: price 30 with amount 50 returns 0 with a discount of 30.
		/// </summary>
		private double ApplyDiscountToPrice(double price,Promotion promotion,out double discount)
		{
			discount=0;
			double newprice=price;
			// 2.1 Si la promocion es por porcentaje
			if(promotion.PromotionTypeID == 1)
			{
				// aplicamos el descuento a todo el precio
				if(price - price*(promotion.PromotionPercentage/100)>=0)
				{
					// Example: price 40 at 25% gives a discount of 10 and a new price of 30.
					discount  = price*(promotion.PromotionPercentage/100);
					newprice  = price - discount;
				}
				else
				{
					discount = price;
					newprice = 0;
				}
			}
			else // 2.2 si es por importe
			{
				if(price-promotion.PromotionPercentage>=0)
				{
					discount = promotion.PromotionPercentage;
					newprice =  price - promotion.PromotionPercentage;
				}
				else
				{
					discount = price;
					newprice = 0;
				}
			}
			return newprice;
		}

		#region User Help
		private DialogResult  ShowTPVCancelUserHelp()
		{
			iDeskMessageBoxAppearanceNew appearance = (iDeskMessageBoxAppearanceNew)AppearanceManager.LoadAppearance(iDeskConstants.GetMessageBoxAppearancePath(), typeof(iDeskMessageBoxAppearanceNew));

			TPVInfoForm f = new TPVInfoForm(translator, appearance);
			return f.ShowDialog(myForm);
		}
		private void ShowSummaryUserHelp()
		{
			iDeskMessageBoxAppearanceNew appearance = (iDeskMessageBoxAppearanceNew)AppearanceManager.LoadAppearance(iDeskConstants.GetMessageBoxAppearancePath(), typeof(iDeskMessageBoxAppearanceNew));

			SummaryInfoForm f = new SummaryInfoForm(translator, appearance, myOrder.PaymentMethod.PaymentType);
			f.ShowDialog(myForm);
		}
		#endregion
		#region Process to TPV Paid

		/// <summary>
		/// Runs inside IDeskWaitForm and gets the order as parameter 0. A false reply from the web
		/// service is only logged and still counts as success; only an exception makes
		/// ProcessResult false.
		/// </summary>
		private void RunChangeOrderStatus()
		{
			bool ret = false;
			int status = -1;
			Order order = null;
			try
			{
				order = (Order)IDeskWaitForm.GetParam(0);

				status = order.StatusID;
				fenvavik.OrderWebServices.OrderWebServices oOrderWebService = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);

				TraceLog(order, "RunChangeOrderStatus", "LLAMADA WS -> changeOrderStatus: Se actualiza el estado: {0}", status);
				if(!oOrderWebService.changeOrderStatus(order.DealerOrderNumber, status))
					TraceError(order, "RunChangeOrderStatus", "LLAMADA WS -> changeOrderStatus NO SE actualiza el estado en el RM. Estado: {0}", status);

				ret = true;
			}
			catch(Exception ex)
			{
				TraceException(order, ex, "f", "No se ha podido cambiar el estado: {0}",status);
				ret = false;
			}
			finally
			{
				IDeskWaitForm.Stop(ret);
			}
		}
		private void EndTPVPaid(int status)
		{
			TraceLog(orderToPaid, "EndTPVPaid", "TPV -> Fin pago del pedido, se va a proceder a actualizar el estado del pedido. Estado: {0}",status);
			// Only status 7 marks the order as paid. StatusID must be set before the wait process
			// starts, because RunChangeOrderStatus reads it from the order.
			orderToPaid.Paid = (status == 7);
			orderToPaid.StatusID = status;

			// guardamos el estado del pedido
			this.myForm.Cursor = Cursors.WaitCursor;
			IDeskWaitForm.ShowTitle = true;
			IDeskWaitForm.ShowMessage = false;
			IDeskWaitForm.ShowCancelButton = false;
			IDeskWaitForm.Start(
													this.myForm,
													this.translator.Literal("MSGUpdatingOrderData"),
													new WaitProcess(this.RunChangeOrderStatus),
													orderToPaid);
			myForm.Cursor = Cursors.Default;

			// actualizo el estado del pedido en la base de datos
			if(!IDeskWaitForm.ProcessResult)
			{
				TraceError(orderToPaid, "EndTPVPaid", "TPV -> No se ha podido registrar en el RM el pedido con estado {0}",status);
				// If the remote update fails, the status is still stored locally, except for
				// status 6.
				if(status != 6)
				{
					// si el pedido no ha podido registrarse en el RM, lo registramos en local
					TraceError(orderToPaid, "EndTPVPaid", "TPV -> Se guarda en la BBDD con estado: {0}",status);
					dbOrderManager.ChangeOrderStatus(orderToPaid, status);
				}
			}
			else
			{
				// en cualquier otro caso actualizamos en base de datos que ha sido aceptado por el virtual y enviado
				TraceLog(orderToPaid, "EndTPVPaid", "TPV -> Actualiza correctamente en RM. Ahora se actualiza el estado del pedido en la base de datos {0}",status);
				// Only after a successful remote update is the local order also marked
				// PENDINGTOSEND.
				dbOrderManager.ChangeOrderStatus(orderToPaid, status, "PENDINGTOSEND");
			}
			// Clearing the paying flag and orderToPaid ends the payment session; any code that
			// runs after this sees no order being paid.
			oSendOrderManager.IsPayingWithTPV = false;
			orderToPaid = null;
		}

		private void ActionTPVOK()
		{
			this.TraceLog(orderToPaid, "ActionTPVOK", "TPV -> Se carga la pagina OK");
			// si el pago ha sido correcto
			EndTPVPaid(7); // 7: Aceptado por el virtual

			ShowView(this.oSelectModuleControl);
			this.oSendOrderManager.Show();
		}

		private void ActionTPVKO()
		{
			this.TraceLog(orderToPaid, "ActionTPVKO", "TPV -> Se carga la pagina KO");
			// Si el pago ha sido incorrecto
			if(openTPVForm != null)
			{
				// When the payment form is open, it shows the failure page itself, so the view is
				// not switched here.
				openTPVForm.OpenKOPage(translator.Literal("MSGNoVirtualTPVOK"));
				EndTPVPaid(24);
			}
			else
			{
				oMessageBoxControl.ShowMessage(myForm, this.translator.Literal("MSGNoVirtualTPVOK"), MessageType.OK, translator.Literal("accept"));

				EndTPVPaid(24);
			
				ShowView(this.oSelectModuleControl);
				this.oSendOrderManager.Show();
			}
		}
		#endregion
		#region Virtual TPV process
		// Abrir TPV, abrir página de pago y retorna si el usuario cancela
		private bool PaidWithTPV(Order pOrder, bool warnuser, bool showdialog)
		{
			bool userCanceled = false;
			// orderToPaid must be set before the gateway parameters are built below, because they
			// read from it and not from pOrder.
			orderToPaid = pOrder; //Hay que poner el pedido ANTES de preparar los parámetros.
			
			// Notificamos que estamos pagando, para evitar repartir los trabajos
			this.oSendOrderManager.IsPayingWithTPV = true;

			//Aviso previo al pago con un mensaje standard
			if(warnuser)
			{
				DialogResult	resp = (DialogResult)oMessageBoxControl.ShowMessage(myForm, 
					translator.Literal("MSGPendingOrderToPaid",pOrder.DealerOrderNumber), MessageType.QUESTION, 
					this.translator.Literal("accept"),
					this.translator.Literal("cancel"));	
				if(resp == DialogResult.Cancel)
				{
					// Status 5 is recorded when the user declines the payment prompt.
					EndTPVPaid(5);
					return true;
				}
			}

			// Datos del pedido actual
			if(softwareConfig.IDesk.TPVPayment.UseOLDTPVMethod)
			{
				TraceLog("PaidWithTPV","_____________________ LLAMADA PASARELA _____________________");
				TraceLog("PaidWithTPV","   Url: {0}",oConfig.VirtualTpvUrl);
				TraceLog("PaidWithTPV","   idLab: {0}",oConfig.DealerId);
				// The amount is sent in hundredths, for example 12.34 becomes 1234.
				// Convert.ToInt32 rounds to the nearest value rather than truncating.
				TraceLog("PaidWithTPV","   &Ds_Merchant_Amount = {0}",Convert.ToInt32(orderToPaid.OrderPriceAmount * 100));
				TraceLog("PaidWithTPV","   &Ds_Merchant_Order  = {0}",
					countTPV.ToString() + orderToPaid.DealerOrderNumber.Substring(1,orderToPaid.DealerOrderNumber.Length-1));
				TraceLog("PaidWithTPV","   &Ds_Merchant_UrlOK  = {0}",oConfig.VirtualTpvUrlOk);
				TraceLog("PaidWithTPV","   &Ds_Merchant_UrlKO  = {0}",oConfig.VirtualTpvUrlKo);
				TraceLog("PaidWithTPV","_____________________________________________________________");
				oVirtualTPVControl.Url = oConfig.VirtualTpvUrl;
				oVirtualTPVControl.GetParameters = "";
				oVirtualTPVControl.PostParameters = 
					"idLab=" + oConfig.DealerId
					+ "&Ds_Merchant_Amount=" + Convert.ToInt32(orderToPaid.OrderPriceAmount * 100)
					+ "&Ds_Merchant_Order="+ countTPV.ToString() + orderToPaid.DealerOrderNumber.Substring(1,orderToPaid.DealerOrderNumber.Length-1)
					+ "&Ds_Merchant_UrlOK=" + oConfig.VirtualTpvUrlOk
					+ "&Ds_Merchant_UrlKO=" + oConfig.VirtualTpvUrlKo;
			}
			else
			{
				#region "NEW WAY"
				oVirtualTPVControl.Url = oConfig.VirtualTpvUrl;
				oVirtualTPVControl.GetParameters = "";
				oVirtualTPVControl.PostParameters = 
					"don=" + orderToPaid.DealerOrderNumber
					+ "&lang=" + translator.SelectedLangCode;
				#endregion
			}

			// Aumentar el contador del próximo nº de pedido de pago (No es un GUID así que lo iremos modificando)
			countTPV++;

			iDeskMessageBoxAppearanceNew appearance = null;
			try
			{
				appearance = (iDeskMessageBoxAppearanceNew)AppearanceManager.LoadAppearance(iDeskConstants.GetMessageBoxAppearancePath(), typeof(iDeskMessageBoxAppearanceNew));
			}
			catch	{}

			if(showdialog)
			{
				DialogResult r;
				// The form is also kept in openTPVForm so the event handlers and ActionTPVKO can
				// reach it while the dialog is open; it is set back to null once the dialog
				// closes.
				OpenTPVForm f = this.openTPVForm = new OpenTPVForm(oConfig, this.translator, appearance, orderToPaid.DealerOrderNumber, oVirtualTPVControl, 4000);
				try{
					openTPVForm.TPVPageLoaded+=new TPVPageLoadedEventHandler(openTPVForm_TPVPageLoaded);
					openTPVForm.TPVCancelled+=new TPVCancelledEventHandler(openTPVForm_TPVCancelled);
					openTPVForm.TPVPageError+=new TPVPageErrorEventHandler(openTPVForm_TPVPageError);
					openTPVForm.TPVPageTimeout+=new TPVPageTimeoutEventHandler(openTPVForm_TPVPageTimeout);

					r = f.ShowDialog(this.myForm);
					userCanceled = (r == DialogResult.Cancel);
				}
				finally
				{
					if(f!=null)
						((IDisposable)f).Dispose();
				}

				this.openTPVForm = null;
			}
			else
			{
				// Without a dialog, the gateway page is shown in the main window and this method
				// returns at once. The outcome then arrives through ActionTPVOK or ActionTPVKO.
				oSendOrderManager.Hide();
				HideViews();
				ShowView(this.oVirtualTPVControl);

				oVirtualTPVControl.Load();

				userCanceled = false;
			}
			return userCanceled;
		}

		private void openTPVForm_TPVPageError(object sender, EventArgs e)
		{
			// Only the cross-thread call is forwarded, to the timeout handler. On the UI thread
			// nothing is done.
			if(myForm.InvokeRequired)
				myForm.Invoke(new TPVPageTimeoutEventHandler(openTPVForm_TPVPageTimeout),sender,e);
		}

		private void openTPVForm_TPVPageTimeout(object sender, EventArgs e)
		{
			if(myForm.InvokeRequired)
				myForm.Invoke(new TPVPageTimeoutEventHandler(openTPVForm_TPVPageTimeout),sender,e);
		}

		private void openTPVForm_TPVCancelled(object sender, EventArgs e)
		{
			if(myForm.InvokeRequired)
				myForm.Invoke(new TPVCancelledEventHandler(openTPVForm_TPVCancelled),sender,e);
			else
			{
				openTPVForm.Cancel();
				// Status 5 is recorded on cancel only when an unpaid order is being paid; the flag
				// is cleared first so it is recorded once.
				if(payingUnpayedOrder)
				{
					payingUnpayedOrder = false;
					this.EndTPVPaid(5);
				}
			}
		}

		private void openTPVForm_TPVPageLoaded(object sender, EventArgs e)
		{
			try
			{
				// The page-loaded event can come from another thread, so it is sent back to the UI
				// thread before any views are touched.
				if(myForm.InvokeRequired)
					myForm.Invoke(new TPVPageLoadedEventHandler(openTPVForm_TPVPageLoaded),sender,e);
				else
				{
					try
					{
						oSendOrderManager.Hide();
						HideViews();
						ShowView(this.oVirtualTPVControl);
						openTPVForm.OpenTPV();
					}
					catch(System.Exception ex)
					{
						MessageBox.Show(ex.ToString());
					}
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		#endregion
		#region Process to Extra Cost

		// Calcula los costes extra de transporte, por peso del pedido o por el pais de entrega
		private double OrderWeight(Order order)
		{
			if(order==null)
				return 0;

			double ret=0;
			// JobList must not be null here. Weights are summed in kilograms, and excluded jobs
			// are included in the sum.
			foreach(Job j in order.JobList)
			{
				ret+=j.JobWeight;
			}
			return ret;
		}

		private double GetOrderCountryCost(Order order)
		{
			if(order!=null && oConfig!=null && oConfig.Countries!=null && oConfig.Countries.Length>0)
			{
				// A country surcharge applies only to delivery. The first country whose name
				// matches the customer's country is used; otherwise the result is 0.
				if(order.PickOrSend == "SEND")
				{
					foreach(fenvavik.OrderModel.Country c in oConfig.Countries)
					{
						if(c.CountryName == order.Customer.CustomerCountry)
						{
							TraceLog(order, "GetOrderCountryCost", "Costes de transporte adicionales por pais: {0}", c.CountryExtraPrice );
							return c.CountryExtraPrice;
						}
					}
				}
			}
			TraceLog(order, "GetOrderCountryCost", "No hay costes extra por pais" );
			return 0;
		}

		/// <summary>
		/// Returns false when the extra cost could not be worked out or the delivery method is
		/// missing, and puts the message in errormessage. The country cost is read from myOrder,
		/// not from order.
		/// </summary>
		private bool CalculateOrderDeliveryExtraCost(Order order, ref string errormessage)
		{
			bool boletin = true;
			errormessage = "";
			bool userCanceled = false;
			bool dynamicCosts = false;
			if(softwareConfig.IDesk.DynamicCosts)
				dynamicCosts = true;

			TraceLog(order, "CalculateOrderDeliveryExtraCost", "Envio a casa dynamic costs. Dynamic: {0}", dynamicCosts);
			if(order.PickOrSend == "SEND" || dynamicCosts)
			{
				// Añado costes extras por país
				double countryCost = GetOrderCountryCost(myOrder);
				// 1. calculo el peso del pedido
				double orderWeight = OrderWeight(order); // en kgs
				// comprobamos si hay que recalcular el precio extra por peso
				double weightExtraCost = 0;
				TraceLog(order, "CalculateOrderDeliveryExtraCost", "Envio a casa peso del pedido. Peso: {0}", orderWeight);
				// The web service is asked only when the order has weight or dynamic costs are on.
				// Otherwise boletin stays true and the extra cost is 0.
				if(orderWeight > 0 || dynamicCosts)
				{
					this.myForm.Cursor = Cursors.WaitCursor;
					boletin = false;
					IDeskWaitForm.ShowTitle = true;
					IDeskWaitForm.ShowMessage = false;
					IDeskWaitForm.ShowCancelButton = false;
					IDeskWaitForm.Start(
						this.myForm,
						this.translator.Literal("MSGCheckingExtraCost"),
						new WaitProcess(this.RunCalculateExtraCost),
						order);
					
					boletin = IDeskWaitForm.ProcessResult;
					if(boletin)
					{
						weightExtraCost = (double)IDeskWaitForm.GetResults(0);
						TraceLog(order, "CalculateOrderDeliveryExtraCost", "Precio extra por peso es: {0}", weightExtraCost );
					}
					else
					{
						TraceLog(order, "CalculateOrderDeliveryExtraCost", "No se ha podido calcular el precio extra por peso. Datos de cliente erroneos?" );
					}

					// Result 1 is extraFail, set when RunCalculateExtraCost threw an exception.
					userCanceled = (bool)IDeskWaitForm.GetResults(1);
					if(!boletin)
						errormessage = this.translator.Literal("MSGErrorCalculatingExtraCost" );
					this.myForm.Cursor = Cursors.Default;
				}
				// y le sumo el coste extra del artículo
				if(order.DeliveryMethod!=null)
				{
					if(boletin)
						order.DeliveryMethod.DeliveryExtraCost = weightExtraCost + countryCost;

					if(boletin)
					{
						if(dynamicCosts)
						{
							// With dynamic costs, DeliveryExtraCost ends up as the full price, so
							// ActualizaOrderPriceAmount uses it in place of DeliveryCost.
							order.DeliveryMethod.DeliveryExtraCost = order.DeliveryMethod.DeliveryCost + order.DeliveryMethod.DeliveryExtraCost;
						}
					}
				}
				else if(!dynamicCosts)
				{
					boletin=false;
					TraceError(order, "CalculateOrderDeliveryExtraCost", "order.DeliveryMethod == NULL" );
				}
				else
				{
					TraceError(order, "CalculateOrderDeliveryExtraCost", "order.PickpointExtraCost == {0}",weightExtraCost);
					if(softwareConfig.IDesk.DynamicCosts)
					{
						order.DeliveryExtraCost = weightExtraCost;
					}
					// This is the dynamic pickup case. PickPoint must not be null here, and the
					// cost is written to both order and myOrder.
					order.PickPoint.PickPointCost = weightExtraCost;
					myOrder.PickPoint.PickPointCost = order.PickPoint.PickPointCost;
				}
			} else {
				TraceLog(order, "CalculateOrderDeliveryExtraCost", "El pedido no tiene costes extra de peso por el tipo de envio: {0}", order.PickOrSend );
			}
			return boletin;
		}

		// Proceso que realiza la llamada a calculadeliveryextraCost
		private void RunCalculateExtraCost()
		{
			bool ret = false;
			bool extraFail = false;
			Order order = null;
			double deliveryExtraCost = 0;

			try
			{
				order = (Order)IDeskWaitForm.GetParam(0);
				// le quitamos los items al objeto order que copiaremos en sendOrder pues
				// el peso total del pedido ya lo tenemos calculado y no hace falta que lo enviemos de vuelta al WS
				Order sendOrder = RemoveJobsFromOrder(order);

				TraceLog(sendOrder, "RunCalculateExtraCost", "LLAMADA WS -> validateDeliveryExtraCost");
				fenvavik.OrderWebServices.OrderWebServices oOrderWebService = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);

				ret = oOrderWebService.validateDeliveryExtraCost(ref sendOrder);

				// el precio extra devuelto se asigna al pedido recibido
				if(sendOrder.DeliveryMethod != null)
				{
					deliveryExtraCost = sendOrder.DeliveryMethod.DeliveryExtraCost;
					TraceLog(sendOrder, "RunCalculateExtraCost", "Costes extras de transporte: {0}", deliveryExtraCost);
				}
				else
				{
					if(softwareConfig.IDesk.DynamicCosts)
					{
						deliveryExtraCost = sendOrder.PickPoint.PickPointCost;
					}
					TraceError(sendOrder, "RunCalculateExtraCost", "validateDeliveryExtraCost sendOrder.DeliveryMethod==NULL");
				}
			}
			catch(Exception ex)
			{
				// algo ha fallado con la consulta de costes extra en el DHL
				// ret sigue siendo false y sera tratado por el proceso que hace la llamada y sabra 
				//que los la consulta de los costes extra ha fallado y debera actuar en consecuencia
				this.TraceException(ex, "RunCalculateExtraCost", false, "No se ha podido calcular el precio extra de transporte" );
				extraFail = true;
			}
			finally
			{
				// retorno el coste del pedido y el estado del proceso
				IDeskWaitForm.SetResults(deliveryExtraCost, extraFail);
				IDeskWaitForm.Stop(ret);
			}
		}

		#endregion
		#region Process to check promotion
		// Proceso que realiza la llamada a validate promotion
		private bool CheckPromotion(bool checkpromotion, ref Order order, out enumPromotionError error)
		{
			this.myForm.Cursor = Cursors.WaitCursor;
			IDeskWaitForm.ShowTitle = true;
			IDeskWaitForm.ShowMessage = false;
			IDeskWaitForm.ShowCancelButton = false;
			IDeskWaitForm.Start(
				this.myForm,
				this.translator.Literal("MSGCheckingPromotion"),
				new WaitProcess(this.RunCheckPromotion),
				checkpromotion,
				order);

			// The caller's order reference is replaced by the instance returned from the wait
			// process.
			order = (Order)IDeskWaitForm.GetResults(0);
			error = (enumPromotionError)IDeskWaitForm.GetResults(1);
			myForm.Cursor = Cursors.Default;

			return IDeskWaitForm.ProcessResult;
		}

		// Proceso que realiza la llamada a validate promotion
		private void RunCheckPromotion()
		{
			bool ret = false;
			enumPromotionError toret = enumPromotionError.PROMOTION_NOT_VALID; // == 2
			Order order = null;
			bool checkexist = true;
			try
			{
				checkexist = (bool)IDeskWaitForm.GetParam(0);
				order = (Order)IDeskWaitForm.GetParam(1);

				// llamada al WS
				TraceLog(myOrder, "RunCheckPromotion", "LLAMADA WS -> {0} Se {1} el código de promocion" ,checkexist?"isExistPromotion":"validatePromotion",checkexist?"chequea existencia en RM":"usa en RM");
				fenvavik.OrderWebServices.OrderWebServices oOrderWebService = new fenvavik.OrderWebServices.OrderWebServices(oWSconfig.OrderServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
				
				Order detachedOrder = RemoveJobsFromOrder(order);
				// The price is worked out without a promotion on a copy with no jobs, so the
				// service checks the promotion against the bare total. checkexist true only checks
				// that the code exists; false uses the code.
				ActualizaOrderPriceAmount(detachedOrder,false,false);if(checkexist)
                    ret = oOrderWebService.isExistPromotion(ref detachedOrder, ref toret);
                else
                    ret = oOrderWebService.validatePromotion(ref detachedOrder, ref toret);
				TraceLog(order, "RunCheckPromotion", "{0} código promocion. Resultado {1}",checkexist?"Chequeo":"Uso", toret );
				// Only the promotion is copied back, so the caller's jobs and prices stay as they
				// were.
				order.Promotion = detachedOrder.Promotion;
				// En caso de excepción el proceso retornará false
			}
			catch(Exception ex)
			{
				// order may still be null here if reading the parameters failed.
				order.Promotion = null; // debemos asegurarnos de que no hay promoción si el proceso no ha ido del todo bien
				order.PromotionDiscount = 0;
				this.TraceException(ex, "RunCheckPromotion",false, "No se ha podido comprobar la promoción" );
			}
			finally
			{
				IDeskWaitForm.SetResults(order, toret);
				IDeskWaitForm.Stop(ret);
			}
		}

		#endregion
	}
}
