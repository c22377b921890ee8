// The tables of DataSetOrder whose designer halves the commit lacks (customer, frames, jobs, frame-jobs, delivery,
// billing, payment method, pick point, recipient, retail), written plainly with the columns OrderCheckerForm fills and
// the set's relations use, and the row-change event arguments the delegates in DataSetOrder.ODPAYMENTDATA.Designer.cs name.
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace fenvavik.iDesk.Common.Data {
	public partial class DataSetOrder {
		/// <summary>A plain typed table: columns given as name/type pairs, rows of type TRow.</summary>
		public abstract class OrderTable<TRow> : DataTable where TRow : DataRow {
			protected OrderTable(string name, params object[] columns) : this(null, name, columns) { }
			/// <summary>
			/// Takes the columns as one flat array of alternating name and Type entries, adds them
			/// all, and only then sets the primary key. The order matters: the key is resolved by
			/// name through Columns, so it can only be applied once the columns it names exist.
			/// </summary>
			protected OrderTable(string[] key, string name, params object[] columns) : base(name) {
				// Steps two entries at a time. For ("FrameID", typeof(int), "OrderID",
				// typeof(int)) the loop runs with i = 0 and i = 2, adding FrameID and then OrderID
				// as int columns. An odd-length array makes columns[i + 1] run past the end and
				// throw IndexOutOfRangeException. An entry that is not a string or a Type throws
				// InvalidCastException. A repeated name makes Columns.Add throw
				// DuplicateNameException.
				for(int i = 0; i < columns.Length; i += 2)
					Columns.Add((string)columns[i], (Type)columns[i + 1]);
				// A null key leaves PrimaryKey empty, so Rows.Find on such a table throws
				// MissingPrimaryKeyException. Otherwise each name is mapped to its column in the
				// order given, and that order is the order of values Rows.Find expects when the
				// key has several columns.
				if(key != null)
					PrimaryKey = Array.ConvertAll(key, k => Columns[k]);
			}
			/// <summary>
			/// Takes only the name of the given table. No columns, key or rows are copied from it,
			/// so the typed row properties and the Columns[...] lookups of the subclasses find
			/// nothing on such a table until columns are added some other way.
			/// </summary>
			protected OrderTable(DataTable table) : base(table.TableName) { }
			/// <summary>
			/// Reads Rows.Count on each call. The count includes rows marked Deleted that
			/// AcceptChanges has not yet removed from the collection.
			/// </summary>
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// Has an empty body, so calling it changes nothing. Column access in these tables goes
			/// through Columns by name on each call, not through fields that this method would
			/// fill.
			/// </summary>
			internal void InitVars() { }
			/// <summary>
			/// A public GetEnumerator lets foreach walk the table directly over Rows. Items come
			/// out typed as object, so foreach (ODFRAMESRow r in frames) casts each one; the cast
			/// succeeds because NewRowFromBuilder creates TRow instances.
			/// </summary>
			public IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
			/// <summary>
			/// Tells DataTable which row class this table holds. It matches the type that
			/// NewRowFromBuilder creates.
			/// </summary>
			protected override Type GetRowType() { return typeof(TRow); }
			/// <summary>
			/// DataTable calls this each time it needs a new row, such as from NewRow. The builder
			/// it passes ties the new row to this table's columns.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// Looks up a TRow instance constructor that takes a single DataRowBuilder,
				// searching only non-public constructors; every row class here declares that
				// constructor internal. If a row type made it public or changed its parameters,
				// the lookup would fail with MissingMethodException. The created object is cast
				// back to DataRow to satisfy the override.
				return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { builder }, null);
			}
		}
		/// <summary>
		/// Customer table built only from the name/type list, with no primary key, so Rows.Find
		/// cannot be used on it and repeated CustomerInternalID values are accepted.
		/// </summary>
		public class ODCUSTOMERDATADataTable : OrderTable<ODCUSTOMERDATARow> {
			/// <summary>
			/// Names the table ODCUSTOMERDATA and declares its columns in this order. Positional
			/// access such as ItemArray and LoadDataRow follows the same order, so inserting or
			/// moving a column here shifts every positional value after it.
			/// </summary>
			internal ODCUSTOMERDATADataTable() : base("ODCUSTOMERDATA", "CustomerInternalID", typeof(int), "DealerID", typeof(int), "MachineID", typeof(int), "CustomerID", typeof(string), "CustomerLogin", typeof(string), "CustomerPassword", typeof(string), "CustomerFirstName", typeof(string), "CustomerLastName", typeof(string), "CustomerCompanyName", typeof(string), "CustomerAddress", typeof(string), "CustomerPostalCode", typeof(string), "CustomerCity", typeof(string), "CustomerProvince", typeof(string), "CustomerCountry", typeof(string), "CustomerTelephoneNumber", typeof(string), "CustomerMobilNumber", typeof(string), "CustomerEmail", typeof(string), "CustomerLocked", typeof(bool), "CustomerCredit", typeof(int), "CustomerBalance", typeof(int), "CreationDate", typeof(DateTime), "LastModifyDate", typeof(DateTime), "CreationUser", typeof(string), "LastModifyUser", typeof(string), "ModifyLocked", typeof(bool)) { }
			/// <summary>
			/// A table made this way holds only the source table's name and none of the columns
			/// listed in the other constructor. The same holds for every DataTable-taking
			/// constructor of the OrderTable subclasses below.
			/// </summary>
			internal ODCUSTOMERDATADataTable(DataTable table) : base(table) { }
			/// <summary>
			/// NewRow goes through NewRowFromBuilder, so the cast to ODCUSTOMERDATARow matches. The
			/// row is detached: it has this table's schema but is not in Rows until
			/// AddODCUSTOMERDATARow is called. Its columns start as DBNull because none has a
			/// default value.
			/// </summary>
			public ODCUSTOMERDATARow NewODCUSTOMERDATARow() { return (ODCUSTOMERDATARow)NewRow(); }
			/// <summary>
			/// Rows.Add attaches the row and raises the table's row-change events. It throws
			/// ArgumentException if the row already belongs to this table or to another one.
			/// Because no key is set, two rows with the same CustomerInternalID are both accepted.
			/// </summary>
			public void AddODCUSTOMERDATARow(ODCUSTOMERDATARow row) { Rows.Add(row); }
		}
		/// <summary>
		/// Each property reads and writes its column by name through the DataRow indexer. A column
		/// renamed in the table constructor but not here fails only at run time, when the indexer
		/// throws ArgumentException.
		/// </summary>
		public class ODCUSTOMERDATARow : DataRow {
			internal ODCUSTOMERDATARow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// Value-type getters unbox the stored object directly. A column still holding DBNull,
			/// as every column of a fresh row does, makes (int) throw InvalidCastException, so set
			/// the value before reading it.
			/// </summary>
			public int CustomerInternalID { get { return (int)this["CustomerInternalID"]; } set { this["CustomerInternalID"] = value; } }
			public int DealerID { get { return (int)this["DealerID"]; } set { this["DealerID"] = value; } }
			public int MachineID { get { return (int)this["MachineID"]; } set { this["MachineID"] = value; } }
			/// <summary>
			/// String setters store DBNull.Value when given null, because DBNull is the DataRow
			/// marker for an empty cell. Reading such a column back does not return null:
			/// (string)DBNull.Value throws InvalidCastException.
			/// </summary>
			public string CustomerID { get { return (string)this["CustomerID"]; } set { this["CustomerID"] = (object)value ?? DBNull.Value; } }
			public string CustomerLogin { get { return (string)this["CustomerLogin"]; } set { this["CustomerLogin"] = (object)value ?? DBNull.Value; } }
			public string CustomerPassword { get { return (string)this["CustomerPassword"]; } set { this["CustomerPassword"] = (object)value ?? DBNull.Value; } }
			public string CustomerFirstName { get { return (string)this["CustomerFirstName"]; } set { this["CustomerFirstName"] = (object)value ?? DBNull.Value; } }
			public string CustomerLastName { get { return (string)this["CustomerLastName"]; } set { this["CustomerLastName"] = (object)value ?? DBNull.Value; } }
			public string CustomerCompanyName { get { return (string)this["CustomerCompanyName"]; } set { this["CustomerCompanyName"] = (object)value ?? DBNull.Value; } }
			public string CustomerAddress { get { return (string)this["CustomerAddress"]; } set { this["CustomerAddress"] = (object)value ?? DBNull.Value; } }
			public string CustomerPostalCode { get { return (string)this["CustomerPostalCode"]; } set { this["CustomerPostalCode"] = (object)value ?? DBNull.Value; } }
			public string CustomerCity { get { return (string)this["CustomerCity"]; } set { this["CustomerCity"] = (object)value ?? DBNull.Value; } }
			public string CustomerProvince { get { return (string)this["CustomerProvince"]; } set { this["CustomerProvince"] = (object)value ?? DBNull.Value; } }
			public string CustomerCountry { get { return (string)this["CustomerCountry"]; } set { this["CustomerCountry"] = (object)value ?? DBNull.Value; } }
			public string CustomerTelephoneNumber { get { return (string)this["CustomerTelephoneNumber"]; } set { this["CustomerTelephoneNumber"] = (object)value ?? DBNull.Value; } }
			public string CustomerMobilNumber { get { return (string)this["CustomerMobilNumber"]; } set { this["CustomerMobilNumber"] = (object)value ?? DBNull.Value; } }
			public string CustomerEmail { get { return (string)this["CustomerEmail"]; } set { this["CustomerEmail"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// Bool columns follow the same unboxing rule. CustomerLocked must be set on a new row
			/// before it is read, or the cast from DBNull throws.
			/// </summary>
			public bool CustomerLocked { get { return (bool)this["CustomerLocked"]; } set { this["CustomerLocked"] = value; } }
			public int CustomerCredit { get { return (int)this["CustomerCredit"]; } set { this["CustomerCredit"] = value; } }
			public int CustomerBalance { get { return (int)this["CustomerBalance"]; } set { this["CustomerBalance"] = value; } }
			/// <summary>
			/// The setter boxes the DateTime as given. default(DateTime) is stored as a real date,
			/// not as an empty cell, so it cannot be told apart from a set value by a null test.
			/// </summary>
			public DateTime CreationDate { get { return (DateTime)this["CreationDate"]; } set { this["CreationDate"] = value; } }
			public DateTime LastModifyDate { get { return (DateTime)this["LastModifyDate"]; } set { this["LastModifyDate"] = value; } }
			public string CreationUser { get { return (string)this["CreationUser"]; } set { this["CreationUser"] = (object)value ?? DBNull.Value; } }
			public string LastModifyUser { get { return (string)this["LastModifyUser"]; } set { this["LastModifyUser"] = (object)value ?? DBNull.Value; } }
			public bool ModifyLocked { get { return (bool)this["ModifyLocked"]; } set { this["ModifyLocked"] = value; } }
		}
		/// <summary>
		/// Frame table, the only OrderTable subclass here that is given a primary key (FrameID).
		/// That key is what lets FindByFrameID work, and it makes the table reject a second row
		/// with an existing FrameID.
		/// </summary>
		public class ODFRAMESDataTable : OrderTable<ODFRAMESRow> {
			/// <summary>
			/// The leading array names FrameID as the key, so the base constructor sets PrimaryKey
			/// after adding the columns. Setting a key also makes its column unique and disallows
			/// DBNull in it, so a row whose FrameID was never set or is repeated cannot be added.
			/// </summary>
			internal ODFRAMESDataTable() : base(new[] { "FrameID" }, "ODFRAMES", "FrameID", typeof(int), "OrderID", typeof(int), "FrameNumber", typeof(int), "ImageID", typeof(string), "ImageName", typeof(string), "ImageEncrypted", typeof(bool), "SrcPath", typeof(string), "Image", typeof(byte[])) { }
			/// <summary>
			/// Built this way the table has no FrameID key, so FindByFrameID on it throws
			/// MissingPrimaryKeyException.
			/// </summary>
			internal ODFRAMESDataTable(DataTable table) : base(table) { }
			/// <summary>
			/// Looks the column up by name on each call. DataColumnCollection returns null for an
			/// unknown name, so on a table built from the DataTable constructor callers get null
			/// here.
			/// </summary>
			internal DataColumn OrderIDColumn { get { return Columns["OrderID"]; } }
			/// <summary>
			/// Boxes frameID and searches the primary-key index. It returns null when no row has
			/// that ID: with rows for FrameID 5 and 7, FindByFrameID(7) returns the second row and
			/// FindByFrameID(6) returns null.
			/// </summary>
			public ODFRAMESRow FindByFrameID(int frameID) { return (ODFRAMESRow)Rows.Find(frameID); }
			public ODFRAMESRow NewODFRAMESRow() { return (ODFRAMESRow)NewRow(); }
			/// <summary>
			/// The key makes this Add stricter than the others. A repeated FrameID throws
			/// ConstraintException, and a FrameID still at DBNull throws NoNullAllowedException.
			/// </summary>
			public void AddODFRAMESRow(ODFRAMESRow row) { Rows.Add(row); }
		}
		/// <summary>
		/// Typed frame row. The binary Image column is the one value here with its own null test.
		/// </summary>
		public class ODFRAMESRow : DataRow {
			internal ODFRAMESRow(DataRowBuilder rb) : base(rb) { }
			public int FrameID { get { return (int)this["FrameID"]; } set { this["FrameID"] = value; } }
			public int OrderID { get { return (int)this["OrderID"]; } set { this["OrderID"] = value; } }
			public int FrameNumber { get { return (int)this["FrameNumber"]; } set { this["FrameNumber"] = value; } }
			public string ImageID { get { return (string)this["ImageID"]; } set { this["ImageID"] = (object)value ?? DBNull.Value; } }
			public string ImageName { get { return (string)this["ImageName"]; } set { this["ImageName"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// ImageEncrypted is a plain bool column, so a new row must set it before the getter
			/// can unbox it.
			/// </summary>
			public bool ImageEncrypted { get { return (bool)this["ImageEncrypted"]; } set { this["ImageEncrypted"] = value; } }
			public string SrcPath { get { return (string)this["SrcPath"]; } set { this["SrcPath"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// An absent image is stored as DBNull, and reading it makes the byte[] cast throw
			/// InvalidCastException; call IsImageNull first.
			/// </summary>
			public byte[] Image { get { return (byte[])this["Image"]; } set { this["Image"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// Uses DataRow.IsNull with the column name. It is true both for a row that never got
			/// an image and for one whose Image was set to null, since the setter stores null as
			/// DBNull.
			/// </summary>
			public bool IsImageNull() { return IsNull("Image"); }
		}
		/// <summary>
		/// Job table with no primary key. Its OrderID and JobID columns are exposed as DataColumn
		/// properties for code that links tables by column.
		/// </summary>
		public class ODJOBSDataTable : OrderTable<ODJOBSRow> {
			/// <summary>
			/// Amounts and weight are double columns, BorderWidth is uint and BorderColor is int.
			/// The typed setters already take each column's type, so values set through them need
			/// no conversion.
			/// </summary>
			internal ODJOBSDataTable() : base("ODJOBS", "JobID", typeof(int), "OrderID", typeof(int), "PaperSurfaceID", typeof(int), "StatusID", typeof(int), "LocalProductCode", typeof(string), "LocalProductCodeDescription", typeof(string), "JobNumber", typeof(int), "JobPriceAmount", typeof(double), "ListCount", typeof(int), "WorkType", typeof(string), "PrintsRequested", typeof(int), "PrintWidth", typeof(int), "PrintHeight", typeof(int), "ProductGroup", typeof(string), "ProductAdjust", typeof(string), "BorderWidth", typeof(uint), "BorderColor", typeof(int), "StatusMessage", typeof(string), "JobQuantity", typeof(int), "RenderMode", typeof(string), "SpoolFile", typeof(string), "PrintedSheets", typeof(int), "PrintedSheetSize", typeof(string), "LocalVariantCode", typeof(string), "LocalVariantCodeDescription", typeof(string), "ProductInvoiceCode", typeof(string), "ProjectTitle", typeof(string), "ProjectSubTitle", typeof(string), "JobWeight", typeof(double)) { }
			internal ODJOBSDataTable(DataTable table) : base(table) { }
			internal DataColumn OrderIDColumn { get { return Columns["OrderID"]; } }
			/// <summary>
			/// Like OrderIDColumn, this resolves the column by name on every call and yields null
			/// when the table has no such column.
			/// </summary>
			internal DataColumn JobIDColumn { get { return Columns["JobID"]; } }
			/// <summary>
			/// The new job row starts with every column at DBNull, including all the int and double
			/// ones, so each value-type property must be set before it is read.
			/// </summary>
			public ODJOBSRow NewODJOBSRow() { return (ODJOBSRow)NewRow(); }
			public void AddODJOBSRow(ODJOBSRow row) { Rows.Add(row); }
		}
		/// <summary>
		/// Typed job row. It has more columns than the other rows here, and every non-string one
		/// unboxes directly in its getter.
		/// </summary>
		public class ODJOBSRow : DataRow {
			internal ODJOBSRow(DataRowBuilder rb) : base(rb) { }
			public int JobID { get { return (int)this["JobID"]; } set { this["JobID"] = value; } }
			public int OrderID { get { return (int)this["OrderID"]; } set { this["OrderID"] = value; } }
			public int PaperSurfaceID { get { return (int)this["PaperSurfaceID"]; } set { this["PaperSurfaceID"] = value; } }
			public int StatusID { get { return (int)this["StatusID"]; } set { this["StatusID"] = value; } }
			public string LocalProductCode { get { return (string)this["LocalProductCode"]; } set { this["LocalProductCode"] = (object)value ?? DBNull.Value; } }
			public string LocalProductCodeDescription { get { return (string)this["LocalProductCodeDescription"]; } set { this["LocalProductCodeDescription"] = (object)value ?? DBNull.Value; } }
			public int JobNumber { get { return (int)this["JobNumber"]; } set { this["JobNumber"] = value; } }
			/// <summary>
			/// Stored as double, so amounts carry binary rounding: 0.1 + 0.2 reads back as
			/// 0.30000000000000004, not 0.3.
			/// </summary>
			public double JobPriceAmount { get { return (double)this["JobPriceAmount"]; } set { this["JobPriceAmount"] = value; } }
			public int ListCount { get { return (int)this["ListCount"]; } set { this["ListCount"] = value; } }
			public string WorkType { get { return (string)this["WorkType"]; } set { this["WorkType"] = (object)value ?? DBNull.Value; } }
			public int PrintsRequested { get { return (int)this["PrintsRequested"]; } set { this["PrintsRequested"] = value; } }
			public int PrintWidth { get { return (int)this["PrintWidth"]; } set { this["PrintWidth"] = value; } }
			public int PrintHeight { get { return (int)this["PrintHeight"]; } set { this["PrintHeight"] = value; } }
			public string ProductGroup { get { return (string)this["ProductGroup"]; } set { this["ProductGroup"] = (object)value ?? DBNull.Value; } }
			public string ProductAdjust { get { return (string)this["ProductAdjust"]; } set { this["ProductAdjust"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// Unboxes as uint, which matches because the column was declared typeof(uint) and the
			/// setter stores a uint.
			/// </summary>
			public uint BorderWidth { get { return (uint)this["BorderWidth"]; } set { this["BorderWidth"] = value; } }
			public int BorderColor { get { return (int)this["BorderColor"]; } set { this["BorderColor"] = value; } }
			/// <summary>
			/// StatusMessage is an ordinary string column: null is stored as DBNull, and reading
			/// that back throws.
			/// </summary>
			public string StatusMessage { get { return (string)this["StatusMessage"]; } set { this["StatusMessage"] = (object)value ?? DBNull.Value; } }
			public int JobQuantity { get { return (int)this["JobQuantity"]; } set { this["JobQuantity"] = value; } }
			public string RenderMode { get { return (string)this["RenderMode"]; } set { this["RenderMode"] = (object)value ?? DBNull.Value; } }
			public string SpoolFile { get { return (string)this["SpoolFile"]; } set { this["SpoolFile"] = (object)value ?? DBNull.Value; } }
			public int PrintedSheets { get { return (int)this["PrintedSheets"]; } set { this["PrintedSheets"] = value; } }
			public string PrintedSheetSize { get { return (string)this["PrintedSheetSize"]; } set { this["PrintedSheetSize"] = (object)value ?? DBNull.Value; } }
			public string LocalVariantCode { get { return (string)this["LocalVariantCode"]; } set { this["LocalVariantCode"] = (object)value ?? DBNull.Value; } }
			public string LocalVariantCodeDescription { get { return (string)this["LocalVariantCodeDescription"]; } set { this["LocalVariantCodeDescription"] = (object)value ?? DBNull.Value; } }
			public string ProductInvoiceCode { get { return (string)this["ProductInvoiceCode"]; } set { this["ProductInvoiceCode"] = (object)value ?? DBNull.Value; } }
			public string ProjectTitle { get { return (string)this["ProjectTitle"]; } set { this["ProjectTitle"] = (object)value ?? DBNull.Value; } }
			public string ProjectSubTitle { get { return (string)this["ProjectSubTitle"]; } set { this["ProjectSubTitle"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// JobWeight is a double like JobPriceAmount and has the same unboxing rule on a fresh
			/// row.
			/// </summary>
			public double JobWeight { get { return (double)this["JobWeight"]; } set { this["JobWeight"] = value; } }
		}
		/// <summary>
		/// Pairing table between jobs and frames, keyed by JobInternalID and FrameInternalID but
		/// with no primary key. The same pair may therefore appear more than once.
		/// </summary>
		public class ODFRAMESJOBDataTable : OrderTable<ODFRAMESJOBRow> {
			/// <summary>
			/// Besides the two IDs, each pairing carries its own PrintsRequested, ProductAdjust and
			/// Image. These columns have the same names as columns in ODJOBS and ODFRAMES but are
			/// separate cells in this table.
			/// </summary>
			internal ODFRAMESJOBDataTable() : base("ODFRAMESJOB", "JobInternalID", typeof(int), "FrameInternalID", typeof(int), "PrintsRequested", typeof(int), "ProductAdjust", typeof(string), "Image", typeof(byte[])) { }
			internal ODFRAMESJOBDataTable(DataTable table) : base(table) { }
			/// <summary>
			/// Resolved by name on each call; it returns null on a table made from the DataTable
			/// constructor.
			/// </summary>
			internal DataColumn JobInternalIDColumn { get { return Columns["JobInternalID"]; } }
			/// <summary>
			/// Returns a detached row with both ID columns at DBNull. Set them before reading them
			/// or adding the row.
			/// </summary>
			public ODFRAMESJOBRow NewODFRAMESJOBRow() { return (ODFRAMESJOBRow)NewRow(); }
			public void AddODFRAMESJOBRow(ODFRAMESJOBRow row) { Rows.Add(row); }
		}
		public class ODFRAMESJOBRow : DataRow {
			internal ODFRAMESJOBRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// JobInternalID is read with an int unbox, so a pairing row without a job ID throws on
			/// access.
			/// </summary>
			public int JobInternalID { get { return (int)this["JobInternalID"]; } set { this["JobInternalID"] = value; } }
			public int FrameInternalID { get { return (int)this["FrameInternalID"]; } set { this["FrameInternalID"] = value; } }
			public int PrintsRequested { get { return (int)this["PrintsRequested"]; } set { this["PrintsRequested"] = value; } }
			public string ProductAdjust { get { return (string)this["ProductAdjust"]; } set { this["ProductAdjust"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// Unlike ODFRAMESRow, this row has no IsImageNull. Use IsNull("Image") before reading
			/// an image that may be missing.
			/// </summary>
			public byte[] Image { get { return (byte[])this["Image"]; } set { this["Image"] = (object)value ?? DBNull.Value; } }
		}
		/// <summary>
		/// Delivery method table with no primary key; each row is a delivery option with its cost,
		/// currency and audit columns.
		/// </summary>
		public class ODDELIVERYMETHODDataTable : OrderTable<ODDELIVERYMETHODRow> {
			/// <summary>
			/// DeliveryName is the last column, after the audit columns, so its position in
			/// ItemArray is after ModifyLocked.
			/// </summary>
			internal ODDELIVERYMETHODDataTable() : base("ODDELIVERYMETHOD", "DeliveryID", typeof(int), "DealerID", typeof(int), "DeliveryDescription", typeof(string), "DeliveryTime", typeof(double), "DeliveryCost", typeof(double), "DeliveryCurrency", typeof(string), "DeliveryTrackNumber", typeof(string), "CreationDate", typeof(DateTime), "LastModifyDate", typeof(DateTime), "CreationUser", typeof(string), "LastModifyUser", typeof(string), "ModifyLocked", typeof(bool), "DeliveryName", typeof(string)) { }
			internal ODDELIVERYMETHODDataTable(DataTable table) : base(table) { }
			/// <summary>
			/// The row comes back detached with all columns at DBNull until they are set.
			/// </summary>
			public ODDELIVERYMETHODRow NewODDELIVERYMETHODRow() { return (ODDELIVERYMETHODRow)NewRow(); }
			public void AddODDELIVERYMETHODRow(ODDELIVERYMETHODRow row) { Rows.Add(row); }
		}
		public class ODDELIVERYMETHODRow : DataRow {
			internal ODDELIVERYMETHODRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// DeliveryID is an int cell, and repeated values are accepted because the table has no
			/// key.
			/// </summary>
			public int DeliveryID { get { return (int)this["DeliveryID"]; } set { this["DeliveryID"] = value; } }
			public int DealerID { get { return (int)this["DealerID"]; } set { this["DealerID"] = value; } }
			public string DeliveryDescription { get { return (string)this["DeliveryDescription"]; } set { this["DeliveryDescription"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// DeliveryTime is stored as a double, not as a TimeSpan or DateTime.
			/// </summary>
			public double DeliveryTime { get { return (double)this["DeliveryTime"]; } set { this["DeliveryTime"] = value; } }
			/// <summary>
			/// DeliveryCost is a double, while the matching currency is held separately as a string
			/// in DeliveryCurrency.
			/// </summary>
			public double DeliveryCost { get { return (double)this["DeliveryCost"]; } set { this["DeliveryCost"] = value; } }
			public string DeliveryCurrency { get { return (string)this["DeliveryCurrency"]; } set { this["DeliveryCurrency"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// DeliveryTrackNumber is free text; null is stored as DBNull and throws when read
			/// back.
			/// </summary>
			public string DeliveryTrackNumber { get { return (string)this["DeliveryTrackNumber"]; } set { this["DeliveryTrackNumber"] = (object)value ?? DBNull.Value; } }
			public DateTime CreationDate { get { return (DateTime)this["CreationDate"]; } set { this["CreationDate"] = value; } }
			public DateTime LastModifyDate { get { return (DateTime)this["LastModifyDate"]; } set { this["LastModifyDate"] = value; } }
			public string CreationUser { get { return (string)this["CreationUser"]; } set { this["CreationUser"] = (object)value ?? DBNull.Value; } }
			public string LastModifyUser { get { return (string)this["LastModifyUser"]; } set { this["LastModifyUser"] = (object)value ?? DBNull.Value; } }
			public bool ModifyLocked { get { return (bool)this["ModifyLocked"]; } set { this["ModifyLocked"] = value; } }
			/// <summary>
			/// DeliveryName follows the same string rule as the other text columns.
			/// </summary>
			public string DeliveryName { get { return (string)this["DeliveryName"]; } set { this["DeliveryName"] = (object)value ?? DBNull.Value; } }
		}
		/// <summary>
		/// Billing table. Unlike customer and delivery, it has no DealerID and no creation or
		/// modification columns.
		/// </summary>
		public class ODBILLINGDATADataTable : OrderTable<ODBILLINGDATARow> {
			/// <summary>
			/// Every column after BillingInternalID is a string, so only BillingInternalID can
			/// throw on unboxing an int.
			/// </summary>
			internal ODBILLINGDATADataTable() : base("ODBILLINGDATA", "BillingInternalID", typeof(int), "BillingID", typeof(string), "BillingFirstName", typeof(string), "BillingLastName", typeof(string), "BillingCompanyName", typeof(string), "BillingAddress", typeof(string), "BillingPostalCode", typeof(string), "BillingCity", typeof(string), "BillingProvince", typeof(string), "BillingCountry", typeof(string), "BillingTelephoneNumber", typeof(string), "BillingMobilNumber", typeof(string), "BillingEmail", typeof(string), "BillingCIF", typeof(string), "BillingNIF", typeof(string)) { }
			internal ODBILLINGDATADataTable(DataTable table) : base(table) { }
			/// <summary>
			/// New billing rows are detached and blank until filled and passed to
			/// AddODBILLINGDATARow.
			/// </summary>
			public ODBILLINGDATARow NewODBILLINGDATARow() { return (ODBILLINGDATARow)NewRow(); }
			public void AddODBILLINGDATARow(ODBILLINGDATARow row) { Rows.Add(row); }
		}
		public class ODBILLINGDATARow : DataRow {
			internal ODBILLINGDATARow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// The only value-type column of the billing row, read with a direct int unbox.
			/// </summary>
			public int BillingInternalID { get { return (int)this["BillingInternalID"]; } set { this["BillingInternalID"] = value; } }
			public string BillingID { get { return (string)this["BillingID"]; } set { this["BillingID"] = (object)value ?? DBNull.Value; } }
			public string BillingFirstName { get { return (string)this["BillingFirstName"]; } set { this["BillingFirstName"] = (object)value ?? DBNull.Value; } }
			public string BillingLastName { get { return (string)this["BillingLastName"]; } set { this["BillingLastName"] = (object)value ?? DBNull.Value; } }
			public string BillingCompanyName { get { return (string)this["BillingCompanyName"]; } set { this["BillingCompanyName"] = (object)value ?? DBNull.Value; } }
			public string BillingAddress { get { return (string)this["BillingAddress"]; } set { this["BillingAddress"] = (object)value ?? DBNull.Value; } }
			public string BillingPostalCode { get { return (string)this["BillingPostalCode"]; } set { this["BillingPostalCode"] = (object)value ?? DBNull.Value; } }
			public string BillingCity { get { return (string)this["BillingCity"]; } set { this["BillingCity"] = (object)value ?? DBNull.Value; } }
			public string BillingProvince { get { return (string)this["BillingProvince"]; } set { this["BillingProvince"] = (object)value ?? DBNull.Value; } }
			public string BillingCountry { get { return (string)this["BillingCountry"]; } set { this["BillingCountry"] = (object)value ?? DBNull.Value; } }
			public string BillingTelephoneNumber { get { return (string)this["BillingTelephoneNumber"]; } set { this["BillingTelephoneNumber"] = (object)value ?? DBNull.Value; } }
			public string BillingMobilNumber { get { return (string)this["BillingMobilNumber"]; } set { this["BillingMobilNumber"] = (object)value ?? DBNull.Value; } }
			public string BillingEmail { get { return (string)this["BillingEmail"]; } set { this["BillingEmail"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// BillingCIF and BillingNIF are separate string columns, and each maps null to DBNull
			/// on its own.
			/// </summary>
			public string BillingCIF { get { return (string)this["BillingCIF"]; } set { this["BillingCIF"] = (object)value ?? DBNull.Value; } }
			public string BillingNIF { get { return (string)this["BillingNIF"]; } set { this["BillingNIF"] = (object)value ?? DBNull.Value; } }
		}
		/// <summary>
		/// Payment method table with no key. It mixes an int type ID, a double credit limit and two
		/// bool restriction flags with the usual audit columns.
		/// </summary>
		public class ODPAYMENTMETHODDataTable : OrderTable<ODPAYMENTMETHODRow> {
			/// <summary>
			/// The columns after ModifyLocked come after the audit group, which fixes their
			/// positions in ItemArray.
			/// </summary>
			internal ODPAYMENTMETHODDataTable() : base("ODPAYMENTMETHOD", "PaymentInternalID", typeof(int), "DealerID", typeof(int), "PaymentMethodDescription", typeof(string), "PaymentInstructions", typeof(string), "CreationDate", typeof(DateTime), "LastModifyDate", typeof(DateTime), "CreationUser", typeof(string), "LastModifyUser", typeof(string), "ModifyLocked", typeof(bool), "PaymentTypeID", typeof(int), "PaymentCreditLimit", typeof(double), "PaymentRestrictSend", typeof(bool), "PaymentRestrictPick", typeof(bool), "PaymentDefaultPickSend", typeof(string)) { }
			internal ODPAYMENTMETHODDataTable(DataTable table) : base(table) { }
			/// <summary>
			/// A fresh payment-method row has DBNull in both restriction flags, so they must be set
			/// before their bool getters are used.
			/// </summary>
			public ODPAYMENTMETHODRow NewODPAYMENTMETHODRow() { return (ODPAYMENTMETHODRow)NewRow(); }
			public void AddODPAYMENTMETHODRow(ODPAYMENTMETHODRow row) { Rows.Add(row); }
		}
		public class ODPAYMENTMETHODRow : DataRow {
			internal ODPAYMENTMETHODRow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// PaymentInternalID is an int cell with no uniqueness rule behind it.
			/// </summary>
			public int PaymentInternalID { get { return (int)this["PaymentInternalID"]; } set { this["PaymentInternalID"] = value; } }
			public int DealerID { get { return (int)this["DealerID"]; } set { this["DealerID"] = value; } }
			public string PaymentMethodDescription { get { return (string)this["PaymentMethodDescription"]; } set { this["PaymentMethodDescription"] = (object)value ?? DBNull.Value; } }
			public string PaymentInstructions { get { return (string)this["PaymentInstructions"]; } set { this["PaymentInstructions"] = (object)value ?? DBNull.Value; } }
			public DateTime CreationDate { get { return (DateTime)this["CreationDate"]; } set { this["CreationDate"] = value; } }
			public DateTime LastModifyDate { get { return (DateTime)this["LastModifyDate"]; } set { this["LastModifyDate"] = value; } }
			public string CreationUser { get { return (string)this["CreationUser"]; } set { this["CreationUser"] = (object)value ?? DBNull.Value; } }
			public string LastModifyUser { get { return (string)this["LastModifyUser"]; } set { this["LastModifyUser"] = (object)value ?? DBNull.Value; } }
			public bool ModifyLocked { get { return (bool)this["ModifyLocked"]; } set { this["ModifyLocked"] = value; } }
			public int PaymentTypeID { get { return (int)this["PaymentTypeID"]; } set { this["PaymentTypeID"] = value; } }
			/// <summary>
			/// PaymentCreditLimit is a double, so comparisons against it are subject to
			/// floating-point rounding.
			/// </summary>
			public double PaymentCreditLimit { get { return (double)this["PaymentCreditLimit"]; } set { this["PaymentCreditLimit"] = value; } }
			/// <summary>
			/// PaymentRestrictSend and PaymentRestrictPick are independent bool columns; nothing
			/// here stops both from being true.
			/// </summary>
			public bool PaymentRestrictSend { get { return (bool)this["PaymentRestrictSend"]; } set { this["PaymentRestrictSend"] = value; } }
			public bool PaymentRestrictPick { get { return (bool)this["PaymentRestrictPick"]; } set { this["PaymentRestrictPick"] = value; } }
			/// <summary>
			/// PaymentDefaultPickSend is free text; nothing here limits which strings it holds.
			/// </summary>
			public string PaymentDefaultPickSend { get { return (string)this["PaymentDefaultPickSend"]; } set { this["PaymentDefaultPickSend"] = (object)value ?? DBNull.Value; } }
		}
		/// <summary>
		/// Pick point table with no key, holding address, contact and routing columns for each pick
		/// point.
		/// </summary>
		public class ODPICKPOINTDATADataTable : OrderTable<ODPICKPOINTDATARow> {
			/// <summary>
			/// PickPointCost is an int column, while DeliveryCost in the delivery table is a
			/// double. Copying a delivery cost into it needs an explicit conversion.
			/// </summary>
			internal ODPICKPOINTDATADataTable() : base("ODPICKPOINTDATA", "PickPointInternalID", typeof(int), "DealerID", typeof(int), "PickPointID", typeof(string), "PickPointName", typeof(string), "PickPointAddress", typeof(string), "PickPointPostalCode", typeof(string), "PickPointCity", typeof(string), "PickPointProvince", typeof(string), "PickPointCountry", typeof(string), "PickPointTelephoneNumber", typeof(string), "PickPointMobilNumber", typeof(string), "PickPointEmail", typeof(string), "PickPointKey", typeof(string), "PickPointInstructions", typeof(string), "CreationDate", typeof(DateTime), "LastModifyDate", typeof(DateTime), "CreationUser", typeof(string), "LastModifyUser", typeof(string), "ModifyLocked", typeof(bool), "PickPointRoute", typeof(string), "PickPointCost", typeof(int), "PickPointCurrency", typeof(string)) { }
			internal ODPICKPOINTDATADataTable(DataTable table) : base(table) { }
			/// <summary>
			/// The detached row starts with PickPointCost and the other value columns at DBNull.
			/// </summary>
			public ODPICKPOINTDATARow NewODPICKPOINTDATARow() { return (ODPICKPOINTDATARow)NewRow(); }
			public void AddODPICKPOINTDATARow(ODPICKPOINTDATARow row) { Rows.Add(row); }
		}
		public class ODPICKPOINTDATARow : DataRow {
			internal ODPICKPOINTDATARow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// PickPointInternalID is the int identifier; PickPointID below is a separate string
			/// column.
			/// </summary>
			public int PickPointInternalID { get { return (int)this["PickPointInternalID"]; } set { this["PickPointInternalID"] = value; } }
			public int DealerID { get { return (int)this["DealerID"]; } set { this["DealerID"] = value; } }
			public string PickPointID { get { return (string)this["PickPointID"]; } set { this["PickPointID"] = (object)value ?? DBNull.Value; } }
			public string PickPointName { get { return (string)this["PickPointName"]; } set { this["PickPointName"] = (object)value ?? DBNull.Value; } }
			public string PickPointAddress { get { return (string)this["PickPointAddress"]; } set { this["PickPointAddress"] = (object)value ?? DBNull.Value; } }
			public string PickPointPostalCode { get { return (string)this["PickPointPostalCode"]; } set { this["PickPointPostalCode"] = (object)value ?? DBNull.Value; } }
			public string PickPointCity { get { return (string)this["PickPointCity"]; } set { this["PickPointCity"] = (object)value ?? DBNull.Value; } }
			public string PickPointProvince { get { return (string)this["PickPointProvince"]; } set { this["PickPointProvince"] = (object)value ?? DBNull.Value; } }
			public string PickPointCountry { get { return (string)this["PickPointCountry"]; } set { this["PickPointCountry"] = (object)value ?? DBNull.Value; } }
			public string PickPointTelephoneNumber { get { return (string)this["PickPointTelephoneNumber"]; } set { this["PickPointTelephoneNumber"] = (object)value ?? DBNull.Value; } }
			public string PickPointMobilNumber { get { return (string)this["PickPointMobilNumber"]; } set { this["PickPointMobilNumber"] = (object)value ?? DBNull.Value; } }
			public string PickPointEmail { get { return (string)this["PickPointEmail"]; } set { this["PickPointEmail"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// PickPointKey is a string column. ODORDERDATARow has a PickPointKey property with the
			/// same name.
			/// </summary>
			public string PickPointKey { get { return (string)this["PickPointKey"]; } set { this["PickPointKey"] = (object)value ?? DBNull.Value; } }
			public string PickPointInstructions { get { return (string)this["PickPointInstructions"]; } set { this["PickPointInstructions"] = (object)value ?? DBNull.Value; } }
			public DateTime CreationDate { get { return (DateTime)this["CreationDate"]; } set { this["CreationDate"] = value; } }
			public DateTime LastModifyDate { get { return (DateTime)this["LastModifyDate"]; } set { this["LastModifyDate"] = value; } }
			public string CreationUser { get { return (string)this["CreationUser"]; } set { this["CreationUser"] = (object)value ?? DBNull.Value; } }
			public string LastModifyUser { get { return (string)this["LastModifyUser"]; } set { this["LastModifyUser"] = (object)value ?? DBNull.Value; } }
			public bool ModifyLocked { get { return (bool)this["ModifyLocked"]; } set { this["ModifyLocked"] = value; } }
			public string PickPointRoute { get { return (string)this["PickPointRoute"]; } set { this["PickPointRoute"] = (object)value ?? DBNull.Value; } }
			/// <summary>
			/// Reads PickPointCost with an int unbox; a cost never set throws InvalidCastException.
			/// </summary>
			public int PickPointCost { get { return (int)this["PickPointCost"]; } set { this["PickPointCost"] = value; } }
			public string PickPointCurrency { get { return (string)this["PickPointCurrency"]; } set { this["PickPointCurrency"] = (object)value ?? DBNull.Value; } }
		}
		/// <summary>
		/// Recipient table with no key. Apart from RecipientInternalID, every column is a string.
		/// </summary>
		public class ODRECIPIENTDATADataTable : OrderTable<ODRECIPIENTDATARow> {
			/// <summary>
			/// The columns mirror the billing table's name, address and contact columns, without
			/// BillingCIF and BillingNIF.
			/// </summary>
			internal ODRECIPIENTDATADataTable() : base("ODRECIPIENTDATA", "RecipientInternalID", typeof(int), "RecipientID", typeof(string), "RecipientFirstName", typeof(string), "RecipientLastName", typeof(string), "RecipientCompanyName", typeof(string), "RecipientAddress", typeof(string), "RecipientPostalCode", typeof(string), "RecipientCity", typeof(string), "RecipientProvince", typeof(string), "RecipientCountry", typeof(string), "RecipientTelephoneNumber", typeof(string), "RecipientMobilNumber", typeof(string), "RecipientEmail", typeof(string)) { }
			internal ODRECIPIENTDATADataTable(DataTable table) : base(table) { }
			/// <summary>
			/// Returns a detached recipient row with every column at DBNull.
			/// </summary>
			public ODRECIPIENTDATARow NewODRECIPIENTDATARow() { return (ODRECIPIENTDATARow)NewRow(); }
			public void AddODRECIPIENTDATARow(ODRECIPIENTDATARow row) { Rows.Add(row); }
		}
		public class ODRECIPIENTDATARow : DataRow {
			internal ODRECIPIENTDATARow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// The only value-type property of the recipient row.
			/// </summary>
			public int RecipientInternalID { get { return (int)this["RecipientInternalID"]; } set { this["RecipientInternalID"] = value; } }
			public string RecipientID { get { return (string)this["RecipientID"]; } set { this["RecipientID"] = (object)value ?? DBNull.Value; } }
			public string RecipientFirstName { get { return (string)this["RecipientFirstName"]; } set { this["RecipientFirstName"] = (object)value ?? DBNull.Value; } }
			public string RecipientLastName { get { return (string)this["RecipientLastName"]; } set { this["RecipientLastName"] = (object)value ?? DBNull.Value; } }
			public string RecipientCompanyName { get { return (string)this["RecipientCompanyName"]; } set { this["RecipientCompanyName"] = (object)value ?? DBNull.Value; } }
			public string RecipientAddress { get { return (string)this["RecipientAddress"]; } set { this["RecipientAddress"] = (object)value ?? DBNull.Value; } }
			public string RecipientPostalCode { get { return (string)this["RecipientPostalCode"]; } set { this["RecipientPostalCode"] = (object)value ?? DBNull.Value; } }
			public string RecipientCity { get { return (string)this["RecipientCity"]; } set { this["RecipientCity"] = (object)value ?? DBNull.Value; } }
			public string RecipientProvince { get { return (string)this["RecipientProvince"]; } set { this["RecipientProvince"] = (object)value ?? DBNull.Value; } }
			public string RecipientCountry { get { return (string)this["RecipientCountry"]; } set { this["RecipientCountry"] = (object)value ?? DBNull.Value; } }
			public string RecipientTelephoneNumber { get { return (string)this["RecipientTelephoneNumber"]; } set { this["RecipientTelephoneNumber"] = (object)value ?? DBNull.Value; } }
			public string RecipientMobilNumber { get { return (string)this["RecipientMobilNumber"]; } set { this["RecipientMobilNumber"] = (object)value ?? DBNull.Value; } }
			public string RecipientEmail { get { return (string)this["RecipientEmail"]; } set { this["RecipientEmail"] = (object)value ?? DBNull.Value; } }
		}
		/// <summary>
		/// Retail table with no key, keyed in practice only by RetailInternalID and RetailID, with
		/// a DealerID and audit columns.
		/// </summary>
		public class ODRETAILDATADataTable : OrderTable<ODRETAILDATARow> {
			/// <summary>
			/// Two lock flags, ModifyLocked and Locked, are separate bool columns, with Locked
			/// added last.
			/// </summary>
			internal ODRETAILDATADataTable() : base("ODRETAILDATA", "RetailInternalID", typeof(int), "DealerID", typeof(int), "RetailID", typeof(string), "RetailCompanyName", typeof(string), "RetailFirstName", typeof(string), "RetailLastName", typeof(string), "RetailAddress", typeof(string), "RetailPostalCode", typeof(string), "RetailCity", typeof(string), "RetailProvince", typeof(string), "RetailCountry", typeof(string), "RetailTelephoneNumber", typeof(string), "RetailMobilNumber", typeof(string), "RetailEmail", typeof(string), "CreationDate", typeof(DateTime), "LastModifyDate", typeof(DateTime), "CreationUser", typeof(string), "LastModifyUser", typeof(string), "ModifyLocked", typeof(bool), "Locked", typeof(bool)) { }
			internal ODRETAILDATADataTable(DataTable table) : base(table) { }
			/// <summary>
			/// The detached retail row must have both lock flags set before they can be read.
			/// </summary>
			public ODRETAILDATARow NewODRETAILDATARow() { return (ODRETAILDATARow)NewRow(); }
			public void AddODRETAILDATARow(ODRETAILDATARow row) { Rows.Add(row); }
		}
		public class ODRETAILDATARow : DataRow {
			internal ODRETAILDATARow(DataRowBuilder rb) : base(rb) { }
			/// <summary>
			/// RetailInternalID is an int column. ODORDERDATARow.RetailID is also an int, while
			/// RetailID in this table is a string.
			/// </summary>
			public int RetailInternalID { get { return (int)this["RetailInternalID"]; } set { this["RetailInternalID"] = value; } }
			public int DealerID { get { return (int)this["DealerID"]; } set { this["DealerID"] = value; } }
			public string RetailID { get { return (string)this["RetailID"]; } set { this["RetailID"] = (object)value ?? DBNull.Value; } }
			public string RetailCompanyName { get { return (string)this["RetailCompanyName"]; } set { this["RetailCompanyName"] = (object)value ?? DBNull.Value; } }
			public string RetailFirstName { get { return (string)this["RetailFirstName"]; } set { this["RetailFirstName"] = (object)value ?? DBNull.Value; } }
			public string RetailLastName { get { return (string)this["RetailLastName"]; } set { this["RetailLastName"] = (object)value ?? DBNull.Value; } }
			public string RetailAddress { get { return (string)this["RetailAddress"]; } set { this["RetailAddress"] = (object)value ?? DBNull.Value; } }
			public string RetailPostalCode { get { return (string)this["RetailPostalCode"]; } set { this["RetailPostalCode"] = (object)value ?? DBNull.Value; } }
			public string RetailCity { get { return (string)this["RetailCity"]; } set { this["RetailCity"] = (object)value ?? DBNull.Value; } }
			public string RetailProvince { get { return (string)this["RetailProvince"]; } set { this["RetailProvince"] = (object)value ?? DBNull.Value; } }
			public string RetailCountry { get { return (string)this["RetailCountry"]; } set { this["RetailCountry"] = (object)value ?? DBNull.Value; } }
			public string RetailTelephoneNumber { get { return (string)this["RetailTelephoneNumber"]; } set { this["RetailTelephoneNumber"] = (object)value ?? DBNull.Value; } }
			public string RetailMobilNumber { get { return (string)this["RetailMobilNumber"]; } set { this["RetailMobilNumber"] = (object)value ?? DBNull.Value; } }
			public string RetailEmail { get { return (string)this["RetailEmail"]; } set { this["RetailEmail"] = (object)value ?? DBNull.Value; } }
			public DateTime CreationDate { get { return (DateTime)this["CreationDate"]; } set { this["CreationDate"] = value; } }
			public DateTime LastModifyDate { get { return (DateTime)this["LastModifyDate"]; } set { this["LastModifyDate"] = value; } }
			public string CreationUser { get { return (string)this["CreationUser"]; } set { this["CreationUser"] = (object)value ?? DBNull.Value; } }
			public string LastModifyUser { get { return (string)this["LastModifyUser"]; } set { this["LastModifyUser"] = (object)value ?? DBNull.Value; } }
			public bool ModifyLocked { get { return (bool)this["ModifyLocked"]; } set { this["ModifyLocked"] = value; } }
			/// <summary>
			/// Locked unboxes as bool and throws on a row where it was never set.
			/// </summary>
			public bool Locked { get { return (bool)this["Locked"]; } set { this["Locked"] = value; } }
		}

// The column fields, column properties and row events of the four tables whose halves the commit has in part.
		public partial class ODKIOSKDATADataTable {
			/// <summary>
			/// Names the table through the base constructor and then calls InitClass. The other
			/// constructor below does not make that call.
			/// </summary>
			internal ODKIOSKDATADataTable() : base("ODKIOSKDATA") { this.InitClass(); }
			/// <summary>
			/// Passes only the source table's name to the base constructor and skips InitClass, so
			/// nothing in this constructor assigns the column fields, and the Column properties
			/// return null until something else assigns them.
			/// </summary>
			internal ODKIOSKDATADataTable(DataTable table) : base(table.TableName) { }
			/// <summary>
			/// Rows.Add attaches the row and raises the table's row-change events. It throws
			/// ArgumentException if the row already belongs to a table.
			/// </summary>
			public void AddODKIOSKDATARow(ODKIOSKDATARow row) { this.Rows.Add(row); }
			/// <summary>
			/// One private field per column. As unassigned reference fields they start as null, and
			/// the Column properties below hand them out without any lookup.
			/// </summary>
			private DataColumn columnCreationDate, columnCreationUser, columnDealerID, columnKioskActivationKey, columnKioskAddress, columnKioskCity, columnKioskComputerMac, columnKioskComputerName, columnKioskDaysWithoutConnet, columnKioskFTPLogin, columnKioskFTPPassword, columnKioskFirstName, columnKioskID, columnKioskInternalID, columnKioskLastName, columnKioskLocked, columnKioskLogin, columnKioskName, columnKioskNif, columnKioskPassword, columnKioskPostalCode, columnKioskRoute, columnKioskShopCode, columnKioskSoftLicense, columnKioskSoftVersion, columnKioskTelephoneNumber, columnKioskTerminalCode, columnLastConnectDate, columnLastModifyDate, columnLastModifyUser, columnModifyLocked;
			/// <summary>
			/// Returns the field as it stands; unlike the OrderTable tables, no name lookup happens
			/// here.
			/// </summary>
			internal DataColumn CreationDateColumn { get { return this.columnCreationDate; } }
			internal DataColumn CreationUserColumn { get { return this.columnCreationUser; } }
			internal DataColumn DealerIDColumn { get { return this.columnDealerID; } }
			internal DataColumn KioskActivationKeyColumn { get { return this.columnKioskActivationKey; } }
			internal DataColumn KioskAddressColumn { get { return this.columnKioskAddress; } }
			internal DataColumn KioskCityColumn { get { return this.columnKioskCity; } }
			internal DataColumn KioskComputerMacColumn { get { return this.columnKioskComputerMac; } }
			internal DataColumn KioskComputerNameColumn { get { return this.columnKioskComputerName; } }
			internal DataColumn KioskDaysWithoutConnetColumn { get { return this.columnKioskDaysWithoutConnet; } }
			internal DataColumn KioskFTPLoginColumn { get { return this.columnKioskFTPLogin; } }
			internal DataColumn KioskFTPPasswordColumn { get { return this.columnKioskFTPPassword; } }
			internal DataColumn KioskFirstNameColumn { get { return this.columnKioskFirstName; } }
			internal DataColumn KioskIDColumn { get { return this.columnKioskID; } }
			internal DataColumn KioskInternalIDColumn { get { return this.columnKioskInternalID; } }
			internal DataColumn KioskLastNameColumn { get { return this.columnKioskLastName; } }
			internal DataColumn KioskLockedColumn { get { return this.columnKioskLocked; } }
			internal DataColumn KioskLoginColumn { get { return this.columnKioskLogin; } }
			internal DataColumn KioskNameColumn { get { return this.columnKioskName; } }
			internal DataColumn KioskNifColumn { get { return this.columnKioskNif; } }
			internal DataColumn KioskPasswordColumn { get { return this.columnKioskPassword; } }
			internal DataColumn KioskPostalCodeColumn { get { return this.columnKioskPostalCode; } }
			internal DataColumn KioskRouteColumn { get { return this.columnKioskRoute; } }
			internal DataColumn KioskShopCodeColumn { get { return this.columnKioskShopCode; } }
			internal DataColumn KioskSoftLicenseColumn { get { return this.columnKioskSoftLicense; } }
			internal DataColumn KioskSoftVersionColumn { get { return this.columnKioskSoftVersion; } }
			internal DataColumn KioskTelephoneNumberColumn { get { return this.columnKioskTelephoneNumber; } }
			internal DataColumn KioskTerminalCodeColumn { get { return this.columnKioskTerminalCode; } }
			internal DataColumn LastConnectDateColumn { get { return this.columnLastConnectDate; } }
			internal DataColumn LastModifyDateColumn { get { return this.columnLastModifyDate; } }
			internal DataColumn LastModifyUserColumn { get { return this.columnLastModifyUser; } }
			internal DataColumn ModifyLockedColumn { get { return this.columnModifyLocked; } }
			/// <summary>
			/// Field-like events that stay null until something subscribes, so raising one needs a
			/// null check to avoid NullReferenceException.
			/// </summary>
			public event ODKIOSKDATARowChangeEventHandler ODKIOSKDATARowDeleting;
			public event ODKIOSKDATARowChangeEventHandler ODKIOSKDATARowChanged;
			public event ODKIOSKDATARowChangeEventHandler ODKIOSKDATARowDeleted;
			public event ODKIOSKDATARowChangeEventHandler ODKIOSKDATARowChanging;
		}
		public partial class ODDEALERDATADataTable {
			/// <summary>
			/// Like the kiosk table, this constructor names the table and then calls InitClass.
			/// </summary>
			internal ODDEALERDATADataTable() : base("ODDEALERDATA") { this.InitClass(); }
			/// <summary>
			/// Keeps only the source name and does not call InitClass, so nothing in this
			/// constructor assigns the column fields.
			/// </summary>
			internal ODDEALERDATADataTable(DataTable table) : base(table.TableName) { }
			/// <summary>
			/// Column fields of the dealer table; each starts as null until assigned.
			/// </summary>
			private DataColumn columnCreationDate, columnCreationUser, columnDealerAddress, columnDealerChain, columnDealerCity, columnDealerCompanyName, columnDealerCountry, columnDealerEmail, columnDealerFirstName, columnDealerID, columnDealerInternalID, columnDealerLastName, columnDealerMobilNumber, columnDealerPostalCode, columnDealerPromoURL, columnDealerProvince, columnDealerRoute, columnDealerTelephoneNumber, columnDealerTermsOfUse, columnIdLaboratory, columnLastModifyDate, columnLastModifyUser, columnMachineID, columnModifyLocked;
			/// <summary>
			/// Hands out the stored field directly, so it reflects whatever column was last
			/// assigned to it.
			/// </summary>
			internal DataColumn CreationDateColumn { get { return this.columnCreationDate; } }
			internal DataColumn CreationUserColumn { get { return this.columnCreationUser; } }
			internal DataColumn DealerAddressColumn { get { return this.columnDealerAddress; } }
			internal DataColumn DealerChainColumn { get { return this.columnDealerChain; } }
			internal DataColumn DealerCityColumn { get { return this.columnDealerCity; } }
			internal DataColumn DealerCompanyNameColumn { get { return this.columnDealerCompanyName; } }
			internal DataColumn DealerCountryColumn { get { return this.columnDealerCountry; } }
			internal DataColumn DealerEmailColumn { get { return this.columnDealerEmail; } }
			internal DataColumn DealerFirstNameColumn { get { return this.columnDealerFirstName; } }
			internal DataColumn DealerIDColumn { get { return this.columnDealerID; } }
			internal DataColumn DealerInternalIDColumn { get { return this.columnDealerInternalID; } }
			internal DataColumn DealerLastNameColumn { get { return this.columnDealerLastName; } }
			internal DataColumn DealerMobilNumberColumn { get { return this.columnDealerMobilNumber; } }
			internal DataColumn DealerPostalCodeColumn { get { return this.columnDealerPostalCode; } }
			internal DataColumn DealerPromoURLColumn { get { return this.columnDealerPromoURL; } }
			internal DataColumn DealerProvinceColumn { get { return this.columnDealerProvince; } }
			internal DataColumn DealerRouteColumn { get { return this.columnDealerRoute; } }
			internal DataColumn DealerTelephoneNumberColumn { get { return this.columnDealerTelephoneNumber; } }
			internal DataColumn IdLaboratoryColumn { get { return this.columnIdLaboratory; } }
			internal DataColumn LastModifyDateColumn { get { return this.columnLastModifyDate; } }
			internal DataColumn MachineIDColumn { get { return this.columnMachineID; } }
			private ODDEALERDATARowChangeEventHandler r, s, t, u;
		}
		public partial class ODPAYMENTDATADataTable {
			/// <summary>
			/// Names the table ODPAYMENTDATA and then calls InitClass.
			/// </summary>
			internal ODPAYMENTDATADataTable() : base("ODPAYMENTDATA") { this.InitClass(); }
			/// <summary>
			/// Takes the source table's name only; InitClass is not called on this path.
			/// </summary>
			internal ODPAYMENTDATADataTable(DataTable table) : base(table.TableName) { }
			/// <summary>
			/// Column fields of the payment data table; none of them has a Column property here.
			/// </summary>
			private DataColumn columnAccountBankCode, columnAccountBankName, columnAccountHolder, columnAccountNumber, columnCreationDate, columnCreationUser, columnCreditCardCCV, columnCreditCardExpDate, columnCreditCardHolder, columnCreditCardNumber, columnLastModifyDate, columnLastModifyUser, columnModifyLocked, columnPaymentDataInternalID, columnRefNumber;
			private ODPAYMENTDATARowChangeEventHandler bc, bd, be, bf;
		}
		public partial class ODORDERDATARow {
			/// <summary>
			/// Each property indexes the row by a DataColumn taken from the tableODORDERDATA field
			/// instead of by name. It works only while that field and the matching Column property
			/// are set; a null column makes the indexer throw.
			/// </summary>
			public int KioskID { get { return (int)this[this.tableODORDERDATA.KioskIDColumn]; } set { this[this.tableODORDERDATA.KioskIDColumn] = value; } }
			public int RetailID { get { return (int)this[this.tableODORDERDATA.RetailIDColumn]; } set { this[this.tableODORDERDATA.RetailIDColumn] = value; } }
			public int SoftwareID { get { return (int)this[this.tableODORDERDATA.SoftwareIDColumn]; } set { this[this.tableODORDERDATA.SoftwareIDColumn] = value; } }
			/// <summary>
			/// MailSended is unboxed as bool and throws on DBNull like the value columns of the
			/// other rows.
			/// </summary>
			public bool MailSended { get { return (bool)this[this.tableODORDERDATA.MailSendedColumn]; } set { this[this.tableODORDERDATA.MailSendedColumn] = value; } }
			/// <summary>
			/// String setters in this row pass the value through unchanged, with no null-to-DBNull
			/// mapping as in the rows above.
			/// </summary>
			public string PickPointKey { get { return (string)this[this.tableODORDERDATA.PickPointKeyColumn]; } set { this[this.tableODORDERDATA.PickPointKeyColumn] = value; } }
			public string DealerOrderNumberCounter { get { return (string)this[this.tableODORDERDATA.DealerOrderNumberCounterColumn]; } set { this[this.tableODORDERDATA.DealerOrderNumberCounterColumn] = value; } }
			public int MachineSessionID { get { return (int)this[this.tableODORDERDATA.MachineSessionIDColumn]; } set { this[this.tableODORDERDATA.MachineSessionIDColumn] = value; } }
			public string PromotionCode { get { return (string)this[this.tableODORDERDATA.PromotionCodeColumn]; } set { this[this.tableODORDERDATA.PromotionCodeColumn] = value; } }
			/// <summary>
			/// PromotionDiscount is a double; it is read with a direct unbox.
			/// </summary>
			public double PromotionDiscount { get { return (double)this[this.tableODORDERDATA.PromotionDiscountColumn]; } set { this[this.tableODORDERDATA.PromotionDiscountColumn] = value; } }
			public string SoftwareVersion { get { return (string)this[this.tableODORDERDATA.SoftwareVersionColumn]; } set { this[this.tableODORDERDATA.SoftwareVersionColumn] = value; } }
			public string EnvelopeName { get { return (string)this[this.tableODORDERDATA.EnvelopeNameColumn]; } set { this[this.tableODORDERDATA.EnvelopeNameColumn] = value; } }
			public int UserID { get { return (int)this[this.tableODORDERDATA.UserIDColumn]; } set { this[this.tableODORDERDATA.UserIDColumn] = value; } }
			/// <summary>
			/// PaymentDataID is an int unboxed directly. A row without a payment data reference
			/// throws on read.
			/// </summary>
			public int PaymentDataID { get { return (int)this[this.tableODORDERDATA.PaymentDataIDColumn]; } set { this[this.tableODORDERDATA.PaymentDataIDColumn] = value; } }
		}
		/// <summary>
		/// Event data for billing row changes: the typed row and the DataRowAction, such as Add,
		/// Change or Delete, that the change carries.
		/// </summary>
		public class ODBILLINGDATARowChangeEvent : EventArgs {
			/// <summary>
			/// Both values are fixed here. The private setters mean handlers can read them but
			/// cannot replace them.
			/// </summary>
			public ODBILLINGDATARowChangeEvent(ODBILLINGDATARow row, DataRowAction action) { Row = row; Action = action; }
			/// <summary>
			/// The row the event concerns. During a delete it still refers to that row object.
			/// </summary>
			public ODBILLINGDATARow Row { get; private set; }
			/// <summary>
			/// DataRowAction tells handlers which kind of change raised the event.
			/// </summary>
			public DataRowAction Action { get; private set; }
		}
		/// <summary>
		/// Same shape as the billing event data, typed to the customer row.
		/// </summary>
		public class ODCUSTOMERDATARowChangeEvent : EventArgs {
			public ODCUSTOMERDATARowChangeEvent(ODCUSTOMERDATARow row, DataRowAction action) { Row = row; Action = action; }
			public ODCUSTOMERDATARow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		public class ODDELIVERYMETHODRowChangeEvent : EventArgs {
			public ODDELIVERYMETHODRowChangeEvent(ODDELIVERYMETHODRow row, DataRowAction action) { Row = row; Action = action; }
			public ODDELIVERYMETHODRow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		public class ODFRAMESJOBRowChangeEvent : EventArgs {
			public ODFRAMESJOBRowChangeEvent(ODFRAMESJOBRow row, DataRowAction action) { Row = row; Action = action; }
			public ODFRAMESJOBRow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		public class ODFRAMESRowChangeEvent : EventArgs {
			public ODFRAMESRowChangeEvent(ODFRAMESRow row, DataRowAction action) { Row = row; Action = action; }
			public ODFRAMESRow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		public class ODJOBSRowChangeEvent : EventArgs {
			public ODJOBSRowChangeEvent(ODJOBSRow row, DataRowAction action) { Row = row; Action = action; }
			public ODJOBSRow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		/// <summary>
		/// Kiosk event data, typed to ODKIOSKDATARow and paired with the kiosk table's four events.
		/// </summary>
		public class ODKIOSKDATARowChangeEvent : EventArgs {
			public ODKIOSKDATARowChangeEvent(ODKIOSKDATARow row, DataRowAction action) { Row = row; Action = action; }
			public ODKIOSKDATARow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		/// <summary>
		/// Order event data with the same two read-only values, typed to ODORDERDATARow.
		/// </summary>
		public class ODORDERDATARowChangeEvent : EventArgs {
			public ODORDERDATARowChangeEvent(ODORDERDATARow row, DataRowAction action) { Row = row; Action = action; }
			public ODORDERDATARow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		public class ODPAYMENTMETHODRowChangeEvent : EventArgs {
			public ODPAYMENTMETHODRowChangeEvent(ODPAYMENTMETHODRow row, DataRowAction action) { Row = row; Action = action; }
			public ODPAYMENTMETHODRow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		public class ODPICKPOINTDATARowChangeEvent : EventArgs {
			public ODPICKPOINTDATARowChangeEvent(ODPICKPOINTDATARow row, DataRowAction action) { Row = row; Action = action; }
			public ODPICKPOINTDATARow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		public class ODRECIPIENTDATARowChangeEvent : EventArgs {
			public ODRECIPIENTDATARowChangeEvent(ODRECIPIENTDATARow row, DataRowAction action) { Row = row; Action = action; }
			public ODRECIPIENTDATARow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
		/// <summary>
		/// Retail event data. Like the others, it exposes only Row and Action, both set in the
		/// constructor.
		/// </summary>
		public class ODRETAILDATARowChangeEvent : EventArgs {
			public ODRETAILDATARowChangeEvent(ODRETAILDATARow row, DataRowAction action) { Row = row; Action = action; }
			public ODRETAILDATARow Row { get; private set; }
			public DataRowAction Action { get; private set; }
		}
	}
}
