/*
 * Holds one batch type definition: id, layout id, name, minimum and maximum values, multiple and
 * an automatic flag. ConfigBatchType fills instances from table rows and merges them keyed by
 * IdBatchType. ToString returns the name so lists can display it.
 */
using System;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    [Serializable()]
    public class BatchType
    {
        private int _iIdBatchType;
        private int _iIdLayout;
        private string _sNombre;
        private int _iValorMinimo;
        private int _iValorMaximo;
        private int _iMultiplo;
        /// <summary>
        /// Stays false unless a row or caller sets it; ConfigBatchType parses it from the
        /// BatchAutomatic column.
        /// </summary>
        private bool _Automatic = false;

        /// <summary>
        /// Merge key in ConfigBatchType: two entries with the same id in one array make its Merge
        /// fail.
        /// </summary>
        public int IdBatchType {
            get {
                return _iIdBatchType;
            }
            set {
                _iIdBatchType = value;
            }
        }

        public int IdLayout
        {
            get
            {
                return _iIdLayout;
            }
            set
            {
                _iIdLayout = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _sNombre;
            }
            set
            {
                _sNombre = value;
            }
        }

        public int ValorMinimo
        {
            get
            {
                return _iValorMinimo;
            }
            set
            {
                _iValorMinimo = value;
            }
        }

        public int ValorMaximo
        {
            get
            {
                return _iValorMaximo;
            }
            set
            {
                _iValorMaximo = value;
            }
        }

        public int Multiplo
        {
            get
            {
                return _iMultiplo;
            }
            set
            {
                _iMultiplo = value;
            }
        }

        public bool Automatic
        {
            get
            {
                return _Automatic;
            }
            set
            {
                _Automatic = value;
            }
        }

        /// <summary>
        /// Returns null when Nombre has never been set.
        /// </summary>
        public override string ToString()
        {
            return _sNombre;
        }
    }
}
