using System;
using System.Data;

namespace fenvavik.Catalog {
	/// <summary>
	/// Relations.xml of a downloaded catalogue: the prices (IdPrize) of each product (IdProduct).
	/// </summary>
	public class CatalogRelations : DataSet {
		private ProductPrizesDataTable productPrizes = new ProductPrizesDataTable();

		public CatalogRelations() {
			this.DataSetName = "CatalogRelations";
			this.Tables.Add(this.productPrizes);
		}

		public ProductPrizesDataTable ProductPrizes {
			get { return this.productPrizes; }
		}

		public class ProductPrizesDataTable : DataTable {
			public ProductPrizesDataTable() : base("ProductPrizes") {
				// The row getters unbox to exactly uint and int, so these column types and those
				// casts must change together; a DBNull cell makes the getter throw.
				this.Columns.Add("IdProduct", typeof(uint));
				this.Columns.Add("IdPrize", typeof(int));
			}

			protected override Type GetRowType() {
				return typeof(ProductPrizesRow);
			}

			/// <summary>
			/// With GetRowType, makes NewRow build ProductPrizesRow, whose constructor is internal.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ProductPrizesRow(builder);
			}
		}

		public class ProductPrizesRow : DataRow {
			internal ProductPrizesRow(DataRowBuilder builder) : base(builder) {
			}

			public uint IdProduct {
				get { return (uint)this["IdProduct"]; }
			}

			public int IdPrize {
				get { return (int)this["IdPrize"]; }
			}
		}
	}
}
