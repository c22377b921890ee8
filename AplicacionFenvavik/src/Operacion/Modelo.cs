/*
 * Holds the state of one loaded album spool file and runs its preflight checks. CargarArchivoSpool
 * closes any open file and loads the new one through the storage manager, using the components
 * built in the constructor. It then prepares the pages and, at warning level, adds resolution
 * alerts. ComprobarArchivo then adds missing fonts and embedded resources to counters and lists.
 * These feed PuedeContinuar, EsArchivoCorrecto and ComponerSumarioPreFlight. Ending the session
 * disposes the image processor and closes the file.
 */
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.PreFlight;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;
using System.Collections;
using System.IO;
namespace AplicacionFenvavik.Operacion
{
	public sealed class Modelo : ModeloBase
	{
		// Especificación del archivo en uso
		private string					ubicacionArchivoActual				= string.Empty;
		// Componentes utilizados
		private GestorAlmacenamientoAlbum		gestorAlmacenamiento;
		/// <summary>
		/// These components are created once per Modelo and reused for every file it loads.
		/// </summary>
		private IAlmacenamientoAlbum		almacenamiento;
		private IProcesadorImagenesAlbum	procesadorImagenes;
		private IGestorImportacionAlbum	gestorImportacion;
		// DATOS
		// Hoja seleccionada
		private PaginaComposicionBase	hojaSeleccionada;
		// Trabajo de renderizado de la petición actual
		private TrabajoRenderizadoAlbum	trabajoRenderizado;
		/*                                           */
		/*  Estado de las comprobaciones PreFlight   */
		/*                                           */
		public int	HojasConAlerta;
		/// <summary>
		/// This class only reads HojasConError. It sets HojasTotal on each load and adds to
		/// HojasConAlerta.
		/// </summary>
		public int	HojasConError;
		public int	HojasTotal;
		public int	HojasComprobadas;
		/// <summary>
		/// The missing-font and missing-resource totals and lists only grow. Each ComprobarArchivo
		/// adds to them, and closing a file does not clear them.
		/// </summary>
		private int	fuentesFaltantes;
		private ArrayList	listaFuentesFaltantes	= new ArrayList();
		private int	recursosFaltantes;
		private ArrayList	listaRecursosFaltantes	= new ArrayList();
		public Modelo(IContextoTraza traza)
		:base(traza)
		{
			// The components are built here, so Aplicacion.Instancia must already be available
			// when a Modelo is created.
			PrepararComponentes();
		}
		public Aplicacion ObtenerAplicacion()
		{
			return Aplicacion.Instancia;
		}
		public PreFlightConfig ObtenerPreFlightConfig()
		{
			return ObtenerAplicacion().PreFlightConfig;
		}
		private void PrepararComponentes()
		{
			Aplicacion	app	= ObtenerAplicacion();
			string	carpetaCodecs	= app.ObtenerCarpetaCodecs();
			gestorAlmacenamiento	= new GestorAlmacenamientoAlbum(Traza);
			almacenamiento	= (IAlmacenamientoAlbum)new AlmacenamientoAlbumNoEditable(this.Traza);
			procesadorImagenes	= new ProcesadorImagenesAlbumLead(this.Traza);
			gestorImportacion	= new GestorImportacionAlbum(Traza, carpetaCodecs);
		}
		protected override void AlIniciarSesion(ISesionAplicacion sesion)
		{
		}
	
		protected override void AlFinalizarSesion()
		{			
			// Each cleanup step has its own try, so a failure while disposing the processor still
			// lets the file be closed. Errors are discarded.
			try
			{
				if(procesadorImagenes != null)
				{
					procesadorImagenes.Dispose();
					procesadorImagenes	= null;
				}
			}
			catch{}
			try
			{
				CerrarArchivo();
			}
			catch{}
		}
		// Estado de la aplicación actual
		public bool ExisteArchivoCargado
		{
			get
			{
				// A file counts as loaded exactly when a render job is held.
				return(null != trabajoRenderizado);
			}
		}
		// Trabajo de renderizado actual
		public TrabajoRenderizadoAlbum TrabajoRenderizado	
		{
			get {return trabajoRenderizado;}
		}
		public bool ExisteComposicion
		{
			get
			{
				if(!ExisteArchivoCargado)return false;
				return(null != trabajoRenderizado.Composicion);
			}
		}
		public ComposicionAlbum Composicion
		{
			get
			{
				if(! ExisteArchivoCargado)return null;
				return trabajoRenderizado.Composicion;
			}
		}
		public bool ExisteHojaSeleccionada
		{
			get {return (null != hojaSeleccionada);}
		}
		public PaginaComposicionBase HojaSeleccionada
		{
			get {return hojaSeleccionada;}
			set {	hojaSeleccionada	= value;}
		}
		public void CerrarArchivo()
		{
			// Closes the album in storage before disposing the job. This runs even when no file is
			// loaded.
			almacenamiento.CerrarAlbum();
			DescartarArchivo();
		}
		private void DescartarArchivo()
		{
			// With no job loaded this does nothing, so the selection and path are left unchanged.
			if(trabajoRenderizado != null)
			{
				trabajoRenderizado.Dispose();
				trabajoRenderizado	= null;
				hojaSeleccionada	= null;
				ubicacionArchivoActual	= string.Empty;
			}
		}
		public void CargarArchivoSpool()
		{
			PreFlightConfig	cfg	= ObtenerPreFlightConfig();
			CargarArchivoSpool(cfg.Input.path);
			// Compares the level without regard to case. At any other level resolution is not
			// checked.
			if(string.Compare(cfg.Level, NivelPreFlight.Advertencias, true) == 0)
			{
				ValidarResolucion();
			}
		}
		private void ValidarResolucion()
		{
			// La comprobación de resolución se puede usar como control de calidad para
			// los álbumes online.
			int	cuenta;
			Composicion.ValidarResolucion(this.Traza, out cuenta);
			// Adds rather than assigns; for example, 3 alerts already counted plus cuenta 2 gives
			// 5.
			HojasConAlerta	+= cuenta;
		}
		public void CargarArchivoSpool(string ubicacionArchivo)
		{
			// Descargar archivo actual si existe
			CerrarArchivo();
		
			// The previous file is already closed at this point, so a null or missing path throws
			// with no file loaded.
			if(ubicacionArchivo == null)
				throw(new System.ArgumentNullException("ubicacionArchivo"));
			if(!File.Exists(ubicacionArchivo))
				throw new System.Exception(string.Format("The file does not exists [{0}]", ubicacionArchivo));
		
			// The path is recorded only after the job has been read successfully.
			ConfigurarTrabajo(gestorAlmacenamiento.RecuperarTrabajoRenderizado(almacenamiento, procesadorImagenes, gestorImportacion, ubicacionArchivo));
			// Archivo actual
			ubicacionArchivoActual	= ubicacionArchivo;
		}
		private void ConfigurarTrabajo(TrabajoRenderizadoAlbum trabajo)
		{
			trabajoRenderizado	= trabajo;
			// Pages are prepared with the model's translator before the used sheets are counted
			// into HojasTotal.
			trabajo.Composicion.PrepararPaginas(this.Traductor);
			HojasTotal	= trabajo.Composicion.ContarHojasUtilizadas();
		}
		public IEnumerable ListaFuentesFaltantes{get{return listaFuentesFaltantes;}}
		public int FuentesFaltantes	{get{return fuentesFaltantes;}}
		public IEnumerable ListaRecursosFaltantes{get{return listaRecursosFaltantes;}}
		public int RecursosFaltantes	{get{return recursosFaltantes;}}
		public bool EsArchivoCorrecto
		{
			get
			{
				// Correct means able to continue with no alerts; for example, no errors and
				// nothing missing but one alert gives false.
				return(PuedeContinuar && !TieneAlertas);
			}
		}
		public bool PuedeContinuar
		{
			get
			{
				// Any sheet error, missing font or missing resource blocks continuing; alerts
				// alone do not.
				return(HojasConError < 1 && fuentesFaltantes < 1 && recursosFaltantes < 1);
			}
		}
		public bool TieneAlertas
		{
			get
			{
				return(HojasConAlerta > 0);
			}
		}
		public void ComprobarArchivo()
		{
			Album	album	= Composicion.Album;
			// Requires a loaded file, because Composicion is null without one.
			Composicion.ActualizarCuentaDeUsoRecursos();
			ContextoPreFlight	contexto	= new ContextoPreFlight(this.Traza, album.GestorImagenes);
			// Comprobar Archivo actual (fuentes y contexto)
			contexto.ComprobarCuentaUso	= true;
			// Fonts are checked before resources, and all the checks share one context.
			ComprobarFuentes(album, contexto);
			ComprobarRecursos(album, contexto);
		}
		private void ComprobarRecursos(Album album, ContextoPreFlight contexto)
		{
			Traza.RegistrarSuceso(AmbitoTraza.Configuracion|AmbitoTraza.PreFlight, "Validate embedded resources");
			// Comprobar imágenes incrustadas (objetos gráficos)
			contexto.Restaurar();	album.ValidarImagenesIncrustadas(contexto);
			// Restaurar is called before each of the four validations, so every check adds only
			// its own missing items to the totals.
			if(contexto.TotalFaltantes > 0)
			{
				recursosFaltantes	+= contexto.TotalFaltantes;
				listaRecursosFaltantes.AddRange(contexto.ListaFaltantes);
			}
			// Comprobar texturas
			contexto.Restaurar();	album.ValidarTexturasIncrustadas(contexto);
			if(contexto.TotalFaltantes > 0)
			{
				recursosFaltantes	+= contexto.TotalFaltantes;
				listaRecursosFaltantes.AddRange(contexto.ListaFaltantes);
			}
			// Comprobar cliparts
			contexto.Restaurar();	album.ValidarClipartsIncrustadas(contexto);
			if(contexto.TotalFaltantes > 0)
			{
				recursosFaltantes	+= contexto.TotalFaltantes;
				listaRecursosFaltantes.AddRange(contexto.ListaFaltantes);
			}
			// Comprobar mascaras
			contexto.Restaurar();	album.ValidarMascarasIncrustadas(contexto);
			if(contexto.TotalFaltantes > 0)
			{
				recursosFaltantes	+= contexto.TotalFaltantes;
				listaRecursosFaltantes.AddRange(contexto.ListaFaltantes);
			}
			// Logs the running total, which also includes items from earlier checks.
			if(recursosFaltantes > 0)
				Traza.RegistrarSucesoF(AmbitoTraza.Configuracion|AmbitoTraza.PreFlight, "Missing embedded resources found [{0}]", recursosFaltantes);
			else Traza.RegistrarSuceso(AmbitoTraza.Configuracion|AmbitoTraza.PreFlight, "Embedded resources ok");
		}
		private void ComprobarFuentes(Album album, ContextoPreFlight contexto)
		{
			Traza.RegistrarSuceso(AmbitoTraza.Configuracion|AmbitoTraza.PreFlight, "Validate embedded fonts");
			contexto.Restaurar();	album.ValidarFuentesIncrustadas(contexto);
			if(contexto.TotalFaltantes > 0)
			{
				fuentesFaltantes	+= contexto.TotalFaltantes;
				listaFuentesFaltantes.AddRange(contexto.ListaFaltantes);
				Traza.RegistrarSucesoF(AmbitoTraza.Configuracion|AmbitoTraza.PreFlight, "Missing embedded fonts found [{0}]", contexto.TotalFaltantes);
			}
			else Traza.RegistrarSuceso(AmbitoTraza.Configuracion|AmbitoTraza.PreFlight, "Embedded fonts ok");
		}
		public string ComponerSumarioPreFlight()
		{
			// Reads the counters at the time of the call, so ComprobarArchivo should run first.
			CompositorSumarioPreFlight	compositor	= new CompositorSumarioPreFlight(Traza, this);
			return compositor.ComponerSumario();
		}
	}
}
