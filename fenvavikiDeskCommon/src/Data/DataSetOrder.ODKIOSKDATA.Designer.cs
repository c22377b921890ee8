namespace fenvavik.iDesk.Common.Data {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetOrder : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ODKIOSKDATADataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            public ODKIOSKDATARow AddODKIOSKDATARow(int KioskInternalID, int DealerID, string KioskName, string KioskShopCode, string KioskTerminalCode, string KioskRoute, string KioskFirstName, string KioskLastName, string KioskNif, string KioskAddress, string KioskPostalCode, string KioskCity, string KioskTelephoneNumber, string KioskSoftVersion, string KioskSoftLicense, string KioskComputerName, string KioskComputerMac, System.DateTime CreationDate, System.DateTime LastModifyDate, string CreationUser, string LastModifyUser, bool ModifyLocked, string KioskID, string KioskLogin, string KioskPassword, bool KioskLocked, System.DateTime LastConnectDate, string KioskActivationKey, int KioskDaysWithoutConnet, string KioskFTPLogin, string KioskFTPPassword) {
                ODKIOSKDATARow rowODKIOSKDATARow = ((ODKIOSKDATARow)(this.NewRow()));
                rowODKIOSKDATARow.ItemArray = new object[] {
                        KioskInternalID,
                        DealerID,
                        KioskName,
                        KioskShopCode,
                        KioskTerminalCode,
                        KioskRoute,
                        KioskFirstName,
                        KioskLastName,
                        KioskNif,
                        KioskAddress,
                        KioskPostalCode,
                        KioskCity,
                        KioskTelephoneNumber,
                        KioskSoftVersion,
                        KioskSoftLicense,
                        KioskComputerName,
                        KioskComputerMac,
                        CreationDate,
                        LastModifyDate,
                        CreationUser,
                        LastModifyUser,
                        ModifyLocked,
                        KioskID,
                        KioskLogin,
                        KioskPassword,
                        KioskLocked,
                        LastConnectDate,
                        KioskActivationKey,
                        KioskDaysWithoutConnet,
                        KioskFTPLogin,
                        KioskFTPPassword};
                this.Rows.Add(rowODKIOSKDATARow);
                return rowODKIOSKDATARow;
            }
            
            public ODKIOSKDATARow FindByKioskInternalID(int KioskInternalID) {
                return ((ODKIOSKDATARow)(this.Rows.Find(new object[] {
                            KioskInternalID})));
            }

            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ODKIOSKDATADataTable cln = ((ODKIOSKDATADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ODKIOSKDATADataTable();
            }
            
            internal void InitVars() {
                this.columnKioskInternalID = base.Columns["KioskInternalID"];
                this.columnDealerID = base.Columns["DealerID"];
                this.columnKioskName = base.Columns["KioskName"];
                this.columnKioskShopCode = base.Columns["KioskShopCode"];
                this.columnKioskTerminalCode = base.Columns["KioskTerminalCode"];
                this.columnKioskRoute = base.Columns["KioskRoute"];
                this.columnKioskFirstName = base.Columns["KioskFirstName"];
                this.columnKioskLastName = base.Columns["KioskLastName"];
                this.columnKioskNif = base.Columns["KioskNif"];
                this.columnKioskAddress = base.Columns["KioskAddress"];
                this.columnKioskPostalCode = base.Columns["KioskPostalCode"];
                this.columnKioskCity = base.Columns["KioskCity"];
                this.columnKioskTelephoneNumber = base.Columns["KioskTelephoneNumber"];
                this.columnKioskSoftVersion = base.Columns["KioskSoftVersion"];
                this.columnKioskSoftLicense = base.Columns["KioskSoftLicense"];
                this.columnKioskComputerName = base.Columns["KioskComputerName"];
                this.columnKioskComputerMac = base.Columns["KioskComputerMac"];
                this.columnCreationDate = base.Columns["CreationDate"];
                this.columnLastModifyDate = base.Columns["LastModifyDate"];
                this.columnCreationUser = base.Columns["CreationUser"];
                this.columnLastModifyUser = base.Columns["LastModifyUser"];
                this.columnModifyLocked = base.Columns["ModifyLocked"];
                this.columnKioskID = base.Columns["KioskID"];
                this.columnKioskLogin = base.Columns["KioskLogin"];
                this.columnKioskPassword = base.Columns["KioskPassword"];
                this.columnKioskLocked = base.Columns["KioskLocked"];
                this.columnLastConnectDate = base.Columns["LastConnectDate"];
                this.columnKioskActivationKey = base.Columns["KioskActivationKey"];
                this.columnKioskDaysWithoutConnet = base.Columns["KioskDaysWithoutConnet"];
                this.columnKioskFTPLogin = base.Columns["KioskFTPLogin"];
                this.columnKioskFTPPassword = base.Columns["KioskFTPPassword"];
            }
            
            private void InitClass() {
                this.columnKioskInternalID = new global::System.Data.DataColumn("KioskInternalID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskInternalID);
                this.columnDealerID = new global::System.Data.DataColumn("DealerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerID);
                this.columnKioskName = new global::System.Data.DataColumn("KioskName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskName);
                this.columnKioskShopCode = new global::System.Data.DataColumn("KioskShopCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskShopCode);
                this.columnKioskTerminalCode = new global::System.Data.DataColumn("KioskTerminalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskTerminalCode);
                this.columnKioskRoute = new global::System.Data.DataColumn("KioskRoute", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskRoute);
                this.columnKioskFirstName = new global::System.Data.DataColumn("KioskFirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskFirstName);
                this.columnKioskLastName = new global::System.Data.DataColumn("KioskLastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskLastName);
                this.columnKioskNif = new global::System.Data.DataColumn("KioskNif", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskNif);
                this.columnKioskAddress = new global::System.Data.DataColumn("KioskAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskAddress);
                this.columnKioskPostalCode = new global::System.Data.DataColumn("KioskPostalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskPostalCode);
                this.columnKioskCity = new global::System.Data.DataColumn("KioskCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskCity);
                this.columnKioskTelephoneNumber = new global::System.Data.DataColumn("KioskTelephoneNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskTelephoneNumber);
                this.columnKioskSoftVersion = new global::System.Data.DataColumn("KioskSoftVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskSoftVersion);
                this.columnKioskSoftLicense = new global::System.Data.DataColumn("KioskSoftLicense", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskSoftLicense);
                this.columnKioskComputerName = new global::System.Data.DataColumn("KioskComputerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskComputerName);
                this.columnKioskComputerMac = new global::System.Data.DataColumn("KioskComputerMac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskComputerMac);
                this.columnCreationDate = new global::System.Data.DataColumn("CreationDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationDate);
                this.columnLastModifyDate = new global::System.Data.DataColumn("LastModifyDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModifyDate);
                this.columnCreationUser = new global::System.Data.DataColumn("CreationUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationUser);
                this.columnLastModifyUser = new global::System.Data.DataColumn("LastModifyUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModifyUser);
                this.columnModifyLocked = new global::System.Data.DataColumn("ModifyLocked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyLocked);
                this.columnKioskID = new global::System.Data.DataColumn("KioskID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskID);
                this.columnKioskLogin = new global::System.Data.DataColumn("KioskLogin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskLogin);
                this.columnKioskPassword = new global::System.Data.DataColumn("KioskPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskPassword);
                this.columnKioskLocked = new global::System.Data.DataColumn("KioskLocked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskLocked);
                this.columnLastConnectDate = new global::System.Data.DataColumn("LastConnectDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastConnectDate);
                this.columnKioskActivationKey = new global::System.Data.DataColumn("KioskActivationKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskActivationKey);
                this.columnKioskDaysWithoutConnet = new global::System.Data.DataColumn("KioskDaysWithoutConnet", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskDaysWithoutConnet);
                this.columnKioskFTPLogin = new global::System.Data.DataColumn("KioskFTPLogin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskFTPLogin);
                this.columnKioskFTPPassword = new global::System.Data.DataColumn("KioskFTPPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKioskFTPPassword);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DataSetOrderKey12", new global::System.Data.DataColumn[] {
                                this.columnKioskInternalID}, true));
                this.columnKioskInternalID.AllowDBNull = false;
                this.columnKioskInternalID.Unique = true;
            }
            
            public ODKIOSKDATARow NewODKIOSKDATARow() {
                return ((ODKIOSKDATARow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ODKIOSKDATARow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ODKIOSKDATARow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ODKIOSKDATARowChanged != null)) {
                    this.ODKIOSKDATARowChanged(this, new ODKIOSKDATARowChangeEvent(((ODKIOSKDATARow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ODKIOSKDATARowChanging != null)) {
                    this.ODKIOSKDATARowChanging(this, new ODKIOSKDATARowChangeEvent(((ODKIOSKDATARow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ODKIOSKDATARowDeleted != null)) {
                    this.ODKIOSKDATARowDeleted(this, new ODKIOSKDATARowChangeEvent(((ODKIOSKDATARow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ODKIOSKDATARowDeleting != null)) {
                    this.ODKIOSKDATARowDeleting(this, new ODKIOSKDATARowChangeEvent(((ODKIOSKDATARow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveODKIOSKDATARow(ODKIOSKDATARow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ODKIOSKDATARow : global::System.Data.DataRow {
            
            private ODKIOSKDATADataTable tableODKIOSKDATA;
            
            internal ODKIOSKDATARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableODKIOSKDATA = ((ODKIOSKDATADataTable)(this.Table));
            }
            
            public int KioskInternalID {
                get {
                    return ((int)(this[this.tableODKIOSKDATA.KioskInternalIDColumn]));
                }
                set {
                    this[this.tableODKIOSKDATA.KioskInternalIDColumn] = value;
                }
            }
            
            public int DealerID {
                get {
                    try {
                        return ((int)(this[this.tableODKIOSKDATA.DealerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.DealerIDColumn] = value;
                }
            }
            
            public string KioskName {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskNameColumn] = value;
                }
            }
            
            public string KioskShopCode {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskShopCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskShopCodeColumn] = value;
                }
            }
            
            public string KioskTerminalCode {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskTerminalCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskTerminalCodeColumn] = value;
                }
            }
            
            public string KioskRoute {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskRouteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskRouteColumn] = value;
                }
            }
            
            public string KioskFirstName {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskFirstNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskFirstNameColumn] = value;
                }
            }
            
            public string KioskLastName {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskLastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskLastNameColumn] = value;
                }
            }
            
            public string KioskNif {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskNifColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskNifColumn] = value;
                }
            }
            
            public string KioskAddress {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskAddressColumn] = value;
                }
            }
            
            public string KioskPostalCode {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskPostalCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskPostalCodeColumn] = value;
                }
            }
            
            public string KioskCity {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskCityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskCityColumn] = value;
                }
            }
            
            public string KioskTelephoneNumber {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskTelephoneNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskTelephoneNumberColumn] = value;
                }
            }
            
            public string KioskSoftVersion {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskSoftVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskSoftVersionColumn] = value;
                }
            }
            
            public string KioskSoftLicense {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskSoftLicenseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskSoftLicenseColumn] = value;
                }
            }
            
            public string KioskComputerName {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskComputerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskComputerNameColumn] = value;
                }
            }
            
            public string KioskComputerMac {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskComputerMacColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskComputerMacColumn] = value;
                }
            }
            
            public System.DateTime CreationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODKIOSKDATA.CreationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.CreationDateColumn] = value;
                }
            }
            
            public System.DateTime LastModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODKIOSKDATA.LastModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.LastModifyDateColumn] = value;
                }
            }
            
            public string CreationUser {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.CreationUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.CreationUserColumn] = value;
                }
            }
            
            public string LastModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.LastModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.LastModifyUserColumn] = value;
                }
            }
            
            public bool ModifyLocked {
                get {
                    try {
                        return ((bool)(this[this.tableODKIOSKDATA.ModifyLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.ModifyLockedColumn] = value;
                }
            }
            
            public string KioskID {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskIDColumn] = value;
                }
            }
            
            public string KioskLogin {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskLoginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskLoginColumn] = value;
                }
            }
            
            public string KioskPassword {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskPasswordColumn] = value;
                }
            }
            
            public bool KioskLocked {
                get {
                    try {
                        return ((bool)(this[this.tableODKIOSKDATA.KioskLockedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskLockedColumn] = value;
                }
            }
            
            public System.DateTime LastConnectDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableODKIOSKDATA.LastConnectDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.LastConnectDateColumn] = value;
                }
            }
            
            public string KioskActivationKey {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskActivationKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskActivationKeyColumn] = value;
                }
            }
            
            public int KioskDaysWithoutConnet {
                get {
                    try {
                        return ((int)(this[this.tableODKIOSKDATA.KioskDaysWithoutConnetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskDaysWithoutConnetColumn] = value;
                }
            }
            
            public string KioskFTPLogin {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskFTPLoginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskFTPLoginColumn] = value;
                }
            }
            
            public string KioskFTPPassword {
                get {
                    try {
                        return ((string)(this[this.tableODKIOSKDATA.KioskFTPPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODKIOSKDATA.KioskFTPPasswordColumn] = value;
                }
            }

            public bool IsDealerIDNull() {
                return this.IsNull(this.tableODKIOSKDATA.DealerIDColumn);
            }
            
            public void SetDealerIDNull() {
                this[this.tableODKIOSKDATA.DealerIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskNameNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskNameColumn);
            }
            
            public void SetKioskNameNull() {
                this[this.tableODKIOSKDATA.KioskNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskShopCodeNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskShopCodeColumn);
            }
            
            public void SetKioskShopCodeNull() {
                this[this.tableODKIOSKDATA.KioskShopCodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskTerminalCodeNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskTerminalCodeColumn);
            }
            
            public void SetKioskTerminalCodeNull() {
                this[this.tableODKIOSKDATA.KioskTerminalCodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskRouteNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskRouteColumn);
            }
            
            public void SetKioskRouteNull() {
                this[this.tableODKIOSKDATA.KioskRouteColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskFirstNameNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskFirstNameColumn);
            }
            
            public void SetKioskFirstNameNull() {
                this[this.tableODKIOSKDATA.KioskFirstNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskLastNameNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskLastNameColumn);
            }
            
            public void SetKioskLastNameNull() {
                this[this.tableODKIOSKDATA.KioskLastNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskNifNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskNifColumn);
            }
            
            public void SetKioskNifNull() {
                this[this.tableODKIOSKDATA.KioskNifColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskAddressNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskAddressColumn);
            }
            
            public void SetKioskAddressNull() {
                this[this.tableODKIOSKDATA.KioskAddressColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskPostalCodeNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskPostalCodeColumn);
            }
            
            public void SetKioskPostalCodeNull() {
                this[this.tableODKIOSKDATA.KioskPostalCodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskCityNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskCityColumn);
            }
            
            public void SetKioskCityNull() {
                this[this.tableODKIOSKDATA.KioskCityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskTelephoneNumberNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskTelephoneNumberColumn);
            }
            
            public void SetKioskTelephoneNumberNull() {
                this[this.tableODKIOSKDATA.KioskTelephoneNumberColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskSoftVersionNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskSoftVersionColumn);
            }
            
            public void SetKioskSoftVersionNull() {
                this[this.tableODKIOSKDATA.KioskSoftVersionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskSoftLicenseNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskSoftLicenseColumn);
            }
            
            public void SetKioskSoftLicenseNull() {
                this[this.tableODKIOSKDATA.KioskSoftLicenseColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskComputerNameNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskComputerNameColumn);
            }
            
            public void SetKioskComputerNameNull() {
                this[this.tableODKIOSKDATA.KioskComputerNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsKioskComputerMacNull() {
                return this.IsNull(this.tableODKIOSKDATA.KioskComputerMacColumn);
            }
            
            public void SetKioskComputerMacNull() {
                this[this.tableODKIOSKDATA.KioskComputerMacColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCreationDateNull() {
                return this.IsNull(this.tableODKIOSKDATA.CreationDateColumn);
            }
            
            public void SetCreationDateNull() {
                this[this.tableODKIOSKDATA.CreationDateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsLastModifyDateNull() {
                return this.IsNull(this.tableODKIOSKDATA.LastModifyDateColumn);
            }
            
            public void SetLastModifyDateNull() {
                this[this.tableODKIOSKDATA.LastModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCreationUserNull() {
                return this.IsNull(this.tableODKIOSKDATA.CreationUserColumn);
            }
        }
    }
}

#pragma warning restore 1591
