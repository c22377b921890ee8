/*
 * Handles the UI events of the order-sending control. The resend, duplicate and export buttons
 * read the first selected row of uGridPendientes, and the delete button reads every selected row.
 * Column 0 holds the order folder, column 1 the dealer order number and column 9 a status id. Each
 * handler looks the order up through dbOrderManager, checks its status and payment, and asks the
 * user through oMessageBoxControl before handing off to SetOrderStatus, DoDuplicateOrder,
 * DoExportOrder, orderManager.CancelOrder or deletion; several then reload the list with
 * HistorialDirectorios. File-copy callbacks are moved onto the UI thread, web-service lookups run
 * inside IDeskWaitForm, and progress updaters serialize on sync.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using fenvavik.utils;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.FileManagement;
using fenvavik.utils.Threads;
using fenvavik.CommonControls;

using fenvavik.iDesk.iDeskConfig;
using fenvavik.OrderModel;
using fenvavik.OrderWebServices;
using Fenvavik.Util;


using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTabControl;
using fenvavik.OrderManager;
using fenvavik.utils.Diagnostic;



namespace fenvavik.iDesk.iDeskSendOrderManager
{
	public partial class iDeskSendOrderManagerView : System.Windows.Forms.UserControl
	{
		#region OnUIEvents
		// ***********************************
		// *************** UI ****************
		// ***********************************
		private void OnButtonResend_Click(object sender, System.EventArgs e)
		{
			// Only the first selected row is used, even when several rows are selected; with
			// nothing selected the user is asked to select an order.
			if (uGridPendientes.Rows.Count > 0 && uGridPendientes.Selected.Rows.Count > 0)
			{
				// Comprobar que se pueda reenviar:
				string pedidodir = "";
				String pedidoid = "";
				Order orderHeader = null;
				try
				{
					// Reading the cells and the header lookup share one catch, so a failure at
					// either step shows the same read-error message as a null header.
					pedidodir = uGridPendientes.Selected.Rows[0].Cells[0].Value.ToString();
					pedidoid = uGridPendientes.Selected.Rows[0].Cells[1].Value.ToString();
					orderHeader = dbOrderManager.FindOrderByDealerOrderNumber(pedidoid);
					if (orderHeader == null)
					{
						// T22 error de lectura de la base de datos
						TraceError(orderHeader, "No se puede reenviar: no se ha encontrado la cabecera del pedido en la base de datos", "OnButtonResend_Click");
						oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotResend_Error1, MessageType.Warning, localization.localeAceptar);
						return;
					}
				}
				catch
				{
					// T22 error de lectura de la base de datos
					TraceError(orderHeader, "No se puede reenviar: no se ha encontrado la cabecera del pedido en la base de datos", "OnButtonResend_Click");
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotResend_Error1, MessageType.Warning, localization.localeAceptar);
					return;
				}

				// Status gates are checked on the bare header before the full order is loaded:
				// statuses 9 and 6 share one message and 11 gets another, and each case stops the
				// resend.
				if (orderHeader.StatusID == 9 || orderHeader.StatusID == 6)
				{
					TraceError(orderHeader, "No se puede reenviar: el pedido esta creado o no pagado", "OnButtonResend_Click");
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotResend_Error2, MessageType.Warning, localization.localeAceptar);
					return;
				}
				else if (orderHeader.StatusID == 11)
				{
					TraceError(orderHeader, "No se puede reenviar: el pedido esta siendo enviando", "OnButtonResend_Click");
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotResend_Error3, MessageType.Warning, localization.localeAceptar);
					return;
				}

				// Recuperamos el resto de información del pedido: lineas y archivos
				try
				{
					// GetEntireOrder replaces the header with the full order, which
					// CheckOrderForResend and the payment checks below rely on; a null result or
					// an exception stops here.
					orderHeader = dbOrderManager.GetEntireOrder(orderHeader);
					if (orderHeader == null)
					{
						// T22 error de lectura de la base de datos
						TraceError(orderHeader, "No se puede reenviar: no se ha podido recuperar el pedido completo de la base de datos", "OnButtonResend_Click");
						oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotResend_Error1, MessageType.Warning, localization.localeAceptar);
						return;
					}
				}
				catch
				{
					// T22 error de lectura de la base de datos
					TraceError(orderHeader, "No se puede reenviar: no se ha podido recuperar el pedido completo de la base de datos", "OnButtonResend_Click");
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotResend_Error1, MessageType.Warning, localization.localeAceptar);
					return;
				}

				// Revisar que existan todos los ficheros de las imágenes destino
				if (!CheckOrderForResend(pedidodir, orderHeader))
				{
					TraceError(orderHeader, "No se puede reenviar faltan ficheros de origen", "OnButtonResend_Click");
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotResend_Error1, MessageType.Warning, localization.localeAceptar);
					return;
				}

				// Status 5 or 24 combined with Credit payment takes its own path, which always
				// returns and never reaches the generic resend question; other payment types with
				// these statuses fall through to it.
				if (orderHeader.StatusID == 5 ||
					orderHeader.StatusID == 24)
				{
					if (orderHeader.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.Credit)
					{
						int newBackendStatusCode;
						// Only when GetRMOrderStatus succeeds and reports 23 is that status
						// written with "PENDINGTOSEND" and false. Otherwise the user is asked
						// whether to continue, and then asked a second question.
						bool resultRM = GetRMOrderStatus(orderHeader, out newBackendStatusCode);
						if (resultRM && newBackendStatusCode == 23)
						{
							// Indicamos en backend que el pedido esta pagado:
							SetOrderStatus(orderHeader, newBackendStatusCode, "PENDINGTOSEND", false);
						}
						else
						{
							if (DialogResult.OK == oMessageBoxControl.ShowMessage(this.parentform, String.Format(localization.LocaleSendOrderPendingPaid_Warning, orderHeader.DealerOrderNumber), MessageType.Question, translator.Literal("accept"), translator.Literal("cancel")))
							{
								// The OK button of this second question carries the confirm-pay
								// label. Any other answer duplicates the order through
								// DoDuplicateOrder instead.
								if (DialogResult.OK == oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleSendOrderPaidOrChangePayment, MessageType.Question, localization.LocaleSendOrderConfirmPayCreditCart, localization.LocaleSendOrderConfirmChangePaymentMethod))
								{
									// Enviar el pedido hacía el TPV
									if (s != null)
										s(sender, new ManageOrderEventArgs(orderHeader));
								}
								else
								{
									// Duplicar el pedido como descarga
									DoDuplicateOrder(orderHeader, pedidodir, pedidoid);
								}
							}
						}
						return;
					}
				}

				// The generic confirmation shows the dealer number; cancelling leaves the order,
				// its folder and the list untouched.
				if (DialogResult.OK == oMessageBoxControl.ShowMessage(this.parentform, String.Format(localization.LocaleSendOrderQuestion, pedidoid), MessageType.Warning, localization.localeAceptar, localization.localeCancelar))
				{
					// Orders paid neither with CD nor cash-to-collect are re-queued by setting
					// ReEnviando with "PENDINGTOSEND" and true. The two excluded payment kinds
					// take the export branch instead.
					if (!IsPaidWithCD(orderHeader.PaymentMethod.PaymentType) &&
						orderHeader.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.CashToCollect
						)
					{
						TraceLog("Usuario reenvia pedido: " + orderHeader.DealerOrderNumber, "OnButtonResend_Click");
						SetOrderStatus(orderHeader, (int)IDeskOrderStatusDefines.OrderStatus.ReEnviando, "PENDINGTOSEND", true);
					}
					else
					{
						// Exportar el pedido a carpeta o a un CD
						try
						{
							// Exceptions from this call are traced and not shown, so the end.xml
							// cleanup below still runs.
							if (this.t != null)
							{
								this.t(this, new ManageOrderEventArgs(orderHeader));
							}
						}
						catch (System.Exception err)
						{
							TraceException(err, "OnButtonResend_Click");
						}
					}
					// Borramos el end.xml si existe
					try
					{
						// end.xml is deleted only when exactly one match exists. A missing folder
						// throws, and the exception is traced without stopping the list refresh.
						if (System.IO.Directory.GetFiles(pedidodir, "end.xml").Length == 1)
							System.IO.File.Delete(System.IO.Directory.GetFiles(pedidodir, "end.xml")[0]);
					}
					catch (System.Exception err)
					{
						TraceException(err, "OnButtonResend_Click");
					}
					// Comprobamos si hay más pedidos en reenvio
					HistorialDirectorios();
				}
			}
			else oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleSelectOrder, MessageType.Warning, localization.localeAceptar);
		}

		/// <summary>
		/// Cancel acts on the order orderManager is currently sending, not on the grid selection,
		/// and does nothing when no send is in progress.
		/// </summary>
		private void OnButtonCancelOrder_Click(object sender, System.EventArgs e)
		{
			if (orderManager != null && orderManager.IsSending)
			{
				string pedidoid = orderManager.SendOrderData.Order.DealerOrderNumber;

				// Revisar que el pedido puede cancelarse en la base de datos
				Order orderHeader = dbOrderManager.FindOrderByDealerOrderNumber(pedidoid);
				if (orderHeader == null)
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotCancel_Error1, MessageType.Warning, localization.localeAceptar);
					return;
				}
				// Checks run in this order: the database must show status 11, GetCanCancelOrder
				// must allow it, and the payment method, loaded separately, must not be Credit.
				if (orderHeader.StatusID != 11)
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotCancel_Error2, MessageType.Warning, localization.localeAceptar);
					return;
				}
				//Comprobamos que se puede cancelar el pedido
				if (!GetCanCancelOrder())
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotCancel_Error3, MessageType.Warning, localization.localeAceptar);
					return;
				}
				// No se puede cancelar el pedido si esta pendiente de pago con tarjeta rechazada
				// Recuperamos el resto de información del pedido
				try
				{
					orderHeader.PaymentMethod = dbOrderManager.GetOrderPaymentMethod(orderHeader);
				}
				catch
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotCancel_Error1, MessageType.Warning, localization.localeAceptar);
					return;
				}

				if (orderHeader.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.Credit)
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotCancel_Error4, MessageType.Warning, localization.localeAceptar);
					return;
				}

				if (DialogResult.OK == oMessageBoxControl.ShowMessage(this.parentform, String.Format(localization.LocaleSendOrderQuestionCancel, pedidoid), MessageType.Warning, localization.localeAceptar, localization.localeCancelar))
				{
					TraceLog(this.GetOrderToSend(), "Petición de cancelación por el usuario", "OnButtonCancelOrder_Click");
					// The wait cursor and disabled buttons cover the CancelOrder call, made here
					// on the UI thread; the buttons are re-enabled after it returns and the list
					// is reloaded.
					this.Cursor = Cursors.WaitCursor;
					btnCancelOrder.Enabled = false;
					ButtonDelete.Enabled = false;
					this.ButtonResend.Enabled = false;
					btnDuplicateOrder.Enabled = false;
					orderManager.CancelOrder(this.parentform);
					btnCancelOrder.Enabled = true;
					ButtonDelete.Enabled = true;
					this.ButtonResend.Enabled = true;
					btnDuplicateOrder.Enabled = true;
					this.Cursor = Cursors.Default;

					// Comprobamos si hay más pedidos en reenvio
					HistorialDirectorios();
				}
			}
		}

			
		/// <summary>
		/// Duplicate takes the status from grid column 9 rather than the database, so a ReEnviando
		/// row is refused before any database access.
		/// </summary>
		private void OnButtonDuplicateOrder_Click(object sender, System.EventArgs e)
		{
			if (uGridPendientes.Rows.Count > 0 && uGridPendientes.Selected.Rows.Count > 0)
			{
				string pedidodir = "";
				String pedidoid = "";
				int statusID = 0;
				Order orderHeader = null;
				try
				{
					pedidodir = uGridPendientes.Selected.Rows[0].Cells[0].Value.ToString();
					pedidoid = uGridPendientes.Selected.Rows[0].Cells[1].Value.ToString();
					statusID = (int)uGridPendientes.Selected.Rows[0].Cells[9].Value;

					if (statusID == (int)IDeskOrderStatusDefines.OrderStatus.ReEnviando)
					{
						oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotDuplicate_Error7, MessageType.Warning, localization.localeAceptar);
						return;
					}

					orderHeader = dbOrderManager.FindOrderByDealerOrderNumber(pedidoid);
					if (orderHeader == null)
					{
						oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotDuplicate_Error1, MessageType.Warning, localization.localeAceptar);
						return;
					}

					// Recuperamos el resto de información del pedido
					try
					{
						// The inner and outer catches show the same message, so any failure gives
						// Error1, from casting column 9 to int through loading the full order.
						orderHeader = dbOrderManager.GetEntireOrder(orderHeader);
					}
					catch
					{
						oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotDuplicate_Error1, MessageType.Warning, localization.localeAceptar);
						return;
					}
				}
				catch
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotDuplicate_Error1, MessageType.Warning, localization.localeAceptar);
					return;
				}

				// orderHeader is still null here when GetEntireOrder returned null, and that case
				// also ends with Error1.
				if (orderHeader != null)
				{
					// NO es necesario refrescar el listado
					DoDuplicateOrder(orderHeader, pedidodir, pedidoid);
				}
				else
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotDuplicate_Error1, MessageType.Warning, localization.localeAceptar);
				}
			}
			else
				oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleSelectOrder, MessageType.Warning, localization.localeAceptar);
		}

		/// <summary>
		/// Delete considers all selected rows. The first order missing from the database aborts the
		/// whole action before anything is deleted, and any exception is traced.
		/// </summary>
		private void OnButtonDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (uGridPendientes.Rows.Count > 0 && uGridPendientes.Selected.Rows.Count > 0)
				{
					ArrayList ordersToConfirm = new ArrayList();
					ArrayList ordersNotDeletable = new ArrayList();
					ArrayList ordersDeletable = new ArrayList();

					Order orderHeader = null;
					foreach (UltraGridRow row in uGridPendientes.Selected.Rows)
					{
						orderHeader = dbOrderManager.FindOrderByDealerOrderNumber(row.Cells[1].Value.ToString());
						if (orderHeader == null)
						{
							oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotCancel_Error1, MessageType.Warning, localization.localeAceptar);
							return;
						}

						// Status 5 is always deletable. Status 1 is deletable once received at
						// least 7 days ago, so an order received on the 1st at 10:00 qualifies
						// from the 8th at 10:00; a newer one is held for confirmation. Any other
						// status is not deletable.
						if (orderHeader.StatusID == 1 || orderHeader.StatusID == 5)
						{
							if (orderHeader.StatusID == 1)
							{
								DateTime ReceptionDateAndTime = orderHeader.ReceptionDateAndTime;

								if (ReceptionDateAndTime.AddDays(7) <= DateTime.Now)
								{
									ordersDeletable.Add(orderHeader);
								}
								else
								{
									ordersToConfirm.Add(orderHeader);
								}
							}
							else
							{
								ordersDeletable.Add(orderHeader);
							}
						}
						else
						{
							ordersNotDeletable.Add(orderHeader);
						}

					}

					// If any selected order fails these rules, nothing is deleted: the warning
					// lists the recent status 1 orders first, then the non-deletable ones, one
					// dealer number per line.
					if (ordersToConfirm.Count > 0 || ordersNotDeletable.Count > 0)
					{
						System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(localization.LocaleSendOrderWarningDelete);

						strBuilder.Append("\r\n");
						foreach (Order orderbd in ordersToConfirm)
						{
							strBuilder.Append(orderbd.DealerOrderNumber + "\r\n");
						}

						foreach (Order orderbd in ordersNotDeletable)
						{
							strBuilder.Append(orderbd.DealerOrderNumber + "\r\n");
						}
						strBuilder.ToString();
						oMessageBoxControl.ShowMessage(this.parentform, strBuilder.ToString(), MessageType.Warning, localization.localeAceptar);
					}
					else
					{
						if (DialogResult.OK == oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleSendOrderQuestionDelete, MessageType.Warning, localization.localeAceptar, localization.localeCancelar))
						{
							foreach (Order orderDeletable in ordersDeletable)
							{
								TraceLog(orderDeletable, "Usuario borra pedido", "OnButtonDelete_Click");
								// The folder at IOFPath is removed recursively only after
								// DeleteOrder returns true, and the list is reloaded after each
								// deletion. An exception here goes to the outer catch and ends the
								// remaining deletions.
								if (dbOrderManager.DeleteOrder((int)orderDeletable.OrderID))
								{
									System.IO.Directory.Delete(orderDeletable.IOFPath, true);
									HistorialDirectorios();
								}
							}
						}
					}
				}
				else oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleSelectOrder, MessageType.Warning, localization.localeAceptar);
			}
			catch (System.Exception err)
			{
				TraceException(err, "OnButtonDelete_Click");
			}
		}

		/// <summary>
		/// Export only needs the order to exist. The grid's folder and column 9 status go straight
		/// to DoExportOrder without status or payment checks.
		/// </summary>
		private void OnButtonExportar_Click(object sender, System.EventArgs e)
		{
			if (uGridPendientes.Rows.Count > 0 && uGridPendientes.Selected.Rows.Count > 0)
			{
				string pedidodir = "";
				Order orderHeader = null;
				int statusID = 0;
				try
				{
					pedidodir = uGridPendientes.Selected.Rows[0].Cells[0].Value.ToString();
					String pedidoid = uGridPendientes.Selected.Rows[0].Cells[1].Value.ToString();
					statusID = (int)uGridPendientes.Selected.Rows[0].Cells[9].Value;
					orderHeader = dbOrderManager.FindOrderByDealerOrderNumber(pedidoid);
					if (orderHeader == null)
					{
						oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotReadDB, MessageType.Warning, localization.localeAceptar);
						return;
					}
				}
				catch
				{
					oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleCannotReadDB, MessageType.Warning, localization.localeAceptar);
					return;
				}

				if (orderHeader != null)
				{
					// NO es necesario refrescar el listado
					DoExportOrder(orderHeader, pedidodir, statusID);
				}
			}
			else
				oMessageBoxControl.ShowMessage(this.parentform, localization.LocaleSelectOrder, MessageType.Warning, localization.localeAceptar);
		}



		// ************************************
		// ***** File manager copy events *****
		// ************************************
		
		private void OnFileManager_CopyProgress(int percent)
		{
			// Copy callbacks can arrive on a worker thread. Invoke reruns the same method
			// synchronously on the UI thread, where the else branch runs, and the caller blocks
			// until the dialog is updated.
			try
			{
				if (this.InvokeRequired)
				{
					// Este código se ejecuta en el contexto del hilo secundario: debemos sincronizarlo con el hilo principal
					// ejecutando la llamada en el hilo principal
					OnCopyProgressEvent del = new OnCopyProgressEvent(this.OnFileManager_CopyProgress);
					this.Invoke(del, new object[] { percent });
				}
				else
				{
					// The dialog title is LocaleDuplicating followed by
					// dealerOrderNumberDuplicated, so that field must hold the order's number
					// before the copy reports progress.
					SetProcessDialog(localization.LocaleDuplicating + dealerOrderNumberDuplicated, percent);
				}
			}
			catch (System.Exception err)
			{
				TraceException(err, "OnFileManager_CopyProgress");
			}
		}

		private void OnFileManager_CopyStart(string source, string destiny)
		{
			try
			{
				if (this.InvokeRequired)
				{
					// Este código se ejecuta en el contexto del hilo secundario: debemos sincronizarlo con el hilo principal
					// ejecutando la llamada en el hilo principal
					OnCopyStartEvent del = new OnCopyStartEvent(this.OnFileManager_CopyStart);
					this.Invoke(del, new object[] { source, destiny });
				}
				else
				{
					// The process dialog opened here is closed by OnFileManager_CopyEnd when the
					// copy finishes.
					StartProcessDialog(localization.LocaleDuplicating + dealerOrderNumberDuplicated);
				}
			}
			catch (System.Exception err)
			{
				TraceException(err, "OnFileManager_CopyStart");
			}
		}
		private void OnFileManager_CopyEnd(string source, string destiny)
		{
			try
			{
				if (this.InvokeRequired)
				{
					// Este código se ejecuta en el contexto del hilo secundario: debemos sincronizarlo con el hilo principal
					// ejecutando la llamada en el hilo principal
					OnCopyEndEvent del = new OnCopyEndEvent(this.OnFileManager_CopyEnd);
					this.Invoke(del, new object[] { source, destiny });
				}
				else
				{
					EndProcessDialog();
				}
			}
			catch (System.Exception err)
			{
				TraceException(err, "OnFileManager_CopyEnd");
			}
		}

		private void OnTabControlSendProgress_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
		}

		/// <summary>
		/// Switching the main tab re-evaluates which buttons are enabled.
		/// </summary>
		private void OnTabControlMain_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			this.UpdateButtonsStatus();
		}

		/// <summary>
		/// Ctrl plus a double-click on the error picture shows the exception of the current send.
		/// The message has the error code, detail, information and message, each on its own line.
		/// </summary>
		private void OnPictureBoxError_DoubleClick(object sender, EventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control &&
				orderManager != null && orderManager.SendOrderData != null)
			{
				string message = String.Format("Code: {0}\r\n{1}\r\n{2}\r\n{3}",
					orderManager.SendOrderData.ErrorCode,
					orderManager.SendOrderData.ErrorDetail,
					orderManager.SendOrderData.ErrorInformation,
					orderManager.SendOrderData.ErrorMessage);
				ExceptionForm.Show(orderManager.SendOrderData.Exception, message);
			}
		}

		/// <summary>
		/// Opens the payment page for the order held in orderManager.SendOrderData.
		/// </summary>
		private void OnLinkLabelTPVPaymentLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.RunTPVPaymentURL(orderManager.SendOrderData.Order);
		}

		/// <summary>
		/// Returns true only for an unpaid deferred-payment order held by orderManager; any missing
		/// link in the chain returns false. As a side effect it sets lbPaymentInfo, where one pass
		/// of Replace turns a run of three spaces into two.
		/// </summary>
		private bool GetPaymentInfoVisible()
		{
			if (orderManager == null)
				return false;
			if (orderManager.SendOrderData == null)
				return false;
			if (orderManager.SendOrderData.Order == null)
				return false;
			if (orderManager.SendOrderData.Order.PaymentMethod == null)
				return false;

			if (orderManager.SendOrderData.Order.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.DeferredPayment)
			{
				lbPaymentInfo.Text = translator.Literal("MsgPendingPagoDiferido1", "").Replace("  ", " ");
				return (!orderManager.SendOrderData.Order.Paid);
			}
			return false;
		}

		private void RunTPVPaymentURL(Order orderHeader)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// When no URL is configured the empty string skips the launch. The finally block
				// restores the cursor even if Process.Start throws, but the exception still
				// propagates.
				string url = GetTPVPaymentURL();

				if (url != "")
				{
					// For a configured url U, dealer number D1 and language es, this yields
					// U?don=D1&lang=es, which Process.Start opens.
					string urlFull = String.Format("{0}?don={1}&lang={2}", url, orderHeader.DealerOrderNumber, translator.SelectedLangCode);
					Process.Start(urlFull);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns the empty string when the config, its IDesk section or its TPVPayment section is
		/// null.
		/// </summary>
		private string GetTPVPaymentURL()
		{
			string url = "";
			if (softwareConfig != null && softwareConfig.IDesk != null && softwareConfig.IDesk.TPVPayment != null)
				url = softwareConfig.IDesk.TPVPayment.PaymentURL;

			return url;
		}

		/// <summary>
		/// The order travels to RunGetRMOrderInfo as parameter 0 of IDeskWaitForm. When
		/// ProcessResult is true after Start, result 0 is returned; otherwise the method returns
		/// null.
		/// </summary>
		private Order GetRMOrderInfo(Order order)
		{
			Order orderInfo = null;

			this.Cursor = Cursors.WaitCursor;
			IDeskWaitForm.ShowTitle = true;
			IDeskWaitForm.ShowMessage = false;
			IDeskWaitForm.ShowCancelButton = false;
			IDeskWaitForm.Start(this.parentform, translator.Literal("WaitingServerResponse"), new WaitProcess(this.RunGetRMOrderInfo), new object[] { order });
			if (IDeskWaitForm.ProcessResult)
			{
				orderInfo = (Order)IDeskWaitForm.GetResults(0);
			}
			this.Cursor = Cursors.Default;

			return orderInfo;
		}
		/// <summary>
		/// The finally block reaches SetResults and Stop on every path, including exceptions. bOk
		/// is true only when getOrderInfo returned an order.
		/// </summary>
		private void RunGetRMOrderInfo()
		{
			bool bOk = false;

			Order orderInfo = null;
			try
			{
				Order order = (Order)IDeskWaitForm.GetParam(0);

				TraceLog(order, "Llamada WS: OrderWebServices.getOrderInfo", "RunGetRMOrderInfo");
				// Recuperamos la información del pedido desde el web service
				orderInfo = wsOrders.getOrderInfo((uint)order.OrderID);

				if (orderInfo != null)
				{
					bOk = true;
				}
				else
				{
					TraceError(order, "CONEXION WEB SERVICE->changeOrderStatus: no se ha podido actualizar el estado", "RunGetRMOrderInfo");
				}
			}
			catch (System.Exception err)
			{
				TraceException(err, "RunGetRMOrderInfo");
			}
			finally
			{
				IDeskWaitForm.SetResults(new object[] { orderInfo });
				IDeskWaitForm.Stop(bOk);
			}
		}

		/// <summary>
		/// Retorna true si el elemento seleccionado es un pedido de diferido no pagado
		/// </summary>
		/// <param name="cellClick"></param>
		/// <param name="orderHeader"></param>
		/// <returns></returns>
		private bool IsOrderNotPaid(UltraGridCell cellClick, out Order orderHeader)
		{
			// All three columns must exist and hold a bool, an int and a string before any cast.
			// The method then looks the order up only for an unpaid deferred-payment row and
			// returns true only when it is found; orderHeader is null whenever the result is
			// false.
			orderHeader = null;
			if (cellClick != null && 
				cellClick.Row.Cells.IndexOf("Paid") != -1 &&
				cellClick.Row.Cells.IndexOf("PaymentType") != -1 &&
				cellClick.Row.Cells.IndexOf("Pedido") != -1 &&
				cellClick.Row.Cells["Paid"].Value != null && cellClick.Row.Cells["Paid"].Value != DBNull.Value && cellClick.Row.Cells["Paid"].Value is bool &&
				cellClick.Row.Cells["PaymentType"].Value != null && cellClick.Row.Cells["PaymentType"].Value != DBNull.Value && cellClick.Row.Cells["PaymentType"].Value is int &&
				cellClick.Row.Cells["Pedido"].Value != null && cellClick.Row.Cells["Pedido"].Value != DBNull.Value && cellClick.Row.Cells["Pedido"].Value is string)
			{
				bool paid = (bool)cellClick.Row.Cells["Paid"].Value;
				int paymentType = (int)cellClick.Row.Cells["PaymentType"].Value;
				string orderId = (string)cellClick.Row.Cells["Pedido"].Value;

				if (!paid && paymentType == (int)PaymentMethod.enumPaymentMethod.DeferredPayment)
				{
					orderHeader = dbOrderManager.FindOrderByDealerOrderNumber(orderId);

					return (orderHeader != null);
				}
			}
				
			return false;
		}


		/// <summary>
		/// Retorna el elemento seleccionado si es la columna de Estado Pago
		/// </summary>
		/// <returns></returns>
		private UltraGridCell IsLastGridCellClick_EstadoPago()
		{
			// Yields the cell only when its column key is "EstadoPago", so callers can test for
			// null instead of checking the column.
			UltraGridCell cellClick = GetLastGridCellClick();
			if (cellClick != null && cellClick.Column.Key == "EstadoPago")
			{
				return cellClick;
			}
			return null;
		}

		private UltraGridCell GetLastGridCellClick()
		{
			// Uses the grid element the mouse last entered rather than a click position.
			// GetContext asks that element for its cell, and it can also give a row or column
			// context.
			UIElement childElement = uGridPendientes.DisplayLayout.UIElement.LastElementEntered;
			if (childElement != null)
			{
				object context = childElement.GetContext(typeof(UltraGridCell));

				// If the above works and returns a non-null context,
				// then we know we are dealing with cell (as you can
				// also get row and column associated with elements)
				if (context is UltraGridCell)
				{
					UltraGridCell cellClick = context as UltraGridCell;
					return cellClick;
				}
			}
			return null;
		}

		private void UpdateImage(SendOrderData orderData)
		{
			// Each Update method takes sync so that concurrent progress updates do not interleave
			// on the shared controls.
			lock (sync)
			{
				try
				{
					if (orderData != null)
					{
						if (orderData.Statistics != null)
						{
							if (orderData.Statistics.Image != null)
							{
								// Stopping first lets the animation restart cleanly with the new
								// image.
								ctrlAnimatedPicture.StopAnimation();
								ctrlAnimatedPicture.StartAnimation(orderData.Statistics.Image);

							}
						}
					}
				}
				catch (Exception err)
				{
					TraceException(err, "UpdateImage");
				}
			}
		}

		private void UpdateProgressImage(SendOrderData orderData)
		{
			lock (sync)
			{
				try
				{
					if (orderData != null)
					{
						if (orderData.Statistics != null)
						{
							// Advances the running animation by the per-image increment rather
							// than restarting it.
							ctrlAnimatedPicture.DoAnimation(orderData.Statistics.ProgressIncrementPercentImage);
						}
					}
				}
				catch (Exception err)
				{
					TraceException(err, "UpdateProgressImage");
				}
			}
		}

		private void UpdatePrepareProgress(SendOrderData orderData, double progresspercent)
		{
			lock (sync)
			{
				try
				{
					if (orderData.Order != null)
					{
						this.lblOrder.Text = orderData.Order.DealerOrderNumber;
					}
					// -1 leaves the label unchanged; other values are truncated by the cast, so
					// 42.9 shows as "42%".
					if (progresspercent != -1)
					{
						this.lbPrepareProgress.Text = String.Format("{0}%", (int)progresspercent);
					}
				}
				catch (Exception err)
				{
					TraceException(err, "UpdatePrepareProgress");
				}
			}
		}

		private void UpdateProgress(SendOrderData orderData)
		{
			lock (sync)
			{
				try
				{
					if (orderData != null)
					{
						if (orderData.Statistics != null)
						{
							// Percentages are truncated to int and applied only when within the
							// bar's range, so an out-of-range value keeps the old position. The
							// bar is written only when the value changes.
							int value = (int)orderData.Statistics.ProgressPercentOrder;
							if (value >= uProgressOrder.Minimum && value <= uProgressOrder.Maximum)
							{
								if (uProgressOrder.Value != value) uProgressOrder.Value = value;
							}

							value = (int)orderData.Statistics.ProgressPercentImage;
							if (value >= uProgressFile.Minimum && value <= uProgressFile.Maximum)
							{
								if (uProgressFile.Value != value) uProgressFile.Value = value;
							}

							if (orderData.Order != null)
							{
								this.lblOrder.Text = orderData.Order.DealerOrderNumber;
							}
							this.lbEstatistics_StartTime.Text = ProgressStatistics.FormatDateTime(orderData.Statistics.StartTime);
							this.lbEstatistics_EndTime.Text = ProgressStatistics.FormatDateTime(orderData.Statistics.EndTimeEstimated);
							this.lbEstatistics_BytesPerSecond.Text = ProgressStatistics.FormatSpeed(orderData.Statistics.Speed_BytesMS);
							this.lbEstatistics_Bytes.Text = ProgressStatistics.FormatBytes(orderData.Statistics.ProgressBytesOrder);
							this.lbEstatistics_TotalBytes.Text = ProgressStatistics.FormatBytes(orderData.Statistics.BytesPerOrder);
							this.lbEstatistics_ElapsedTime.Text = ProgressStatistics.FormatTimeSpan(orderData.Statistics.ElapsedTime, this.translator);
							this.lbEstatistics_RemainingTime.Text = ProgressStatistics.FormatTimeSpan(orderData.Statistics.RemainingTime, this.translator);
							this.lbTotalFiles.Text = orderData.Statistics.NumFilesToSend.ToString();
							// ProgressIndex is zero-based and shown one-based, so index 0 displays
							// as "1".
							this.lbCurrentIndex.Text = (orderData.Statistics.ProgressIndex + 1).ToString();

							System.Threading.Thread.Sleep(10);
						}
					}
				}
				catch (Exception err)
				{
					TraceException(err, "UpdateProgress");
				}
			}
		}
		#endregion
	}
}
