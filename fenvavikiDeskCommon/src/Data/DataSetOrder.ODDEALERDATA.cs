/*
 * Holds dealer records inside DataSetOrder as a typed DataTable of 24 columns, keyed by an integer
 * DealerInternalID, with a typed row class and an event-argument class. InitClass builds the
 * schema, including the primary key. InitVars rebinds the column fields by name, so a table and
 * its clones resolve typed accessors to their own columns. Rows come from NewRowFromBuilder, so
 * casts from DataRow to ODDEALERDATARow hold for rows this table creates. Base row events are
 * forwarded to four typed events, each raised after its base event. Row getters turn a DBNull read
 * into a StrongTypingException, so callers test the matching Is...Null method before reading.
 */
namespace fenvavik.iDesk.Common.Data {
    using System;
    using System.Data;
    using System.Collections;
    using System.Diagnostics;
    
    
    public partial class DataSetOrder : DataSet {
        public partial class ODDEALERDATADataTable : DataTable, IEnumerable {
            
            /// <summary>
            /// Typed counterpart of RowChanged. Subscribers receive an ODDEALERDATARowChangeEvent
            /// with the row already cast. OnRowChanged raises it after the base event has run.
            /// </summary>
            public event ODDEALERDATARowChangeEventHandler ODDEALERDATARowChanged {
                // Synchronized locks on the table instance for the add. Two threads subscribing at
                // once therefore cannot both read the old handler list and lose one of the
                // additions.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Delegate.Combine returns a new multicast delegate, and storing it back into
                    // r is what registers the handler. Adding the same handler twice makes it run
                    // twice per change.
                    this.r = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Combine(this.r, value)));
                }
                // The remove accessor takes the same instance lock as add, so a removal cannot
                // interleave with a concurrent subscription.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    // Delegate.Remove drops only the last matching occurrence. It returns null
                    // once the list is empty, and OnRowChanged relies on that null to skip raising
                    // the event.
                    this.r = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Remove(this.r, value)));
                }
            }
            
            /// <summary>
            /// Raised from OnRowChanging before a change is committed. An exception thrown by a
            /// handler propagates to the code that is making the change.
            /// </summary>
            public event ODDEALERDATARowChangeEventHandler ODDEALERDATARowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Same combine pattern as the other events, but kept in s, so OnRowChanging
                    // alone raises these handlers.
                    this.s = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Combine(this.s, value)));
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    // Removing a handler that was never added leaves s unchanged.
                    this.s = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Remove(this.s, value)));
                }
            }
            
            /// <summary>
            /// Raised from OnRowDeleted after the base DataTable has processed the deletion of a
            /// row.
            /// </summary>
            public event ODDEALERDATARowChangeEventHandler ODDEALERDATARowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Handlers stored in t are invoked only from OnRowDeleted.
                    this.t = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Combine(this.t, value)));
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.t = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Remove(this.t, value)));
                }
            }
            
            /// <summary>
            /// Raised from OnRowDeleting before the row's deletion is applied. An exception from a
            /// handler propagates to the caller that started the delete.
            /// </summary>
            public event ODDEALERDATARowChangeEventHandler ODDEALERDATARowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Handlers stored in u are invoked only from OnRowDeleting.
                    this.u = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Combine(this.u, value)));
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.u = ((ODDEALERDATARowChangeEventHandler)(System.Delegate.Remove(this.u, value)));
                }
            }
            
            /// <summary>
            /// Returns the field set by InitClass or InitVars. It stays null until one of those has
            /// run on this instance.
            /// </summary>
            internal System.Data.DataColumn LastModifyUserColumn {
                get {
                    return this.columnLastModifyUser;
                }
            }
            
            /// <summary>
            /// Used by the row's ModifyLocked accessors and null helpers to reach the bool column.
            /// </summary>
            internal System.Data.DataColumn ModifyLockedColumn {
                get {
                    return this.columnModifyLocked;
                }
            }
            
            /// <summary>
            /// Used by the row's DealerTermsOfUse accessors. This is the last column added in
            /// InitClass.
            /// </summary>
            internal System.Data.DataColumn DealerTermsOfUseColumn {
                get {
                    return this.columnDealerTermsOfUse;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to the typed row. An index outside 0 to Count-1 makes the row
            /// collection throw IndexOutOfRangeException; for example, this[0] on an empty table.
            /// </summary>
            public ODDEALERDATARow this[int index] {
                get {
                    return ((ODDEALERDATARow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The row should come from this table's NewODDEALERDATARow and not yet be attached.
            /// Rows.Add throws ArgumentException for a row from another table or one already added.
            /// It throws ConstraintException if the row's DealerInternalID already exists while
            /// constraints are enforced.
            /// </summary>
            public void AddODDEALERDATARow(ODDEALERDATARow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and attaches a row in one call, then returns the attached row. Every
            /// column receives a value, so nothing is left at DBNull unless a caller passes it.
            /// </summary>
            public ODDEALERDATARow AddODDEALERDATARow(int DealerInternalID, int IdLaboratory, int MachineID, string DealerID, string DealerCompanyName, string DealerChain, string DealerFirstName, string DealerLastName, string DealerAddress, string DealerPostalCode, string DealerCity, string DealerProvince, string DealerCountry, string DealerTelephoneNumber, string DealerMobilNumber, string DealerEmail, string DealerRoute, string DealerPromoURL, System.DateTime CreationDate, System.DateTime LastModifyDate, string CreationUser, string LastModifyUser, bool ModifyLocked, string DealerTermsOfUse) {
                ODDEALERDATARow rowODDEALERDATARow = ((ODDEALERDATARow)(this.NewRow()));
                // ItemArray assigns values by position. This list must therefore follow the order
                // in which InitClass adds columns. Reordering either side alone would put values
                // into the wrong columns or fail type conversion, for example a string landing in
                // the int MachineID column.
                rowODDEALERDATARow.ItemArray = new object[] {
                        DealerInternalID,
                        IdLaboratory,
                        MachineID,
                        DealerID,
                        DealerCompanyName,
                        DealerChain,
                        DealerFirstName,
                        DealerLastName,
                        DealerAddress,
                        DealerPostalCode,
                        DealerCity,
                        DealerProvince,
                        DealerCountry,
                        DealerTelephoneNumber,
                        DealerMobilNumber,
                        DealerEmail,
                        DealerRoute,
                        DealerPromoURL,
                        CreationDate,
                        LastModifyDate,
                        CreationUser,
                        LastModifyUser,
                        ModifyLocked,
                        DealerTermsOfUse};
                // Adding enforces the primary key on DealerInternalID. Calling this twice with 7
                // makes the second Rows.Add throw ConstraintException, and only the first row
                // stays in the table.
                this.Rows.Add(rowODDEALERDATARow);
                return rowODDEALERDATARow;
            }
            
            /// <summary>
            /// Rows.Find works because InitClass registers DealerInternalID as the primary key. It
            /// returns null when no row has the key; for example, FindByDealerInternalID(42) on a
            /// table without id 42 returns null.
            /// </summary>
            public ODDEALERDATARow FindByDealerInternalID(int DealerInternalID) {
                return ((ODDEALERDATARow)(this.Rows.Find(new object[] {
                            DealerInternalID})));
            }
            
            /// <summary>
            /// Walks the live row collection and yields untyped objects that callers must cast.
            /// Adding or removing rows during the walk makes the enumerator throw
            /// InvalidOperationException.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the columns and constraints but no rows, and it creates the new
            /// table through CreateInstance. That is why the cast to the typed table succeeds.
            /// </summary>
            public override DataTable Clone() {
                ODDEALERDATADataTable cln = ((ODDEALERDATADataTable)(base.Clone()));
                // Rebinds the clone's column fields to the columns base.Clone copied into it.
                // Typed accessors on the clone's rows then resolve against the clone's own
                // columns.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations such as Clone produce this typed table instead of a plain
            /// DataTable.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new ODDEALERDATADataTable();
            }
            
            /// <summary>
            /// Looks up each column by name. A name missing from Columns leaves its field null, and
            /// typed access through that field then fails. The names must match those created in
            /// InitClass.
            /// </summary>
            internal void InitVars() {
                this.columnDealerInternalID = base.Columns["DealerInternalID"];
                this.columnIdLaboratory = base.Columns["IdLaboratory"];
                this.columnMachineID = base.Columns["MachineID"];
                this.columnDealerID = base.Columns["DealerID"];
                this.columnDealerCompanyName = base.Columns["DealerCompanyName"];
                this.columnDealerChain = base.Columns["DealerChain"];
                this.columnDealerFirstName = base.Columns["DealerFirstName"];
                this.columnDealerLastName = base.Columns["DealerLastName"];
                this.columnDealerAddress = base.Columns["DealerAddress"];
                this.columnDealerPostalCode = base.Columns["DealerPostalCode"];
                this.columnDealerCity = base.Columns["DealerCity"];
                this.columnDealerProvince = base.Columns["DealerProvince"];
                this.columnDealerCountry = base.Columns["DealerCountry"];
                this.columnDealerTelephoneNumber = base.Columns["DealerTelephoneNumber"];
                this.columnDealerMobilNumber = base.Columns["DealerMobilNumber"];
                this.columnDealerEmail = base.Columns["DealerEmail"];
                this.columnDealerRoute = base.Columns["DealerRoute"];
                this.columnDealerPromoURL = base.Columns["DealerPromoURL"];
                this.columnCreationDate = base.Columns["CreationDate"];
                this.columnLastModifyDate = base.Columns["LastModifyDate"];
                this.columnCreationUser = base.Columns["CreationUser"];
                this.columnLastModifyUser = base.Columns["LastModifyUser"];
                this.columnModifyLocked = base.Columns["ModifyLocked"];
                this.columnDealerTermsOfUse = base.Columns["DealerTermsOfUse"];
            }
            
            /// <summary>
            /// Creates the columns in the order that AddODDEALERDATARow's ItemArray expects, then
            /// adds the key constraint. Each column has no expression and maps as an XML element.
            /// None sets a DefaultValue, so new rows start with DBNull everywhere.
            /// </summary>
            private void InitClass() {
                this.columnDealerInternalID = new System.Data.DataColumn("DealerInternalID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerInternalID);
                this.columnIdLaboratory = new System.Data.DataColumn("IdLaboratory", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdLaboratory);
                this.columnMachineID = new System.Data.DataColumn("MachineID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMachineID);
                this.columnDealerID = new System.Data.DataColumn("DealerID", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerID);
                this.columnDealerCompanyName = new System.Data.DataColumn("DealerCompanyName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerCompanyName);
                this.columnDealerChain = new System.Data.DataColumn("DealerChain", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerChain);
                this.columnDealerFirstName = new System.Data.DataColumn("DealerFirstName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerFirstName);
                this.columnDealerLastName = new System.Data.DataColumn("DealerLastName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerLastName);
                this.columnDealerAddress = new System.Data.DataColumn("DealerAddress", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerAddress);
                this.columnDealerPostalCode = new System.Data.DataColumn("DealerPostalCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerPostalCode);
                this.columnDealerCity = new System.Data.DataColumn("DealerCity", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerCity);
                this.columnDealerProvince = new System.Data.DataColumn("DealerProvince", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerProvince);
                this.columnDealerCountry = new System.Data.DataColumn("DealerCountry", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerCountry);
                this.columnDealerTelephoneNumber = new System.Data.DataColumn("DealerTelephoneNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerTelephoneNumber);
                this.columnDealerMobilNumber = new System.Data.DataColumn("DealerMobilNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerMobilNumber);
                this.columnDealerEmail = new System.Data.DataColumn("DealerEmail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerEmail);
                this.columnDealerRoute = new System.Data.DataColumn("DealerRoute", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerRoute);
                this.columnDealerPromoURL = new System.Data.DataColumn("DealerPromoURL", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerPromoURL);
                this.columnCreationDate = new System.Data.DataColumn("CreationDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationDate);
                this.columnLastModifyDate = new System.Data.DataColumn("LastModifyDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModifyDate);
                this.columnCreationUser = new System.Data.DataColumn("CreationUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationUser);
                this.columnLastModifyUser = new System.Data.DataColumn("LastModifyUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastModifyUser);
                this.columnModifyLocked = new System.Data.DataColumn("ModifyLocked", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyLocked);
                this.columnDealerTermsOfUse = new System.Data.DataColumn("DealerTermsOfUse", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDealerTermsOfUse);
                // The third argument, true, makes this constraint the table's primary key.
                // FindByDealerInternalID and Rows.Find depend on that key.
                this.Constraints.Add(new System.Data.UniqueConstraint("DataSetOrderKey5", new DataColumn[] {
                                this.columnDealerInternalID}, true));
                // Adding a row whose DealerInternalID is DBNull throws NoNullAllowedException. The
                // other 23 columns accept DBNull.
                this.columnDealerInternalID.AllowDBNull = false;
                this.columnDealerInternalID.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema and all values at DBNull. It is not
            /// part of Rows until passed to AddODDEALERDATARow.
            /// </summary>
            public ODDEALERDATARow NewODDEALERDATARow() {
                return ((ODDEALERDATARow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base NewRow calls this. Returning the typed row here is what makes the casts to
            /// ODDEALERDATARow throughout this file valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ODDEALERDATARow(builder);
            }
            
            /// <summary>
            /// Reports ODDEALERDATARow to the base DataTable as the type of row this table creates.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(ODDEALERDATARow);
            }
            
            /// <summary>
            /// Calls base first, so plain RowChanged subscribers run before the typed ones.
            /// e.Action tells handlers what happened, for example Add after a row is attached or
            /// Change after an edit.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // When no handler is registered, no ODDEALERDATARowChangeEvent is built.
                if ((this.r != null)) {
                    this.r(this, new ODDEALERDATARowChangeEvent(((ODDEALERDATARow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before the change takes effect. Base RowChanging subscribers, then typed ones,
            /// can abort it by throwing.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.s != null)) {
                    this.s(this, new ODDEALERDATARowChangeEvent(((ODDEALERDATARow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Base RowDeleted subscribers run first. The typed event then carries the same row,
            /// which is now marked as deleted.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.t != null)) {
                    this.t(this, new ODDEALERDATARowChangeEvent(((ODDEALERDATARow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the delete is applied, so handlers here still see the row's current
            /// values.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.u != null)) {
                    this.u(this, new ODDEALERDATARowChangeEvent(((ODDEALERDATARow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove acts as Delete followed by AcceptChanges. The row leaves the table at
            /// once, and no Deleted row remains for a later update to act on.
            /// </summary>
            public void RemoveODDEALERDATARow(ODDEALERDATARow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over the row's accessors instead of into
        /// each one.
        /// </summary>
        [DebuggerStepThrough()]
        public class ODDEALERDATARow : DataRow {
            /// <summary>
            /// Typed owning table, set once in the constructor. Every accessor uses it to find its
            /// column.
            /// </summary>
            private ODDEALERDATADataTable tableODDEALERDATA;
            
            /// <summary>
            /// Reached through NewRowFromBuilder with the builder that the table's NewRow supplies.
            /// </summary>
            internal ODDEALERDATARow(DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor has already set Table, so this cast yields the owning
                // ODDEALERDATADataTable.
                this.tableODDEALERDATA = ((ODDEALERDATADataTable)(this.Table));
            }
            
            /// <summary>
            /// This getter has no StrongTypingException wrapper. On a detached row whose key was
            /// never set, the cast from DBNull raises InvalidCastException directly.
            /// </summary>
            public int DealerInternalID {
                get {
                    return ((int)(this[this.tableODDEALERDATA.DealerInternalIDColumn]));
                }
                set {
                    // On an attached row the new key is checked against the primary key. Giving it
                    // another row's id throws ConstraintException while constraints are enforced.
                    this[this.tableODDEALERDATA.DealerInternalIDColumn] = value;
                }
            }
            
            public int IdLaboratory {
                get {
                    // Unboxing DBNull.Value to int throws InvalidCastException. The catch rethrows
                    // it as StrongTypingException with the original as inner exception, so test
                    // IsIdLaboratoryNull before reading.
                    try {
                        return ((int)(this[this.tableODDEALERDATA.IdLaboratoryColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    // The setter takes an int, so it cannot store DBNull. SetIdLaboratoryNull does
                    // that instead.
                    this[this.tableODDEALERDATA.IdLaboratoryColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same DBNull rules as IdLaboratory. Test IsMachineIDNull before reading a
            /// row that may lack a machine.
            /// </summary>
            public int MachineID {
                get {
                    try {
                        return ((int)(this[this.tableODDEALERDATA.MachineIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.MachineIDColumn] = value;
                }
            }
            
            /// <summary>
            /// A string column still holds DBNull when unset, and casting DBNull to string throws.
            /// A missing DealerID therefore surfaces as StrongTypingException, not as a null
            /// string.
            /// </summary>
            public string DealerID {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Reading an unset company name throws. Use IsDealerCompanyNameNull to tell a missing
            /// name from an empty one.
            /// </summary>
            public string DealerCompanyName {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerCompanyNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerCompanyNameColumn] = value;
                }
            }
            
            public string DealerChain {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerChainColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerChainColumn] = value;
                }
            }
            
            public string DealerFirstName {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerFirstNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerFirstNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Names are stored in separate columns; no code here combines or checks them together.
            /// </summary>
            public string DealerLastName {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerLastNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerLastNameColumn] = value;
                }
            }
            
            public string DealerAddress {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerAddressColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// The postal code is kept as a string, so leading zeros survive and no numeric check
            /// applies.
            /// </summary>
            public string DealerPostalCode {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerPostalCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerPostalCodeColumn] = value;
                }
            }
            
            public string DealerCity {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerCityColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerCityColumn] = value;
                }
            }
            
            public string DealerProvince {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerProvinceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerProvinceColumn] = value;
                }
            }
            
            public string DealerCountry {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerCountryColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerCountryColumn] = value;
                }
            }
            
            /// <summary>
            /// Telephone and mobile numbers are separate string columns, each nullable on its own.
            /// </summary>
            public string DealerTelephoneNumber {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerTelephoneNumberColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerTelephoneNumberColumn] = value;
                }
            }
            
            public string DealerMobilNumber {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerMobilNumberColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerMobilNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// The value is stored as given; nothing in this class checks its format.
            /// </summary>
            public string DealerEmail {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerEmailColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerEmailColumn] = value;
                }
            }
            
            public string DealerRoute {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerRouteColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerRouteColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored string unchanged; DBNull on read becomes StrongTypingException as
            /// for the other columns.
            /// </summary>
            public string DealerPromoURL {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerPromoURLColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerPromoURLColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so an unset CreationDate cannot be returned and throws
            /// StrongTypingException instead of a default date.
            /// </summary>
            public System.DateTime CreationDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableODDEALERDATA.CreationDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.CreationDateColumn] = value;
                }
            }
            
            /// <summary>
            /// LastModifyDate and LastModifyUser are independent columns. Nothing in this class
            /// updates one when the other changes.
            /// </summary>
            public System.DateTime LastModifyDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableODDEALERDATA.LastModifyDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.LastModifyDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Like the other string columns, this throws on DBNull rather than returning null.
            /// </summary>
            public string CreationUser {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.CreationUserColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.CreationUserColumn] = value;
                }
            }
            
            public string LastModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.LastModifyUserColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.LastModifyUserColumn] = value;
                }
            }
            
            /// <summary>
            /// An unset ModifyLocked does not read as false; it throws StrongTypingException.
            /// IsModifyLockedNull is the way to tell unknown from false.
            /// </summary>
            public bool ModifyLocked {
                get {
                    try {
                        return ((bool)(this[this.tableODDEALERDATA.ModifyLockedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    // Stores a boxed bool. Clearing the value needs SetModifyLockedNull.
                    this[this.tableODDEALERDATA.ModifyLockedColumn] = value;
                }
            }
            
            /// <summary>
            /// Last typed column. It follows the same DBNull rule as the other string properties.
            /// </summary>
            public string DealerTermsOfUse {
                get {
                    try {
                        return ((string)(this[this.tableODDEALERDATA.DealerTermsOfUseColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("No se puede obtener el valor porque es DBNull.", e);
                    }
                }
                set {
                    this[this.tableODDEALERDATA.DealerTermsOfUseColumn] = value;
                }
            }
            
            /// <summary>
            /// IsNull returns true only for DBNull, not for 0. So a row with IdLaboratory 0 reports
            /// false here and reads back 0.
            /// </summary>
            public bool IsIdLaboratoryNull() {
                return this.IsNull(this.tableODDEALERDATA.IdLaboratoryColumn);
            }
            
            public void SetIdLaboratoryNull() {
                // Convert.DBNull is the same value as DBNull.Value. This is the typed route to
                // clearing the column, because the property setter takes an int.
                this[this.tableODDEALERDATA.IdLaboratoryColumn] = System.Convert.DBNull;
            }
            
            public bool IsMachineIDNull() {
                return this.IsNull(this.tableODDEALERDATA.MachineIDColumn);
            }
            
            public void SetMachineIDNull() {
                this[this.tableODDEALERDATA.MachineIDColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns false for an empty string. Only DBNull counts as null here.
            /// </summary>
            public bool IsDealerIDNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerIDColumn);
            }
            
            public void SetDealerIDNull() {
                this[this.tableODDEALERDATA.DealerIDColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pair this check with the DealerCompanyName getter to avoid StrongTypingException.
            /// </summary>
            public bool IsDealerCompanyNameNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerCompanyNameColumn);
            }
            
            public void SetDealerCompanyNameNull() {
                this[this.tableODDEALERDATA.DealerCompanyNameColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerChainNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerChainColumn);
            }
            
            public void SetDealerChainNull() {
                this[this.tableODDEALERDATA.DealerChainColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerFirstNameNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerFirstNameColumn);
            }
            
            public void SetDealerFirstNameNull() {
                this[this.tableODDEALERDATA.DealerFirstNameColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerLastNameNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerLastNameColumn);
            }
            
            public void SetDealerLastNameNull() {
                this[this.tableODDEALERDATA.DealerLastNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// DealerAddress is nullable on its own, independent of city, province or country.
            /// </summary>
            public bool IsDealerAddressNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerAddressColumn);
            }
            
            public void SetDealerAddressNull() {
                this[this.tableODDEALERDATA.DealerAddressColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerPostalCodeNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerPostalCodeColumn);
            }
            
            public void SetDealerPostalCodeNull() {
                this[this.tableODDEALERDATA.DealerPostalCodeColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerCityNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerCityColumn);
            }
            
            public void SetDealerCityNull() {
                this[this.tableODDEALERDATA.DealerCityColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerProvinceNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerProvinceColumn);
            }
            
            public void SetDealerProvinceNull() {
                this[this.tableODDEALERDATA.DealerProvinceColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerCountryNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerCountryColumn);
            }
            
            public void SetDealerCountryNull() {
                this[this.tableODDEALERDATA.DealerCountryColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test this before reading DealerTelephoneNumber on rows loaded with missing values.
            /// </summary>
            public bool IsDealerTelephoneNumberNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerTelephoneNumberColumn);
            }
            
            public void SetDealerTelephoneNumberNull() {
                this[this.tableODDEALERDATA.DealerTelephoneNumberColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerMobilNumberNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerMobilNumberColumn);
            }
            
            public void SetDealerMobilNumberNull() {
                this[this.tableODDEALERDATA.DealerMobilNumberColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerEmailNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerEmailColumn);
            }
            
            public void SetDealerEmailNull() {
                this[this.tableODDEALERDATA.DealerEmailColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerRouteNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerRouteColumn);
            }
            
            public void SetDealerRouteNull() {
                this[this.tableODDEALERDATA.DealerRouteColumn] = System.Convert.DBNull;
            }
            
            public bool IsDealerPromoURLNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerPromoURLColumn);
            }
            
            public void SetDealerPromoURLNull() {
                this[this.tableODDEALERDATA.DealerPromoURLColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check this before reading CreationDate, since DateTime has no null of its own.
            /// </summary>
            public bool IsCreationDateNull() {
                return this.IsNull(this.tableODDEALERDATA.CreationDateColumn);
            }
            
            /// <summary>
            /// After this call CreationDate throws on read until a date is assigned again.
            /// </summary>
            public void SetCreationDateNull() {
                this[this.tableODDEALERDATA.CreationDateColumn] = System.Convert.DBNull;
            }
            
            public bool IsLastModifyDateNull() {
                return this.IsNull(this.tableODDEALERDATA.LastModifyDateColumn);
            }
            
            public void SetLastModifyDateNull() {
                this[this.tableODDEALERDATA.LastModifyDateColumn] = System.Convert.DBNull;
            }
            
            public bool IsCreationUserNull() {
                return this.IsNull(this.tableODDEALERDATA.CreationUserColumn);
            }
            
            public void SetCreationUserNull() {
                this[this.tableODDEALERDATA.CreationUserColumn] = System.Convert.DBNull;
            }
            
            public bool IsLastModifyUserNull() {
                return this.IsNull(this.tableODDEALERDATA.LastModifyUserColumn);
            }
            
            public void SetLastModifyUserNull() {
                this[this.tableODDEALERDATA.LastModifyUserColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True means the lock state is unknown, which differs from a stored false.
            /// </summary>
            public bool IsModifyLockedNull() {
                return this.IsNull(this.tableODDEALERDATA.ModifyLockedColumn);
            }
            
            /// <summary>
            /// Afterwards, ModifyLocked throws on read until a bool is assigned again.
            /// </summary>
            public void SetModifyLockedNull() {
                this[this.tableODDEALERDATA.ModifyLockedColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the DealerTermsOfUse getter, checking for DBNull only.
            /// </summary>
            public bool IsDealerTermsOfUseNull() {
                return this.IsNull(this.tableODDEALERDATA.DealerTermsOfUseColumn);
            }
            
            /// <summary>
            /// Clearing this column, as any other, goes through the row's indexer. The table's
            /// RowChanging and RowChanged handlers therefore see it, with action Change on an
            /// attached row.
            /// </summary>
            public void SetDealerTermsOfUseNull() {
                this[this.tableODDEALERDATA.DealerTermsOfUseColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event argument pairing the typed row with its DataRowAction. Both are fixed at
        /// construction and exposed read-only.
        /// </summary>
        [DebuggerStepThrough()]
        public class ODDEALERDATARowChangeEvent : EventArgs
        {
            /// <summary>
            /// The row the base event reported, already cast by the table before this object was
            /// built.
            /// </summary>
            private DataSetOrder.ODDEALERDATARow eventRow;

            /// <summary>
            /// Copied from the base DataRowChangeEventArgs. It says whether the row was added,
            /// changed or deleted, among other actions.
            /// </summary>
            private DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given and does no validation; a null row would simply be
            /// passed on to handlers.
            /// </summary>
            public ODDEALERDATARowChangeEvent(DataSetOrder.ODDEALERDATARow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The same row instance that lives in the table. Changing it from a handler changes
            /// the table's data.
            /// </summary>
            public DataSetOrder.ODDEALERDATARow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Handlers can branch on this, for example to skip Delete actions in a RowChanged
            /// listener.
            /// </summary>
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
    }
}
