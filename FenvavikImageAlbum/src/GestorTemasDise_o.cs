using System;
using System.Drawing;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Representa un agente que puede cambiar el tema de un diseño.
	/// </summary>
	public sealed class GestorTemasDiseño
	{
		#region Propiedades privadas

		private Diseño diseño;
		private TemaAlbum tema;

		#endregion

		#region Constructores

		/// <summary>
		/// Constructor simple.
		/// </summary>
		public GestorTemasDiseño()
		{
		}

		#endregion

		#region Acciones

		/// <summary>
		/// Comienza la edición para el diseño especificado.
		/// </summary>
		/// <param name="plantilla">Plantilla con la estructura del diseño.</param>
		/// <param name="temaSeleccionado">Tema que se editará.</param>
		/// <returns>El propio objeto, para poder encadenar llamadas.</returns>
		public GestorTemasDiseño ComenzarEdicion(PlantillaAlbum plantilla,TemaAlbum temaSeleccionado)
		{
			// Only the template's design is kept; every later edit goes through this design and
			// the theme given here, so this must be called before any setter.
			diseño=plantilla.ObtenerDiseño();
			tema=temaSeleccionado;
			return this;
		}

		/// <summary>
		/// Dice si el tema inicial es el predeterminado, que no se puede tocar.
		/// </summary>
		private bool EsTemaPredeterminado
		{
			get
			{
				return 	tema==null
					||	tema.EsPredeterminado;
			}
		}

		#endregion

		#region Interfaz de edición

		/// <summary>
		/// Establece el color de papel para el tema de edición, sin utilizar textura.
		/// </summary>
		/// <param name="color">Color que se establece.</param>
		public void EstablecerColorPapel(Color color)
		{
			Figura figuraPapel=ObtenerFiguraPapel();
			// The local shadows the field: this.tema is the album theme being edited, tema is the
			// shape's own theme for it.
			TemaFigura tema=figuraPapel.ObtenerTema(this.tema,true);
			AtributoGrafico atributo=tema.EstiloForma.Interior;
			atributo.ColorInterior=color;
			// Colour and texture are exclusive: setting a colour drops any texture, and the
			// background image is cleared too.
			atributo.TexturaInterior=string.Empty;
			LimpiarFondo();
		}
		
		/// <summary>
		/// Establece la textura de papel para el tema de edición.
		/// </summary>
		/// <param name="claveTextura">Clave de la textura que se establece.</param>
		public void EstablecerTexturaPapel(string claveTextura)
		{
			Figura figuraPapel=ObtenerFiguraPapel();
			TemaFigura tema=figuraPapel.ObtenerTema(this.tema,true);
			AtributoGrafico atributo=tema.EstiloForma.Interior;
			// A texture hides the paper colour, so the colour is made transparent rather than left
			// as it was.
			atributo.ColorInterior=Color.Transparent;
			atributo.TexturaInterior=claveTextura;
			LimpiarFondo();
		}
		
		/// <summary>
		/// Establece la imagen del fondo para el tema de edición.
		/// </summary>
		/// <param name="claveImagen">Clave de la imagen que se establece.</param>
		public void EstablecerImagenFondo(string claveImagen)
		{
			Figura figuraFondo=ObtenerFiguraFondo();
			TemaFigura tema=figuraFondo.ObtenerTema(this.tema,true);
			tema.ImagenFondo.Establecer(claveImagen);
			// A background image replaces the paper, so the paper colour and texture are cleared
			// after the image is set.
			LimpiarPapel();
		}

		/// <summary>
		/// Quita todos los fondos para el tema de edición.
		/// </summary>
		public void BorrarFondo()
		{
			// Clears both the background image and the paper fill, leaving the page with no fill
			// at all.
			LimpiarFondo();
			LimpiarPapel();
		}

		/// <summary>
		/// Vacía la configuración del fondo para el tema de edición.
		/// </summary>
		private void LimpiarFondo()
		{
			Figura figuraFondo=ObtenerFiguraFondo();
			TemaFigura tema=figuraFondo.ObtenerTema(this.tema,true);
			tema.ImagenFondo.Vaciar();
			// The resolution alert belongs to the cleared image, so it is reset with it.
			figuraFondo.Alertas.TieneAlertaResolucion=false;
		}

		/// <summary>
		/// Vacía la configuración del papel para el tema de edición.
		/// </summary>
		private void LimpiarPapel()
		{
			Figura figuraPapel=ObtenerFiguraPapel();
			TemaFigura tema=figuraPapel.ObtenerTema(this.tema,true);
			tema.EstiloForma.Interior.ColorInterior=Color.Transparent;
			tema.EstiloForma.Interior.TexturaInterior=string.Empty;
		}
		
		/// <summary>
		/// Localiza la figura con las propiedades de fondo en el diseño.
		/// </summary>
		private Figura ObtenerFiguraFondo()
		{
			// Both lookups depend on the design holding the known shapes; a missing one throws
			// instead of editing nothing.
			if(EsTemaPredeterminado)
			{
				throw new InvalidOperationException("Predefined theme cannot be edited");
			}
			Figura figuraFondo=diseño.Figuras[FigurasConocidas.Fondo];
			if(figuraFondo==null)
			{
				throw new InvalidOperationException("Background shape not found");
			}
			return figuraFondo;
		}
		
		/// <summary>
		/// Localiza la figura con las propiedades del papel fotográfico.
		/// </summary>
		private Figura ObtenerFiguraPapel()
		{
			if(EsTemaPredeterminado)
			{
				throw new InvalidOperationException("Predefined theme cannot be edited");
			}
			Figura figuraPapel=diseño.Figuras[FigurasConocidas.Papel];
			if(figuraPapel==null)
			{
				throw new InvalidOperationException("Paper shape not found");
			}
			return figuraPapel;
		}
		#endregion
	}
}
