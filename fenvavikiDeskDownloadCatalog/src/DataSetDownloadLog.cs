/*
 * Holds a typed DataSet with a single Products table keyed on IDProducto. The table's GetRowType
 * and NewRowFromBuilder overrides make every row it creates a ProductsRow, which is why the casts
 * in NewProductsRow and FindByIDProducto hold. A row is made with NewProductsRow, filled in, then
 * added with AddProductsRow.
 */
using System;
using System.Data;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Historial de la descarga del catálogo: un registro por producto (IDProducto, Nombre, Descripcion)
	/// con DownloadOK, falso si su descarga falló.
	/// </summary>
	public class DataSetDownloadLog : DataSet
	{
		private ProductsDataTable products = new ProductsDataTable();

		public DataSetDownloadLog()
		{
			this.DataSetName = "DataSetDownloadLog";
			this.Tables.Add(this.products);
		}

		public ProductsDataTable Products
		{
			get { return this.products; }
		}

		public class ProductsDataTable : DataTable
		{
			public ProductsDataTable() : base("Products")
			{
				DataColumn id = this.Columns.Add("IDProducto", typeof(uint));
				this.Columns.Add("Nombre", typeof(string));
				this.Columns.Add("Descripcion", typeof(string));
				this.Columns.Add("DownloadOK", typeof(bool));
				// Rows.Find searches this key, and adding a second row whose id is already present
				// throws a ConstraintException.
				this.PrimaryKey = new DataColumn[] { id };
			}

			public ProductsRow NewProductsRow()
			{
				return (ProductsRow)this.NewRow();
			}

			public void AddProductsRow(ProductsRow row)
			{
				this.Rows.Add(row);
			}

			public ProductsRow FindByIDProducto(uint idProducto)
			{
				// Find gives null when no row has the id, so this returns null.
				return (ProductsRow)this.Rows.Find(idProducto);
			}

			protected override Type GetRowType()
			{
				return typeof(ProductsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductsRow(builder);
			}
		}

		public class ProductsRow : DataRow
		{
			internal ProductsRow(DataRowBuilder builder) : base(builder)
			{
			}

			public uint IDProducto
			{
				get { return (uint)this["IDProducto"]; }
				set { this["IDProducto"] = value; }
			}

			public string Nombre
			{
				// "as string" turns a DBNull column into null instead of throwing.
				get { return this["Nombre"] as string; }
				set { this["Nombre"] = value; }
			}

			public string Descripcion
			{
				get { return this["Descripcion"] as string; }
				set { this["Descripcion"] = value; }
			}

			public bool DownloadOK
			{
				// The cast throws InvalidCastException while the column still holds DBNull, so set
				// DownloadOK before reading it; IDProducto behaves the same.
				get { return (bool)this["DownloadOK"]; }
				set { this["DownloadOK"] = value; }
			}
		}
	}
}
