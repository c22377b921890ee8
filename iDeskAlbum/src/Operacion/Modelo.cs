/*
 * Holds the state of one album order session and drives it from start to finish.
 * PrepararComponentes creates the storage managers, catalogs and processors, and later calls reuse
 * them. AbrirAlbum or CargarPedido then builds an album and its composition on those components,
 * and ComponerAlbum lays out its pages. GuardarPedido writes the order folder, and ProducirPedido
 * renders the job inside an order transaction, which is committed right away or left open for
 * EfectuarPreflight to commit or abort. Subclasses supply folder locations, the product list,
 * order and job data, preflight settings and the page layout engine. Two edit sessions (advanced
 * edit and red eyes) snapshot an image's adjustment and later write it back.
 */
using System;
using System.Drawing;
using System.IO;
using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Configuracion;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Catalogacion.Albumes;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Exportacion;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.PreFlight;
using Fenvavik.IOF;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Ajustes;

namespace iDeskAlbum.Operacion
{
  /// <summary>
  /// Owns the lifecycle of every shared component. PrepararComponentes must have run before any
  /// method that loads, closes, saves or produces, because those use the storage managers and
  /// processors without checking for null.
  /// </summary>
  public abstract class Modelo : ModeloBase
  {
    /// <summary>
    /// Replaced together with composicionAlbum: CerrarComposicion disposes and nulls both, and each
    /// load path sets them again.
    /// </summary>
    private Album album;
    private ComposicionAlbum composicionAlbum;
    private GestorAlmacenamientoAlbum gestorAlmacenamientoAlbum;
    /// <summary>
    /// Created once in PrepararComponentes. CerrarComposicion calls CerrarAlbum on it without a
    /// null check, so closing before the components exist throws.
    /// </summary>
    private IAlmacenamientoAlbum almacenamientoAlbum;
    private CatalogoAlbumes catalogoAlbumes;
    /// <summary>
    /// Created on first preparation and afterwards only emptied by PrepararCatalogoImagenes, so
    /// albums and compositions keep pointing at the same instance until CerrarPedido disposes it.
    /// </summary>
    private CatalogoImagenes catalogoImagenes;
    private GestorAlmacenamientoCatalogo gestorAlmacenamientoCatalogo;
    private CatalogoTexturas catalogoTexturas;
    private CatalogoCliparts catalogoCliparts;
    private CatalogoMascaras catalogoMascaras;
    private DocumentoIOF documentoIOF;
    private IProcesadorImagenesAlbum procesadorImagenes;
    private ProcesadorComposicion procesadorComposicion;
    /// <summary>
    /// Null until CargarListaProductos succeeds. Every product accessor throws
    /// InvalidOperationException while it is null.
    /// </summary>
    protected ListaProductos listaProductos;
    /// <summary>
    /// Set only by PrepararAlbum. CrearComposicion and ComponerAlbum read it, so it must match the
    /// current album.
    /// </summary>
    private Producto producto;

    /// <summary>
    /// Set to true after a successful compose or load. Cleared by GuardarPedido and CerrarPedido.
    /// </summary>
    public bool ExistenCambiosPendientes;

    public bool ContinuandoPedidoAlmacenado;

    public bool PedidoImpreso;

    /// <summary>
    /// The constructor sets this to IDESK, and this class has no setter for it, so EsModoIDesk and
    /// EsModoQuiosco only reflect that constructor value.
    /// </summary>
    private ModoEjecucion modoEjecucion = iDeskAlbum.Operacion.ModoEjecucion.Desconocido;
    /// <summary>
    /// An empty string means no template or order is in use. ExistePedidoACargar stores a folder
    /// here and ExistePlantillaPredeterminada stores a file, and whichever succeeds last wins.
    /// </summary>
    private string ubicacionPlantillaPredeterminada = string.Empty;
    protected string carpetaProductos = string.Empty;

    /// <summary>
    /// Written only through the out parameter of ProcesoPreFlight.Ejecutar. It stays false until a
    /// preflight run reports success.
    /// </summary>
    private bool esPreFlightOk;
    /// <summary>
    /// Empty until ProducirPedido records the spool file. RequierePreflight returns false while
    /// this is empty.
    /// </summary>
    private string ubicacionArchivoSpool = String.Empty;

    /// <summary>
    /// Created for each production run by PrepararTransaccionOrder. It is then confirmed or
    /// aborted, either inside ProducirPedido or later by EfectuarPreflight.
    /// </summary>
    private TransaccionOrder transaccionOrder;

    /// <summary>
    /// These three fields hold the advanced edit state: the image, a duplicate of its adjustment
    /// taken at the start, and the frame. They are all set or all null between
    /// ComenzarEdicionAvanzada and its confirm or cancel.
    /// </summary>
    private ArchivoCatalogoImagenes imagenEdAvanzada;
    private AjusteImagen ajusteImagenEdAvanzada;
    private MarcoConImagen marcoEdAvanzada;
    /// <summary>
    /// A duplicate of the red-eye image's adjustment taken before Restaurar is called on the live
    /// one. Both confirm and cancel copy this duplicate back.
    /// </summary>
    private AjusteImagen ajusteRedEyes;
    private ArchivoCatalogoImagenes imagenRedEyes;

    /// <summary>
    /// Photos are sorted by name until the TipoOrdenacion setter changes it.
    /// </summary>
    protected TipoOrdenacionFotos tipoordenacion = TipoOrdenacionFotos.Nombre;

    public Modelo(IContextoTraza traza)
      : base(traza)
    {
      modoEjecucion = iDeskAlbum.Operacion.ModoEjecucion.IDESK;
    }

    /// <summary>
    /// The "as" cast yields null when the session's application is of another type, and the
    /// configuration and environment accessors below would then throw.
    /// </summary>
    public Aplicacion ObtenerAplicacion()
    {
      return Sesion.Aplicacion as Aplicacion;
    }

    public iDeskAlbum.Configuracion.ConfiguracionAplicacion ObtenerConfiguracion()
    {
      return ObtenerAplicacion().Configuracion;
    }

    public EntornoAplicacion ObtenerEntorno()
    {
      return ObtenerAplicacion().Entorno;
    }

    /// <summary>
    /// Throws instead of returning null, so callers cannot work with products before
    /// CargarListaProductos has succeeded.
    /// </summary>
    public ListaProductos ListaProductos
    {
      get
      {
        if (null == listaProductos)
        {
          throw new InvalidOperationException("Falta cargar lista productos");
        }
        return listaProductos;
      }
    }

    public TipoOrdenacionFotos TipoOrdenacion
    {
      get
      {
        return tipoordenacion;
      }
      set
      {
        tipoordenacion = value;
      }
    }

    public ModoEjecucion ModoEjecucion
    {
      get
      {
        return modoEjecucion;
      }
    }

    public bool EsModoQuiosco
    {
      get
      {
        return (ModoEjecucion.QUIOSCO == modoEjecucion);
      }
    }

    public bool EsModoIDesk
    {
      get
      {
        return (ModoEjecucion.IDESK == modoEjecucion);
      }
    }

    public abstract bool EsModoAutoSave
    {
      get;
    }

    public string UbicacionPlantillaPredeterminada
    {
      get
      {
        return ubicacionPlantillaPredeterminada;
      }
    }

    /// <summary>
    /// Only the length is checked. For example, a stored order folder of length 12 makes this true,
    /// whether it came from a template file or from an order folder.
    /// </summary>
    public bool EsModoPlantillaPredeterminada
    {
      get
      {
        return ubicacionPlantillaPredeterminada.Length > 0;
      }
    }

    public Album Album
    {
      get
      {
        return album;
      }
    }

    public ComposicionAlbum Composicion
    {
      get
      {
        return composicionAlbum;
      }
    }

    public IProcesadorImagenesAlbum ProcesadorImagenes
    {
      get
      {
        return procesadorImagenes;
      }
    }

    public ProcesadorComposicion ProcesadorComposicion
    {
      get
      {
        return procesadorComposicion;
      }
    }

    public GestorAlmacenamientoAlbum GestorAlmacenamientoAlbum
    {
      get
      {
        return gestorAlmacenamientoAlbum;
      }
    }

    public GestorAlmacenamientoCatalogo GestorAlmacenamientoCatalogo
    {
      get
      {
        return gestorAlmacenamientoCatalogo;
      }
    }

    public IAlmacenamientoAlbum AlmacenamientoAlbum
    {
      get
      {
        return almacenamientoAlbum;
      }
    }

    public CatalogoTexturas CatalogoTexturas
    {
      get
      {
        return catalogoTexturas;
      }
    }

    public CatalogoCliparts CatalogoCliparts
    {
      get
      {
        return catalogoCliparts;
      }
    }

    public CatalogoMascaras CatalogoMascaras
    {
      get
      {
        return catalogoMascaras;
      }
    }

    public CatalogoImagenes CatalogoImagenes
    {
      get
      {
        return catalogoImagenes;
      }
    }

    /// <summary>
    /// Becomes false after CerrarPedido, until PrepararComponentes or IniciarPedido creates the
    /// catalog again.
    /// </summary>
    public bool ExisteCatalogoImagenes
    {
      get
      {
        return (null != catalogoImagenes);
      }
    }

    public CatalogoAlbumes CatalogoAlbumes
    {
      get
      {
        return catalogoAlbumes;
      }
    }

    /// <summary>
    /// The setter rejects null, so once a document is assigned it cannot be cleared through this
    /// property.
    /// </summary>
    public DocumentoIOF DocumentoIOF
    {
      get
      {
        return documentoIOF;
      }
      set
      {
        if (null == value)
        {
          throw new System.ArgumentNullException("DocumentoIOF");
        }
        documentoIOF = value;
      }
    }

    public bool ExisteAlbum
    {
      get
      {
        return (null != album);
      }
    }

    public bool ExisteComposicion
    {
      get
      {
        return (null != composicionAlbum);
      }
    }

    /// <summary>
    /// Null text is rejected here, before it reaches the application environment that does the
    /// expansion.
    /// </summary>
    public string ExpandirVariables(string texto)
    {
      if (null == texto)
      {
        throw new System.ArgumentNullException("texto");
      }
      EntornoAplicacion entorno = ObtenerEntorno();
      return entorno.ExpandirVariables(texto);
    }

    /// <summary>
    /// Runs PrepararComponentes at session start, so components exist before any album, order or
    /// production call.
    /// </summary>
    protected override void AlIniciarSesion(ISesionAplicacion sesion)
    {
      Traza.RegistrarSucesoF(
        AmbitoTraza.ModoEjecucion,
        "Run mode is [{0}]",
        modoEjecucion.ToString());

      PrepararComponentes();
    }

    protected override void AlFinalizarSesion()
    {
      CerrarPedido();
    }

    /// <summary>
    /// Tears the session down in a fixed order. The red-eye edit is rolled back first, while the
    /// composition still exists for its cache flush. Each component is disposed inside its own try,
    /// so one failure does not stop the rest. Fields are nulled so that PrepararComponentes
    /// recreates them, and the album and composition are closed last.
    /// </summary>
    public void CerrarPedido()
    {
      try
      {
        CancelarEdicionRedEyes();
      }
      catch (Exception)
      {
      }
      if (null != catalogoImagenes)
      {
        try
        {
          catalogoImagenes.Dispose();
          catalogoImagenes = null;
        }
        catch (Exception)
        {
        }
      }
      // The field is typed as an interface, so it is cast to IDisposable. A failed cast or Dispose
      // is swallowed, and the field then stays set.
      if (null != procesadorImagenes)
      {
        try
        {
          ((IDisposable)procesadorImagenes).Dispose();
          procesadorImagenes = null;
        }
        catch (Exception)
        {
        }
      }
      if (null != catalogoImagenes)
      {
        try
        {
          catalogoImagenes.Dispose();
          catalogoImagenes = null;
        }
        catch (Exception)
        {
        }
      }
      if (null != catalogoTexturas)
      {
        try
        {
          catalogoTexturas.Dispose();
          catalogoTexturas = null;
        }
        catch (Exception)
        {
        }
      }
      if (null != catalogoCliparts)
      {
        try
        {
          catalogoCliparts.Dispose();
          catalogoCliparts = null;
        }
        catch (Exception)
        {
        }
      }
      if (null != catalogoMascaras)
      {
        try
        {
          catalogoMascaras.Dispose();
          catalogoMascaras = null;
        }
        catch (Exception)
        {
        }
      }
      if (null != catalogoAlbumes)
      {
        try
        {
          catalogoAlbumes.Dispose();
          catalogoAlbumes = null;
        }
        catch (Exception)
        {
        }
      }
      if (null != procesadorComposicion)
      {
        try
        {
          procesadorComposicion.Dispose();
          procesadorComposicion = null;
        }
        catch (Exception)
        {
        }
      }
      // The composition is closed after the catalogs and processors are disposed, and its
      // exception is swallowed like the others.
      try
      {
        CerrarComposicion();
      }
      catch (Exception)
      {
      }
      ExistenCambiosPendientes = false;
    }

    /// <summary>
    /// Closes the current composition, reads the album through the storage manager and image
    /// processor, wires the session catalogs into it, and only then builds the composition. When
    /// the load fails, the error is logged and the method returns with no album and no composition,
    /// so callers must check ExisteComposicion.
    /// </summary>
    public void AbrirAlbum(string ubicacion, Producto producto)
    {
      if (null == ubicacion)
      {
        throw new ArgumentNullException("ubicacion");
      }
      if (null == producto)
      {
        throw new ArgumentNullException("producto");
      }
      // Closing first disposes the previous album and composition and closes the stored album,
      // before the new album replaces them.
      CerrarComposicion();
      try
      {
        Album album = gestorAlmacenamientoAlbum.RecuperarAlbum(almacenamientoAlbum, procesadorImagenes, ubicacion);
        PrepararAlbum(album, producto);
        Traza.RegistrarSuceso(AmbitoTraza.Modelo, "Album loaded ok");
      }
      catch (Exception ex)
      {
        Traza.RegistrarError(AmbitoTraza.Fichero, ex.Message);
        // PrepararAlbum may already have stored the new album, so it is disposed again here before
        // returning.
        CerrarComposicion();
        return;
      }
      // Outside the try, so the composition is built only after the album loaded and was prepared
      // without error.
      CrearComposicion();
    }

    /// <summary>
    /// Combines the album and producto fields that PrepararAlbum stored. A failure is logged and
    /// all state is cleared, so ExisteComposicion is false afterwards instead of an exception
    /// reaching the caller.
    /// </summary>
    private void CrearComposicion()
    {
      try
      {
        Traza.RegistrarSuceso(AmbitoTraza.Modelo, "Create customer composition");
        composicionAlbum = new ComposicionAlbum(Traza, album, producto);
      }
      catch (Exception excepcion)
      {
        Traza.RegistrarExcepcion(AmbitoTraza.Modelo, excepcion);
        CerrarComposicion();
      }
    }

    /// <summary>
    /// Shared by AbrirAlbum and CargarComposicion. It stores the product and album and hands the
    /// album the session's image, texture, clipart and mask catalogs, so every album uses the same
    /// catalog instances.
    /// </summary>
    private void PrepararAlbum(Album album, Producto producto)
    {
      if (null == album)
      {
        throw new ArgumentNullException("album");
      }
      if (null == producto)
      {
        throw new ArgumentNullException("producto");
      }
      this.producto = producto;
      this.album = album;
      album.EstablecerCatalogoImagenes(catalogoImagenes);
      album.EstablecerCatalogoTexturas(catalogoTexturas);
      album.EstablecerCatalogoCliparts(catalogoCliparts);
      album.EstablecerCatalogoMascaras(catalogoMascaras);
    }

    /// <summary>
    /// Builds a new compositor on each call, using the translator, the photo assignment flag and
    /// the background opacity percentage. It copies the product's frames-per-sheet limits into the
    /// composition, sets fixed processing values, and asks the subclass for the layout engine. Any
    /// exception, including a missing composition or product, is only logged, and
    /// ExistenCambiosPendientes then keeps its previous value.
    /// </summary>
    public void ComponerAlbum(ModalidadMaquetacion modalidadMaquetacion, bool asignarFotos, float porcentajeOpacidadFondo)
    {
      Traza.RegistrarSuceso(AmbitoTraza.Modelo, "Compose album");
      try
      {
        CompositorComposicion compositor = new CompositorComposicion(
          Traza,
          Sesion.Aplicacion.Traductor,
          asignarFotos,
          porcentajeOpacidadFondo);
        Configuracion.ConfiguracionAplicacion configuracion = ObtenerAplicacion().Configuracion;
        // For example, a product allowing between 1 and 4 frames per sheet gives the composition
        // MarcosMinimoPorHoja 1 and MarcosMaximoPorHoja 4 before layout starts.
        composicionAlbum.MarcosMaximoPorHoja = producto.MarcosPorHojaMaximo;
        composicionAlbum.MarcosMinimoPorHoja = producto.MarcosPorHojaMinimo;
        composicionAlbum.ModoProcesadoAlgoritmo = 3;
        composicionAlbum.NumeroHistogramas = 500;
        Maquetador maquetador = CrearMaquetador(modalidadMaquetacion);
        compositor.ComponerComposicion(album, producto, composicionAlbum, maquetador);
        // Reached only when ComponerComposicion returned without throwing.
        ExistenCambiosPendientes = true;
      }
      catch (Exception ex)
      {
        Traza.RegistrarExcepcion(AmbitoTraza.Modelo, ex);
      }
    }

    /// <summary>
    /// Public and called at the start of every load. Both disposals check for null, so repeated
    /// calls are harmless once almacenamientoAlbum exists. The composition is disposed before the
    /// album it was built on.
    /// </summary>
    public void CerrarComposicion()
    {
      almacenamientoAlbum.CerrarAlbum();
      if (null != composicionAlbum)
      {
        composicionAlbum.Dispose();
        composicionAlbum = null;
      }
      if (null != album)
      {
        album.Dispose();
        album = null;
      }
    }

    /// <summary>
    /// Returns at once when the folder exists, and otherwise creates it, including missing parent
    /// folders. A creation failure is logged and rethrown, so callers stop before writing anything.
    /// </summary>
    private void ComprobarCarpeta(string ubicacionCarpeta)
    {
      if (Directory.Exists(ubicacionCarpeta))
      {
        return;
      }
      try
      {
        Directory.CreateDirectory(ubicacionCarpeta);
      }
      catch (Exception ex)
      {
        Traza.RegistrarError(AmbitoTraza.Fichero, ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Saves only the composition's image catalog into the subclass's save folder, with relative
    /// paths and without thumbnails. Unlike GuardarPedido, this does not create the folder first,
    /// and errors are logged and rethrown.
    /// </summary>
    public void GuardarCatalogoFotos()
    {
      try
      {
        bool incluirMiniaturas = false;
        bool hacerPathsRelativos = true;  // relativos respecto de la carpeta de trabajo
        string ubicacionCarpeta = ObtenerUbicacionCarpetaGuardar();
        gestorAlmacenamientoCatalogo.GuardarCatalogo(composicionAlbum.CatalogoImagenes,
          ubicacionCarpeta, hacerPathsRelativos, incluirMiniaturas);
      }
      catch (Exception ex)
      {
        Traza.RegistrarError(AmbitoTraza.Modelo, ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Makes sure the folder exists, then writes the image catalog and the composition file into
    /// it. The composition file name is the one CargarComposicion reads back. If either write
    /// throws, the exception propagates and ExistenCambiosPendientes stays true.
    /// </summary>
    public void GuardarPedido(string ubicacionCarpeta, bool hacerPathsRelativos)
    {
      if (null == ubicacionCarpeta)
      {
        throw new ArgumentNullException("ubicacionCarpeta");
      }
      ComprobarCarpeta(ubicacionCarpeta);
      bool incluirMiniaturas = false;
      gestorAlmacenamientoCatalogo.GuardarCatalogo(composicionAlbum.CatalogoImagenes,
        ubicacionCarpeta, hacerPathsRelativos, incluirMiniaturas);
      // The name comes from the known album name plus the composition extension, so saving and
      // loading resolve to the same file inside the order folder.
      string ubicArchivo = System.IO.Path.Combine(
        ubicacionCarpeta,
        ArchivosConocidos.album + ArchivosConocidos.ExtensionArchivoComposicion);
      gestorAlmacenamientoAlbum.AlmacenarComposicion(composicionAlbum, almacenamientoAlbum, ubicArchivo);
      ExistenCambiosPendientes = false;
    }

    public void CargarPedido(string ubicacionCarpeta, Producto producto)
    {
      if (null == ubicacionCarpeta)
      {
        throw new System.ArgumentNullException("ubicacionCarpeta");
      }
      if (null == producto)
      {
        throw new ArgumentNullException("producto");
      }
      CargarComposicion(ubicacionCarpeta, producto);
    }

    /// <summary>
    /// Closes the current composition, then recovers the saved one with the session's image catalog
    /// and prepares its pages with the translator. Only after that does it adopt the composition's
    /// own album through PrepararAlbum. Failures are only logged, so callers must check
    /// ExisteComposicion after loading.
    /// </summary>
    private void CargarComposicion(string ubicacionCarpeta, Producto producto)
    {
      if (null == ubicacionCarpeta)
      {
        throw new System.ArgumentNullException("ubicacionCarpeta");
      }
      if (null == producto)
      {
        throw new ArgumentNullException("producto");
      }
      CerrarComposicion();
      string ubicacionArchivo = System.IO.Path.Combine(
        ubicacionCarpeta,
        ArchivosConocidos.album + ArchivosConocidos.ExtensionArchivoComposicion);
      try
      {
        composicionAlbum = gestorAlmacenamientoAlbum.RecuperarComposicion(almacenamientoAlbum, procesadorImagenes, catalogoImagenes, producto, ubicacionArchivo);
        composicionAlbum.PrepararPaginas(Traductor);
        PrepararAlbum(composicionAlbum.Album, producto);
        Traza.RegistrarSuceso(AmbitoTraza.Modelo, "Customer composition loaded ok");
        // A loaded composition is marked as having pending changes, just like a freshly composed
        // one.
        ExistenCambiosPendientes = true;
      }
      catch (Exception ex)
      {
        Traza.RegistrarError(AmbitoTraza.Fichero, ex.Message);
      }
    }


    /// <summary>
    /// A new job gets JobIOF.IdNulo as its id, and its number is the current job count plus one, so
    /// with 3 existing jobs the number is 4. An edited job takes its id from the subclass and looks
    /// its number up in the editor, throwing when the id is not found.
    /// </summary>
    private int DeterminarJobNumber(IEditorIOF editorIOF, out ulong jobId)
    {
      if (EsNuevoJob())
      {
        jobId = JobIOF.IdNulo;
        return editorIOF.Contar_Jobs() + 1;
      }
      else
      {
        ObtenerJobIdEnEdicion(out jobId);
        int jobNumber;
        bool jobEncontrado = editorIOF.Obtener_JobNumber(jobId, out jobNumber);
        if (!jobEncontrado)
        {
          throw new Exception("The specified JobId does not exists");
        }
        return jobNumber;
      }
    }



    /// <summary>
    /// Checks the output folder, works out the job, opens the order transaction, renders the
    /// composition as JPEG through the composition processor, and records the spool file. The
    /// transaction is confirmed at once unless preflight is required. Any failure inside the try
    /// aborts the transaction and rethrows.
    /// </summary>
    public void ProducirPedido()
    {
      // Aunque sale en el log dentro de la producción esta comprobación se hace
      //  también aquí para detectar un problema fácil de resolver que será muy
      //  común: que el usuario no ha configurado correctamente la aplicación.
      string ubicacionSalida = ObtenerUbicacionCarpetaSalida();
      ComprobarCarpeta(ubicacionSalida);

      IEditorIOF editorIOF = ObtenerEditorIOF();

      ulong jobId;
      int jobNumber = DeterminarJobNumber(editorIOF, out jobId);

      // Runs outside the try, so a failure while cleaning the job or reading the order propagates
      // without an abort.
      PrepararTransaccionOrder(editorIOF, jobNumber, jobId, ubicacionSalida);
      try
      {
        ParametrosProduccion parametrosProduccion = new ParametrosProduccion(
          composicionAlbum,
          System.Drawing.Imaging.ImageFormat.Jpeg,
          jobId);

        string prefijoArchivoJob = ComponerPrefijoArchivoJob();
        parametrosProduccion.EstablecerCarpetaSalida(ubicacionSalida, prefijoArchivoJob, jobNumber);
        procesadorComposicion.ProducirPedido(parametrosProduccion, editorIOF);

        // para detectar la ubicación del archivo
        ubicacionArchivoSpool = parametrosProduccion.UbicacionArchivoSpool;

        // When preflight is required the transaction stays open, and EfectuarPreflight later
        // confirms or aborts it.
        if (!RequierePreflight())
        {
          ConfirmarTransaccionOrder();
        }
      }
      catch
      {
        AbortarTransaccionOrder();
        throw;
      }
    }

    /// <summary>
    /// The prefix is the enum name of the order product's WorkTypeIOF, looked up through
    /// ObtenerProductoPedido rather than the composition's product.
    /// </summary>
    private string ComponerPrefijoArchivoJob()
    {
      Producto producto = ObtenerProductoPedido();
      WorkTypeIOF tipoEjemplarOrderNet = producto.WorkTypeIOF;
      string prefijo = tipoEjemplarOrderNet.ToString();
      return prefijo;
    }

    /// <summary>
    /// For an existing job (non-null id), its content in the output folder is emptied before the
    /// new transaction starts. New jobs skip this step. The transaction keeps the order, job number
    /// and output folder.
    /// </summary>
    private void PrepararTransaccionOrder(IEditorIOF editorIOF, int jobNumber, ulong jobId, string carpetaSalida)
    {
      if (JobIOF.IdNulo != jobId)
      {
        Traza.RegistrarSucesoF(AmbitoTraza.Modelo, "Clean existing Job [{0}]", jobNumber);
        editorIOF.Vaciar_Job(jobId, carpetaSalida, true);
      }
      fenvavik.OrderModel.Order order = ObtenerOrder();
      transaccionOrder = new TransaccionOrder(order, jobNumber, carpetaSalida);
    }

    /// <summary>
    /// Confirm and abort both expect PrepararTransaccionOrder to have run in this session.
    /// Otherwise transaccionOrder is null and the call throws.
    /// </summary>
    private void AbortarTransaccionOrder()
    {
      transaccionOrder.Abortar(2);
    }

    private void ConfirmarTransaccionOrder()
    {
      transaccionOrder.Confirmar();
    }

    public string ObtenerUbicacionCarpetaCodecs()
    {
      iDeskAlbum.Configuracion.ConfiguracionAplicacion configuracion = ObtenerConfiguracion();
      return ExpandirVariables(configuracion.CarpetaCodecs);
    }

    /// <summary>
    /// Reuses an existing catalog by emptying it, which keeps the instance already handed to
    /// albums. Otherwise it creates one whose import manager uses the expanded codecs folder.
    /// PrepararComponentes and IniciarPedido both call it, so each new order starts with an empty
    /// catalog.
    /// </summary>
    private void PrepararCatalogoImagenes()
    {
      if (catalogoImagenes != null)
      {
        catalogoImagenes.Vaciar();
      }
      else
      {
        string carpetaCodecs = ObtenerUbicacionCarpetaCodecs();
        catalogoImagenes = new CatalogoImagenes(Traza,
          new GestorImportacionAlbum(
          Traza, carpetaCodecs));
      }
    }

    /// <summary>
    /// There are three outcomes. An empty load location means a new order and returns an empty
    /// string. An existing folder is stored as the template location, which turns
    /// EsModoPlantillaPredeterminada on, and is returned. A missing folder logs an error and
    /// returns an empty string.
    /// </summary>
    public string ExistePedidoACargar()
    {
      string ubicacion = ObtenerUbicacionCarpetaCargar();
      if (ubicacion.Length < 1)
      {
        Traza.RegistrarSuceso(AmbitoTraza.ModoEjecucion, "Start a new order");
        return string.Empty;
      }
      if (Directory.Exists(ubicacion))
      {
        Traza.RegistrarSucesoF(AmbitoTraza.ModoEjecucion, "Continue order [{0}]", ubicacion);
        ubicacionPlantillaPredeterminada = ubicacion;
        return ubicacion;
      }
      Traza.RegistrarErrorF(AmbitoTraza.ModoEjecucion, "Order folder not found [{0}]", ubicacion);
      return string.Empty;
    }

    /// <summary>
    /// Works like ExistePedidoACargar but requires a file. An empty location returns an empty
    /// string without logging, while a missing file is logged as an error.
    /// </summary>
    public string ExistePlantillaPredeterminada()
    {
      string ubicacion = ObtenerUbicacionPlantillaPredeterminada();
      if (ubicacion.Length < 1)
      {
        return string.Empty;
      }
      if (File.Exists(ubicacion))
      {
        ubicacionPlantillaPredeterminada = ubicacion;
        return ubicacion;
      }
      Traza.RegistrarErrorF(AmbitoTraza.ModoEjecucion, "Product template not found [{0}]", ubicacion);
      return string.Empty;
    }

    /// <summary>
    /// Returns null instead of throwing when the summary cannot be read, so callers must check the
    /// result.
    /// </summary>
    public SumarioAlbum CargarSumarioAlbum(string ubicacion)
    {
      if (null == ubicacion)
      {
        throw new ArgumentNullException("ubicacion");
      }
      Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Read album summary [{0}]", ubicacion);
      SumarioAlbum sumarioAlbum;
      try
      {
        sumarioAlbum = gestorAlmacenamientoAlbum.LeerSumarioAlbum(
          almacenamientoAlbum,
          ubicacion);
      }
      catch (Exception ex)
      {
        Traza.RegistrarError(AmbitoTraza.Fichero, ex.Message);
        sumarioAlbum = null;
      }
      return sumarioAlbum;
    }

    public Producto ObtenerProductoPedido()
    {
      if (null == listaProductos)
      {
        throw new InvalidOperationException("Falta cargar lista productos");
      }
      return listaProductos.ObtenerProducto(String.Empty);
    }

    public Producto ObtenerProducto(string codigo)
    {
      if (null == listaProductos)
      {
        throw new InvalidOperationException("Falta cargar lista productos");
      }
      return listaProductos.ObtenerProducto(codigo);
    }

    /// <summary>
    /// Creates only the components that are still null, so calling it again keeps existing
    /// instances. The album storage manager is created before the catalogs because each catalog
    /// constructor receives it. The image catalog is always prepared last, which empties one that
    /// already exists.
    /// </summary>
    public void PrepararComponentes()
    {
      if (null == gestorAlmacenamientoAlbum)
      {
        gestorAlmacenamientoAlbum = new GestorAlmacenamientoAlbum(Traza);
      }
      if (null == almacenamientoAlbum)
      {
        almacenamientoAlbum = new AlmacenamientoAlbumEditable(Traza);
      }
      if (null == gestorAlmacenamientoCatalogo)
      {
        gestorAlmacenamientoCatalogo = new GestorAlmacenamientoCatalogo(Traza);
      }
			// Arrancamos siempre los catalogos, si está vacío no pasa nada y puede recibir foto/simbolo desde Order
      if (null == catalogoAlbumes)
      {
        catalogoAlbumes = new CatalogoAlbumes(Traza, gestorAlmacenamientoAlbum);
      }
      if (null == catalogoTexturas)
      {
        catalogoTexturas = new CatalogoTexturas(Traza, gestorAlmacenamientoAlbum);
      }
      if (null == catalogoCliparts)
      {
        catalogoCliparts = new CatalogoCliparts(Traza, gestorAlmacenamientoAlbum);
      }
      if (null == catalogoMascaras)
      {
        catalogoMascaras = new CatalogoMascaras(Traza, gestorAlmacenamientoAlbum);
      }
      if (null == procesadorImagenes)
      {
        procesadorImagenes = new ProcesadorImagenesAlbumLead(Traza);
      }
      if (null == procesadorComposicion)
      {
        procesadorComposicion = new ProcesadorComposicion(
          Traza,
          new Fenvavik.ImageAlbum.Exportacion.ExportadorImagenesAlbum());
      }
      PrepararCatalogoImagenes();
    }

    /// <summary>
    /// Gives the new order an empty image catalog before the subclass hook runs.
    /// </summary>
    public void IniciarPedido()
    {
      PrepararCatalogoImagenes();
      AlIniciarPedido();
    }

    /// <summary>
    /// Reports failure as false instead of throwing, and listaProductos keeps its previous value
    /// when loading fails.
    /// </summary>
    public bool CargarListaProductos()
    {
      try
      {
        listaProductos = ObtenerListaProductos();
        return true;
      }
      catch (Exception ex)
      {
        Traza.RegistrarError(AmbitoTraza.ModoEjecucion, ex.Message);
        return false;
      }
    }

    protected abstract ListaProductos ObtenerListaProductos();

    public abstract Fenvavik.ImageAlbum.Catalogacion.Imagenes.InfoPicture[] ObtenerCatalogoFotos();

    /// <summary>
    /// Brackets the whole load with IniciarCargaCatalogo and FinalizarCargaCatalogo. The finally
    /// block makes sure loading is finished even when a step throws. The catalog folder is set
    /// first, then the working order's catalog is loaded, then the subclass's external photos.
    /// </summary>
    public void CargarCatalogoImagenes()
    {
      Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Load photos catalog");
      CatalogoImagenes.IniciarCargaCatalogo();
      try
      {
        EstablecerCarpetaCatalogo();
        CargarCatalogoTrabajo();
        CargarCatalogoExterno();
      }
      finally
      {
        CatalogoImagenes.FinalizarCargaCatalogo();
      }
    }

    private void EstablecerCarpetaCatalogo()
    {
      string ubicacionCarpetaCatalogo = ObtenerUbicacionCarpetaCatalogo();
      CatalogoImagenes.UbicacionCarpetaCatalogo = ubicacionCarpetaCatalogo;
      Traza.RegistrarSucesoF(AmbitoTraza.ModoEjecucion, "The photo catalog folder is [{0}]", ubicacionCarpetaCatalogo);
    }

    /// <summary>
    /// Skipped when there is no load folder, which is the same condition under which
    /// ExistePedidoACargar starts a new order.
    /// </summary>
    private void CargarCatalogoTrabajo()
    {
      string ubicacionCarpetaTrabajo = ObtenerUbicacionCarpetaCargar();
      if (ubicacionCarpetaTrabajo.Length < 1)
      {
        return;
      }
      Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Load photo catalog");
      GestorAlmacenamientoCatalogo.CargarCatalogo(CatalogoImagenes, ubicacionCarpetaTrabajo, true);
    }

    /// <summary>
    /// The subclass's external photo list is loaded into the catalog. An empty array returns before
    /// anything is logged or copied.
    /// </summary>
    private void CargarCatalogoExterno()
    {
      InfoPicture[] catalogoFotosExterno = ObtenerCatalogoFotos();
      if (catalogoFotosExterno.Length < 1)
      {
        return;
      }
      Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Load new photo catalog");
      // Es necesario hacer una copia antes de cargar el catálogo para que no
      //  CatalogoImagenes no altere las rutas de los ficheros.
      InfoPicture[] catalogoFotosExterno2 = new InfoPicture[catalogoFotosExterno.Length];
      System.Array.Copy(catalogoFotosExterno, catalogoFotosExterno2, catalogoFotosExterno2.Length);
      CatalogoImagenes.CargarCatalogo(catalogoFotosExterno2, false);
    }

    public string ObtenerUbicacionPlantillas()
    {
      return System.IO.Path.Combine(carpetaProductos, "Plantillas");
    }

    /// <summary>
    /// Returns a new editor bound to this model on every call, so ProducirPedido uses a single
    /// instance for both the job lookup and production.
    /// </summary>
    public IEditorIOF ObtenerEditorIOF()
    {
      return new EditorIOFIDesk(Traza, this);
    }

    protected abstract string ObtenerUbicacionPlantillaPredeterminada();

    public abstract void ObtenerInformacionPedido();

    public abstract string ObtenerUbicacionCarpetaCatalogo();

    public abstract string ObtenerUbicacionCarpetaSalida();

    public abstract string ObtenerUbicacionCarpetaGuardar();

    public abstract string ObtenerUbicacionCarpetaCargar();

    protected abstract Maquetador CrearMaquetador(ModalidadMaquetacion modalidadMaquetacion);

    protected abstract string ObtenerUbicacionExePreFlight();

    protected abstract string ObtenerNivelPreFlight();

    protected abstract bool EsPreFlightHabilitado();

    public abstract fenvavik.OrderModel.Order ObtenerOrder();

    public abstract fenvavik.OrderModel.Job ObtenerJob(ulong jobId);

    public abstract bool EsNuevoJob();

    public abstract bool ObtenerJobIdEnEdicion(out ulong jobId);

    public Fenvavik.ImageAlbum.Catalogacion.Imagenes.ArchivoCatalogoImagenes ImagenEdAvanzada
    {
      get
      {
        return imagenEdAvanzada;
      }
    }

    public bool ExisteImagenEdAvanzada
    {
      get
      {
        return (null != imagenEdAvanzada);
      }
    }

    public Fenvavik.Util.Imagenes.AjusteImagen AjusteImagenEdAvanzada
    {
      get
      {
        return ajusteImagenEdAvanzada;
      }
    }

    /// <summary>
    /// Requires a composition. A frame without an image, or without an image file, returns silently
    /// without starting an edit. The image's current adjustment is duplicated and kept, and the
    /// frame's sepia and gray flags are copied onto the image's own adjustment. Caches are cleared
    /// so that renders use the changed adjustment.
    /// </summary>
    public void ComenzarEdicionAvanzada(MarcoConImagen marco)
    {
      if (null == marco)
      {
        throw new ArgumentNullException("marco");
      }
      if (composicionAlbum == null)
      {
        throw new InvalidOperationException("Falta composición");
      }
      if (!marco.TieneImagen)
      {
        return;
      }
      ArchivoCatalogoImagenes ach = marco.ObtenerArchivoImagen();
      if (ach == null)
      {
        return;
      }
      imagenEdAvanzada = ach;
      ajusteImagenEdAvanzada = ach.Ajuste.Duplicar();
      marcoEdAvanzada = marco;
      AjusteImagen ajusteMarco = marcoEdAvanzada.AjusteImagen;
      ach.Ajuste.Operaciones.TieneSepiaScale = ajusteMarco.Operaciones.TieneSepiaScale;
      ach.Ajuste.Operaciones.TieneGrayScale = ajusteMarco.Operaciones.TieneGrayScale;
      composicionAlbum.GestorImagenesAlbum.VaciarCaches();
    }

    /// <summary>
    /// Clears sepia and gray on the kept duplicate and copies it back into the image. This removes
    /// the frame flags that were copied onto the image when the edit began. All three edit fields
    /// are then reset.
    /// </summary>
    public void CancelarEdicionAvanzada()
    {
      if (imagenEdAvanzada != null)
      {
        ajusteImagenEdAvanzada.Operaciones.TieneSepiaScale = false;
        ajusteImagenEdAvanzada.Operaciones.TieneGrayScale = false;
        imagenEdAvanzada.Ajuste.CopiarDe(ajusteImagenEdAvanzada);
        composicionAlbum.GestorImagenesAlbum.VaciarCaches();
        imagenEdAvanzada = null;
        ajusteImagenEdAvanzada = null;
        marcoEdAvanzada = null;
      }
    }

    /// <summary>
    /// Splits the result: the sepia and gray flags move from the duplicate to the frame's
    /// adjustment, and the rest of the duplicate is copied into the image's adjustment with those
    /// flags cleared.
    /// </summary>
    public void ConfirmarEdicionAvanzada()
    {
      if (imagenEdAvanzada != null)
      {
        // Mover los efectos sepia y escala a gris a los ajustes de la  imagen en si
        AjusteImagen ajusteMarco = marcoEdAvanzada.AjusteImagen;
        ajusteMarco.Operaciones.TieneSepiaScale = ajusteImagenEdAvanzada.Operaciones.TieneSepiaScale;
        ajusteImagenEdAvanzada.Operaciones.TieneSepiaScale = false;
        ajusteMarco.Operaciones.TieneGrayScale = ajusteImagenEdAvanzada.Operaciones.TieneGrayScale;
        ajusteImagenEdAvanzada.Operaciones.TieneGrayScale = false;
        imagenEdAvanzada.Ajuste.CopiarDe(ajusteImagenEdAvanzada);
        composicionAlbum.GestorImagenesAlbum.VaciarCaches();
        imagenEdAvanzada = null;
        ajusteImagenEdAvanzada = null;
        marcoEdAvanzada = null;
      }
    }

    public Fenvavik.ImageAlbum.Catalogacion.Imagenes.ArchivoCatalogoImagenes ImagenRedEyes
    {
      get
      {
        return imagenRedEyes;
      }
    }

    public Fenvavik.Util.Imagenes.AjusteImagen AjusteImagenRedEyes
    {
      get
      {
        return ajusteRedEyes;
      }
    }

    public bool ExisteImagenRedEyes
    {
      get
      {
        return (null != imagenRedEyes);
      }
    }

    /// <summary>
    /// The adjustment is duplicated before Restaurar is called on the live one, so confirm and
    /// cancel can both copy the original values back. A composition is required because its caches
    /// are cleared.
    /// </summary>
    public void ComenzarEdicionRedEyes(ArchivoCatalogoImagenes imagenRedEyes)
    {
      if (null == imagenRedEyes)
      {
        throw new ArgumentNullException("imagenRedEyes");
      }
      if (composicionAlbum == null)
      {
        throw new InvalidOperationException("Falta composición");
      }
      this.imagenRedEyes = imagenRedEyes;
      ajusteRedEyes = imagenRedEyes.Ajuste.Duplicar();
      this.imagenRedEyes.Ajuste.Restaurar();
      composicionAlbum.GestorImagenesAlbum.VaciarCaches();
    }

    /// <summary>
    /// First copies the kept adjustment back into the image. Red-eye regions are then set for the
    /// frame size only when there is at least one region and both dimensions are positive;
    /// otherwise red-eye correction is removed. For example, a Size of 0 by 100 with two regions
    /// calls QuitarRedEyes.
    /// </summary>
    public void ConfirmarEdicionRedEyes(Size marco, Rectangle[] regiones)
    {
      if (null == regiones)
      {
        throw new ArgumentNullException("regiones");
      }
      if (imagenRedEyes == null)
      {
        return;
      }
      imagenRedEyes.Ajuste.CopiarDe(ajusteRedEyes);
      OpsAjusteImagen operaciones = imagenRedEyes.Ajuste.Operaciones;

      if (regiones.Length > 0 && marco.Width > 0 && marco.Height > 0)
      {
        operaciones.AjusteRedEyes.Establecer(marco, regiones);
      }
      else
      {
        operaciones.QuitarRedEyes();
      }
      composicionAlbum.GestorImagenesAlbum.VaciarCaches();
      imagenRedEyes = null;
      ajusteRedEyes = null;
    }

    /// <summary>
    /// Tolerates a missing composition by skipping the cache flush, which lets CerrarPedido call it
    /// during teardown.
    /// </summary>
    public void CancelarEdicionRedEyes()
    {
      if (imagenRedEyes == null)
      {
        return;
      }
      imagenRedEyes.Ajuste.CopiarDe(ajusteRedEyes);
      if (composicionAlbum != null)
      {
        composicionAlbum.GestorImagenesAlbum.VaciarCaches();
      }
      imagenRedEyes = null;
      ajusteRedEyes = null;
    }

    /// <summary>
    /// Returns false without a composition, or before ProducirPedido has recorded a spool file.
    /// Otherwise both the subclass's enable flag and the product's remote rendering requirement
    /// must be true; for example, remote rendering with preflight disabled returns false.
    /// </summary>
    public bool RequierePreflight()
    {
      if (!ExisteComposicion)
      {
        return false;
      }
      if (ubicacionArchivoSpool.Length < 1)
      {
        return false;
      }

      return EsPreFlightHabilitado() && Composicion.Producto.RequiereRenderizadoRemoto;
    }

    public bool EsPreFlightOk
    {
      get
      {
        return esPreFlightOk;
      }
    }

    /// <summary>
    /// When preflight is not required, it returns without touching esPreFlightOk or the open
    /// transaction. Otherwise it runs the expanded executable with the UI language, the subclass's
    /// level and the spool file. The result then confirms or aborts the transaction that
    /// ProducirPedido left open.
    /// </summary>
    public void EfectuarPreflight()
    {
      if (!RequierePreflight())
      {
        Traza.RegistrarSucesoF(AmbitoTraza.Suceso,"The selected product does not requires preflight.");
        return;
      }
      Aplicacion aplicacion = ObtenerAplicacion();
      string ubicacionEjecutable = aplicacion.Entorno.ExpandirVariables(ObtenerUbicacionExePreFlight());
      string ubicacionCarpetaCodecs = ObtenerUbicacionCarpetaCodecs();
      ProcesoPreFlight proceso = new ProcesoPreFlight(Traza, ubicacionEjecutable, ubicacionCarpetaCodecs);
      string modoPreFlight = ObtenerNivelPreFlight();
      proceso.Ejecutar(aplicacion.Traductor.CodigoIdioma, modoPreFlight, ubicacionArchivoSpool, out esPreFlightOk);
      if (!esPreFlightOk)
      {
        AbortarTransaccionOrder();
        return;
      }
      ConfirmarTransaccionOrder();
    }

    /// <summary>
    /// Called by IniciarPedido after the image catalog is prepared, and does nothing unless a
    /// subclass overrides it.
    /// </summary>
    protected virtual void AlIniciarPedido()
    {
    }
  }
}
