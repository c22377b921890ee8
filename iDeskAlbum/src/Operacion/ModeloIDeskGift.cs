/*
 * Supplies the gift-product data model. Questions about the order, its jobs, the photo catalog and
 * the save, load, catalog and output folders are answered from the iDeskGiftControler passed in,
 * which must not be null. Products come from a ListaProductosIDeskGift built over this model,
 * after the product folder is set to the directory holding the gift template, and layout uses a
 * MaquetadorGIFT. Pre-flight settings are read from the owning AplicacionIDeskGift's appearance.
 * The model always reports a new job, never one being edited, and autosave is off.
 */
using System;
using fenvavik.iDesk;
using PhotoProducts.Albums;
using fenvavik.OrderModel;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;

using Fenvavik.ImageAlbum;
using Fenvavik.Util.Traza;
using System.IO;
using Fenvavik.IOF;

namespace iDeskAlbum.Operacion
{
	public sealed class ModeloIDeskGift : Modelo
	{				
		private iDeskGiftControler deskController;
		private ListaProductosIDeskGift deskProductList;

		public ModeloIDeskGift(IContextoTraza traza,
			iDeskGiftControler deskController) : base(traza)
		{
			if (deskController == null)
			{
				throw new ArgumentNullException("deskController");
			}
			this.deskController = deskController;
		}

		public iDeskGiftControler DeskController
		{
			get
			{
				return this.deskController;
			}
		}
		
		public override fenvavik.OrderModel.Order ObtenerOrder()
		{
			return this.deskController.Order;
		}

        /// <summary>
        /// Linear scan of the order's job list: the first job whose JobID matches is returned, or
        /// null when none matches.
        /// </summary>
        public override fenvavik.OrderModel.Job ObtenerJob(ulong jobId)
        {
            foreach (fenvavik.OrderModel.Job job in this.deskController.Order.JobList)
            {
                if (job.JobID == jobId)
                {
                    return job;
                }
            }
            return null;
        }

		public override Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[] ObtenerCatalogoFotos()
		{
			return this.deskController.Catalog;
		}

        public override void ObtenerInformacionPedido()
        {
            Traza.RegistrarSucesoF(AmbitoTraza.DESARROLLO, "WorkPath [{0}]", deskController.WorkPath);
            Traza.RegistrarSucesoF(AmbitoTraza.DESARROLLO, "LoadPath [{0}]", deskController.LoadPath);
            Traza.RegistrarSucesoF(AmbitoTraza.DESARROLLO, "SavePath [{0}]", deskController.SavePath);
        }

		protected override ListaProductos ObtenerListaProductos() 
		{
			// Sets the inherited carpetaProductos to the gift template's folder before the product
			// list is built, so the list can use it. For example, a template at C:\g\mug.xml gives
			// C:\g.
			this.carpetaProductos = Path.GetDirectoryName(deskController.Gift.Path);
			this.deskProductList = new ListaProductosIDeskGift(this);
			return this.deskProductList;
		}

		protected override string ObtenerUbicacionPlantillaPredeterminada()
		{
			// With no gift set, the default template location is an empty string rather than an
			// exception.
			return deskController.Gift != null ? deskController.Gift.Path : string.Empty;
		}
		
		public override string ObtenerUbicacionCarpetaGuardar()
		{
			return ( deskController.SavePath.Length > 0 ) ? deskController.SavePath : string.Empty;
		}

		public override string ObtenerUbicacionCarpetaCatalogo()
		{
            // An empty CatalogPath is only logged; the empty value is still returned to the
            // caller.
            if (deskController.CatalogPath.Length < 1)
            {
                Traza.RegistrarErrorF(AmbitoTraza.DESARROLLO, "The CatalogPath variable is empty");
            }
			return deskController.CatalogPath;
		}

		public override string ObtenerUbicacionCarpetaCargar()
		{
            // An empty LoadPath, or one naming a folder that doesn't exist, yields an empty
            // string; only the missing-folder case is logged.
            if (this.deskController.LoadPath.Length < 1) return string.Empty;
            if (Directory.Exists(this.deskController.LoadPath) == false)
            {
                Traza.RegistrarErrorF(AmbitoTraza.DESARROLLO, "The LoadPath folder does not exists [{0}]", this.deskController.LoadPath);
                return string.Empty;
            }
            return this.deskController.LoadPath;
        }

		public override string ObtenerUbicacionCarpetaSalida()
		{
			try
			{
				string ioffolder = deskController.Order.IOFPath;
				// A null IOFPath is turned into an exception so it goes through the same catch as
				// a failure reading Order. It is logged under CONTROLADOR and rethrown with its
				// stack trace kept by the bare throw.
				if (ioffolder == null)
				{
					throw new ArgumentNullException("Order.IOFPath");
				}
                return ioffolder;
            }
			catch (Exception ex)
			{
				Traza.RegistrarErrorF(AmbitoTraza.CONTROLADOR, "Imposible acceder a la carpeta de salida. {0}", ex.Message);
				throw;
			}
		}
		protected override Maquetador CrearMaquetador(ModalidadMaquetacion modalidadMaquetacion)
		{
			return new MaquetadorGIFT(Traza); 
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
            // The application is cast through object to AplicacionIDeskGift; if the model belongs
            // to another application type, this cast throws InvalidCastException.
            AplicacionIDeskGift aplicacion = ((AplicacionIDeskGift)((object)ObtenerAplicacion()));
            return aplicacion.DeskAppearance.PreFlightExePath;
        }

        protected override string ObtenerNivelPreFlight() 
        {
            AplicacionIDeskGift aplicacion = ((AplicacionIDeskGift)((object)ObtenerAplicacion()));
            return aplicacion.DeskAppearance.PreFlightLevel;
        }
        
        protected override bool EsPreFlightHabilitado() 
        {
            AplicacionIDeskGift aplicacion = ((AplicacionIDeskGift)((object)ObtenerAplicacion()));
            // The match ignores case and runs after trimming, so " TRUE " enables pre-flight while
            // "yes" or "1" do not.
            return String.Compare(aplicacion.DeskAppearance.PreFlightEnabled.Trim(), "true", true) == 0;
        }

		public override bool EsNuevoJob()
		{
			return true;
		}

		public override bool ObtenerJobIdEnEdicion(out ulong jobId)
		{
			// Reports that no job is being edited and sets jobId to JobIOF.IdNulo, which fits
			// EsNuevoJob always returning true.
			jobId = JobIOF.IdNulo;
			return false;
        }
    }
}
