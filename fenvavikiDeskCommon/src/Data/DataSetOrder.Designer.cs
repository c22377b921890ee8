namespace fenvavik.iDesk.Common.Data {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOrder : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ODORDERDATADataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            internal global::System.Data.DataColumn DealerOrderNumberColumn {
                get {
                    return this.columnDealerOrderNumber;
                }
            }
            
            internal global::System.Data.DataColumn CreationDateAndTimeColumn {
                get {
                    return this.columnCreationDateAndTime;
                }
            }
            
            internal global::System.Data.DataColumn OrderPriceAmountColumn {
                get {
                    return this.columnOrderPriceAmount;
                }
            }
            
            internal global::System.Data.DataColumn OrderTaxAmountColumn {
                get {
                    return this.columnOrderTaxAmount;
                }
            }
            
            internal global::System.Data.DataColumn OrderTaxDescriptionColumn {
                get {
                    return this.columnOrderTaxDescription;
                }
            }
            
            internal global::System.Data.DataColumn NumberOfJobsColumn {
                get {
                    return this.columnNumberOfJobs;
                }
            }
            
            internal global::System.Data.DataColumn NumberOfFramesColumn {
                get {
                    return this.columnNumberOfFrames;
                }
            }
            
            internal global::System.Data.DataColumn ReceptionDateAndTimeColumn {
                get {
                    return this.columnReceptionDateAndTime;
                }
            }
            
            internal global::System.Data.DataColumn ProductionOrderNumberColumn {
                get {
                    return this.columnProductionOrderNumber;
                }
            }
            
            internal global::System.Data.DataColumn PickOrSendColumn {
                get {
                    return this.columnPickOrSend;
                }
            }
            
            internal global::System.Data.DataColumn StatusMessageColumn {
                get {
                    return this.columnStatusMessage;
                }
            }
            
            internal global::System.Data.DataColumn ProcessedDateAndTimeColumn {
                get {
                    return this.columnProcessedDateAndTime;
                }
            }
            
            internal global::System.Data.DataColumn PrintedColumn {
                get {
                    return this.columnPrinted;
                }
            }
            
            internal global::System.Data.DataColumn PaidColumn {
                get {
                    return this.columnPaid;
                }
            }
            
            internal global::System.Data.DataColumn KioskIDColumn {
                get {
                    return this.columnKioskID;
                }
            }
            
            internal global::System.Data.DataColumn RetailIDColumn {
                get {
                    return this.columnRetailID;
                }
            }
            
            internal global::System.Data.DataColumn SoftwareIDColumn {
                get {
                    return this.columnSoftwareID;
                }
            }
            
            internal global::System.Data.DataColumn MailSendedColumn {
                get {
                    return this.columnMailSended;
                }
            }
            
            internal global::System.Data.DataColumn PickPointKeyColumn {
                get {
                    return this.columnPickPointKey;
                }
            }
            
            internal global::System.Data.DataColumn DealerOrderNumberCounterColumn {
                get {
                    return this.columnDealerOrderNumberCounter;
                }
            }
            
            internal global::System.Data.DataColumn DealerOrderNumberWebColumn {
                get {
                    return this.columnDealerOrderNumberWeb;
                }
            }
            
            internal global::System.Data.DataColumn MachineSessionIDColumn {
                get {
                    return this.columnMachineSessionID;
                }
            }
            
            internal global::System.Data.DataColumn PromotionCodeColumn {
                get {
                    return this.columnPromotionCode;
                }
            }
            
            internal global::System.Data.DataColumn PromotionDiscountColumn {
                get {
                    return this.columnPromotionDiscount;
                }
            }
            
            internal global::System.Data.DataColumn SoftwareVersionColumn {
                get {
                    return this.columnSoftwareVersion;
                }
            }
            
            internal global::System.Data.DataColumn EnvelopeNameColumn {
                get {
                    return this.columnEnvelopeName;
                }
            }
            
            internal global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }
            
            internal global::System.Data.DataColumn PaymentDataIDColumn {
                get {
                    return this.columnPaymentDataID;
                }
            }
            
            public ODORDERDATARow this[int index] {
                get {
                    return ((ODORDERDATARow)(this.Rows[index]));
                }
            }
            
            public event ODORDERDATARowChangeEventHandler ODORDERDATARowChanged;
            
            public event ODORDERDATARowChangeEventHandler ODORDERDATARowChanging;
            
            public event ODORDERDATARowChangeEventHandler ODORDERDATARowDeleted;
            
            public event ODORDERDATARowChangeEventHandler ODORDERDATARowDeleting;
            
            public void AddODORDERDATARow(ODORDERDATARow row) {
                this.Rows.Add(row);
            }
            
            public ODORDERDATARow AddODORDERDATARow(int RecipientID, int PickPointID, int PaymentMethodID, int DeliveryID, int DealerID, int CustomerID, int BillingID, int StatusID, string IOFPath, string IOFVersion, string DealerOrderNumber, System.DateTime CreationDateAndTime, double OrderPriceAmount, double OrderTaxAmount, string OrderTaxDescription, int NumberOfJobs, int NumberOfFrames, System.DateTime ReceptionDateAndTime, string ProductionOrderNumber, string PickOrSend, string StatusMessage, System.DateTime ProcessedDateAndTime, bool Printed, bool Paid, int KioskID, int RetailID, int SoftwareID, bool MailSended, string PickPointKey, string DealerOrderNumberCounter, string DealerOrderNumberWeb, int MachineSessionID, string PromotionCode, double PromotionDiscount, string SoftwareVersion, string EnvelopeName, int UserID, int PaymentDataID) {
                ODORDERDATARow rowODORDERDATARow = ((ODORDERDATARow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        RecipientID,
                        PickPointID,
                        PaymentMethodID,
                        DeliveryID,
                        DealerID,
                        CustomerID,
                        BillingID,
                        StatusID,
                        IOFPath,
                        IOFVersion,
                        DealerOrderNumber,
                        CreationDateAndTime,
                        OrderPriceAmount,
                        OrderTaxAmount,
                        OrderTaxDescription,
                        NumberOfJobs,
                        NumberOfFrames,
                        ReceptionDateAndTime,
                        ProductionOrderNumber,
                        PickOrSend,
                        StatusMessage,
                        ProcessedDateAndTime,
                        Printed,
                        Paid,
                        KioskID,
                        RetailID,
                        SoftwareID,
                        MailSended,
                        PickPointKey,
                        DealerOrderNumberCounter,
                        DealerOrderNumberWeb,
                        MachineSessionID,
                        PromotionCode,
                        PromotionDiscount,
                        SoftwareVersion,
                        EnvelopeName,
                        UserID,
                        PaymentDataID};
                rowODORDERDATARow.ItemArray = columnValuesArray;
                this.Rows.Add(rowODORDERDATARow);
                return rowODORDERDATARow;
            }
            
            public ODORDERDATARow FindByOrderID(int OrderID) {
                return ((ODORDERDATARow)(this.Rows.Find(new object[] {
                            OrderID})));
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ODORDERDATADataTable cln = ((ODORDERDATADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ODORDERDATADataTable();
            }
            
            internal void InitVars() {
                this.columnOrderID = base.Columns["OrderID"];
                this.columnRecipientID = base.Columns["RecipientID"];
                this.columnPickPointID = base.Columns["PickPointID"];
                this.columnPaymentMethodID = base.Columns["PaymentMethodID"];
                this.columnDeliveryID = base.Columns["DeliveryID"];
                this.columnDealerID = base.Columns["DealerID"];
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnBillingID = base.Columns["BillingID"];
                this.columnStatusID = base.Columns["StatusID"];
                this.columnIOFPath = base.Columns["IOFPath"];
                this.columnIOFVersion = base.Columns["IOFVersion"];
                this.columnDealerOrderNumber = base.Columns["DealerOrderNumber"];
                this.columnCreationDateAndTime = base.Columns["CreationDateAndTime"];
                this.columnOrderPriceAmount = base.Columns["OrderPriceAmount"];
                this.columnOrderTaxAmount = base.Columns["OrderTaxAmount"];
                this.columnOrderTaxDescription = base.Columns["OrderTaxDescription"];
                this.columnNumberOfJobs = base.Columns["NumberOfJobs"];
                this.columnNumberOfFrames = base.Columns["NumberOfFrames"];
                this.columnReceptionDateAndTime = base.Columns["ReceptionDateAndTime"];
                this.columnProductionOrderNumber = base.Columns["ProductionOrderNumber"];
                this.columnPickOrSend = base.Columns["PickOrSend"];
                this.columnStatusMessage = base.Columns["StatusMessage"];
                this.columnProcessedDateAndTime = base.Columns["ProcessedDateAndTime"];
                this.columnPrinted = base.Columns["Printed"];
                this.columnPaid = base.Columns["Paid"];
                this.columnKioskID = base.Columns["KioskID"];
                this.columnRetailID = base.Columns["RetailID"];
                this.columnSoftwareID = base.Columns["SoftwareID"];
                this.columnMailSended = base.Columns["MailSended"];
                this.columnPickPointKey = base.Columns["PickPointKey"];
                this.columnDealerOrderNumberCounter = base.Columns["DealerOrderNumberCounter"];
                this.columnDealerOrderNumberWeb = base.Columns["DealerOrderNumberWeb"];
                this.columnMachineSessionID = base.Columns["MachineSessionID"];
                this.columnPromotionCode = base.Columns["PromotionCode"];
                this.columnPromotionDiscount = base.Columns["PromotionDiscount"];
                this.columnSoftwareVersion = base.Columns["SoftwareVersion"];
                this.columnEnvelopeName = base.Columns["EnvelopeName"];
                this.columnUserID = base.Columns["UserID"];
                this.columnPaymentDataID = base.Columns["PaymentDataID"];
            }
            
            private void InitClass() {
                this.columnOrderID = new global::System.Data.DataColumn("OrderID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderID);
                this.columnRecipientID = new global::System.Data.DataColumn("RecipientID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecipientID);
                this.columnPickPointID = new global::System.Data.DataColumn("PickPointID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPickPointID);
                this.columnPaymentMethodID = new global::System.Data.DataColumn("PaymentMethodID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentMethodID);
                this.columnDeliveryID = new global::System.Data.DataColumn("DeliveryID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryID);
                this.columnDealerID = new global::System.Data.DataColumn("DealerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerID);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnBillingID = new global::System.Data.DataColumn("BillingID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillingID);
                this.columnStatusID = new global::System.Data.DataColumn("StatusID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusID);
                this.columnIOFPath = new global::System.Data.DataColumn("IOFPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIOFPath);
                this.columnIOFVersion = new global::System.Data.DataColumn("IOFVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIOFVersion);
                this.columnDealerOrderNumber = new global::System.Data.DataColumn("DealerOrderNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerOrderNumber);
                this.columnCreationDateAndTime = new global::System.Data.DataColumn("CreationDateAndTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationDateAndTime);
                this.columnOrderPriceAmount = new global::System.Data.DataColumn("OrderPriceAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderPriceAmount);
                this.columnOrderTaxAmount = new global::System.Data.DataColumn("OrderTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderTaxAmount);
                this.columnOrderTaxDescription = new global::System.Data.DataColumn("OrderTaxDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderTaxDescription);
                this.columnNumberOfJobs = new global::System.Data.DataColumn("NumberOfJobs", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberOfJobs);
                this.columnNumberOfFrames = new global::System.Data.DataColumn("NumberOfFrames", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberOfFrames);
                this.columnReceptionDateAndTime = new global::System.Data.DataColumn("ReceptionDateAndTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReceptionDateAndTime);
                this.columnProductionOrderNumber = new global::System.Data.DataColumn("ProductionOrderNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductionOrderNumber);
                this.columnPickOrSend = new global::System.Data.DataColumn("PickOrSend", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPickOrSend);
                this.columnStatusMessage = new global::System.Data.DataColumn("StatusMessage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusMessage);
                this.columnProcessedDateAndTime = new global::System.Data.DataColumn("ProcessedDateAndTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProcessedDateAndTime);
                this.columnPrinted = new global::System.Data.DataColumn("Printed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrinted);
                this.columnPaid = new global::System.Data.DataColumn("Paid", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaid);
                this.columnKioskID = new global::System.Data.DataColumn("KioskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskID);
                this.columnRetailID = new global::System.Data.DataColumn("RetailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailID);
                this.columnSoftwareID = new global::System.Data.DataColumn("SoftwareID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoftwareID);
                this.columnMailSended = new global::System.Data.DataColumn("MailSended", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMailSended);
                this.columnPickPointKey = new global::System.Data.DataColumn("PickPointKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPickPointKey);
                this.columnDealerOrderNumberCounter = new global::System.Data.DataColumn("DealerOrderNumberCounter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerOrderNumberCounter);
                this.columnDealerOrderNumberWeb = new global::System.Data.DataColumn("DealerOrderNumberWeb", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerOrderNumberWeb);
                this.columnMachineSessionID = new global::System.Data.DataColumn("MachineSessionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMachineSessionID);
                this.columnPromotionCode = new global::System.Data.DataColumn("PromotionCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPromotionCode);
                this.columnPromotionDiscount = new global::System.Data.DataColumn("PromotionDiscount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPromotionDiscount);
                this.columnSoftwareVersion = new global::System.Data.DataColumn("SoftwareVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoftwareVersion);
                this.columnEnvelopeName = new global::System.Data.DataColumn("EnvelopeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnvelopeName);
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnPaymentDataID = new global::System.Data.DataColumn("PaymentDataID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentDataID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataSetOrderKey1", new global::System.Data.DataColumn[] {
                                this.columnOrderID}, true));
                this.columnOrderID.AutoIncrement = true;
                this.columnOrderID.AllowDBNull = false;
                this.columnOrderID.Unique = true;
            }
            
            public ODORDERDATARow NewODORDERDATARow() {
                return ((ODORDERDATARow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ODORDERDATARow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ODORDERDATARow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ODORDERDATARowChanged != null)) {
                    this.ODORDERDATARowChanged(this, new ODORDERDATARowChangeEvent(((ODORDERDATARow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ODORDERDATARowChanging != null)) {
                    this.ODORDERDATARowChanging(this, new ODORDERDATARowChangeEvent(((ODORDERDATARow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ODORDERDATARowDeleted != null)) {
                    this.ODORDERDATARowDeleted(this, new ODORDERDATARowChangeEvent(((ODORDERDATARow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ODORDERDATARowDeleting != null)) {
                    this.ODORDERDATARowDeleting(this, new ODORDERDATARowChangeEvent(((ODORDERDATARow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveODORDERDATARow(ODORDERDATARow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ODORDERDATARow : global::System.Data.DataRow {
            
            private ODORDERDATADataTable tableODORDERDATA;
            
            internal ODORDERDATARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableODORDERDATA = ((ODORDERDATADataTable)(this.Table));
            }
            
            public int OrderID {
                get {
                    return ((int)(this[this.tableODORDERDATA.OrderIDColumn]));
                }
                set {
                    this[this.tableODORDERDATA.OrderIDColumn] = value;
                }
            }
            
            public int RecipientID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.RecipientIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.RecipientIDColumn] = value;
                }
            }
            
            public int PickPointID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.PickPointIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.PickPointIDColumn] = value;
                }
            }
            
            public int PaymentMethodID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.PaymentMethodIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.PaymentMethodIDColumn] = value;
                }
            }
            
            public int DeliveryID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.DeliveryIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.DeliveryIDColumn] = value;
                }
            }
            
            public int DealerID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.DealerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.DealerIDColumn] = value;
                }
            }
            
            public int CustomerID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.CustomerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.CustomerIDColumn] = value;
                }
            }
            
            public int BillingID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.BillingIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.BillingIDColumn] = value;
                }
            }
            
            public int StatusID {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.StatusIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.StatusIDColumn] = value;
                }
            }
            
            public string IOFPath {
                get {
                    try {
                        return ((string)(this[this.tableODORDERDATA.IOFPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.IOFPathColumn] = value;
                }
            }
            
            public string IOFVersion {
                get {
                    try {
                        return ((string)(this[this.tableODORDERDATA.IOFVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.IOFVersionColumn] = value;
                }
            }
            
            public string DealerOrderNumber {
                get {
                    try {
                        return ((string)(this[this.tableODORDERDATA.DealerOrderNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.DealerOrderNumberColumn] = value;
                }
            }
            
            public System.DateTime CreationDateAndTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODORDERDATA.CreationDateAndTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.CreationDateAndTimeColumn] = value;
                }
            }
            
            public double OrderPriceAmount {
                get {
                    try {
                        return ((double)(this[this.tableODORDERDATA.OrderPriceAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.OrderPriceAmountColumn] = value;
                }
            }
            
            public double OrderTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableODORDERDATA.OrderTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.OrderTaxAmountColumn] = value;
                }
            }
            
            public string OrderTaxDescription {
                get {
                    try {
                        return ((string)(this[this.tableODORDERDATA.OrderTaxDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.OrderTaxDescriptionColumn] = value;
                }
            }
            
            public int NumberOfJobs {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.NumberOfJobsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.NumberOfJobsColumn] = value;
                }
            }
            
            public int NumberOfFrames {
                get {
                    try {
                        return ((int)(this[this.tableODORDERDATA.NumberOfFramesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.NumberOfFramesColumn] = value;
                }
            }
            
            public System.DateTime ReceptionDateAndTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODORDERDATA.ReceptionDateAndTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.ReceptionDateAndTimeColumn] = value;
                }
            }
            
            public string ProductionOrderNumber {
                get {
                    try {
                        return ((string)(this[this.tableODORDERDATA.ProductionOrderNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.ProductionOrderNumberColumn] = value;
                }
            }
            
            public string PickOrSend {
                get {
                    try {
                        return ((string)(this[this.tableODORDERDATA.PickOrSendColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.PickOrSendColumn] = value;
                }
            }
            
            public string StatusMessage {
                get {
                    try {
                        return ((string)(this[this.tableODORDERDATA.StatusMessageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.StatusMessageColumn] = value;
                }
            }
            
            public System.DateTime ProcessedDateAndTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODORDERDATA.ProcessedDateAndTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.ProcessedDateAndTimeColumn] = value;
                }
            }
            
            public bool Printed {
                get {
                    try {
                        return ((bool)(this[this.tableODORDERDATA.PrintedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.PrintedColumn] = value;
                }
            }
            
            public bool Paid {
                get {
                    try {
                        return ((bool)(this[this.tableODORDERDATA.PaidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODORDERDATA.PaidColumn] = value;
                }
            }
        }
    }
}
