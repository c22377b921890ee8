/*
 * Holds the state passed to the four thumbnail-download delegates (start, progress, end, error),
 * which all take this one argument type. There is no constructor with parameters, so the raiser
 * fills in whichever fields a stage needs. Any field left unset keeps its default: zero for the
 * integers and null for the product, thumbnail and error. A handler therefore cannot tell an unset
 * Index or Total from a real zero, and should check Error and ProductThumbnail for null before
 * use.
 */
using System;

using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
    #region DownloadThumbnailArgs

    public class DownloadThumbnailArgs : EventArgs
    {
        int _productId;
        int _kitId;
        int _total;
        int _index;
        /// <summary>
        /// Null unless the raiser stores a failure here.
        /// </summary>
        Exception _error;
        ProductThumbnail _productThumbnail;
        Product _product;

        public Product Product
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

        public int ProductId
        {
            get
            {
                return _productId;
            }
            set
            {
                _productId = value;
            }
        }

        public int KitId
        {
            get
            {
                return _kitId;
            }
            set
            {
                _kitId = value;
            }
        }

        /// <summary>
        /// Total and Index are stored exactly as given, with no range check between them.
        /// </summary>
        public int Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        /// <summary>
        /// The exception is kept as the same reference and is not rethrown by this class.
        /// </summary>
        public Exception Error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }

        public ProductThumbnail ProductThumbnail
        {
            get
            {
                return _productThumbnail;
            }
            set
            {
                _productThumbnail = value;
            }
        }
    }

    #endregion
}
