/*
 * Marks a class as needing a license, and names the component and products that license covers.
 * The static constructor builds the product array once per type, and every instance shares it.
 */
using System;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>
    /// An object that indicates that a component requires a license to use its functionality.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class)]
    internal sealed class UltraLicenseAttribute : Shared.UltraLicenseBaseAttribute
    {
        #region Static Member Variables

		private static Shared.UltraProductInfoBase[] products;

		#endregion Static Member Variables

		#region Constructors

        internal UltraLicenseAttribute(string componentName)
            : base(componentName)
        {
			// This list is the same one-entry array whatever componentName is passed; that
			// argument only goes to the base constructor.
			this.components = new string[]
		    {
				"UltraTabbedMdiManager"
		    };
        }

		#endregion Constructors

		#region GetLicensedWithProducts

		public override Shared.UltraProductInfoBase[] GetLicensedWithProducts()
		{
			// Returns the shared array itself, not a copy, so changing its elements affects every
			// instance.
			return products;
		}

		#endregion GetLicensedWithProducts

		#region Static Constructor

		static UltraLicenseAttribute()
		{
			products = new Shared.UltraProductInfoBase[ ] 
			{ 
				new Shared.UltraProductInfo("NetAdvantage 2005 Vol. 1", "Infragistics.NET.Advantage", "8412", new Guid("{2353EDA0-6995-4113-807F-9EB2D7E31649}"), true, 5, 1)
			};
		}

		#endregion Static Constructor
	}
} 
