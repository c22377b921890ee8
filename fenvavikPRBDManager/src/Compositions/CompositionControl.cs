/*
 * Composition queries on PRPRODUCTS: each method forwards to ProductTable, which filters every
 * query by Product.COMPOSITION.
 */
using fenvavik.PRBDManager.Products;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Compositions
{
	public class CompositionControl : ProductTable<Composition>
	{
		/// <summary>
		/// The work type passed to the base also stamps iWorkType on products inserted through this
		/// control.
		/// </summary>
		public CompositionControl(DataBaseConnection bd)
			: base(bd, Product.COMPOSITION) { }

		public Composition[] findAllCompositions()
		{
			return FindAll();
		}

		public Composition findCompositionByProductCode(string productCode)
		{
			return FindByProductCode(productCode);
		}

		public Composition findCompositionByProductCode(string productCode, int labID)
		{
			return FindByProductCode(productCode, labID);
		}
	}
}
