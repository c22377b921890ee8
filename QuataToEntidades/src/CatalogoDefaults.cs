/*
 * Keeps per-work-type defaults (compression, minimum and maximum DPI, optimize flag) loaded from
 * the local data set's DEFAULT table. Cargar turns each row into a Default through CrearDefault
 * and AgregarDefault, ObtenerDefaultByWorkType looks one up, and Almacenar writes the table back.
 */
using System;
using System.Collections;
using QuataTo.Datos.CapaDatos.Datos_y_Configuracion;
using Fenvavik.StationManager.ProductsConfig;
using QuataTo.Datos;
using QuataTo.Datos.DataSets;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Validacion;


namespace QuataTo.Entidades
{
    public sealed class CatalogoDefaults : CatalogoLocalBase
    {
        /// <summary>
        /// Filled only through AgregarDefault and never cleared, so calling Cargar twice appends a
        /// second copy of every row.
        /// </summary>
        private ArrayList items = new ArrayList();

        public CatalogoDefaults(IContextoTraza traza)
            : base(traza)
        {
        }

        public IList Items
        {
            // The wrapper blocks changes by callers but still shows items added later.
            get { return ArrayList.ReadOnly(this.items); }
        }

        public Default ObtenerDefaultByWorkType(string workType)
        {
            // Used when nothing matches: asking for "PRINT" on an empty catalog returns
            // Default("PRINT", 100, 100, 300, false).
            Default myDefault = new Default(workType, 100, 100, 300, false);

            if (this.items.Count > 0)
            {
                // The loop does not stop at the first hit, so with duplicate work types the last
                // match wins; the comparison ignores case through ToUpper.
                foreach (Default myDefaultAux in this.items)
                {
                    if (myDefaultAux.WorkType != null && myDefaultAux.WorkType.ToUpper() == workType.ToUpper())
                        myDefault = myDefaultAux;
                }
            }

            return myDefault;
        }

        public override void Cargar(string carpetaDataSet, DSLocal dataSetLocal)
        {
            try
            {
                // If any step throws, the exception is discarded and the catalog keeps whatever
                // items were added before it.
                this.EstablecerDataSet(carpetaDataSet, dataSetLocal);
                this.CargarTabla(dataSetLocal.DEFAULT.TableName);
                //Cargo los datos necesarios
                this.CargarDefault(dataSetLocal);
            }
            catch 
            {
                
            }
        }

        public override void Almacenar()
        {
            this.AlmacenarTabla(this.DataSetLocal.DEFAULT.TableName);
        }

        #region Métodos privados

        private void CargarDefault(DSLocal dataSet)
        {
            if (dataSet == null)
                throw new ArgumentNullException("dataSet");

            foreach (DSLocal.DEFAULTRow registro in dataSet.DEFAULT.Rows)
            {
                this.AgregarDefault(this.CrearDefault(registro));
            }
        }

        private Default CrearDefault(DSLocal.DEFAULTRow registro)
        {
            // The fallback values given to LectorValor are the same as those of the Default built
            // in ObtenerDefaultByWorkType.
            return new Default(
                LectorValor.LeerS(registro.WORKTYPE, string.Empty),
                LectorValor.LeerI(registro.COMPRESION, 100),
                LectorValor.LeerI(registro.DPIMINIMO, 100),
                LectorValor.LeerI(registro.DPIMAXIMO, 300),
                LectorValor.LeerB(registro.OPTIMIZAR, false));
        }

        private void AgregarDefault(Default myDefault)
        {
            if (myDefault == null)
                throw new ArgumentNullException("myDefault");

            this.items.Add(myDefault);
        }
        #endregion
    }
}
