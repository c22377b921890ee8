namespace fenvavik.iDesk.Common.Data {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOrder : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class ODPAYMENTDATADataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn PaymentDataInternalIDColumn {
                get {
                    return this.columnPaymentDataInternalID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn RefNumberColumn {
                get {
                    return this.columnRefNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn AccountNumberColumn {
                get {
                    return this.columnAccountNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn AccountHolderColumn {
                get {
                    return this.columnAccountHolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn AccountBankNameColumn {
                get {
                    return this.columnAccountBankName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn AccountBankCodeColumn {
                get {
                    return this.columnAccountBankCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn CreditCardNumberColumn {
                get {
                    return this.columnCreditCardNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn CreditCardHolderColumn {
                get {
                    return this.columnCreditCardHolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn CreditCardExpDateColumn {
                get {
                    return this.columnCreditCardExpDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn CreditCardCCVColumn {
                get {
                    return this.columnCreditCardCCV;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn CreationDateColumn {
                get {
                    return this.columnCreationDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn LastModifyDateColumn {
                get {
                    return this.columnLastModifyDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn CreationUserColumn {
                get {
                    return this.columnCreationUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn LastModifyUserColumn {
                get {
                    return this.columnLastModifyUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal global::System.Data.DataColumn ModifyLockedColumn {
                get {
                    return this.columnModifyLocked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ODPAYMENTDATARow this[int index] {
                get {
                    return ((ODPAYMENTDATARow)(this.Rows[index]));
                }
            }
            
            public event ODPAYMENTDATARowChangeEventHandler ODPAYMENTDATARowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.bc += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.bc -= value;
                }
            }
            
            public event ODPAYMENTDATARowChangeEventHandler ODPAYMENTDATARowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.bd += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.bd -= value;
                }
            }
            
            public event ODPAYMENTDATARowChangeEventHandler ODPAYMENTDATARowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.be += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.be -= value;
                }
            }
            
            public event ODPAYMENTDATARowChangeEventHandler ODPAYMENTDATARowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.bf += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.bf -= value;
                }
            }

            public void AddODPAYMENTDATARow(ODPAYMENTDATARow row) {
                this.Rows.Add(row);
            }

            public ODPAYMENTDATARow AddODPAYMENTDATARow(string RefNumber, string AccountNumber, string AccountHolder, string AccountBankName, string AccountBankCode, string CreditCardNumber, string CreditCardHolder, string CreditCardExpDate, string CreditCardCCV, System.DateTime CreationDate, System.DateTime LastModifyDate, string CreationUser, string LastModifyUser, bool ModifyLocked) {
                ODPAYMENTDATARow rowODPAYMENTDATARow = ((ODPAYMENTDATARow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        RefNumber,
                        AccountNumber,
                        AccountHolder,
                        AccountBankName,
                        AccountBankCode,
                        CreditCardNumber,
                        CreditCardHolder,
                        CreditCardExpDate,
                        CreditCardCCV,
                        CreationDate,
                        LastModifyDate,
                        CreationUser,
                        LastModifyUser,
                        ModifyLocked};
                rowODPAYMENTDATARow.ItemArray = columnValuesArray;
                this.Rows.Add(rowODPAYMENTDATARow);
                return rowODPAYMENTDATARow;
            }
            
            public ODPAYMENTDATARow FindByPaymentDataInternalID(int PaymentDataInternalID) {
                return ((ODPAYMENTDATARow)(this.Rows.Find(new object[] {
                            PaymentDataInternalID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ODPAYMENTDATADataTable cln = ((ODPAYMENTDATADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ODPAYMENTDATADataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPaymentDataInternalID = base.Columns["PaymentDataInternalID"];
                this.columnRefNumber = base.Columns["RefNumber"];
                this.columnAccountNumber = base.Columns["AccountNumber"];
                this.columnAccountHolder = base.Columns["AccountHolder"];
                this.columnAccountBankName = base.Columns["AccountBankName"];
                this.columnAccountBankCode = base.Columns["AccountBankCode"];
                this.columnCreditCardNumber = base.Columns["CreditCardNumber"];
                this.columnCreditCardHolder = base.Columns["CreditCardHolder"];
                this.columnCreditCardExpDate = base.Columns["CreditCardExpDate"];
                this.columnCreditCardCCV = base.Columns["CreditCardCCV"];
                this.columnCreationDate = base.Columns["CreationDate"];
                this.columnLastModifyDate = base.Columns["LastModifyDate"];
                this.columnCreationUser = base.Columns["CreationUser"];
                this.columnLastModifyUser = base.Columns["LastModifyUser"];
                this.columnModifyLocked = base.Columns["ModifyLocked"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPaymentDataInternalID = new global::System.Data.DataColumn("PaymentDataInternalID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentDataInternalID);
                this.columnRefNumber = new global::System.Data.DataColumn("RefNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefNumber);
                this.columnAccountNumber = new global::System.Data.DataColumn("AccountNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountNumber);
                this.columnAccountHolder = new global::System.Data.DataColumn("AccountHolder", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountHolder);
                this.columnAccountBankName = new global::System.Data.DataColumn("AccountBankName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountBankName);
                this.columnAccountBankCode = new global::System.Data.DataColumn("AccountBankCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountBankCode);
                this.columnCreditCardNumber = new global::System.Data.DataColumn("CreditCardNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreditCardNumber);
                this.columnCreditCardHolder = new global::System.Data.DataColumn("CreditCardHolder", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreditCardHolder);
                this.columnCreditCardExpDate = new global::System.Data.DataColumn("CreditCardExpDate", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreditCardExpDate);
                this.columnCreditCardCCV = new global::System.Data.DataColumn("CreditCardCCV", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreditCardCCV);
                this.columnCreationDate = new global::System.Data.DataColumn("CreationDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationDate);
                this.columnLastModifyDate = new global::System.Data.DataColumn("LastModifyDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModifyDate);
                this.columnCreationUser = new global::System.Data.DataColumn("CreationUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationUser);
                this.columnLastModifyUser = new global::System.Data.DataColumn("LastModifyUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModifyUser);
                this.columnModifyLocked = new global::System.Data.DataColumn("ModifyLocked", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyLocked);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataSetOrderKey14", new global::System.Data.DataColumn[] {
                                this.columnPaymentDataInternalID}, true));
                this.columnPaymentDataInternalID.AutoIncrement = true;
                this.columnPaymentDataInternalID.AllowDBNull = false;
                this.columnPaymentDataInternalID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ODPAYMENTDATARow NewODPAYMENTDATARow() {
                return ((ODPAYMENTDATARow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ODPAYMENTDATARow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ODPAYMENTDATARow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.bc != null)) {
                    this.bc(this, new ODPAYMENTDATARowChangeEvent(((ODPAYMENTDATARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.bd != null)) {
                    this.bd(this, new ODPAYMENTDATARowChangeEvent(((ODPAYMENTDATARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.be != null)) {
                    this.be(this, new ODPAYMENTDATARowChangeEvent(((ODPAYMENTDATARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.bf != null)) {
                    this.bf(this, new ODPAYMENTDATARowChangeEvent(((ODPAYMENTDATARow)(e.Row)), e.Action));
                }
            }

            public void RemoveODPAYMENTDATARow(ODPAYMENTDATARow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class ODPAYMENTDATARow : global::System.Data.DataRow {
            
            private ODPAYMENTDATADataTable tableODPAYMENTDATA;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ODPAYMENTDATARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableODPAYMENTDATA = ((ODPAYMENTDATADataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PaymentDataInternalID {
                get {
                    return ((int)(this[this.tableODPAYMENTDATA.PaymentDataInternalIDColumn]));
                }
                set {
                    this[this.tableODPAYMENTDATA.PaymentDataInternalIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefNumber {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.RefNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.RefNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccountNumber {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.AccountNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.AccountNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccountHolder {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.AccountHolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.AccountHolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccountBankName {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.AccountBankNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.AccountBankNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AccountBankCode {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.AccountBankCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.AccountBankCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditCardNumber {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.CreditCardNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.CreditCardNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditCardHolder {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.CreditCardHolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.CreditCardHolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditCardExpDate {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.CreditCardExpDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.CreditCardExpDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreditCardCCV {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.CreditCardCCVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.CreditCardCCVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODPAYMENTDATA.CreationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.CreationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODPAYMENTDATA.LastModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.LastModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreationUser {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.CreationUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.CreationUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableODPAYMENTDATA.LastModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.LastModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ModifyLocked {
                get {
                    try {
                        return ((bool)(this[this.tableODPAYMENTDATA.ModifyLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODPAYMENTDATA.ModifyLockedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefNumberNull() {
                return this.IsNull(this.tableODPAYMENTDATA.RefNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefNumberNull() {
                this[this.tableODPAYMENTDATA.RefNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountNumberNull() {
                return this.IsNull(this.tableODPAYMENTDATA.AccountNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountNumberNull() {
                this[this.tableODPAYMENTDATA.AccountNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountHolderNull() {
                return this.IsNull(this.tableODPAYMENTDATA.AccountHolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountHolderNull() {
                this[this.tableODPAYMENTDATA.AccountHolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountBankNameNull() {
                return this.IsNull(this.tableODPAYMENTDATA.AccountBankNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountBankNameNull() {
                this[this.tableODPAYMENTDATA.AccountBankNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccountBankCodeNull() {
                return this.IsNull(this.tableODPAYMENTDATA.AccountBankCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccountBankCodeNull() {
                this[this.tableODPAYMENTDATA.AccountBankCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditCardNumberNull() {
                return this.IsNull(this.tableODPAYMENTDATA.CreditCardNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditCardNumberNull() {
                this[this.tableODPAYMENTDATA.CreditCardNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditCardHolderNull() {
                return this.IsNull(this.tableODPAYMENTDATA.CreditCardHolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditCardHolderNull() {
                this[this.tableODPAYMENTDATA.CreditCardHolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditCardExpDateNull() {
                return this.IsNull(this.tableODPAYMENTDATA.CreditCardExpDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditCardExpDateNull() {
                this[this.tableODPAYMENTDATA.CreditCardExpDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreditCardCCVNull() {
                return this.IsNull(this.tableODPAYMENTDATA.CreditCardCCVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreditCardCCVNull() {
                this[this.tableODPAYMENTDATA.CreditCardCCVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreationDateNull() {
                return this.IsNull(this.tableODPAYMENTDATA.CreationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreationDateNull() {
                this[this.tableODPAYMENTDATA.CreationDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifyDateNull() {
                return this.IsNull(this.tableODPAYMENTDATA.LastModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifyDateNull() {
                this[this.tableODPAYMENTDATA.LastModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreationUserNull() {
                return this.IsNull(this.tableODPAYMENTDATA.CreationUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreationUserNull() {
                this[this.tableODPAYMENTDATA.CreationUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastModifyUserNull() {
                return this.IsNull(this.tableODPAYMENTDATA.LastModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastModifyUserNull() {
                this[this.tableODPAYMENTDATA.LastModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyLockedNull() {
                return this.IsNull(this.tableODPAYMENTDATA.ModifyLockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyLockedNull() {
                this[this.tableODPAYMENTDATA.ModifyLockedColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class ODPAYMENTDATARowChangeEvent : global::System.EventArgs {
            
            private ODPAYMENTDATARow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ODPAYMENTDATARowChangeEvent(ODPAYMENTDATARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ODPAYMENTDATARow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void ODBILLINGDATARowChangeEventHandler(object sender, ODBILLINGDATARowChangeEvent e);
        
        public delegate void ODCUSTOMERDATARowChangeEventHandler(object sender, ODCUSTOMERDATARowChangeEvent e);
        
        public delegate void ODDEALERDATARowChangeEventHandler(object sender, ODDEALERDATARowChangeEvent e);
        
        public delegate void ODDELIVERYMETHODRowChangeEventHandler(object sender, ODDELIVERYMETHODRowChangeEvent e);
        
        public delegate void ODFRAMESJOBRowChangeEventHandler(object sender, ODFRAMESJOBRowChangeEvent e);
        
        public delegate void ODFRAMESRowChangeEventHandler(object sender, ODFRAMESRowChangeEvent e);
        
        public delegate void ODJOBSRowChangeEventHandler(object sender, ODJOBSRowChangeEvent e);
        
        public delegate void ODKIOSKDATARowChangeEventHandler(object sender, ODKIOSKDATARowChangeEvent e);
        
        public delegate void ODORDERDATARowChangeEventHandler(object sender, ODORDERDATARowChangeEvent e);
        
        public delegate void ODPAYMENTDATARowChangeEventHandler(object sender, ODPAYMENTDATARowChangeEvent e);
        
        public delegate void ODPAYMENTMETHODRowChangeEventHandler(object sender, ODPAYMENTMETHODRowChangeEvent e);
        
        public delegate void ODPICKPOINTDATARowChangeEventHandler(object sender, ODPICKPOINTDATARowChangeEvent e);
        
        public delegate void ODRECIPIENTDATARowChangeEventHandler(object sender, ODRECIPIENTDATARowChangeEvent e);
        
        public delegate void ODRETAILDATARowChangeEventHandler(object sender, ODRETAILDATARowChangeEvent e);
    }
}

#pragma warning restore 1591
