/*
 * Bundles the context of a product selection for SelectProductEventHandler subscribers. That
 * context is the product as an IProduct, two separate work-type slots (current and active),
 * several integer positions and counts, and two flags. Only a parameterless constructor exists, so
 * the raiser sets each property one at a time. Whatever it leaves unset keeps its default: null
 * for Product and both work types, zero for the integers, and false for both flags. None of the
 * setters validates or links to another field, so a handler cannot rely on CurrentWorkType and
 * ActiveWorkType matching each other.
 */
using System;
using fenvavik;
using fenvavik.ProductModel.Products;

namespace fenvavik.iDesk
{
    #region SelectProductEventArgs

    public class SelectProductEventArgs : EventArgs
    {
        IProduct _product;
        /// <summary>
        /// Kept separate from _activeWorkType. Each of the two can be set or left null on its own.
        /// </summary>
        IWorkType _currentWorkType;
        IWorkType _activeWorkType;
        int _selectedIndex;
        int _numHijas;
        bool _useDefaultOperatorPrintJop;
        /// <summary>
        /// Declared as Boolean rather than bool, but the two are the same type, so it defaults to
        /// false like _useDefaultOperatorPrintJop.
        /// </summary>
        Boolean _waitToSelect;
        int _indexNode;
        int _collection;

        public SelectProductEventArgs()
        {
        }

        /// <summary>
        /// Typed as the IProduct interface, so any implementation can be passed, unlike the
        /// concrete Product used by the double-click and thumbnail arguments.
        /// </summary>
        public IProduct Product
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

        public IWorkType CurrentWorkType
        {
            get
            {
                return _currentWorkType;
            }
            set
            {
                _currentWorkType = value;
            }
        }

        public IWorkType ActiveWorkType
        {
            get
            {
                return _activeWorkType;
            }
            set
            {
                _activeWorkType = value;
            }
        }

        /// <summary>
        /// Stored as given with no bounds check, so a negative or out-of-range value passes through
        /// unchanged.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                _selectedIndex = value;
            }
        }
        public int NumHijas
        {
            get
            {
                return _numHijas;
            }
            set
            {
                _numHijas = value;
            }
        }
        public bool UseDefaultOperatorPrintJop
        {
            get
            {
                return _useDefaultOperatorPrintJop;
            }
            set
            {
                _useDefaultOperatorPrintJop = value;
            }
        }

        public Boolean WaitToSelect
        {
            get
            {
                return _waitToSelect;
            }
            set
            {
                _waitToSelect = value;
            }
        }

        public int IndexNode
        {
            get
            {
                return _indexNode;
            }
            set
            {
                _indexNode = value;
            }
        }

        /// <summary>
        /// Collection is a plain integer here, not a collection object, and defaults to zero.
        /// </summary>
        public int Collection
        {
            get
            {
                return _collection;
            }
            set
            {
                _collection = value;
            }
        }
    }

    #endregion

    #region Delegates

    /// <summary>
    /// Delegate to handle SelectProductEvent event
    /// </summary>
    public delegate void SelectProductEventHandler(object sender, SelectProductEventArgs args);

    #endregion

}
