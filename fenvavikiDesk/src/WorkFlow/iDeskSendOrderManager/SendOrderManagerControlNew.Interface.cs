/*
 * Drives the visual side and data access of the order-sending form. It styles the controls from
 * the appearance settings, loads and saves the user's proxy settings, and reports sending progress
 * and errors in the status area. Methods that touch controls check InvokeRequired and re-invoke
 * themselves on the UI thread, so worker code can call them directly. Order lookups, the rebuilt
 * oSendOrderList and the payingwithTPV flag are read or written inside lock (sync), so a list
 * rebuild and a change of the TPV flag never interleave. RegisterOrder reports web service
 * failures through strErrorText, the status text and the error-details button.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.Misc;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.Common.Language;
using fenvavik.utils.MultiLanguage;
using fenvavik.iDeskConfig;
using fenvavik.EmbeddedNavigator;
using fenvavik.utils;
using fenvavik.CatalogManager;
using fenvavik.OrderModel;
using fenvavik.OrderWebServices;
using fenvavik.UpdaterWebServices;
using fenvavik.SecureFtp;
using fenvavik.Splash;
using fenvavik.CommonControls;
using fenvavik.ProductWebservices;


namespace fenvavik.iDesk.iDeskSendOrderManager
{

	public partial class SendOrderManagerControlNew : fenvavikForm
	{
		#region **************************** TOOLBAR ***********************************
		#endregion

		#region  **************************** CONSTRUCTOR / DESTRUCTOR **************************************
		/// <summary>
		/// Copies fonts and colours from the appearance settings onto labels, progress bars, proxy
		/// fields, separator panels and buttons. The proxy text boxes take their border colour from
		/// AppTextStyle1Color, not from a border colour setting. Any image that cannot be found or
		/// opened reaches the buttons as null through TryLoadBitmap instead of throwing.
		/// </summary>
		private void LoadAppearance()
		{
			BackColor      = appearance.AppBackgroundColor.getColor();
			uProgressFile.FillAppearance.BackColor      = appearance.AppProgressBarColor.getColor();
			uProgressOrder.FillAppearance.BackColor     = appearance.AppProgressBarColor.getColor();
			// The gradient starts from Colour2 in BackColor and runs towards Colour1 in
			// BackColor2.
			uGrpBoxSend.Appearance.BackColor            = appearance.AppGradientStyle1_Colour2.getColor();
			uGrpBoxSend.Appearance.BackColor2           = appearance.AppGradientStyle1_Colour1.getColor();
            gbProxyConfig.Font                          = appearance.AppSectionTitleLargeFont.getFont();
            gbProxyConfig.Appearance.ForeColor          = appearance.AppSectionTitleLargeTextColor.getColor();
            lblSend.Font                                = appearance.AppSectionTitleLargeFont.getFont();
            lblSend.Appearance.ForeColor                = appearance.AppSectionTitleLargeTextColor.getColor();
            lblRecords.Font                             = appearance.AppSectionTitleLargeFont.getFont();
            lblRecords.Appearance.ForeColor             = appearance.AppSectionTitleLargeTextColor.getColor();
            lblProxy.Font                               = appearance.AppSectionTitleLargeFont.getFont();
            lblProxy.Appearance.ForeColor               = appearance.AppSectionTitleLargeTextColor.getColor();

            LabelPedidoEnProceso.Font                   = appearance.AppTextStyle1Font.getFont();
            LabelPedidoEnProceso.Appearance.ForeColor   = appearance.AppTextStyle2Color.getColor();
            lblFileInProgress.Font                      = appearance.AppTextStyle1Font.getFont();
            lblFileInProgress.Appearance.ForeColor      = appearance.AppTextStyle2Color.getColor();
            lblFileInProgressFile.Font                      = appearance.AppTextStyle1Font.getFont();
            lblFileInProgressFile.Appearance.ForeColor      = appearance.AppTextStyle2Color.getColor();
            lblOrder.Font                               = appearance.AppTextStyle1Font.getFont();
            lblOrder.Appearance.ForeColor               = appearance.AppTextStyle2Color.getColor();
            LabelState.Font                             = appearance.AppTextStyle1Font.getFont();
            LabelState.Appearance.ForeColor             = appearance.AppTextStyle2Color.getColor();
            
            ckbUserConfigUseProxy.Font                  = appearance.AppTextStyle1Font.getFont();
            ckbUserConfigUseProxy.ForeColor             = appearance.AppTextStyle1Color.getColor();
            lbUserConfigProxyAddress.Font               = appearance.AppTextStyle1Font.getFont();
            lbUserConfigProxyAddress.ForeColor          = appearance.AppTextStyle1Color.getColor();
            lbUserConfigProxyPort.Font                  = appearance.AppTextStyle1Font.getFont();
            lbUserConfigProxyPort.ForeColor             = appearance.AppTextStyle1Color.getColor();
            lbUserConfigProxyUser.Font                  = appearance.AppTextStyle1Font.getFont();
            lbUserConfigProxyUser.ForeColor             = appearance.AppTextStyle1Color.getColor();
            lbUserConfigProxyPwd.Font                   = appearance.AppTextStyle1Font.getFont();
            lbUserConfigProxyPwd.ForeColor              = appearance.AppTextStyle1Color.getColor();

            uGridPendientes.DisplayLayout.ScrollBarLook.AppearanceVertical.BackColor=        appearance.AppScrollBarColor.getColor();
            txtStatus.Appearance.BorderColor           = appearance.AppBorderLineColor2.getColor();
			uProgressFile.Appearance.BorderColor          = appearance.AppBorderLineColor2.getColor();
			uProgressOrder.Appearance.BorderColor         = appearance.AppBorderLineColor2.getColor();
            tbxUserConfigProxyAddress.Appearance.BorderColor = appearance.AppTextStyle1Color.getColor();
            tbxUserConfigProxyPort.Appearance.BorderColor = appearance.AppTextStyle1Color.getColor();
            tbxUserConfigProxyUser.Appearance.BorderColor = appearance.AppTextStyle1Color.getColor();
            tbxUserConfigProxyPwd.Appearance.BorderColor = appearance.AppTextStyle1Color.getColor();

            pnlHorizonalLine1.BackColor = appearance.HorizontalLineColor.getColor();
            pnlLine1.BackColor = appearance.HorizontalLineColor.getColor();
            pnlLine2.BackColor = appearance.HorizontalLineColor.getColor();

            // Each button takes its arguments in the same order: font, normal text colour, hover
            // text colour, background image, icon, the background image again, and the _ro
            // background image. Among these first four buttons only the icon differs.
            ButtonResend.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(), appearance.AppBtnStyle3TextColorOver.getColor(),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle1Image_Reprocess),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            ButtonDelete.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(), appearance.AppBtnStyle3TextColorOver.getColor(),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle3Image_Delete),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));
            

            btnDuplicateOrder.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(), appearance.AppBtnStyle3TextColorOver.getColor(),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle3Image_Duplicate),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            btnCancelOrder.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(), appearance.AppBtnStyle3TextColorOver.getColor(),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle1Image_CancelSendOrder),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            // Here the hover text colour is the same as the normal one, so this button's text does
            // not change on mouse-over.
            btnStatusErrorDetails.LoadAppearance(appearance.AppBtnStyle3Font.getFont(),
                appearance.AppBtnStyle3TextColor.getColor(), appearance.AppBtnStyle3TextColor.getColor(),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle1Image_ErrorStatus),
                TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage), TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

            lblFormCaption.Font                         = appearance.AppWindowTitleBarFont.getFont();
            lblFormCaption.ForeColor                    = appearance.AppWindowTitleBarTextColor.getColor();
        }

        /// <summary>
        /// Resolves path against imagesBasePath and loads it, returning null when the file is
        /// absent or the Bitmap constructor throws. Example: base "images" and path "del.png" give
        /// "images\del.png" on Windows. A Bitmap built from a file keeps that file open until it is
        /// disposed.
        /// </summary>
        private Bitmap TryLoadBitmap(string path)
        {
            string fpath = path;
            // With no base path, or with a null path, the path is used as given. Path.Combine also
            // returns path unchanged when it is already rooted.
            if (imagesBasePath != null && path != null)
                fpath = System.IO.Path.Combine(imagesBasePath, path);
            // File.Exists returns false for a null or empty path, so those cases reach return null
            // without an exception.
            if (System.IO.File.Exists(fpath))
                try
                {
                    Bitmap b = new Bitmap(fpath);
                    return b;
                }
                catch
                {
                }
            return null;
        }
        #endregion
        #region **************** Configuracion ***********************
        /// <summary>
        /// Carga la configuracion del usuario
        /// </summary>
        private void LoadUserConfig()
        {
            // Any failure, including an unreadable or malformed file, falls back to a fresh
            // UserConfig with its defaults rather than keeping an earlier value.
            try
            {
                string path = iDeskConstants.GetUserConfigurationPath();
                if (System.IO.File.Exists(path))
                    this.userConfig = (UserConfig)ConfigManager.Load(path, typeof(UserConfig));
                else
                    this.userConfig = new UserConfig();
            }
            catch
            {
                this.userConfig = new UserConfig();
            }
        }
        /// <summary>
        /// Establece el estado de los controles de configuracion del usuario
        /// </summary>
        private void SetUserConfig()
        {
            // Without the web service the proxy checkbox and its title are hidden. The saved
            // values below are still loaded, and the proxy fields' visibility still follows the
            // saved UseProxyServer value.
            if (!ideskconfig.UseWebService)
            {
                this.ckbUserConfigUseProxy.Visible = false;
                this.lblProxy.Visible = false;
            }
            // userConfig is dereferenced without a null check, so LoadUserConfig must run before
            // this method.
            this.ckbUserConfigUseProxy.Checked = this.userConfig.UseProxyServer;
            this.tbxUserConfigProxyAddress.Text = this.userConfig.ProxyServerAddress;
            // The port is shown through ToString, and SaveUserConfig parses it back, turning any
            // text it cannot parse into 0.
            this.tbxUserConfigProxyPort.Text = this.userConfig.ProxyServerPort.ToString();
            this.tbxUserConfigProxyUser.Text = this.userConfig.ProxyUser;
            this.tbxUserConfigProxyPwd.Text = this.userConfig.ProxyPassword;
            // Called explicitly because assigning Checked raises CheckedChanged only when the
            // value actually changes. When the saved value equals the current one, this call is
            // what brings the proxy fields into line.
            this.SetProxyConfigStatus();
        }
        private void ckbUserConfigUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            this.SetProxyConfigStatus();
        }
        /// <summary>
        /// The cancel argument is never set, so saving the settings never stops the form from
        /// closing. A failed save is only traced.
        /// </summary>
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.SaveUserConfig();
        }
        /// <summary>
        /// Guarda la configuracion del usuario
        /// </summary>
        private void SaveUserConfig()
        {
            try
            {
                // A port that does not parse as an int, such as an empty box or "80a", is stored
                // as 0, while "8080" is stored as 8080. An overflowing value such as "99999999999"
                // makes int.Parse throw, so it also ends up as 0.
                int port = 0;
                try { port = int.Parse(this.tbxUserConfigProxyPort.Text); }
                catch { }
                this.userConfig.UseProxyServer = this.ckbUserConfigUseProxy.Checked;
                this.userConfig.ProxyServerAddress = this.tbxUserConfigProxyAddress.Text;
                this.userConfig.ProxyServerPort = port;
                this.userConfig.ProxyUser = this.tbxUserConfigProxyUser.Text;
                this.userConfig.ProxyPassword = this.tbxUserConfigProxyPwd.Text;
                
                // Uses the same GetUserConfigurationPath call that LoadUserConfig reads from, so
                // the next load returns these values.
                string path = iDeskConstants.GetUserConfigurationPath();
                ConfigManager.Save(path, this.userConfig);
            }
            catch (Exception ex)
            {
                TraceException(ex, "SaveUserConfig");
            }
        }
        /// <summary>
        /// Muestra y habilita los controles de proxy segun la opcion de usar proxy
        /// </summary>
        private void SetProxyConfigStatus()
        {
            // Each proxy control, the group box included, is shown and enabled exactly when the
            // use-proxy checkbox is ticked. Unticking only hides the fields and keeps their text,
            // which SaveUserConfig still stores.
            this.gbProxyConfig.Visible = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyPort.Visible = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyAddress.Visible = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyPort.Visible = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyAddress.Visible = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyUser.Visible = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyPwd.Visible = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyUser.Visible = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyPwd.Visible = this.ckbUserConfigUseProxy.Checked;
            this.gbProxyConfig.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyPort.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyAddress.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyPort.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyAddress.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyUser.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.lbUserConfigProxyPwd.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyUser.Enabled = this.ckbUserConfigUseProxy.Checked;
            this.tbxUserConfigProxyPwd.Enabled = this.ckbUserConfigUseProxy.Checked;
        }
        #endregion //Configuracion
        #region ********** ACCESO W. S. PARA LOS DATOS DEL PEDIDO *************
        /// <summary>
        /// Sends the order to the order web service through updateOrder. The return value says only
        /// whether the call completed: true when it returned and false when it threw.
        /// alreadyregistered is the inverse of updateOrder's result, so a false from updateOrder
        /// comes back as alreadyregistered = true. On failure alreadyregistered stays false.
        /// </summary>
        private bool RegisterOrder(Order pOrder, out bool alreadyregistered)
        {
            alreadyregistered = false;
            try
            {
                TraceLog(pOrder, $"Llamada WS: OrderWebServices.updateOrder", "RegisterOrder");
                alreadyregistered = !ows.updateOrder(pOrder);
                TraceLog(pOrder, $"Llamada a registro pedido en RM OK", "RegisterOrder");
                return true;
            }
            catch (Exception e)
            {
                // On failure the status text is set, and the exception text is stored in
                // strErrorText before the error button is shown. SetErrorButton copies
                // strErrorText into the details box, so reversing those two steps would show the
                // previous error's text.
                TraceException(pOrder, $"CONEXION WEB SERVICE->updateOrder", e, "RegisterOrder");
                SetStatusText(translator.Literal("MSGErrorWebServiceFunction", new object[] { "updateOrder", "RegisterOrder" }));
                strErrorText = e.ToString();
                SetErrorButton();
                return false;
            }
        }

        /// <summary>
        /// With one file, only the file bar is shown, at the order bar's position (56, 67), and
        /// both file labels are hidden. Otherwise the order bar sits at (56, 67) with the file bar
        /// 34 pixels below it at (56, 101), and both file labels are shown.
        /// </summary>
        private void SetProgressStyle(bool oneFile)
        {
            try
            {
                if( oneFile )
                { 
                    this.uProgressOrder.Location = new Point(56, 67);
                    this.uProgressOrder.Visible = false;
                    this.uProgressFile.Location = new Point(56, 67);
                    this.uProgressFile.Visible = true;
                    this.lblFileInProgress.Visible = false;
                    this.lblFileInProgressFile.Visible = false;
                }
                else
                {
                    this.uProgressOrder.Location = new Point(56, 67);
                    this.uProgressOrder.Visible = true;
                    this.uProgressFile.Location = new Point(56, 101);
                    this.uProgressFile.Visible = true;
                    this.lblFileInProgress.Visible = true;
                    this.lblFileInProgressFile.Visible = true;
                }
            }
            
            catch (Exception e)
            {
                TraceException(e, "SetProgressStyle");
            }
        }
        #endregion //********** ACCESO W. S.  ***********
        #region *********** REQUERIMIENTOS DEL FORM ******************
        #endregion
        #region ***************  I N T E R F A C E   V I S U A L    ***** 
        /// <summary>
        /// Cambia a estado de error
        /// </summary>
        private void SetErrorButton()
        {
            try
            {
                // From a worker thread the method re-invokes itself through Invoke, which blocks
                // the caller until it has run on the UI thread, where InvokeRequired is false. The
                // other status setters below follow the same pattern.
                if (this.InvokeRequired)
                {
                    this.Invoke(new VoidDelegate(SetErrorButton), null);
                }
                else
                {
                    this.btnStatusErrorDetails.Visible = true;
                    // Shows whatever strErrorText holds at the moment of the call, so it must be
                    // set beforehand.
                    this.txtStatusErrorDetails.Text = this.strErrorText;
                }
            }
            catch (Exception e)
            {
                TraceException(e, "SetErrorButton");
            }
        }
        /// <summary>
        /// Recupear estado normal
        /// </summary>
        private void UnSetErrorButton()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new VoidDelegate(UnSetErrorButton), null);
                }
                else
                {
                    // Only hides the button. txtStatusErrorDetails keeps the last error text until
                    // SetErrorButton overwrites it.
                    btnStatusErrorDetails.Visible = false;
                }
            }
            catch (Exception e)
            {
                TraceException(e, "UnSetErrorButton");
            }
        }
        /// <summary>
        /// Pone un texto en la barra de estado
        /// </summary>
        /// <param name="strText"></param>
        private void SetStatusText(string strText)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // The text is passed as the single Invoke argument, and the same method then
                    // runs on the UI thread and takes the else branch.
                    this.Invoke(new TextDelegate(SetStatusText), new object[] { strText });
                }
                else
                {
                    this.txtStatus.Text = strText;
                }
            }
            catch (Exception e)
            {
                TraceException(e, "SetStatusText");
            }
        }
        /// <summary>
        /// Nombre del fichero actual
        /// </summary>
        /// <param name="filepath"></param>
        private void SetStatusSendingFileName(string filepath)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new TextDelegate(SetStatusSendingFileName), new object[] { filepath });
                }
                else
                {
                    // Only the file name part is displayed, so a path such as C:\out\123.zip shows
                    // as 123.zip.
                    this.lblFileInProgressFile.Text = System.IO.Path.GetFileName(filepath);
                }
            }
            catch (Exception e)
            {
                TraceException(e, "SetStatusSendingFileName");
            }
        }
        #endregion

        /// <summary>
        /// Answers whether anything is waiting to be sent, holding sync so it cannot run while the
        /// send list is rebuilt. Unlike GetSendOrderList, it does not check status 6 orders. Null
        /// or empty lookup results give false, and exceptions from the lookups are not caught here.
        /// </summary>
        public bool PendingOrders()
        {
            lock (sync)
            {
                Order[] orderSendList;
                Order[] orderSend;
                orderSendList = oOrderControl.findAccessOrdersByStatusID(Order.STATUS_CONFIRMADO);
                if ((null != orderSendList) && (orderSendList.Length > 0))
                {
                    return true; //Si hay pedidos confirmados que cargar hay que salir con true
                }
                // Orders in status 7 count only if they have a payment method and it is not
                // FENVAVIK_TPV. Orders with no payment method, or paid through FENVAVIK_TPV, are
                // not reported.
                orderSend = oOrderControl.findAccessOrdersByStatusID(7);
                if (null != orderSend && orderSend.Length > 0)
                {
                    foreach (var order in orderSend)
                    {
                        // Loads the payment method onto each status 7 order it examines, one
                        // lookup per order, stopping at the first order that qualifies.
                        order.PaymentMethod = oPaymentMethodControl.findPaymentMethodByOrderID(order.OrderID);
                        if (order.PaymentMethod != null)
                        {
                            if (order.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.FENVAVIK_TPV)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Obtiene todos los pedidos de la tabla Order.
        /// </summary>
        /// <returns></returns>
        public OrderModel.Order[] GetAllOrders()
        {
            // Returns whatever findAccessAllOrders returns, or null when it throws, so callers
            // must handle a null array.
            lock (sync)
            {
                try
                {
                    Order[] orderSendList;
                    orderSendList = oOrderControl.findAccessAllOrders(); //Listamos todos los pedidos de la bbdd
                    return orderSendList;
                }
                catch (Exception e)                
                {
                    TraceException(e, "GetAllOrders");
                    return null;
                }
                
            }
        }

        /// <summary>
        /// Rebuilds oSendOrderList in this order: confirmed orders, then status 7 orders not paid
        /// through FENVAVIK_TPV, then status 6 orders. Returns false and leaves the previous list
        /// in place if any lookup throws.
        /// </summary>
        private bool GetSendOrderList()
        {
            lock (sync)
            {
                try
                {
                    ArrayList oList = new ArrayList();
                    //Busca en la BBDD los pedidos con estado CONFIRMADO(11)
                    Order[] orderSendList = oOrderControl.findAccessOrdersByStatusID(Order.STATUS_CONFIRMADO);
                    // All three status lookups run before anything is added. An exception in any
                    // of them skips the assignment to oSendOrderList.
                    Order[] orderSendingList = oOrderControl.findAccessOrdersByStatusID(7);
                    Order[] orderErrorList = oOrderControl.findAccessOrdersByStatusID(6);

                    //Si hay ordenes añadimos
                    if (orderSendList != null)
                    {
                        oList.AddRange(orderSendList);
                    }
                    if (orderSendingList != null)
                    {
                        // Each status 7 order gets its payment method loaded, and orders with no
                        // method or with FENVAVIK_TPV are dropped. Example: confirmed A and B;
                        // status 7 orders C (another method), D (FENVAVIK_TPV) and E (no method);
                        // and status 6 order F while not paying by TPV. These give [A, B, C, F].
                        foreach (var order in orderSendingList)
                        {
                            order.PaymentMethod = oPaymentMethodControl.findPaymentMethodByOrderID(order.OrderID);
                            if (order.PaymentMethod != null)
                            {
                                if (order.PaymentMethod.PaymentType != PaymentMethod.enumPaymentMethod.FENVAVIK_TPV)
                                {
                                    oList.Add(order);
                                }
                            }
                        }
                    }
                    // Status 6 orders are left out while payingwithTPV is set. The field is read
                    // directly because sync is already held here, and IsPayingWithTPV writes it
                    // under the same lock.
                    if (!payingwithTPV)
                    {
                        if (orderErrorList != null)
                        {
                            oList.AddRange(orderErrorList); //Añadimos los pedidos con errores
                        }
                    }

                    // When nothing matched, this is an empty Order array rather than null.
                    oSendOrderList = (Order[])oList.ToArray(typeof(Order));
                    return true;
                }
                catch (Exception e)
                {
                    TraceException(e, "GetSendOrderList");
                    return false;
                }
            }
        }
        private void SendOrderManagerControlNew_Activated(object sender, EventArgs e)
        {
        }

        private void SetSendStatus(bool active)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new BoolDelegate(SetSendStatus), new object[] { active });
                }
                else
                {
                    // Nothing changes while the form is hidden, and the requested state is not
                    // kept for later. A form shown afterwards keeps its previous layout until the
                    // next call.
                    if (this.Visible == true)
                    {
                        // The Fecha sort indicator is set to descending only when activating while
                        // lblFileInProgress is hidden, which covers a switch from the idle state.
                        // In FENVAVIK_ONLY mode SetProgressStyle hides that label again, so there
                        // the indicator is set on every active call.
                        if (this.lblFileInProgress.Visible != true)
                        {
                            if (active == true)
                            {
                                uGridPendientes.DisplayLayout.Bands[0].Columns["Fecha"].SortIndicator =
                                    Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                            }
                        }
                        // The sending group box, order and file labels, and both progress bars are
                        // shown or hidden together with active.
                        this.lblFileInProgress.Visible      = active;
                        this.lblFileInProgressFile.Visible  = active;
                        this.lblFileInProgressFile.Visible  = active;
                        this.LabelPedidoEnProceso.Visible   = active;
                        this.lblOrder.Visible               = active;
                        this.uProgressFile.Visible          = active;
                        this.uProgressOrder.Visible         = active;
                        this.uGrpBoxSend.Visible            = active;

                        // Going idle shows the no-orders message and resets both bars to 0, so the
                        // next send starts from an empty bar.
                        if (active == false)
                        {
                            this.txtStatus.Text = translator.Literal("MSGNoOrdersToSend"); 
                            this.uProgressOrder.Value       = 0;
                            this.uProgressFile.Value        = 0;
                        }
                        else
                        {
                           
                            // The sending message is formatted with an empty string as its first
                            // argument. SetProgressStyle then runs after the visibility lines
                            // above. In FENVAVIK_ONLY mode it therefore hides the order bar and
                            // file labels again and moves the file bar into the order bar's place.
                            this.txtStatus.Text = string.Format(translator.Literal("SendOrderEnviandoPedido"), "");
                            // When only the FENVAVIK method is used, a single file progress bar
                            // takes the order bar's position.
                            this.SetProgressStyle(ideskconfig.SendMethod == enumSendMethods.FENVAVIK_ONLY);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceException(e, "SetStatusSendingFileName");
            }
        }

        /// <summary>
        /// Reads and writes go through sync, so a change waits for any running order lookup under
        /// that lock to finish. GetSendOrderList therefore sees one value for its whole run.
        /// </summary>
        public bool IsPayingWithTPV
        {
            get
            {
                bool ret;
                lock (sync)
                {
                    ret = this.payingwithTPV;
                }
                return ret;
            }
            set
            {
                lock (sync) 
                { 
                    payingwithTPV = value;
                }
            }
        }

        /// <summary>
        /// Only status 6 orders are checked, and every other status counts as paid. A status 6
        /// order is matched by DealerOrderNumber against the status 7 lookup. The first match
        /// decides by whether its StatusID differs from 6, and no match gives false. Example: a
        /// status 6 order numbered "X" and a matching record "X" with StatusID 7 give true.
        /// </summary>
        private bool OrderIsPaid(Order order)
        {
            if (order.StatusID == 6)
            {
                Order[] orders;
                lock (sync)
                {
                    // sync is held only for the lookup and the scan. Returning from inside the
                    // lock statement releases it.
                    orders = oOrderControl.findAccessOrdersByStatusID(7);
                    if (null != orders)
                    {
                        foreach (var bbddorder in orders)
                        {
                            if (order.DealerOrderNumber == bbddorder.DealerOrderNumber)
                            {
                                return bbddorder.StatusID != 6;     
                            }
                        }
                    }
                }
                return false;
            }
            return true;
        }
    }
}
