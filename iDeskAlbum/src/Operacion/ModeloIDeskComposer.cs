/*
 * Adapts an iDeskComposerControler to the Modelo base class. Each override reads the order, jobs,
 * photo catalog, folder paths or composition from the controller given to the constructor.
 * Building the product list also sets the inherited carpetaProductos to the composition's folder.
 * Pre-flight settings come from the DeskAppearance of the running application, cast to
 * AplicacionIDeskComposer. Sessions are reported as a new job with no job being edited.
 */
using System;
using System.Windows.Forms;
using System.IO;

using fenvavik.OrderModel;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;

namespace iDeskAlbum.Operacion
{
	public sealed class ModeloIDeskComposer : Modelo
	{
		#region Constructores

        /// <summary>
        /// A null controller is rejected here, so the members below dereference deskController
        /// without checking it.
        /// </summary>
        public ModeloIDeskComposer(Fenvavik.Util.Traza.IContextoTraza traza, PhotoProducts.Albums.iDeskComposerControler deskController)
            : base(traza)
		{
			if (deskController == null)
				throw new ArgumentNullException("deskController");

			this.deskController = deskController;
		}

		#endregion

		#region Variables Locales

        PhotoProducts.Albums.iDeskComposerControler deskController;
        ListaProductosIDeskComposer deskProductList;

		#endregion
	
		#region Propiedades

        public PhotoProducts.Albums.iDeskComposerControler DeskController
		{
			get
			{
				return deskController;
			}
		}		
		
		#endregion

        #region Metodos Sobrecargados MOCadenaEspera

        public override fenvavik.OrderModel.Order ObtenerOrder()
        {
            return deskController.Order;
        }

        /// <summary>
        /// Scans Order.JobList in order and returns the first job whose JobID matches; for jobs 3
        /// and 7, asking for 5 returns null.
        /// </summary>
        public override Job ObtenerJob(ulong jobId)
        {
            foreach (Job individual in deskController.Order.JobList)
            {
                if (individual.JobID == jobId)
                    return individual;
            }
            return null;
        }

        public override Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[] ObtenerCatalogoFotos()
        {
            return deskController.Catalog;
        }

		public override void ObtenerInformacionPedido()
		{
            Traza.RegistrarSucesoF(Fenvavik.Util.Traza.AmbitoTraza.UExterna, "WorkPath [{0}]", deskController.WorkPath);
            Traza.RegistrarSucesoF(Fenvavik.Util.Traza.AmbitoTraza.UExterna, "LoadPath [{0}]", deskController.LoadPath);
            Traza.RegistrarSucesoF(Fenvavik.Util.Traza.AmbitoTraza.UExterna, "SavePath [{0}]", deskController.SavePath);
		}

		protected override ListaProductos ObtenerListaProductos()
		{
			// Takes the folder part of the composition path, so a composition at C:\a\b.xml gives
			// C:\a as the products folder.
			carpetaProductos = Path.GetDirectoryName(deskController.Composition.Path);
            // The list is built over this model and kept in deskProductList as well as returned.
            deskProductList = new ListaProductosIDeskComposer(this);
			return deskProductList;
		}

		protected override string ObtenerUbicacionPlantillaPredeterminada()
		{
            if (null == deskController.Composition)
                return string.Empty;
            return deskController.Composition.Path;
		}

		public override string ObtenerUbicacionCarpetaGuardar()
		{
            // An empty save path becomes string.Empty; unlike the load path, it is not checked on
            // disk.
            if (deskController.SavePath.Length < 1)
                return string.Empty;
            return deskController.SavePath;
		}
  
		public override string ObtenerUbicacionCarpetaCatalogo()
		{
            // An empty catalog path is only logged, and the empty value is still returned.
            if (deskController.CatalogPath.Length < 1)
                Traza.RegistrarErrorF(Fenvavik.Util.Traza.AmbitoTraza.UExterna, "The CatalogPath variable is empty");

            return deskController.CatalogPath;
		}
  
		public override string ObtenerUbicacionCarpetaCargar()
		{
            if (deskController.LoadPath.Length < 1)
                return string.Empty;
            // A load path that is set but missing on disk is logged and replaced by string.Empty.
            if (!Directory.Exists(deskController.LoadPath))
            {
                Traza.RegistrarErrorF(Fenvavik.Util.Traza.AmbitoTraza.UExterna, "The LoadPath folder does not exists [{0}]", deskController.LoadPath);
                return string.Empty;
            }
            return deskController.LoadPath;
		}

		public override string ObtenerUbicacionCarpetaSalida()
		{
			try
			{
                // A null IOFPath is turned into an exception so that it is logged like any other
                // access failure; the bare throw rethrows it with its original stack.
                string ubicacion = deskController.Order.IOFPath;
                if (null == ubicacion)
                    throw new ArgumentNullException("Order.IOFPath");
				return ubicacion;
			}
			catch (Exception ex)
			{
				Traza.RegistrarErrorF(Fenvavik.Util.Traza.AmbitoTraza.Negocio, "Imposible acceder a la carpeta de salida. {0}", ex.Message);
				throw;
			}
		}

		protected override Maquetador CrearMaquetador(ModalidadMaquetacion modalidadMaquetacion)
		{
			Fenvavik.Util.Traza.IContextoTraza alcanceTraza = Traza;

			// The requested layout mode is ignored, and a COMPOSITION layout builder using this
			// model's trace context is always returned.
			return new MaquetadorCOMPOSITION(alcanceTraza);
		}
	
		public override bool EsModoAutoSave
		{
			get
			{
				return false;
			}
		}

        protected override string ObtenerUbicacionExePreFlight()
        {
            return ((AplicacionIDeskComposer)ObtenerAplicacion()).DeskAppearance.PreFlightExePath;
        }

        protected override string ObtenerNivelPreFlight()
        {
            return ((AplicacionIDeskComposer)ObtenerAplicacion()).DeskAppearance.PreFlightLevel;
        }

        protected override bool EsPreFlightHabilitado()
        {
            // Trims the setting and compares it with "true" ignoring case, so " TRUE " enables
            // pre-flight while "yes" or "1" does not.
            return 0 == String.Compare(((AplicacionIDeskComposer)ObtenerAplicacion()).DeskAppearance.PreFlightEnabled.Trim(), "true", true);
        }

        #endregion

        #region Nuevo MOCadenaEspera

        #region Sesion

        public override bool EsNuevoJob()
        {
            //Siempre se abre una nueva composición y no edición de composiciones previas.
            return true;
        }

        /// <summary>
        /// Sets jobId to JobIOF.IdNulo and returns false, because no existing job is opened for
        /// editing.
        /// </summary>
        public override bool ObtenerJobIdEnEdicion(out ulong jobId)
        {
            jobId = Fenvavik.IOF.JobIOF.IdNulo;
            return false;
        }

        #endregion

        #endregion
    }
}
