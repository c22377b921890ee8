/*
 * Carries the product that a double-click refers to, to handlers of the
 * DoubleClickProductEventHandler delegate declared alongside. The product can be given to the
 * constructor or set later through the Product property.
 */
using System;
using fenvavik;

namespace fenvavik.iDesk
{
    #region DoubleClickProductEventArgs

    public class DoubleClickProductEventArgs : EventArgs
    {
        ProductModel.Products.Product _product;

        /// <summary>
        /// Leaves the product null until the Product setter is called, so handlers should expect a
        /// null Product when this constructor was used.
        /// </summary>
        public DoubleClickProductEventArgs()
        {
        }

        public DoubleClickProductEventArgs(ProductModel.Products.Product product)
        {
            _product = product;
        }

        /// <summary>
        /// Plain read and write access to the stored product, with no null check or copy.
        /// </summary>
        public ProductModel.Products.Product Product
        {
            get
            {
                return _product;
            }
            set
            {
                _product = value;
            }
        }
    }

    #endregion

    #region Delegates

    /// <summary>
    /// Delegate to handle DoubleClickProductEvent event
    /// </summary>
    public delegate void DoubleClickProductEventHandler(object sender, DoubleClickProductEventArgs args);

    #endregion

}
