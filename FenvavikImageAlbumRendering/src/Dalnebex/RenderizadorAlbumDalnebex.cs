using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Drawing;
using System.Globalization;
using System.Text;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util;
using Fenvavik.Util.Traza;
using Fenvavik.Util.ZipLib.Zip;
using IO = System.IO;


namespace Fenvavik.ImageAlbum.Rendering.Dalnebex
{
	/// <summary>
	/// Renderiza un trabajo en formato SVG y genera todo el contenido necesario para crear el pedido de producción, incluido el archivo XML del pedido.
	/// </summary>
	public class RenderizadorAlbumDalnebex : IRenderizadorAlbum, IRenderizadorDiseño
	{

		//
		// Constructor
		//

		public RenderizadorAlbumDalnebex()
		{
			orderWriter = new OrderFileWriter();
		}

		//
		// Procesamiento
		//

		/// <summary>
		/// Carga lo necesario para gestionar los productos Dalnebex
		/// </summary>
		/// <remarks>
		/// Carga el catálogo de productos Dalnebex
		/// </remarks>
		private void CargarProductosDalnebex()
		{
			string sPath;
			string sFileName;
			string sMensaje;

			// The catalog is loaded once per renderer instance and reused by later jobs.
			if ( catalogoProductosDalnebex != null )
				return;

			try
			{
				sPath = AppDomain.CurrentDomain.BaseDirectory;
				sFileName = Path.Combine( sPath, "DalnebexProductCatalog.xml" );
				// A catalog file next to the application takes precedence over the copy embedded
				// in the assembly.
				if ( File.Exists( sFileName ) )
				{
					Traza.RegistrarSucesoF( AmbitoTraza.Configuracion, "Load Dalnebex Product Catalog from [{0}]", sFileName );
					catalogoProductosDalnebex = CargarProductosDalnebexDesdeArchivo( sFileName );
				}
				else
				{
					Traza.RegistrarAdvertenciaF( AmbitoTraza.Configuracion, "Dalnebex Product Catalog not found at [{0}]", sFileName );
					Traza.RegistrarAdvertenciaF( AmbitoTraza.Configuracion, "Using embedded Dalnebex Product Catalog" );
					catalogoProductosDalnebex = CargarProductosDalnebexPredeterminados();
				}
			}
			catch ( Exception excepcion )
			{
				sMensaje = "Error loading Dalnebex Products Catalog. " + excepcion.Message;
				Traza.RegistrarErrorF( AmbitoTraza.Configuracion, sMensaje );
				// The failure is rethrown wrapped, keeping the original as the inner exception.
				throw new Exception( sMensaje, excepcion );
			}
		}

		/// <summary>
		/// Crea el catálogo de Productos a partir de un fichero en el disco
		/// </summary>
		/// <param name="path">Ubicación del fichero</param>
		private CatalogoProductosDalnebex CargarProductosDalnebexDesdeArchivo( string path )
		{
			Stream input = null;

			try
			{
				// FileShare.Read lets other readers open the catalog while it is parsed. The
				// stream is closed in the finally block whether or not parsing throws.
				input = IO.File.Open( path, FileMode.Open, FileAccess.Read, FileShare.Read );
				return new CatalogoProductosDalnebex( input );
			}
			finally
			{
				if ( input != null )
					input.Close();
			}
		}

		/// <summary>
		/// Crea el catálogo de Productos con la configuración predeterminada incluida en el ensamblado
		/// </summary>
		private CatalogoProductosDalnebex CargarProductosDalnebexPredeterminados()
		{
			Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream( typeof( DalnebexProductCatalog ), "DalnebexProductCatalog.xml" );
			return new CatalogoProductosDalnebex( input );
		}

		/// <summary>
		/// Resuelve la versión actual de la librería
		/// </summary>
		public Version VersionRenderizador
		{
			get { return Assembly.GetExecutingAssembly().GetName( true ).Version; }
		}

		/// <summary>
		/// Comienza el trabajo de renderizado
		/// </summary>
		/// <remarks>Se ejecuta al comenzar el trabajo</remarks>
		public void ComenzarTrabajo( TareaRenderizadoAlbum tarea, TrabajoRenderizadoAlbum trabajo, ParametrosRenderizado parametros )
		{
			tareaActual = tarea;
			trabajoActual = trabajo;
			currentPageId = 0;
			// Order matters here. The work folder must exist before the order file is created
			// inside it. The catalog, surface and order file depend on this step, and the book
			// element is only started once the order document is open.
			ComponerCarpetaDeTrabajo( tarea, parametros );
			CargarProductosDalnebex();
			PrepararSuperficie( trabajo, parametros );
			// Creating the order file first closes any one left open by an earlier job, so a new
			// job starts with a fresh document.
			CrearArchivoOrder( trabajo, parametros );
			ComenzarBook( trabajo.Parametros );
		}

		/// <summary>
		/// Finaliza el trabajo de renderizado
		/// </summary>
		/// <remarks>Se ejecuta al finalizar el trabajo</remarks>
		public void FinalizarTrabajo()
		{
			// The book is finished before the order file is closed, because closing writes the
			// document end and releases the writer.
			FinalizarBook();			
			DescartarSuperficie();
			CerrarArchivoOrder();
			EmpaquetarSalida();
			tareaActual = null;
			trabajoActual = null;
			hojaActual = null;
			configuracionHoja = null;
		}

		/// <summary>
		/// Comienza el procesamiento de una página
		/// </summary>
		/// <param name="hoja">Hoja que va a procesarse</param>
		/// <param name="configuracionHoja">Información de cómo se va a procesar la hoja</param>
		public void ComenzarHoja( PaginaComposicion hoja, ConfiguracionHoja configuracionHoja )
		{

			hojaActual = hoja;

			ParametrosTrabajoRenderizado parametros = trabajoActual.Parametros;

			this.configuracionHoja = configuracionHoja;
			this.configuracionHoja.CarpetaSalida = carpetaDeTrabajo;
			this.configuracionHoja.NombreArchivoSalida = ComponerNombreArchivoSalida( hoja, parametros, configuracionHoja );
			this.configuracionHoja.NombreHoja = ComponerNombreHoja( hoja, parametros, configuracionHoja );

			// This must run after the output file name is composed, because it sends that name and
			// currentPageId to the order file. The surface then takes the same id, so the SVG and
			// the order entry match.
			AgregarPage( hoja, configuracionHoja );
			superficie.CurrentPageId = currentPageId;

			superficie.ComenzarHoja( configuracionHoja );
			
		}

		/// <summary>
		/// Finaliza el procesamiento de una hoja
		/// </summary>
		/// <returns>Información sobre el resultado del renderizado</returns>
		public HojaRenderizada FinalizarHoja()
		{

			// The page configuration is kept after the sheet ends. Only the current sheet
			// reference is cleared.
			HojaRenderizada resultado = superficie.FinalizarHoja( this.configuracionHoja );
			hojaActual = null;
			return resultado;

		}

		/// <summary>
		/// Comienza el procesamiento de una capa
		/// </summary>
		/// <param name="capa">Capa que se va a procesar</param>
		public void ComenzarCapa( Capa capa )
		{
			superficie.ComenzarCapa( capa );
		}

		/// <summary>
		/// Finaliza el procesamiento de una capa
		/// </summary>
		public void FinalizarCapa()
		{
			superficie.FinalizarCapa();
		}

		/// <summary>
		/// Comienza el procesamiento de una figura
		/// </summary>
		/// <param name="capa">Capa que contiene la figura que va a comenzar a procesarse</param>
		/// <param name="figura">Figura que se va a procesar</param>
		public void ComenzarFigura( Capa capa, Figura figura )
		{
		}


		/// <summary>
		/// Finaliza el procesamiento de una figuar
		/// </summary>
		public void FinalizarFigura()
		{
		}

		#region IRendererSurface Members

		/// <summary>
		/// Resuelve la superficie de renderizado
		/// </summary>
		public ISuperficieRenderizado Superficie
		{
			get { return superficie.SuperficieRenderizado; }
		}

		#endregion

		#region Methods auxiliares

		/// <summary>
		/// Resuelve la ubicación de la carpeta de trabajo
		/// </summary>
		/// <param name="tarea">Tarea en ejecución</param>
		/// <param name="parametros">Parámetros de renderizado</param>
		private void ComponerCarpetaDeTrabajo( TareaRenderizadoAlbum tarea, ParametrosRenderizado parametros )
		{
			carpetaDeTrabajo = parametros.CarpetaSalida;
			// The zip path is the work folder path with ".zip" added, for example "out/job1" gives
			// "out/job1.zip". The zip is a sibling of the folder, not inside it.
			ubicacionArchivoZip = carpetaDeTrabajo + ".zip";
			tarea.Detalle.ArchivoContenedor = ubicacionArchivoZip;

			Traza.RegistrarSucesoF( AmbitoTraza.RenderizadorAlbum, "Work folder [{0}]", carpetaDeTrabajo );

			try
			{
				// An existing work folder is reused as is, and any files already in it remain.
				if ( ! IO.Directory.Exists( carpetaDeTrabajo ) )
					IO.Directory.CreateDirectory( carpetaDeTrabajo );
			}
			catch ( Exception excepcion )
			{
				Traza.RegistrarErrorF( AmbitoTraza.Excepcion, "Cannot create work folder [{0}]. {1}", carpetaDeTrabajo, excepcion.Message );
				throw;
			}
		}

		/// <summary>
		/// Crea la superficie SVG sobre la que se renderiza el contenido
		/// </summary>
		/// <param name="trabajo">Trabajo en ejecución</param>
		/// <param name="parametros">Parámetros de renderizado</param>
		/// <remarks>
		/// Se crea una vez para cada nueva operación.
		/// </remarks>
		private void PrepararSuperficie( TrabajoRenderizadoAlbum trabajo, ParametrosRenderizado parametros )
		{
			// Any surface left from a previous job is disposed before a new one is created, so
			// only one surface is alive at a time.
			DescartarSuperficie();
			superficie = new SuperficieSvgDalnebex( parametros.Traza );
		}

		/// <summary>
		/// Descarta la superficie de renderizado
		/// </summary>
		private void DescartarSuperficie()
		{
			if ( superficie != null )
			{
				superficie.Dispose();
				superficie = null;
			}
		}

		/// <summary>
		/// This is valid only while a job is active, because trabajoActual is cleared when the job
		/// ends.
		/// </summary>
		private IContextoTraza Traza
		{
			get { return trabajoActual.Traza; }
		}

		/// <summary>
		/// Resuelve la extensión que tendrán los archivos de salida
		/// </summary>
		/// <param name="parametros">Parámetros de renderizado</param>
		/// <returns>Extensión del archivo de salida</returns>
		private string ComponerExtensionArchivo( ParametrosTrabajoRenderizado parametros )
		{
			return ".svg";
		}

		/// <summary>
		/// Resuelve el nombre del archivo de salida en el que se va a resolver el hoja actual
		/// </summary>
		/// <param name="hoja">Página en curso</param>
		/// <param name="parametros">Parámetros del trabajo</param>
		/// <returns>
		/// <para>Nombre del archivo donde se va a guardar el resultado del renderizado de la hoja actual.</para>
		/// <para>El resultado final de aplicar este método es un objeto <see cref="ConfiguracionHoja"/> al que se le ha añadido el nombre del archivo de salida y el número de porción de hoja del archivo.</para>
		/// </returns>
		/// <remarks>
		/// <para>La tapa se guarda como "cover"; el resto de hojas se nombran con el identificador de página calculado a partir del número de archivo.</para>
		/// </remarks>
		private string ComponerNombreArchivoSalida( PaginaComposicionBase hoja, ParametrosTrabajoRenderizado parametros, ConfiguracionHoja configuracionHoja )
		{

			// The file number is read before the increment so this page is named from its own
			// number, while the shared configuration is left ready for the next page.
			int iNumeroArchivo = configuracionHoja.NumeroDeArchivo;
			
			configuracionHoja.NumeroDeArchivo++;

			string extension = ComponerExtensionArchivo( parametros );
			if ( hoja.EsTapa )
			{
				currentPageId = 0;	// cover
				return "cover" + extension;
			}
			else
			{
				configuracionHoja.NumeroDeHoja++;
				// Page ids come from the file number read before the increment. Files 0 and 1 keep
				// their own number, and later files step by two: 2 gives 2, 3 gives 4, 4 gives 6.
				// A file name is therefore an even page id from 2 onwards. The cover resets the id
				// to 0 and does not advance the sheet count.
				if ( iNumeroArchivo < 2 )
					currentPageId = iNumeroArchivo;
				else
					currentPageId = ((iNumeroArchivo - 1) * 2);
				return this.currentPageId.ToString(invariantInfo) + extension;
			}

		}

		private string ComponerNombreHoja( PaginaComposicionBase hoja, ParametrosTrabajoRenderizado parametros, ConfiguracionHoja configuracionHoja )
		{
			NumberFormatInfo nf = NumberFormatInfo.InvariantInfo;

			// Special sheets use a fixed name, or the template key when none of the known kinds
			// matches. Other sheets use the sheet count already increased while composing the file
			// name.
			if ( hoja.EsHojaEspecial )
				return ComponerNombreHojaEspecial( hoja );
			else
				return "Sheet " + configuracionHoja.NumeroDeHoja.ToString(nf);
		}

		private string ComponerNombreHojaEspecial( PaginaComposicionBase hoja )
		{
			if ( hoja.EsForro )
				return "lining";
			else if ( hoja.EsTapa )
				return "cover";
			else if ( hoja.EsContratapa )
				return "backcover";
			else if ( hoja.EsPortada )
				return "frontpage";
			else if ( hoja.EsContraportada )
				return "backpage";
			else
				return hoja.Plantilla.Clave;
		}

		private ProductoDalnebex ObtenerProductoDalnebex( ParametrosTrabajoRenderizado paramTrabajo )
		{
			SizeF tamSheet = paramTrabajo.TamañoHojasMm;
			int minSheets;
			int maxSheets;
			int pageCount;

			paramTrabajo.Composicion.ContarHojasUtilizadas( out minSheets, out maxSheets, out pageCount );

			ProductoDalnebex productoDalnebex;
			if ( catalogoProductosDalnebex.ObtenerProducto( minSheets, tamSheet, out productoDalnebex ) )
				return productoDalnebex;

			Traza.RegistrarErrorF( AmbitoTraza.RenderizadorAlbum
													, "Cannot find a compatible Dalnebex Photo Book product as follows:");

			Traza.RegistrarErrorF( AmbitoTraza.RenderizadorAlbum
													, "sheetCount[{0}] sheetSize[{1:F2}x{2:F2}]mm"
													, pageCount, tamSheet.Width, tamSheet.Height );

			Producto producto = paramTrabajo.Producto;
			SizeF tamCower = paramTrabajo.TamañoTapaMm;
			productoDalnebex = new ProductoDalnebex( producto.CodigoProducto
															, producto.Descripcion
															, producto.CodigoProducto
															, maxSheets
															, tamCower
															, pageCount
															, tamSheet
															, pageCount > 0 ? pageCount * 2 : 1
															);

			return productoDalnebex;
		}

		private void ComenzarBook( ParametrosTrabajoRenderizado paramTrabajo )
		{
			ProductoDalnebex productoDalnebex = ObtenerProductoDalnebex( paramTrabajo );
			orderWriter.ComenzarBook( productoDalnebex );
		}

		private void FinalizarBook()
		{
			orderWriter.FinalizarBook();
		}

		private void AgregarPage( PaginaComposicionBase hoja, ConfiguracionHoja configuracionHoja )
		{
			orderWriter.AgregarPage( currentPageId, hoja.EsTapa, configuracionHoja.TamañoImpresionMm, configuracionHoja.NombreArchivoSalida );
		}

		/// <summary>
		/// Abre el archivo XML que contiene el pedido de producción
		/// </summary>
		private void CrearArchivoOrder( TrabajoRenderizadoAlbum trabajo, ParametrosRenderizado parametros )
		{


			CerrarArchivoOrder();

			// The order file is named from the order number and job number, for example order 15
			// and job 3 give "15_3.xml".
			string sOrderFileName = parametros.NumeroDePedido + "_" + parametros.NumeroDeTrabajo;
			string sOrderFileNameXml = sOrderFileName + ".xml";
			ubicacionArchivoOrder = IO.Path.Combine( carpetaDeTrabajo, sOrderFileNameXml );

			// The order file is registered as an extra resource of the task, so it is listed with
			// the produced files.
			tareaActual.Detalle.AgregarRecursoAdicional( carpetaDeTrabajo, sOrderFileNameXml );

			Traza.RegistrarSucesoF( AmbitoTraza.RenderizadorAlbum, "Create order file [{0}]", sOrderFileNameXml );

			try
			{
				xmlStreamOrder = IO.File.Open( ubicacionArchivoOrder, FileMode.Create, FileAccess.Write, FileShare.None );
				xmlWriterOrder = new XmlTextWriter( xmlStreamOrder, System.Text.Encoding.UTF8 );
				xmlWriterOrder.Formatting = Formatting.Indented;
				orderWriter.Abrir( xmlWriterOrder );
				orderWriter.ComenzarDocumento();
			}
			catch ( Exception excepcion )
			{
				Traza.RegistrarErrorF( AmbitoTraza.RenderizadorAlbum, "Error creating Dalnebex order file. {0}", excepcion.Message );
				// The original exception is logged but not kept as the inner exception. Callers
				// see only this message.
				throw new Exception( "Error creating Dalnebex order file" );
			}
		}

		/// <summary>
		/// Cierra el archivo XML que contiene el pedido de renderizado
		/// </summary>
		private void CerrarArchivoOrder()
		{
			// The document is ended only if a writer was opened. Calling this when no order file
			// is open does nothing, so it can be called more than once. The writer is closed
			// before the stream beneath it.
			if ( xmlWriterOrder != null )
			{
				orderWriter.FinalizarDocumento();
				orderWriter.Cerrar();
				xmlWriterOrder.Close();
				xmlWriterOrder = null;
			}
			if ( xmlStreamOrder != null )
			{
				xmlStreamOrder.Close();
				xmlStreamOrder = null;
			}
		}

		private void EmpaquetarSalida()
		{
			string[] archivosParaZip = tareaActual.Detalle.ObtenerArchivosProducidos();
			CrearArchivoZip( ubicacionArchivoZip, archivosParaZip );
			EliminarCarpetaDeTrabajo( archivosParaZip );
		}

		private void EliminarCarpetaDeTrabajo( string[] archivos )
		{
			try
			{
				
				// A missing folder is not treated as an error. Other failures are only logged and
				// never thrown, so cleanup cannot fail the job.
				if ( ! IO.Directory.Exists( carpetaDeTrabajo ) )
					return;

				Traza.RegistrarSucesoF( AmbitoTraza.RenderizadorAlbum, "Delete work folder" );

				foreach ( string archivo in archivos )
					IO.File.Delete( archivo );

				// A non-recursive delete succeeds only if the listed files were the folder's whole
				// content.
				IO.Directory.Delete( carpetaDeTrabajo, false );
				Traza.RegistrarSucesoF( AmbitoTraza.RenderizadorAlbum, "Work folder deleted" );

			}
			catch ( Exception excepcion )
			{
				Traza.RegistrarErrorF( AmbitoTraza.Excepcion, "Error deleting work folder [{0}]. {1}", carpetaDeTrabajo, excepcion.Message );
			}
		}

		private void CrearArchivoZip( string ubicacionArchivoZip, string[] archivos )
		{

			Traza.RegistrarSucesoF( AmbitoTraza.RenderizadorAlbum, "Create job zip file [{0}]", ubicacionArchivoZip );

			try
			{
				using ( FileStream fsOut = new FileStream( ubicacionArchivoZip, FileMode.Create, FileAccess.ReadWrite, FileShare.None ) )
				using ( ZipOutputStream zipStream = new ZipOutputStream( fsOut ) )
				{

					// Zip64 is turned off, so entries and the archive must stay within the classic
					// zip size limits.
					zipStream.UseZip64 = UseZip64.Off;

					byte[] Bufer = new byte[4096];

					foreach ( string archivo in archivos )
					{
	
						// Entries use only the file name, so the archive is flat. Two files with
						// the same name in different folders would produce duplicate entry names.
						ZipEntry newEntry = new ZipEntry( IO.Path.GetFileName( archivo ) );
						newEntry.DateTime = DateTime.Now;
						zipStream.PutNextEntry( newEntry );

						using ( FileStream fsConsolidated = new FileStream( archivo, FileMode.Open, FileAccess.Read, FileShare.None ) )
						{
							int leidos;
							// The loop also writes the final zero-length read, which adds nothing,
							// then stops.
							do
							{
								leidos = fsConsolidated.Read( Bufer, 0, Bufer.Length );
								zipStream.Write( Bufer, 0, leidos );
							} while ( leidos > 0 );

							fsConsolidated.Close();

						}
					}
					// Finish writes the central directory. Without it the archive cannot be read.
					zipStream.Finish();
					zipStream.Close();
				}
				Traza.RegistrarSucesoF( AmbitoTraza.RenderizadorAlbum, "Job zip file created" );
			}
			catch ( Exception excepcion )
			{
				Traza.RegistrarErrorF( AmbitoTraza.Excepcion, "Error creating job zip file [{0}].{1}", ubicacionArchivoZip, excepcion.Message );
				throw;
			}

		}
		#endregion


		//
		// Atributos
		//

		#region Variables miembro
		private XmlTextWriter xmlWriterOrder;
		private Stream xmlStreamOrder;
		private string ubicacionArchivoOrder;
		private NumberFormatInfo invariantInfo = NumberFormatInfo.InvariantInfo;
		private string carpetaDeTrabajo = string.Empty;
		private string ubicacionArchivoZip = string.Empty;
		OrderFileWriter orderWriter;
		private int currentPageId;
		#endregion

		#region Variables de estado

		/// <summary>
		/// Datos de la tarea actualmente en ejecución
		/// </summary>
		private TareaRenderizadoAlbum tareaActual;

		/// <summary>
		/// Trabajo en ejecución
		/// </summary>
		private TrabajoRenderizadoAlbum trabajoActual;

		/// <summary>
		/// Superficie SVG sobre la que se renderiza el contenido
		/// </summary>
		private SuperficieSvgDalnebex superficie;

		/// <summary>
		/// Hoja actualmente en ejecución
		/// </summary>
		private PaginaComposicion hojaActual;

		/// <summary>
		/// Configuración de la hoja en ejecución
		/// </summary>
		private ConfiguracionHoja configuracionHoja;
		#endregion

		/// <summary>
		/// Catálogo de Productos Dalnebex
		/// </summary>
		private CatalogoProductosDalnebex catalogoProductosDalnebex;

	}
}
