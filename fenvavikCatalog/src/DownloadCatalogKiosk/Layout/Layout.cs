/*
 * Holds the settings of one batch type: its id, the id of its layout, a name, a minimum and
 * maximum value, a multiple and an automatic flag. Each value sits behind a plain get/set
 * property, and ToString returns the name, so controls that show objects through ToString display
 * it.
 */
using System;
using BDProductManager;
using Infragistics.Win.Layout;


namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    /// <summary>
    /// Runtime serialization stores the fields, so renaming a private field changes the serialized
    /// form.
    /// </summary>
    [Serializable]
    public class BatchType
    {
        /// <summary>
        /// Starts false; the other fields keep their defaults of 0 or null.
        /// </summary>
        private bool _Automatic = false;
        private int _iIdBatchType;
        private int _iIdLayout;
        private string _sNombre;
        private int _iValorMinimo;

        public int IdBatchType
        {
            get { return _iIdBatchType; }
            set { _iIdBatchType = value; }
        }
        public int IdLayout
        {
            get { return _iIdLayout; }
            set { _iIdLayout = value; }
        }
        public string Nombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }
        /// <summary>
        /// No setter compares minimum, maximum and multiple; any int is stored as given.
        /// </summary>
        public int ValorMinimo
        {
            get { return _iValorMinimo; }
            set { _iValorMinimo = value; }
        }
        private int _iValorMaximo;
        public int ValorMaximo
        {
            get { return _iValorMaximo; }
            set { _iValorMaximo = value; }
        }
        private int _iMultiplo;
        public int Multiplo
        {
            get { return _iMultiplo; }
            set { _iMultiplo = value; }
        }

        public bool Automatic
        {
            get { return _Automatic; }
            set { _Automatic = value; }
        }

        /// <summary>
        /// Returns null when Nombre was never set.
        /// </summary>
        public override string ToString()
        {
            return _sNombre;
        }
    }
}
