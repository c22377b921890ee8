/*
 * Exposes an album-editing model whose order, jobs, photo catalog, folder paths, autosave flag and
 * pre-flight settings all come from an iDeskAlbumControler or from the application's
 * DeskAppearance. The controller is fixed at construction, and every query reads it live rather
 * than caching it. Folder getters differ on bad input: some return an empty string, the catalog
 * getter only logs, and the output getter logs and rethrows. The edit job id is parsed from the
 * controller's text, and the sentinel JobIOF.IdNulo marks a new job.
 */
namespace iDeskAlbum.Operacion
{
  using System;
  using System.IO;
  using System.Globalization;

  using Fenvavik.Util.Traza;
  using Fenvavik.IOF;
  using Fenvavik.ImageAlbum;
  using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
  using Fenvavik.ImageAlbum.Productos;
  using Fenvavik.ImageAlbum.Composicion;

  using fenvavik.iDesk;
  using PhotoProducts.Albums;
  using fenvavik.OrderModel;

  public sealed class ModeloIDeskAlbum : Modelo
  {
    #region CAMPOS

    /// <summary>
    /// Set once in the constructor and never null afterwards, so the members below dereference it
    /// without checks.
    /// </summary>
    private iDeskAlbumControler deskController;

    /// <summary>
    /// Rebuilt on each call to ObtenerListaProductos, which replaces any earlier list.
    /// </summary>
    private ListaProductosIDeskAlbum deskProductList;

    #endregion

    #region CONSTRUCTORES

    /// <summary>Inicializa una nueva instancia de la clase <see cref="ModeloIDeskAlbum"/>.</summary>
    public ModeloIDeskAlbum(IContextoTraza traza, iDeskAlbumControler deskController)
      : base(traza)
    {
      if (deskController == null)
      {
        throw new ArgumentNullException("deskController");
      }

      this.deskController = deskController;
    }

    #endregion
       

    #region PROPIEDADES

    public iDeskAlbumControler DeskController
    {
      get { return this.deskController; }
    }

    #endregion

    #region OBTENCION DE INFORMACION

    public override Order ObtenerOrder()
    {
      return this.deskController.Order;
    }

    /// <summary>
    /// Scans Order.JobList linearly and returns the first job whose JobID matches; if, say, jobId 7
    /// is not present, the loop ends and null is returned.
    /// </summary>
    public override Job ObtenerJob(ulong jobId)
    {
      foreach (Job job in this.deskController.Order.JobList)
      {
        if (job.JobID == jobId)
        {
          return job;
        }
      }

      // job no encontrado
      return null;
    }
       
    /// <see cref="Modelo.ObtenerInformacionPedido"/>
    public override void ObtenerInformacionPedido()
    {
      base.Traza.RegistrarSucesoF(AmbitoTraza.Infraestructura, "WorkPath [{0}]", this.deskController.WorkPath);
      base.Traza.RegistrarSucesoF(AmbitoTraza.Infraestructura, "LoadPath [{0}]", this.deskController.LoadPath);
      base.Traza.RegistrarSucesoF(AmbitoTraza.Infraestructura, "SavePath [{0}]", this.deskController.SavePath);      
    }

    public override InfoPicture[] ObtenerCatalogoFotos()
    {
      return this.deskController.Catalog;
    }

    protected override ListaProductos ObtenerListaProductos()
    {
      // La carpeta de productos coincidirá con la carpeta donde esté el álbum actual
      this.carpetaProductos = Path.GetDirectoryName(this.deskController.Album.Path);
      this.deskProductList = new ListaProductosIDeskAlbum(this);
      return this.deskProductList;
    }

    protected override string ObtenerUbicacionPlantillaPredeterminada()
    {
      // With no album loaded, an empty string is returned instead of a path.
      if(null == this.deskController.Album)
      {
        return string.Empty;
      }
      return this.deskController.Album.Path;
    }

    public override string ObtenerUbicacionCarpetaGuardar()
    {
      if (this.deskController.SavePath.Length < 1)
      {
        return string.Empty;
      }
      return this.deskController.SavePath;
    }

    public override string ObtenerUbicacionCarpetaCatalogo()
    {
      // Unlike the save and load getters, an empty catalog path is only logged and is still
      // returned to the caller.
      if (this.deskController.CatalogPath.Length < 1)
      {        
        base.Traza.RegistrarErrorF(AmbitoTraza.Infraestructura, "The CatalogPath variable is empty");
      }
      return this.deskController.CatalogPath;
    }

    public override string ObtenerUbicacionCarpetaCargar()
    {
      if (this.deskController.LoadPath.Length < 1)
      {
        return string.Empty;
      }

      // A configured folder that does not exist on disk is logged and then handled like an unset
      // one, by returning an empty string.
      if (!Directory.Exists(this.deskController.LoadPath))
      {        
        base.Traza.RegistrarErrorF(AmbitoTraza.Infraestructura, "The LoadPath folder does not exists [{0}]", this.deskController.LoadPath);
        return string.Empty;
      }

      return this.deskController.LoadPath;
    }

    public override string ObtenerUbicacionCarpetaSalida()
    {
      try
      {
        // A null IOFPath becomes an exception so the catch below logs it under the output scope
        // before rethrowing to the caller.
        if (this.deskController.Order.IOFPath == null)
        {
          throw new ArgumentNullException("Order.IOFPath");
        }

        return this.deskController.Order.IOFPath;
      }
      catch (Exception ex)
      {
        base.Traza.RegistrarErrorF(AmbitoTraza.Salida, "Imposible acceder a la carpeta de salida. {0}", ex.Message);
        throw;
      }
    }
    
    #endregion

    #region CARGA DE HOJAS

    protected override Maquetador CrearMaquetador(ModalidadMaquetacion modalidadMaquetacion)
    {
      Maquetador maquetador;

      // Manual mode and any unlisted mode share this branch; calendar templates get the calendar
      // layout, and every other template gets the album one.
      switch (modalidadMaquetacion)
      {
        case ModalidadMaquetacion.ModalidadManual:
        default:
          {
            if (this.Album.ObtenerSumario().TipoPlantilla == Fenvavik.ImageAlbum.TipoPlantillaAlbum.Calendario)
            {
              maquetador = new MaquetadorManualCalendario(base.Traza);
            }
            else
            {
              maquetador = new MaquetadorALBUMManual(base.Traza);
            }
            break;
          }

        case ModalidadMaquetacion.ModalidadWizard:
          {
            SumarioAlbum album = this.Album.ObtenerSumario();
            TipoModoTrabajo modoTrabajo = album.ModoTrabajo;

            // Every ordering value, 2D, 3D or any other, builds a MaquetadorWizard that receives
            // the ordering type.
            switch (this.tipoordenacion)
            {
              case TipoOrdenacionFotos.Ordenacion2D:
              case TipoOrdenacionFotos.Ordenacion3D:
                maquetador = new MaquetadorWizard(base.Traza, this.tipoordenacion);
                break;

              default:
                maquetador = new MaquetadorWizard(base.Traza, this.tipoordenacion);
                break;
            }

            break;
          }
      }

      return maquetador;
    }

    #endregion

    public override bool EsModoAutoSave
    {
      get { return this.deskController.EnableAutoSave; }
    }
       
    #region Pre-Flight

    protected override string ObtenerUbicacionExePreFlight() 
    { 
      return ((AplicacionIDeskAlbum) this.ObtenerAplicacion()).DeskAppearance.PreFlightExePath; 
    }

    protected override string ObtenerNivelPreFlight()
    {
      return ((AplicacionIDeskAlbum)this.ObtenerAplicacion()).DeskAppearance.PreFlightLevel; 
    }

    protected override bool EsPreFlightHabilitado()
    {
      string habilitado = ((AplicacionIDeskAlbum)this.ObtenerAplicacion()).DeskAppearance.PreFlightEnabled;
      // Trims the setting and compares it with "True" ignoring case, so " TRUE " enables
      // pre-flight, while "yes" or "1" leave it disabled.
      return 0 == string.Compare(habilitado.Trim(), Boolean.TrueString, true);
    }
    
    #endregion

    private ulong LeerEditJobId()
    {
      ulong id;
      // Examples: "42" yields 42; "abc" cannot be converted, so it is logged and yields IdNulo;
      // blank or whitespace-only text yields IdNulo without logging.
      string idString = this.deskController.EditJobId.Trim();
      if (idString.Length > 0)
      {
        try
        {
          id = Convert.ToUInt64(idString, CultureInfo.InvariantCulture);                    
        }
        catch
        {
          base.Traza.RegistrarErrorF(AmbitoTraza.Infraestructura, "Invalid job id [{0}]", idString);
          id = JobIOF.IdNulo;
        }
      }
      else
      {
        return JobIOF.IdNulo;
      }

      return id;
    }

    public override bool EsNuevoJob()
    {
      // A job counts as new exactly when no valid edit id was given.
      return JobIOF.IdNulo == this.LeerEditJobId();
    }

    public override bool ObtenerJobIdEnEdicion(out ulong jobId)
    {            
      // The out value is always assigned, even when the method returns false, in which case it
      // holds IdNulo.
      jobId = this.LeerEditJobId();

      // job existente en edición?
      return JobIOF.IdNulo != jobId;
    }
  }
}
