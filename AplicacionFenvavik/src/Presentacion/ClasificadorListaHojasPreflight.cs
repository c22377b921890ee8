using Fenvavik.Util.Imagenes;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.PreFlight;
using Fenvavik.ImageAlbum.Presentacion;
using System.Drawing;
namespace AplicacionFenvavik.Presentacion
{
	/// <summary>
	/// Decides how each figure of a sheet is drawn in the preflight sheet list. While doing so, it
	/// records unavailable photos as errors on their sheet.
	/// </summary>
	public sealed class ClasificadorListaHojasPreflight : IClasificadorFigura
	{
		private ListaHojasPreflight	control;
		private VistaDiseño vista;
		private Fenvavik.ImageAlbum.Atributos.Estilo	estiloPapel;
		private GestorAtributosDiseño	atributos;
		/// <summary>
		/// gestorAtributos must not be null, because the paper style is built from it right away.
		/// </summary>
		public ClasificadorListaHojasPreflight(ListaHojasPreflight control, VistaDiseño vista, GestorAtributosDiseño gestorAtributos)
		{
			if(control == null)throw(new System.ArgumentNullException("control"));
			if(vista == null) throw(new System.ArgumentNullException("vista"));
			this.control	= control;
			this.vista	= vista;
			this.atributos	= gestorAtributos;
			PrepararEstilos(gestorAtributos);
		}
		private void PrepararEstilos(GestorAtributosDiseño atributos)
		{
			// Papel
			estiloPapel	= new Estilo(	atributos.AtributoNulo,
				new InteriorSolido(atributos, Color.White),
				atributos.AtributoNulo);
		}
		public CatalogoImagenes ObtenerCatalogoImagenes()
		{
			// Returns null when no composition is loaded or it has been disposed. Callers must
			// therefore accept a null catalog.
			if(!control.ExisteComposicion)
				return null;
			if(control.Composicion.IsDisposed)
				return null;
			return control.Composicion.CatalogoImagenes;
		}
		//   Interfaz IClasificadorFigura
		private bool EsColorVacio(Color color)
		{
			// Blanco o transparente es vacío
			return UtilesColor.EsWhiteOTransparent(color);
		}
		/// <summary>
		/// A background is empty only with no figure image, no background image, no fill or border
		/// texture, and a white or transparent fill colour.
		/// </summary>
		private bool EsFondoVacio(EstiloFigura estiloFigura)
		{
			// Si hay alguna imagen no es fondo vacio
			if(!estiloFigura.ImagenFigura.EsNula)
				return false;
			if(!estiloFigura.ImagenFondo.EsNula)
				return false;

			// si hay textura es fondo
			if(estiloFigura.EstiloForma.Interior.TexturaInterior.Length > 0)
				return false;
			// si hay textura en el borde es decoracion
			if(estiloFigura.EstiloForma.Interior.TexturaContorno.Length > 0)
				return false;
			// Color no vacío
			if(!EsColorVacio(estiloFigura.EstiloForma.Interior.ColorInterior))
				return false;
			// Todo vacío
			return true;
		}
		/// <summary>
		/// Implementación de la interfaz IClasificadorFigura
		/// </summary>
		public void ObtenerEstiloFigura(ContextoGrafico contexto, Capa capa, Figura figura, EstiloFigura estiloFigura)
		{
			// Fetched before the existence check. A null catalog only stops the photo checks
			// further down.
			CatalogoImagenes	catalogo	= ObtenerCatalogoImagenes();
			TemaAlbum	tema	= contexto.Vista.TemaSeleccionado;
			// Comprobar que el diseño - composición existe
			if(! control.ExisteComposicion)
			{
				estiloFigura.OmitirFigura	= true;
				return;
			}
			// Papel
			if(CapasConocidas.Papel == capa.Clave)
			{
				// Texts are hidden on paper, and an empty background is replaced by the white
				// paper style.
				estiloFigura.DibujarTextos	= false;
				// Fondo sustituido por estilo de papel (la capa no es accesible)
				if(EsFondoVacio(estiloFigura))
					estiloFigura.EstiloForma	= estiloPapel;
				// Situación de la foto si es preciso
				ObtenerEstiloSituacionFoto(catalogo, tema, figura, estiloFigura);
				return;
			}
			// Fondo
			if(CapasConocidas.Fondo == capa.Clave)
			{
				estiloFigura.DibujarTextos	= false;
				// An empty background on this layer is skipped altogether, unlike on paper, where
				// white paper is drawn instead.
				if(EsFondoVacio(estiloFigura))
					estiloFigura.OmitirFigura	= true;
				// Situación de la foto si es preciso
				ObtenerEstiloSituacionFoto(catalogo, tema, figura, estiloFigura);
				return;
			}
			// Fotos y transparencias
			if(CapasConocidas.Fotos == capa.Clave || CapasConocidas.Transparencias == capa.Clave)
			{
				bool	existeImagen	= (!figura.Imagen.EsNula);
				estiloFigura.EstablecerNulo(true, existeImagen);
				estiloFigura.EstiloTexto	= estiloFigura.EstiloNulo;
				// The photo checks run here, which is where missing photos get recorded on the
				// sheet.
				ObtenerEstiloSituacionFoto(catalogo, tema, figura, estiloFigura);
				return;
			}
			// Textos
			if(CapasConocidas.Textos == capa.Clave)
			{
				estiloFigura.EstiloForma	= estiloFigura.EstiloNulo;
				return;
			}
			// Decoración
			if(CapasConocidas.Decoración == capa.Clave)
			{
				estiloFigura.EstablecerNulo(true, true);
				return;
			}
			// Any layer not handled above is not drawn.
			estiloFigura.OmitirFigura	= true;
		}
		/// <summary>
		/// Registrar en la hoja las fotos de la figura que no están disponibles
		/// </summary>
		private void ObtenerEstiloSituacionFoto(CatalogoImagenes catalogo, TemaAlbum tema, Figura figura, EstiloFigura estiloFigura)
		{
			estiloFigura.DibujarTextos	= false;
			// Without a catalog no photo can be looked up, so nothing is recorded.
			if(catalogo == null)return;
			// Imagen
			ImagenDiseño	imagen	= figura.Imagen;
			if(!imagen.EsNula)
			{
				ObtenerEstiloFoto(catalogo, imagen, figura, estiloFigura);
			}
			// Fondo
			imagen	= figura.ObtenerTema(tema).ImagenFondo;
			// The background image of the selected theme is checked the same way as the main
			// image.
			if(!imagen.EsNula)
			{
				ObtenerEstiloFoto(catalogo, imagen, figura, estiloFigura);
			}
		}
		private void ObtenerEstiloFoto(CatalogoImagenes catalogo, ImagenDiseño imagen, Figura figura, EstiloFigura estiloFigura)
		{
			bool	error	= false;
			ArchivoCatalogoImagenes	arch	= catalogo.ObtenerArchivoPorClave(imagen.Clave);
			if(arch != null)
			{
				// An image absent from the catalog is not treated as an error. Only an entry with
				// a read error or an unavailable original is reported.
				error	= (arch.ExisteErrorLectura || (! arch.OriginalDisponible)) ;
			}
			// Only figures attached to a composition are recorded, since their sheet is reached
			// through MarcoComposicion.
			if(error && figura.TieneComposicion)
			{
				figura.MarcoComposicion.Hoja.SituacionPreFlight.AgregarError(
					CategoriaPreFlight.FaltaFoto,
					arch.InfoPicture.Original
					);
			}
		}
	}
}
