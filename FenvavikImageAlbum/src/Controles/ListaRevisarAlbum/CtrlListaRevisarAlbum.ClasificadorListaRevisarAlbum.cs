using System ;
using System.Drawing ;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes ;
using Fenvavik.ImageAlbum.Atributos ;
using Fenvavik.ImageAlbum.Composicion ;
using Fenvavik.ImageAlbum.Figuras ;
using Fenvavik.ImageAlbum.Presentacion ;


namespace Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum
{
	/// <summary>
	/// Clasificador modal para el control <see cref="CtrlListaRevisarAlbum"/>.
	/// </summary>
	public sealed class ClasificadorListaRevisarAlbum : ClasificadorEdicionBase, IClasificadorFigura
	{
		/// <summary>
		/// Control relacionado
		/// </summary>
		private CtrlListaRevisarAlbum control ;
		/// <summary>
		/// Vista de diseño en uso
		/// </summary>
		private VistaDiseño vista ;
		/// <summary>
		/// Estilo para marcos sin foto.
		/// </summary>
		private Estilo estiloMarcoVacio ;
		/// <summary>
		/// Estilo del texto indicador del estado.
		/// </summary>
		private Estilo estiloTextoEstado ;


		/// <summary>
		/// Constructor de instancias de la clase <see cref="ClasificadorListaRevisarAlbum"/>.
		/// </summary>
		/// <param name="control">control al que pertenece el clasificador</param>
		/// <param name="vista">vista de diseño en uso</param>
		/// <param name="gestorAtributos">gestor de atributos del presentador fotográfico al que pertenece el clasificador</param>
		public ClasificadorListaRevisarAlbum( CtrlListaRevisarAlbum control, VistaDiseño vista, GestorAtributosDiseño gestorAtributos ) : base( gestorAtributos )
		{
			if ( control == null )
				throw new ArgumentNullException( "control" ) ;
		
			if ( vista == null )
				throw new ArgumentNullException( "vista" ) ;

			if ( gestorAtributos == null )
				throw new ArgumentNullException( "gestorAtributos" ) ;

			this.control = control ;
			this.vista = vista ;
			// The styles are built once per instance, so a later change to the attribute manager
			// does not reach them.
			PrepararEstilos( gestorAtributos ) ;
		}


		/// <summary>
		/// Preparación de los estilos gráfico necesarios para el clasificador
		/// </summary>
		/// <param name="atributos">gestor de atributos a usar</param>
		private void PrepararEstilos( GestorAtributosDiseño atributos )
		{
			// The empty-frame style only sets a solid grey fill; its other attributes are left
			// null.
			this.estiloMarcoVacio = new Estilo( atributos.AtributoNulo, atributos.InteriorSolido( Color.Gainsboro ), atributos.AtributoNulo ) ;
			// The status text uses red 10 pt Arial with no outline or fill.
			this.estiloTextoEstado = new Estilo( atributos.AtributoNulo, atributos.AtributoNulo, new FuenteTipo( atributos, "Arial", 10.0f, Color.Red, EstiloFuente.Regular ) ) ;
		}
		

		#region Implementación de la interfaz IClasificadorFigura
		/// <summary>
		/// Modificación en un estilo de una figura dependiendo de la capa a la que pertenezca
		/// </summary>
		/// <param name="contexto">contexto gráfico</param>
		/// <param name="capa">capa a la que pertenece la figura</param>
		/// <param name="figura">figura a procesar</param>
		/// <param name="estiloFigura">estilose la figura</param>
		public void ObtenerEstiloFigura( ContextoGrafico contexto, Capa capa, Figura figura, EstiloFigura estiloFigura )
		{
			// Both values are read once per figure, so they reflect the control and the view at
			// the moment each figure is styled.
			CatalogoImagenes catalogoImagenes = this.control.ObtenerCatalogoImagenes() ;
			TemaAlbum temaSeleccionado = this.vista.TemaSeleccionado ;

			// The branches are tested in order and only the first matching layer kind is styled; a
			// layer key that matches none leaves the style untouched, so the figure is drawn with
			// its default settings.
			if ( CapasConocidas.EsCapaDeFotos( capa.Clave ) )
			{
				// The frame style is set first and the photo-status style afterwards, so the
				// status step can override the outline and caption flags set here.
				ObtenerEstiloFotos( capa, figura, estiloFigura ) ;

				// Resaltar si no foto seleccionada si no se puede corregir
				this.ObtenerEstiloSituacionFoto( catalogoImagenes, temaSeleccionado, figura, estiloFigura ) ;
			}
			else if ( CapasConocidas.EsCapaDeTexto( capa.Clave ) )
			{
				estiloFigura.DibujarFigura = false ;

				// Text figures with no characters are skipped entirely instead of only having
				// their outline hidden; a null Texto would throw here.
				if ( figura.Texto.Length < 1 )
					estiloFigura.OmitirFigura = true ;	
			}
			else if ( CapasConocidas.Fondo == capa.Clave )
			{
				// Background figures keep only their photo-status style; their outline and
				// captions are hidden.
				estiloFigura.DibujarFigura = false ;
				estiloFigura.DibujarTextos = false ;

				// Resaltar si no foto seleccionada si no se puede corregir
				this.ObtenerEstiloSituacionFoto( catalogoImagenes, temaSeleccionado, figura, estiloFigura ) ;
			}
			else if ( CapasConocidas.Papel == capa.Clave )
			{
				// Paper figures keep their outline and only hide captions.
				estiloFigura.DibujarTextos = false ;

				// Resaltar si no foto seleccionada si no se puede corregir
				this.ObtenerEstiloSituacionFoto( catalogoImagenes, temaSeleccionado, figura, estiloFigura ) ;
			}
			else if ( CapasConocidas.EsCapaDecoracionOClipart( capa.Clave ) )
			{
				estiloFigura.DibujarFigura = false ;
				estiloFigura.DibujarTextos = false ;
			}
			else if ( CapasConocidas.Regiones == capa.Clave )
			{
				// Regions are never drawn during review, whatever their content.
				estiloFigura.OmitirFigura = true ;
			}
		}


		/// <summary>
		/// Obtiene el estilo de una foto.
		/// </summary>
		/// <param name="capa">capa a la que pertenece la figura</param>
		/// <param name="figura">figura de tipo foto</param>
		/// <param name="estiloFigura">estilo de la figura</param>
		private void ObtenerEstiloFotos( Capa capa, Figura figura, EstiloFigura estiloFigura )
		{
			if ( figura.TieneComposicion )
			{
				// The cast assumes every composed figure on a photo layer carries a MarcoFoto; any
				// other frame type throws InvalidCastException here.
				MarcoFoto marco = ( MarcoFoto ) figura ;
				// An own image takes precedence over a background image, so a frame holding both
				// is styled as a frame with a photo.
				if ( marco.TieneImagen )
				{
					this.ObtenerEstiloMarcoConFoto( capa, figura, estiloFigura ) ;
				}
				else if ( marco.TieneImagenFondo ) 
				{
					this.ObtenerEstiloMarcoConClipart( capa, figura, estiloFigura ) ;
				}
				else
				{
					this.ObtenerEstiloMarcoSinFoto( capa, figura, estiloFigura ) ;
				}
			}
			else
			{
				// A photo-layer figure with no composition is treated the same as an empty frame.
				this.ObtenerEstiloMarcoSinFoto( capa, figura, estiloFigura ) ;
			}
		}


		/// <summary>
		/// Obtiene el estilo de un marco con foto.
		/// </summary>
		/// <param name="capa">capa a la que pertenece la figura</param>
		/// <param name="figura">figura de tipo foto</param>
		/// <param name="estiloFigura">estilo de la figura</param>
		private void ObtenerEstiloMarcoConFoto( Capa capa, Figura figura, EstiloFigura estiloFigura )
		{
			estiloFigura.DibujarTextos = false ;	
			estiloFigura.DibujarFigura = false ;	
		}


		/// <summary>
		/// Obtiene el estilo de un marco con clipart.
		/// </summary>
		/// <param name="capa">capa a la que pertenece la figura</param>
		/// <param name="figura">figura de tipo marco con foto</param>
		/// <param name="estiloFigura">estilo de la figura</param>
		private void ObtenerEstiloMarcoConClipart( Capa capa, Figura figura, EstiloFigura estiloFigura )
		{
			estiloFigura.DibujarTextos = false ;	
			estiloFigura.DibujarFigura = false ;	
		}


		/// <summary>
		/// Obtiene el estilo de un marco sin fotos.
		/// </summary>
		/// <param name="capa">capa a la que pertenece la figura</param>
		/// <param name="figura">figura de tipo marco con foto</param>
		/// <param name="estiloFigura">estilo de la figura</param>
		private void ObtenerEstiloMarcoSinFoto( Capa capa, Figura figura, EstiloFigura estiloFigura )
		{
			estiloFigura.DibujarTextos = false ;	
			estiloFigura.DibujarFigura = false ;	
		}
		#endregion
	}
}
