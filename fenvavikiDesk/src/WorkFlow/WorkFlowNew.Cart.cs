/*
 * Handles the cart step of the order workflow. It applies a promotion code to the cart order,
 * registers and saves the finished order in the local database and in the RM, and keeps the
 * in-progress cart on disk between sessions. SaveAndRegisterOrder drives registration: it calls
 * SaveFavouritePickPoint and SetOrderPromotion, runs each RM call behind IDeskWaitForm, writes the
 * order to the database and sets its final status. LoadCurrentCart, SaveCurrentCart and
 * DeleteCurrentCart handle a pair of files, the order IOF file and a serialized image hashtable,
 * and IsCartSaved requires both to exist. After a load, UpdateCurrentSelection and
 * FindProductByProductCode restore the module and the product that were last in use. All of these
 * methods share the workflow's myOrder, oCartControl and oSummaryControl state.
 */
using System;

using System.Windows.Forms;

using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using System.Resources;
using System.Reflection;
using System.Collections;
using fenvavik.CommonControls;

using fenvavik.iDesk.Common;
using fenvavik.iDesk.Common.Constants;

using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;
using fenvavik.OrderManager;
using fenvavik.OrderModel;

using fenvavik.ProductModel.Products;
using fenvavik.ProductModel.Decoration;


using fenvavik.ODBDManager.PickPoints;



using fenvavik.iDesk.iDeskSendOrderManager;


namespace fenvavik.iDesk
{
    public partial class WorkFlowNew
    {
        #region Distinct Functions               
        /// <summary>
        /// Applies promoCode to the cart order and reports the outcome through the return value and
        /// through mesg. An empty code clears any promotion and returns true. Any other code needs
        /// a valid customer email and an order amount that is not negative; the check itself is
        /// done by CheckPromotion, which receives checkpromotion unchanged. mesg is written only
        /// while it is still empty, so a message set by the caller or by an earlier branch wins
        /// over later ones. warnchangepickpoint only decides whether the user is told when the
        /// promotion moves the order to another pick point.
        /// </summary>
        private bool SetOrderPromotion(bool checkpromotion, string promoCode, ref string mesg, bool warnchangepickpoint)
        {
            TraceLog(
                myOrder,
                "SetOrderPromotion",
                ("Se {0} el código de promocion"),
                (checkpromotion ? "chequea existencia en RM" : "usa en RM"));

            // An empty code means "no promotion". Every promotion field on the cart order and both
            // summary flags are reset, and the call counts as a success.
            if (promoCode == "")
            {
                oCartControl.RestartPromoControlsStatus();
                oCartControl.Order.PromotionCode = null;
                oCartControl.Order.Promotion = null;
                oCartControl.Order.PromotionDiscount = 0;
                oSummaryControl.UsePromo = false;
                oSummaryControl.UsePromoByOrder = false;
                TraceLog(myOrder, "SetOrderPromotion", "No usa código de promoción");
                return true;
            }
            bool bResult = false;
            // This is computed before the amount test. An invalid email therefore leads to the
            // email warning and a false result even when the amount check below skips the
            // promotion check.
            bool bEmailCorrect = fenvavik.utils.TestEmail.IsEmail(oCartControl.Order.Customer.CustomerEmail);
            // promoCode is never empty here. A negative OrderPriceAmount skips the check entirely
            // and leaves bResult false, so with a valid email the call ends on the generic KO
            // message.
            if (promoCode != "" && myOrder.OrderPriceAmount >= 0)
            {
                if (bEmailCorrect)
                {
                    // The code is stored on the cart order first so that the Order built from it
                    // for the test carries the code.
                    oCartControl.Order.PromotionCode = promoCode;
                    Order oTest = new Order(oCartControl.Order);

                    fenvavik.OrderModel.enumPromotionError error;
                    // The test runs on a new Order built from the cart order. Only when it
                    // succeeds are its Promotion and the code copied back to the cart order and
                    // mirrored onto myOrder.
                    if (CheckPromotion(checkpromotion, ref oTest, out error))
                    {
                        bResult = true;
                        oCartControl.Order.Promotion = oTest.Promotion;
                        myOrder.PromotionCode = oCartControl.Order.PromotionCode;
                        myOrder.Promotion = oCartControl.Order.Promotion;

                        /// Guarda PickPoinID para promociones
                        if (myOrder.Promotion.PickPointID != "")
                        {
                            // A promotion that names a pick point forces that pick point. The
                            // external ID is looked up through a PickPointControl over bd. If it
                            // is found, it replaces both the order's PickPoint and its internal
                            // PickPointID; if the lookup returns null, the order keeps its pick
                            // point.
                            PickPointControl oPickPointControl = new PickPointControl(bd);
                            fenvavik.OrderModel.PickPoint pickpoint = oPickPointControl.findPickPointByExternalID(myOrder.Promotion.PickPointID);
                            if (pickpoint != null)
                            {
                                // The notice appears only when the order already had a pick point
                                // (a non-zero ID) that differs from the promotion's; an order with
                                // no pick point gets the new one silently. Example: the order is
                                // on internal ID 12 and the promotion's point has ID 30; with
                                // warnchangepickpoint true the message is shown, and in either
                                // case the order moves to 30.
                                if (myOrder.PickPointID != 0 && myOrder.PickPointID != pickpoint.PickPointInternalID)
                                {
                                    if (warnchangepickpoint)
                                    {
                                        string sMessage =
                                            string.Format(
                                                "El código de promoción está ligado al punto de recogida {0}. Se ha asignado automáticamente dicho punto de recogida",
                                                pickpoint.PickPointName);
                                        oMessageBoxControl.ShowMessage(myForm, sMessage, MessageType.WARNING, translator.Literal("accept"));
                                    }
                                }
                                myOrder.PickPoint = pickpoint;
                                myOrder.PickPointID = pickpoint.PickPointInternalID;
                            }
                        }
                        // From here the cart control holds myOrder itself, so later changes
                        // through either reference reach the same order.
                        oCartControl.Order = myOrder;
                    }
                    else
                    {
                        bResult = false;

                        // Each error code maps to a translated text, and the first one written
                        // stays. PROMOTION_EXIST_MAIL and PROMOTION_PRODUCT_NOT_VALID set their
                        // own text, which the final else then leaves alone. Not-enough-amount gets
                        // its own text. Any other code falls through to the generic KO text.
                        if (error == enumPromotionError.PROMOTION_EXIST_MAIL)
                        {
                            if (mesg == "")
                                mesg = translator.Literal("MSGPromoCodeEmailWarning");
                        }
                        if (error == enumPromotionError.PROMOTION_PRODUCT_NOT_VALID)
                        {
                            if (mesg == "")
                                mesg = translator.Literal("MSGPromoProductNotValidWarning");
                        }
                        if (error == enumPromotionError.PROMOTION_NOT_ENOUGH_AMOUNT)
                        {
                            if (mesg == "")
                                mesg = translator.Literal("MSGPromoProductNotEnoughAmountWarning");
                        }
                        else
                        {
                            if (mesg == "")
                                mesg = translator.Literal("MSGPromoCodeKO");
                        }
                    }
                }
            }

            // The email result is checked before bResult. With a bad email the code is cleared to
            // an empty string, not to null as on the other failure path, and the call returns
            // false.
            if (!bEmailCorrect)
            {
                if (mesg == "")
                    mesg = translator.Literal("MSGPromoCodeWarning");

                oCartControl.Order.PromotionCode = "";
                oCartControl.Order.Promotion = null;
                oCartControl.Order.PromotionDiscount = 0;
                TraceLog(myOrder, "SetOrderPromotion", "Resultado código promoción {0} Motivo: {1}", false, mesg);
                return false;
            }
            else
            {
                // On success the summary shows the promotion as applied to the whole order:
                // UsePromoByOrder is true and UsePromo is false.
                if (bResult)
                {
                    if (mesg == "")
                        mesg = translator.Literal("MSGPromoCodeOK");

                    oCartControl.Order.PromotionCode = promoCode;
                    oSummaryControl.UsePromo = false;
                    oSummaryControl.UsePromoByOrder = true;
                    TraceLog(myOrder, "SetOrderPromotion", "Resultado código promoción {0} Motivo: {1}", true, mesg);
                    return true;
                }
                else
                {
                    // This is a failure with a valid email. The code is set to null and both
                    // summary flags are cleared, while the order's Promotion and PromotionDiscount
                    // are left as they are on this path.
                    if (mesg == "")
                        mesg = translator.Literal("MSGPromoCodeKO");

                    oCartControl.Order.PromotionCode = null;
                    oSummaryControl.UsePromo = false;
                    oSummaryControl.UsePromoByOrder = false;
                    TraceLog(myOrder, "SetOrderPromotion", "Resultado código promoción {0} Motivo: {1}", false, mesg);
                    return false;
                }
            }
        }

        /// <summary>
        /// Stores the order's pick point as the favourite in the iDesk config and persists the
        /// config. An order with PickPointID 0 only clears the cart's favourite flag and leaves the
        /// stored ID as it was. The empty catch keeps any failure here from reaching
        /// SaveAndRegisterOrder.
        /// </summary>
        private void SaveFavouritePickPoint(Order order)
        {
            try
            {
                if (order.PickPointID != 0)
                {
                    TraceLog("SaveFavouritePickPoint", "Se guarda PickPoint favorito ID {0}", order.PickPointID);
                    oCartControl.FavouritePickPoint = true;
                    oConfig.FavouritePickPointID = order.PickPointID;
                    SaveIDeskConfig();
                }
                else
                    oCartControl.FavouritePickPoint = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the order from the cart to a registered, stored order. The steps run in this
        /// order: FTP check for card payment, send method, favourite pick point, promotion
        /// re-check, wallet balance, RM registration or offline handling, database insert, RM
        /// update, folder rename, final status, RM status change, and database update. The method
        /// shows a message and returns false at the first step that blocks. It returns true once
        /// the order has been written to the database. The finally block runs on every exit,
        /// including early returns and exceptions.
        /// </summary>
        private bool SaveAndRegisterOrder()
        {
            try
            {
                TraceLog("SaveAndRegisterOrder", "================= Inicio Guardado y Registro =================");
                // Chequeo ftp en pago con tarjeta
                if ((myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.TPV) &&
                    ((bool)softwareConfig.IDesk.TPVPayment.MustCheckFTP))
                {
                    TraceError(myOrder, "SaveAndRegisterOrder", "Pago con tarjeta, se comprueba la conexión con el FTP del laboratorio");
                    // The lab FTP must be reachable before a TPV payment goes ahead, but only when
                    // the configuration asks for the check. A failed check stops the call before
                    // any order or configuration data is changed.
                    fenvavik.utils.Ftp.CheckFTP oCheckFTP = new fenvavik.utils.Ftp.CheckFTP();
                    bool bCheck = oCheckFTP.Check(myForm, translator, myOrder, myLaboratory, oConfig.FTPType);
                    if (!bCheck)
                    {
                        TraceError(myOrder, "SaveAndRegisterOrder", "No se puede registrar. Error en el chequeo del FTP");
                        oMessageBoxControl.ShowMessage(
                            myForm,
                            translator.Literal("MSGCantConnectToFTP"),
                            MessageType.WARNING,
                            translator.Literal("accept"));
                        return false;
                    }
                    TraceError(myOrder, "SaveAndRegisterOrder", "Conexión FTP correcta");
                }

                // Bloqueo de botones
                oSummaryControl.EnableGoBack = false;
                // Navigation stays blocked for the rest of the sequence; the finally block
                // re-enables it.
                oSummaryControl.EnableGoNext = false;

                // Se establece el metodo de envio
                if (myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAGAR_CD ||
                    myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.MOBILE_WEB ||
                    myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAYPAL)
                {
                    // CD, mobile web and PayPal payments force the artwork to be sent through FTP.
                    // Any other payment restores initialConfigSendMethod, so a method forced for
                    // an earlier order does not carry over.
                    oConfig.SendMethod = enumSendMethods.ARTWORK_ON_FTP;
                }
                else
                {
                    oConfig.SendMethod = initialConfigSendMethod;
                }

                /// Guarda PickPoinID para usarlo como favorito
                SaveFavouritePickPoint(myOrder);

                // Se comprueba la promoción antes de registrar
                string mesg = "";
                // The promotion is validated again with checkpromotion false and with no pick
                // point warning. The order price is then recalculated and the cart shows the
                // result before it is acted on, and an invalid promotion stops registration with
                // its message.
                bool result = SetOrderPromotion(false, oCartControl.PromotionCode, ref mesg, false);
                // Actualiza datos con información de promoción
                ActualizaOrderPriceAmount(myOrder, false, true);

                oCartControl.UpdatePromoResults(result, mesg);

                //_____________________________ Continuar si promocion vale 
                if (!result)
                {
                    TraceError(myOrder, "SaveAndRegisterOrder", "No se puede registrar. Promocion incorrecta");
                    oMessageBoxControl.ShowMessage(myForm, mesg, MessageType.WARNING, translator.Literal("accept"));
                    return false;
                }

                // Si el pago es por MONEDERO comprueba si se tiene saldo suficiente
                if (myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAGAR_TARJETA_MONEDERO)
                {
                    // For wallet payment, RunUpdateCustomerBalance runs behind the wait form and
                    // its ProcessResult decides the outcome. A false result means the payment
                    // cannot be completed, and registration stops.
                    TraceLog(myOrder, "SaveAndRegisterOrder", "Se va a comprobar si el cliente tiene fondos para el pago PAGAR_TARJETA_MONEDERO");
                    myForm.Cursor = Cursors.WaitCursor;
                    IDeskWaitForm.ShowTitle = true;
                    IDeskWaitForm.ShowMessage = false;
                    IDeskWaitForm.ShowCancelButton = false;
                    IDeskWaitForm.Start(myForm, translator.Literal("MSGUpdatingOrderData"), new WaitProcess(RunUpdateCustomerBalance));
                    myForm.Cursor = Cursors.Default;
                    if (!IDeskWaitForm.ProcessResult)
                    {
                        oMessageBoxControl.ShowMessage(
                            myForm,
                            translator.Literal("MSGNoCompletePayment"),
                            MessageType.ERROR,
                            translator.Literal("accept")
                        );
                        TraceError(myOrder, "SaveAndRegisterOrder", "No se puede registrar. No tiene saldo para el pago PAGAR_TARJETA_MONEDERO");
                        return false;
                    }
                }

                /// Mensajes a mostrar en caso de error en registro
                string sMessageForNoCD = translator.Literal("MSGRegisterOrder_ErrorNoCD");
                string sMessageForWithCD = translator.Literal("MSGRegisterOrder_ErrorWithCD");
                // This status is passed to RunUpdateOrder below, and the variable is later
                // reassigned to the final status.
                int iStatusID = 9;
                // This is captured before registration can set bOrderOnFly to true. The database
                // insert below therefore happens only for orders that were not yet registered when
                // this call began.
                bool bAlreadyRegistered = bOrderOnFly;
                // This is the folder before registration. It is compared later with a folder named
                // after DealerOrderNumber.
                string sOldFolder = myOrder.IOFPath;

                // Registro de pedido en servidor (alta de pedido)
                if (bInternet && oConfig.UseWebService)
                {
                    // Three cases follow. Online with internet registers in the RM unless that was
                    // already done. Offline mode skips the RM and uses generic payment texts.
                    // Online mode without internet goes on only for CD or PayPal payment.
                    bool bRegisterResult = false;
                    if (!bOrderOnFly)
                    {
                        TraceLog(myOrder, "SaveAndRegisterOrder", "Se van a registrar los datos del pedido en el RM");
                        myForm.Cursor = Cursors.WaitCursor;
                        IDeskWaitForm.ShowTitle = true;
                        IDeskWaitForm.ShowMessage = false;
                        IDeskWaitForm.ShowCancelButton = false;
                        IDeskWaitForm.Start(myForm, translator.Literal("MSGRegisteringOrder"), new WaitProcess(RunRegisterOrder));
                        myForm.Cursor = Cursors.Default;
                        bRegisterResult = IDeskWaitForm.ProcessResult;
                        TraceLog(myOrder, "SaveAndRegisterOrder", "Resultado del registro en el RM: {0}", bRegisterResult);
                    }
                    else
                    {
                        TraceLog(myOrder, "SaveAndRegisterOrder", "Pedido previamente registrado en el RM");
                        bRegisterResult = true;
                    }
                    // A failed registration blocks only payments other than CD and PayPal; those
                    // two continue without an RM registration. The error text depends on whether a
                    // payment usable without internet exists.
                    if (!bRegisterResult)
                    {
                        if (myOrder.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.PAGAR_CD &&
                            myOrder.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.PAYPAL)
                        {
                            if (ExistePagoSinInternet())
                            {
                                oMessageBoxControl.ShowMessage(myForm, sMessageForWithCD, MessageType.ERROR, translator.Literal("accept"));
                            }
                            else
                            {
                                oMessageBoxControl.ShowMessage(myForm, sMessageForNoCD, MessageType.ERROR, translator.Literal("accept"));
                            }

                            TraceError(myOrder, "SaveAndRegisterOrder", "No se puede registrar. No se ha podido registrar en el RM. El tipo de pago no es CD");
                            return false;
                        }
                    }
                    else
                    {
                        // The order is marked as registered so that a later retry skips RM
                        // registration, and choosing a payment method is enabled again.
                        bOrderOnFly = true;
                        oCartControl.SetComboPaymentMethodEnabled(true);
                    }
                }
                else if (!oConfig.UseWebService)
                {
                    // In offline mode the order is paid with the dealer's first payment method,
                    // relabelled with translated texts. The second method, if there is one, is
                    // relabelled as well.
                    myDealer.PaymentMethodList[0].PaymentMethodDescription = translator.Literal("CartGenFormaPago1");
                    myDealer.PaymentMethodList[0].PaymentInstructions = translator.Literal("CartGenFormaPago1Desc");
                    myOrder.PaymentMethod = myDealer.PaymentMethodList[0];

                    if (myDealer.PaymentMethodList.Length > 1)
                    {
                        myDealer.PaymentMethodList[1].PaymentMethodDescription = translator.Literal("CartGenFormaPago2");
                        myDealer.PaymentMethodList[1].PaymentInstructions = translator.Literal("CartGenFormaPago2Desc");
                    }

                    TraceLog(myOrder, "SaveAndRegisterOrder", "iDesk OFFLINE no se registra en RM");
                }
                else
                {
                    // This is online mode without internet. The call continues only when a payment
                    // usable without internet exists and the order pays by CD or PayPal. Otherwise
                    // the user is warned and false is returned; when no such payment exists,
                    // bOrderOnFly is also reset.
                    if (ExistePagoSinInternet())
                    {
                        if (myOrder.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.PAGAR_CD &&
                            myOrder.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.PAYPAL)
                        {
                            TraceLog("SaveAndRegisterOrder", "No hay internet y es ONLINE no se puede realizar el pedido porque el metodo de pago no es PAGO con CD. Metodo {0}", myOrder.PaymentMethod.PaymentType);
                            oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGNoInternetModeInfoPagoConCD"), MessageType.WARNING, translator.Literal("accept"));
                            return false;
                        }
                    }
                    else
                    {
                        TraceLog("SaveAndRegisterOrder", "No hay internet y es ONLINE no se puede realizar el pedido porque el metodo de pago no es PAGO con CD. Metodo Pago: {0}", myOrder.PaymentMethod.PaymentType);
                        oMessageBoxControl.ShowMessage(myForm, translator.Literal("MSGNoInternetDeadLock"), MessageType.WARNING, translator.Literal("accept"));

                        bOrderOnFly = false;
                        TraceError(myOrder, "SaveAndRegisterOrder", "No se puede realizar el pedido no hay conexión a internet y no hay metodo de pago PAGO CON CD-> Internet: {0} OffLine: {1} Metodo Pago: {2}", bInternet, !oConfig.UseWebService, myOrder.PaymentMethod.PaymentType);
                        return false;
                    }
                }

                // The send manager flags a TPV payment only when the amount is above zero, so a
                // TPV order with amount 0 is not flagged.
                oSendOrderManager.IsPayingWithTPV = ((myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.TPV) && (myOrder.OrderPriceAmount > 0));

                // Registro de pedido en BBDD
                if (!bAlreadyRegistered)
                {
                    TraceLog(myOrder, "SaveAndRegisterOrder", "Pedido registrado correctamente en RM se inserta en la base de datos");
                    // AddNewOrder takes the order by ref, so the call can replace myOrder.
                    dbOrderManager.AddNewOrder(ref myOrder);
                }

                // Actualización de datos del pedido en servidor
                if (bInternet && oConfig.UseWebService)
                {
                    TraceLog(myOrder, "SaveAndRegisterOrder", "Se va a proceder a actualizar los datos del pedido en el RM");
                    myForm.Cursor = Cursors.WaitCursor;
                    IDeskWaitForm.ShowTitle = true;
                    IDeskWaitForm.ShowMessage = false;
                    IDeskWaitForm.ShowCancelButton = false;
                    // RunUpdateOrder receives iStatusID, which is 9 at this point. A failure
                    // blocks payments other than CD and PayPal, as a registration failure does,
                    // and also clears IsPayingWithTPV even though the order is already in the
                    // database. For CD and PayPal the failure is only logged as a warning and the
                    // sequence continues.
                    IDeskWaitForm.Start(myForm, translator.Literal("MSGRegisteringOrder"), new WaitProcess(RunUpdateOrder), iStatusID);
                    myForm.Cursor = Cursors.Default;
                    if (!IDeskWaitForm.ProcessResult)
                    {
                        if (myOrder.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.PAGAR_CD
                        && myOrder.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.PAYPAL)
                        {
                            if (ExistePagoSinInternet())
                            {
                                oMessageBoxControl.ShowMessage(myForm, sMessageForWithCD, MessageType.ERROR, translator.Literal("accept"));
                            }
                            else
                            {
                                oMessageBoxControl.ShowMessage(myForm, sMessageForNoCD, MessageType.ERROR, translator.Literal("accept"));
                            }

                            oSendOrderManager.IsPayingWithTPV = false;
                            TraceError(myOrder, "SaveAndRegisterOrder", "No se puede registrar. No se han podido actualizar los datos del pedido en el RM");
                            return false;
                        }
                        TraceWarning(myOrder, "SaveAndRegisterOrder", "El pago es PAGO_CD no se han podido actualizar los datos del pedido en el RM.");
                    }
                }

                /// Si cambia la carpeta se renombra la carpeta en disco
                string sNewFolder = Path.Combine(iDeskConstants.GetSendFolderPath(), myOrder.DealerOrderNumber);
                // When the old folder exists and differs from the new one, it is moved into the
                // send folder under DealerOrderNumber. IOFPath follows only if the new folder
                // exists after the move. If the old folder is missing, IOFPath is left unchanged.
                if (Directory.Exists(sOldFolder))
                {
                    TraceLog("SaveAndRegisterOrder", "Se renombra la carpeta del pedido. Antigua: {0} Nueva: {1}", sOldFolder, sNewFolder);
                    if (sOldFolder != sNewFolder)
                    {
                        Directory.Move(sOldFolder, sNewFolder);
                        if (Directory.Exists(sNewFolder))
                        {
                            myOrder.IOFPath = sNewFolder;
                            TraceLog("SaveAndRegisterOrder", "Se ha renombrado con exito la carpeta del pedido. Nueva carpeta {0}", sNewFolder);
                        }
                    }
                }

                // Fijado de estado final
                iStatusID = 7;
                // The final status is 7 by default. It becomes 6 for TPV with an amount above
                // zero, for PayPal and for gift card. Paid is true only for 7. Example: a TPV
                // order of amount 0 keeps 7 and is marked paid, while a TPV order of 15 gets 6 and
                // Paid is false.
                if (myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.TPV)
                {
                    if (myOrder.OrderPriceAmount > 0)
                        iStatusID = 6;
                }
                else if (myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAYPAL)
                    iStatusID = 6;
                else if (myOrder.PaymentMethod.PaymentType == PaymentMethod.enumPaymentMethod.PAGAR_TARJETA_REGALO)
                    iStatusID = 6;

                myOrder.StatusID = iStatusID;
                myOrder.Paid = (iStatusID == 7);

                // Cambio de estado
                if (myOrder.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.TPV && bInternet && oConfig.UseWebService)
                {
                    // When online, a non-TPV order reports its new status to the RM through
                    // RunChangeOrderStatus. A failure here is only traced, and the local update
                    // below still runs.
                    myForm.Cursor = Cursors.WaitCursor;
                    IDeskWaitForm.ShowTitle = true;
                    IDeskWaitForm.ShowMessage = false;
                    IDeskWaitForm.ShowCancelButton = false;
                    IDeskWaitForm.Start(myForm, translator.Literal("MSGUpdatingOrderData"), new WaitProcess(RunChangeOrderStatus), myOrder);
                    myForm.Cursor = Cursors.Default;
                    if (!IDeskWaitForm.ProcessResult)
                    {
                        TraceError(myOrder, "SaveAndRegisterOrder", "No se ha podido registrar en el RM el pedido con estado {0}", 
                            7);
                    }
                    else
                    {
                        TraceLog(myOrder, "SaveAndRegisterOrder", "Actualiza correctamente en RM. Ahora se actualiza el estado del pedido en la base de datos {0}", 
                            7);
                    }
                }

                TraceLog(myOrder, "SaveAndRegisterOrder", "Se actualiza el pedido entero en la base de datos");
                // Every path that reaches here writes the whole order to the database, including
                // StatusID, Paid and the possibly renamed IOFPath.
                dbOrderManager.ModifyOrder(ref myOrder);

                // The promotion controls are reset so that the next order starts without the code
                // just used.
                oCartControl.RestartPromoControlsStatus();
                TraceLog(myOrder, "SaveAndRegisterOrder", "Pedido guardado y registrado correctamente");
            }
            finally
            {
                // This also runs when the FTP check returns before the buttons were disabled, so
                // the buttons end up enabled on every exit.
                oSummaryControl.EnableGoBack = true;
                oSummaryControl.EnableGoNext = true;
                TraceOrder(myOrder);
                TraceLog("SaveAndRegisterOrder", "================= FIN Guardado y Registro =================\n");
            }
            return true;
        }

        /// <summary>
        /// Sets mySelection from the order's jobs. The result is NONE when there is no order, the
        /// job list is null or the list is empty. Otherwise the last job that is neither canceled
        /// nor on cart decides: work type PRINT gives PRINT, and any other type gives
        /// ALBUMCOMPOSERGIFT. If every job is canceled or on cart, mySelection keeps its previous
        /// value. Example: the jobs are [PRINT active, album on cart]; the reverse scan skips the
        /// album, picks the print, and the result is PRINT.
        /// </summary>
        private void UpdateCurrentSelection()
        {
            if (myOrder != null)
            {
                if (myOrder.JobList != null)
                {
                    // Si hay pedidos pero no hay productos NONE
                    if (myOrder.JobList.Length == 0)
                    {
                        mySelection = ModuleSelection.NONE;
                        return;
                    }
                    // Se recorre la lista de trabajos que componen el pedido en orden inverso
                    for (int i = myOrder.JobList.Length - 1; i >= 0; i--)
                    {
                        if (myOrder.JobList[i].StatusID != (int)EnumOrderStatuses.StatusCanceled
                            && myOrder.JobList[i].StatusID != (int)EnumOrderStatuses.StatusOnCart)
                        {
                            Job job = myOrder.JobList[i];
                            // If the job's product is found in the loaded lists, it becomes the
                            // catalog navigator's last selected product. Otherwise the navigator's
                            // value is left unchanged.
                            Product product = FindProductByProductCode(job.LocalProductCode);
                            if (product != null)
                            {
                                oCatalogNavigatorControl.LastSelectedProduct = product;
                            }
                            if (job.WorkType == "PRINT")
                            {
                                mySelection = ModuleSelection.PRINT;
                                return;
                            }
                            else
                            {
                                mySelection = ModuleSelection.ALBUMCOMPOSERGIFT;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Si hay pedidos pero no hay productos NONE
                    mySelection = ModuleSelection.NONE;
                    return;
                }

            }
            else
            {
                mySelection = ModuleSelection.NONE;
            }
        }

        /// <summary>
        /// Searches prints, albums, gifts and compositions, in that order, for the first product
        /// whose CodigoProducto equals the code. A code present in both prints and albums therefore
        /// resolves to the print. Null lists are skipped, and null is returned when nothing
        /// matches.
        /// </summary>
        private Product FindProductByProductCode(string localproductcode)
        {
            /// Busca en prints
            if (myPrints != null)
            {
                foreach (Print print in myPrints)
                {
                    if (print.CodigoProducto == localproductcode)
                        return print;
                }
            }

            /// Busca en albunes
            if (oAlbumList != null)
            {
                foreach (Album album in oAlbumList)
                {
                    if (album.CodigoProducto == localproductcode)
                        return album;
                }
            }

            /// Busca en gifts
            if (oGiftList != null)
            {
                foreach (Gift gift in oGiftList)
                {
                    if (gift.CodigoProducto == localproductcode)
                        return gift;
                }
            }

            /// Busca en composiciones
            if (oCompList != null)
            {
                foreach (Composition comp in oCompList)
                {
                    if (comp.CodigoProducto == localproductcode)
                        return comp;
                }
            }
            return null;
        }
        /// <summary>
        /// A cart counts as saved only when both files exist. A single leftover file counts as no
        /// cart, and LoadCurrentCart then deletes it.
        /// </summary>
        private bool IsCartSaved()
        {
            return System.IO.File.Exists(iDeskConstants.GetSavedCart_IOFFilePath())
                && System.IO.File.Exists(iDeskConstants.GetSavedCart_PrintsFilePath());
        }

        /// <summary>
        /// Restores the cart written by SaveCurrentCart. The image hashtable is read first, then
        /// the order from the IOF file, using the same key argument that SaveCurrentCart writes
        /// with. Any exception clears myOrder, empties the hashtable and deletes both files, so an
        /// unreadable cart is discarded instead of being tried again on the next load.
        /// </summary>
        private void LoadCurrentCart()
        {
            try
            {
                TraceLog("LoadCurrentCart", "CART -> Se va a proceder a cargar el carrito actual");
                if (IsCartSaved())
                {
                    TraceLog("LoadCurrentCart", "CART -> Se leen los datos de copias");
                    using (FileStream streamIn = new FileStream(iDeskConstants.GetSavedCart_PrintsFilePath(), FileMode.Open, FileAccess.Read))
                    {
                        BinaryFormatter binFormat = new BinaryFormatter();
                        hashImagesPersistant = (Hashtable)binFormat.Deserialize(streamIn);
                    }

                    TraceLog("LoadCurrentCart", "CART -> Se leen los datos del pedido");
                    myOrder = fenvavik.OrderManager.OrderManager.loadIOF(iDeskConstants.GetSavedCart_IOFFilePath(), "<cart-file-key>", true);

                    // If loadIOF returns null, nothing below runs, but the image hashtable read
                    // above stays in place.
                    if (myOrder != null)
                    {
                        // The selection is derived from the restored jobs before the order is
                        // rebound. Pick point key, dealer, retail (only when one is known),
                        // software ID and version are then taken from the current session, not
                        // from the file.
                        UpdateCurrentSelection();
                        myOrder.PickPointKey = oConfig.ActivationKey;
                        myOrder.Dealer = myDealer;
                        if (myRetail != null)
                        {
                            myOrder.RetailID = myRetail.RetailInternalID;
                            myOrder.Retail = myRetail;
                        }
                        myOrder.SoftwareID = 1;
                        myOrder.SoftwareVersion = "ImageDesk " + System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString();
                        TraceLog("LoadCurrentCart", "CART -> Carrito cargado correctamente");

                        VisibleLoadCart(true);
                        // A loaded cart puts the workflow into adding-more-products mode. An IOF
                        // file name starting with "dup_" marks the cart as a duplicated order.
                        bAddingMoreProducts = true;
                        string sFile = Path.GetFileName(myOrder.IOFPath);
                        startsduplicateorder = sFile.StartsWith("dup_");
                        if (startsduplicateorder)
                            TraceLog("LoadCurrentCart", "CART -> El pedido cargado era un pedido duplicado");
                    }
                }
                else
                {
                    TraceLog("LoadCurrentCart", "CART -> No hay carrito para ser cargado");
                    DeleteCurrentCart();
                }
            }
            catch (Exception LoadCartError)
            {
                myOrder = null;
                hashImagesPersistant = new Hashtable();
                DeleteCurrentCart();
                TraceException(LoadCartError, "CART -> LoadCurrentCart", false);
            }
        }

        /// <summary>
        /// Deletes the two cart files in separate try blocks. A failure on the order file is traced
        /// and does not stop the image file from being deleted. A missing file is only logged.
        /// </summary>
        private void DeleteCurrentCart()
        {
            TraceLog("DeleteCurrentCart", "CART -> Se va a proceder a borrar carrito actual");

            /// Datos del pedido
            try
            {
                if (System.IO.File.Exists(iDeskConstants.GetSavedCart_IOFFilePath()))
                {
                    TraceLog("DeleteCurrentCart", "CART -> Se borra datos de pedidos");
                    System.IO.File.Delete(iDeskConstants.GetSavedCart_IOFFilePath());
                }
                else
                {
                    TraceLog("DeleteCurrentCart", "CART -> No hay datos de pedido");
                }
            }
            catch (Exception DeleteIOFError)
            {
                TraceException(DeleteIOFError, "CART -> DeleteCurrentCart", false);
            }
            /// Datos de las fotos
            try
            {
                if (System.IO.File.Exists(iDeskConstants.GetSavedCart_PrintsFilePath()))
                {
                    TraceLog("DeleteCurrentCart", "CART -> Se borra datos de prints");
                    System.IO.File.Delete(iDeskConstants.GetSavedCart_PrintsFilePath());
                }
                else
                {
                    TraceLog("DeleteCurrentCart", "CART -> No hay datos de prints");
                }
            }
            catch (Exception DeletePrintError)
            {
                TraceException(DeletePrintError, "CART -> DeleteCurrentCart", false);
            }
        }

        /// <summary>
        /// Writes myOrder and hashImagesPersistant as the two cart files when HasCartAPendingOrder
        /// is true. Otherwise it deletes any saved cart, and with no order it only logs. Errors are
        /// traced and not thrown, so a failed save never interrupts the caller.
        /// </summary>
        private void SaveCurrentCart()
        {
            string sMemoryStatusMessage = "";
            try
            {
                try
                {
                    TraceLog(myOrder, "SaveCurrentCart", "CART -> Se va a proceder a guardar carrito actual");
                    if (myOrder != null)
                    {
                        // StatusMessage is remembered for the finally block. A "REGISTERED" mark
                        // is cleared only in the saved copy, and the in-memory order gets its
                        // original value back whether or not the save succeeded.
                        sMemoryStatusMessage = myOrder.StatusMessage;
                        if (HasCartAPendingOrder())
                        {
                            TraceLog(myOrder, "SaveCurrentCart", "CART -> El carrito está lleno se van a guardar los datos");
                            if (myOrder.StatusMessage == "REGISTERED")
                            {
                                TraceError(myOrder, "SaveCurrentCart", "CART -> Pedido registrado se quita registro antes de guardar");
                                myOrder.StatusMessage = "";
                            }
                            // Generaciones anteriores de Ventas Almacen no creaban carpetas necesarias para guardar las impresiones, se pregunta si existen y sino se crean. No se va a hacer mas control de si el usuario de estudios ha borrado esta carpeta manualmente.
                            if (!System.IO.Directory.Exists(fenvavik.iDesk.Common.Constants.iDeskConstants.GetSavedCart_Folder()))
                            {
                                System.IO.Directory.CreateDirectory(fenvavik.iDesk.Common.Constants.iDeskConstants.GetSavedCart_Folder());
                            }
                            // This uses the same key argument that loadIOF receives in
                            // LoadCurrentCart; the two must match for the saved cart to load
                            // again.
                            fenvavik.OrderManager.OrderManager.saveIOF(iDeskConstants.GetSavedCart_IOFFilePath(), myOrder, "<cart-file-key>", true);
                            // The image table is written after the order file. If this step
                            // throws, an order file can remain without its image file, and
                            // IsCartSaved then treats the cart as absent.
                            using (FileStream streamOut = new FileStream(iDeskConstants.GetSavedCart_PrintsFilePath(), FileMode.OpenOrCreate, FileAccess.Write))
                            {
                                BinaryFormatter binFormat = new BinaryFormatter();
                                binFormat.Serialize(streamOut, hashImagesPersistant);
                            }
                        }
                        else
                        {
                            TraceLog(myOrder, "SaveCurrentCart", "CART -> El carrito está vacio");
                            DeleteCurrentCart();
                        }
                    }
                    else
                        TraceLog(myOrder, "SaveCurrentCart", "CART -> No hay ningun pedido por ser guardado ahora");
                }
                catch (Exception SaveCartError)
                {
                    TraceException(SaveCartError, "CART -> SaveCurrentCart", false);
                }
            }
            finally
            {
                if (myOrder != null)
                    myOrder.StatusMessage = sMemoryStatusMessage;
            }
        }
        #endregion
    }
}
