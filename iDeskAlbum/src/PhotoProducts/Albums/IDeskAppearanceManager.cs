/*
 * Holds application appearance settings as public fields with default values. A base class keeps
 * the data and config locations, the preflight options and a default font name. Three sealed
 * subclasses, for the composer, the album editor and the gift editor, each add their own folder
 * settings. There are no constructors, validation or loading logic, so every field keeps its
 * initializer until whatever creates the instance assigns it.
 */
using Leadtools.ImageProcessing.Color;
using iDeskAlbum.Operacion;
using Fenvavik.Aplicacion;

namespace PhotoProducts.Albums
{
    /// <summary>
    /// Clase que contendrá el aspecto de la aplicación
    /// </summary>
    public class IDeskAppearanceBase
    {
        #region Datos para el acceso a la Configuración de Aspecto

        /// <summary>
        /// Absolute default folders for images and for appearance data; these values hold for any
        /// installation until a caller assigns others.
        /// </summary>
        public string ImagesBasePath = 
			@"P:\WORK\Project iDesk\ImageDesk\bin\Debug\Data\Img";
			

        public string AppearanceBasePath = 
			@"P:\WORK\Project iDesk\ImageDesk\bin\Debug\Data";

        /// <summary>
        /// Each per-screen config path below is relative, with no drive or leading separator, and
        /// nothing in these classes joins it to AppearanceBasePath, so opening one as given
        /// resolves it against the process working directory.
        /// </summary>
        public string AppearanceCommonPath = @"Config\Common\iDeskCommonAppearanceConfig.xml";
        public string AppearanceAlbumPath = @"Config\IDeskAlbum\Album\AlbumConfig.xml";
        public string AppearanceAjustesPath = @"Config\IDeskAlbum\Ajustes\AjustesConfig.xml";
        public string AppearanceCargandoAlbumPath = @"Config\IDeskAlbum\CargandoAlbum\CargandoAlbumConfig.xml";
        public string AppearanceCargarPedidoPath = @"Config\IDeskAlbum\CargarPedido\CargarPedidoConfig.xml";
        public string AppearanceComponerAlbumPath = @"Config\IDeskAlbum\ComponerAlbum\ComponerAlbumConfig.xml";
        public string AppearanceConfigurandoAlbumPath = @"Config\IDeskAlbum\ConfigurandoAlbum\ConfigurandoAlbumConfig.xml";
        public string AppearanceEditarAlbumPath = @"Config\IDeskAlbum\EditarAlbum\EditarAlbumConfig.xml";
        public string AppearanceEditarComposerPath = @"Config\IDeskAlbum\EditarComposer\EditarComposerConfig.xml";
        public string AppearanceEditarGiftPath = @"Config\IDeskAlbum\EditarGift\EditarGiftConfig.xml";
        public string AppearanceElegirComposicionPath = @"Config\IDeskAlbum\ElegirComposicion\ElegirComposicionConfig.xml";
        public string AppearanceElegirFamiliaPath = @"Config\IDeskAlbum\ElegirFamilia\ElegirFamiliaConfig.xml";
        public string AppearanceElegirFotosPath = @"Config\IDeskAlbum\ElegirFotos\ElegirFotosConfig.xml";
        public string AppearanceElegirPlantillaPath = @"Config\IDeskAlbum\ElegirPlantilla\ElegirPlantillaConfig.xml";
        public string AppearanceElegirProductoPath = @"Config\IDeskAlbum\ElegirProducto\ElegirProductoConfig.xml";
        public string AppearanceElegirVariantePath = @"Config\IDeskAlbum\ElegirVariante\ElegirVarianteConfig.xml";
        public string AppearanceFinalizarPedidoPath = @"Config\IDeskAlbum\FinalizarPedido\FinalizarPedidoConfig.xml";
        public string AppearanceInicioPath = @"Config\IDeskAlbum\Inicio\InicioConfig.xml";
        public string AppearancePrepararPedidoPath = @"Config\IDeskAlbum\PrepararPedido\PrepararPedidoConfig.xml";
        public string AppearanceRedEyesPath = @"Config\IDeskAlbum\RedEyes\RedEyesConfig.xml";
        public string AppearanceRevisarAlbumPath = @"Config\IDeskAlbum\RevisarAlbum\RevisarAlbumConfig.xml";
        public string AppearanceRevisarComposerPath = @"Config\IDeskAlbum\RevisarComposer\RevisarComposerConfig.xml";
        public string AppearanceRevisarGiftPath = @"Config\IDeskAlbum\RevisarGift\RevisarGiftConfig.xml";
        public string AppearanceElegirFechasPath = @"Config\IDeskAlbum\ElegirFechas\ElegirFechasConfig.xml"; 
        
		/// <summary>
		/// The preflight switch is kept as text, defaulting to the string "false" rather than a
		/// bool, so readers compare or parse text; the executable path and level start empty.
		/// </summary>
		public string PreFlightEnabled = "false";
		public string PreFlightExePath = string.Empty;
		public string PreFlightLevel = string.Empty;
		
		/// <summary>
		/// Empty until assigned, so no font name is supplied by default.
		/// </summary>
		public string DefaultTextFrameFont = string.Empty;
		#endregion Datos para el acceso a la Configuración de Aspecto
    }

    /// <summary>
    /// Clase que contendrá el aspecto del composer
    /// </summary>
	public sealed class iDeskComposerAppearance : IDeskAppearanceBase
    {
        #region Datos para la configuración del Fototransformer

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until set.
        /// </summary>
        public AutoColorLevelCommandType autoColorCommand;
        /// <summary>
        /// These four folder fields start empty and are declared separately in each subclass rather
        /// than in the base, so a change to one must be repeated in the others.
        /// </summary>
        public string LogFolder = string.Empty;
		public string FlashFolder = string.Empty;
		public string MaterialFolder = string.Empty;
		public string CodecsFolder = string.Empty;
		/// <summary>
		/// Defaults to 55 unless assigned; nothing here defines its unit or how it is compared.
		/// </summary>
		public int LowResolutionThreshold = 55;
		#endregion Datos para la configuración del Fototransformer
        
    }

    /// <summary>
    /// Clase que contendrá el aspecto del editor de álbumes
    /// </summary>
	public sealed class iDeskAlbumAppearance : IDeskAppearanceBase
    {
        /// <summary>
        /// Same four folder settings as the composer, but held in distinct fields, so values set on
        /// one appearance object do not carry over to another type.
        /// </summary>
        public string LogFolder = string.Empty;
		public string FlashFolder = string.Empty;
		public string MaterialFolder = string.Empty;
		/// <summary>
		/// The bool field below is not initialized and so starts false, leaving the dimension tip
		/// off until a caller enables it.
		/// </summary>
		public string CodecsFolder = string.Empty;
		/// <summary>
		/// Muestra las dimensiones del producto como ayuda emergente.
		/// </summary>
		public bool ProductDimensionsAsTip;
    }

    /// <summary>
    /// Clase que contendrá el aspecto del editor de regalos
    /// </summary>
	public sealed class iDeskGiftAppearance : IDeskAppearanceBase
    {
        /// <summary>
        /// The gift appearance adds only these four folder fields to the base, with no extra flags
        /// or thresholds.
        /// </summary>
        public string LogFolder = string.Empty;
		public string FlashFolder = string.Empty;
		public string MaterialFolder = string.Empty;
		public string CodecsFolder = string.Empty;
    }

}
