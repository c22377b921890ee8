/*
 * A hand-written typed DataSet with a single table named "Order", whose rows come out as OrderRow
 * through the NewRowFromBuilder override. Callers create a row with NewOrderRow, fill its typed
 * properties, add it with AddOrderRow and look it up again with FindByJobId.
 */
using System;
using System.Data;

namespace fenvavik.iDesk
{
	/// <summary>
	/// The cart as the products list shows it: one Order row per job, keyed by JobId, with its
	/// kind, quantity, description, unit price (none for prints) and total price.
	/// </summary>
	public class DataSetCart : DataSet
	{
		private OrderDataTable order;

		public DataSetCart()
		{
			DataSetName = "DataSetCart";
			order = new OrderDataTable();
			Tables.Add(order);
		}

		public OrderDataTable Order
		{
			get { return order; }
		}

		public class OrderDataTable : DataTable
		{
			public OrderDataTable()
				: base("Order")
			{
				DataColumn jobId = Columns.Add("JobId", typeof(ulong));
				Columns.Add("TypeImage", typeof(string));
				Columns.Add("Type", typeof(string));
				Columns.Add("Quantity", typeof(int));
				Columns.Add("Description", typeof(string));
				Columns.Add("Price", typeof(double));
				Columns.Add("PriceTotal", typeof(double));
				// Because JobId is the primary key, Rows.Find can look rows up by it, and adding a
				// second row with the same JobId throws a ConstraintException.
				PrimaryKey = new DataColumn[] { jobId };
			}

			public OrderRow NewOrderRow()
			{
				// The cast holds because NewRowFromBuilder below builds every row as an OrderRow.
				return (OrderRow)NewRow();
			}

			public void AddOrderRow(OrderRow row)
			{
				Rows.Add(row);
			}

			public OrderRow FindByJobId(ulong jobId)
			{
				// Returns null when no row has that JobId.
				return (OrderRow)Rows.Find(jobId);
			}

			protected override Type GetRowType()
			{
				return typeof(OrderRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OrderRow(builder);
			}
		}

		public class OrderRow : DataRow
		{
			internal OrderRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public ulong JobId { get { return (ulong)this["JobId"]; } set { this["JobId"] = value; } }
			public string TypeImage { get { return (string)this["TypeImage"]; } set { this["TypeImage"] = value; } }
			public string Type { get { return (string)this["Type"]; } set { this["Type"] = value; } }
			public int Quantity { get { return (int)this["Quantity"]; } set { this["Quantity"] = value; } }
			public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
			/// <summary>
			/// After SetPriceNull the cell holds DBNull, so this getter throws
			/// InvalidCastException. Callers should check IsNull("Price") first.
			/// </summary>
			public double Price { get { return (double)this["Price"]; } set { this["Price"] = value; } }
			public double PriceTotal { get { return (double)this["PriceTotal"]; } set { this["PriceTotal"] = value; } }

			public void SetPriceNull()
			{
				this["Price"] = DBNull.Value;
			}
		}
	}
}
