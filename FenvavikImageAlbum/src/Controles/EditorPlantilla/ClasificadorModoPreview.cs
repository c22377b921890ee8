/*
 * Supplies preview-mode drawing styles for the template editor and fills photo figures with sample
 * pictures from the album's image catalog. EstablecerPlantilla must run first. It sorts catalog
 * files into landscape and vertical lists, shuffles both and resets the cursors and cache.
 * ObtenerFotoFigura then assigns each figure a file once and remembers it by figure key, so
 * redraws show the same picture.
 */
using System.Collections;
using System.Drawing;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.ImageAlbum.Validaciones;
using Fenvavik.Util.Algoritmos;
using Fenvavik.Util.Colecciones;

using Fig=Fenvavik.ImageAlbum.Figuras;
using Attrib = Fenvavik.ImageAlbum.Atributos;
using SysCol=System.Collections;

namespace Fenvavik.ImageAlbum.Controles.EditorPlantilla
{
	public sealed class ClasificadorModoPreview : ClasificadorPlantilla
	{
		Lista listaH, listaV;
		/// <summary>
		/// These are the next nodes to hand out from each list. Each one advances after every
		/// assignment, so consecutive figures get different files.
		/// </summary>
		Lista.Nodo
			nodoV,
			nodoH;
		/// <summary>
		/// Maps a figure key to its assigned file. It is null whenever no template is set, and
		/// ObtenerFotoFigura checks that before touching the lists.
		/// </summary>
		Hashtable
			fotoPorFigura;

		Estilo
			estiloFoto,
			estiloFotoSeleccionada,
			estiloPapel;

		public ClasificadorModoPreview(CtrlEditorPlantilla control, VistaDiseño vista, GestorAtributosDiseño gestorAtributos,
			ValidacionTopologicaNormal validacion) : base(control, vista, gestorAtributos, validacion)
		{
			PrepararEstilos(gestorAtributos);
		}
		void PrepararEstilos(GestorAtributosDiseño atributos)
		{
			estiloFotoSeleccionada = new Estilo(
				new ContornoSolido(atributos, vista.EstiloSeleccion.Contorno.ColorContorno, 0.19f, 2),
				new InteriorSolido(atributos, vista.EstiloSeleccion.Interior.ColorInterior),
				atributos.AtributoNulo);

			estiloFoto = new Estilo(
				atributos.AtributoNulo,
				new InteriorSolido(atributos, Color.White),
				atributos.AtributoNulo);
			estiloPapel = new Estilo(
				atributos.AtributoNulo,
				new InteriorSolido(atributos, Color.White),
				atributos.AtributoNulo);
		}
		public override void EstablecerPlantilla(PlantillaAlbum plantilla)
		{
			// A null template clears every field together, so ObtenerFotoFigura returns false
			// instead of reading stale lists.
			if (plantilla == null)
			{
				listaH = null;
				listaV = null;
				nodoV = null;
				nodoH = null;
				fotoPorFigura = null;
				return;
			}

			CatalogoImagenes catalogo = plantilla.Album.CatalogoImagenes;

			ArrayList
				listaApaisadas = new ArrayList(16),
				listaVerticales = new ArrayList(16);
			Orientables.Clasificar(catalogo.ObtenerArchivos(), listaApaisadas, listaVerticales);
			// Both lists are shuffled with the same seed, taken from the sheet number.
			int semilla = plantilla.Numeracion.NumeroHoja;
			RandomShuffle.Shuffle(semilla, listaApaisadas);
			RandomShuffle.Shuffle(semilla, listaVerticales);

			listaH = new Lista(listaApaisadas);
			listaV = new Lista(listaVerticales);
			nodoH = listaH.Inicio;
			nodoV = listaV.Inicio;
			fotoPorFigura = new Hashtable(16);
		}
		protected override void ObtenerEstiloFotos(ContextoGrafico contexto, Capa capa, Fig.Figura figura, Fig.EstiloFigura estiloFigura)
		{
			bool isFiguraSeleccionada = vista.EsFiguraSeleccionada(figura);
			estiloFigura.DibujarOrden = true;
			estiloFigura.DibujarDimension = false;
			estiloFigura.DibujarTextos = false;
			if (isFiguraSeleccionada)
			{
				estiloFigura.EstiloForma = estiloFotoSeleccionada;
				estiloFigura.DibujarBordes = false;
			}
			else
			{
				Fig.TemaFigura t = figura.ObtenerTema();
				// Themed borders stay visible: only the outline of the current shape style becomes
				// the null outline, keeping its interior. Without themed borders, the plain white
				// fill is used.
				if (t.DibujarBordes && t.TieneBordes)
				{
					estiloFigura.EstiloForma.Contorno = estiloFigura.EstiloNulo.Contorno;
				}
				else
				{
					estiloFigura.EstiloForma = estiloFoto;
				}
			}
			// The off-sheet alert is recomputed on every draw, so a figure that becomes valid
			// again loses the flag.
			if (validacion.ExisteError && !validacion.EsFiguraValida(capa, figura))
			{
				figura.Alertas.TieneAlertaFueraDeHoja = true;
			}
			else
			{
				figura.Alertas.TieneAlertaFueraDeHoja = false;
			}

			ArchivoCatalogoImagenes im;
			if (ObtenerFotoFigura(figura, out im))
			{
				estiloFigura.ImagenFigura.Establecer(im.Clave);
				estiloFigura.DibujarImagen = true;
			}
		}
		protected override void ObtenerEstiloClipart(ContextoGrafico contexto, Capa capa, Fig.Figura figura, Fig.EstiloFigura estiloFigura)
		{
			bool isFiguraSeleccionada = vista.EsFiguraSeleccionada(figura);
			if (isFiguraSeleccionada)
			{
				estiloFigura.EstiloForma = estiloFotoSeleccionada;
			}
			estiloFigura.DibujarOrden = false;
		}
		protected override void ObtenerEstiloPapel(ContextoGrafico contexto, Capa capa, Fig.Figura figura, Fig.EstiloFigura estiloFigura)
		{
			estiloFigura.DibujarOrden = false;
			// The white paper style is applied only when the paper's own interior would draw
			// nothing in this context.
			if (!estiloFigura.EstiloForma.Interior.TieneInterior(contexto))
			{
				estiloFigura.EstiloForma = estiloPapel;
			}
		}
		bool ObtenerFotoFigura(Fig.Figura figura, out ArchivoCatalogoImagenes archivo)
		{
			if (fotoPorFigura == null)
			{
				archivo = null;
				return false;
			}
			// A missing key yields null from the Hashtable. That leaves archivo null if both lists
			// turn out empty, and the method then returns false.
			archivo = (ArchivoCatalogoImagenes)fotoPorFigura[figura.Clave];
			if (archivo != null)
			{
				return true;
			}

			// Figures take from the list matching their orientation and fall back to the other
			// list when it is empty. For example, a landscape figure with no landscape files gets
			// the next vertical one.
			if (figura.EsApaisada())
			{
				if (!listaH.EsVacio)
				{
					archivo = (ArchivoCatalogoImagenes)nodoH.Objeto;
					nodoH = nodoH.ProximoCiclico;
				}
				else if (!listaV.EsVacio)
				{
					archivo = (ArchivoCatalogoImagenes)nodoV.Objeto;
					nodoV = nodoV.ProximoCiclico;
				}
			}
			else
			{
				if (!listaV.EsVacio)
				{
					archivo = (ArchivoCatalogoImagenes)nodoV.Objeto;
					nodoV = nodoV.ProximoCiclico;
				}
				else if (!listaH.EsVacio)
				{
					archivo = (ArchivoCatalogoImagenes)nodoH.Objeto;
					nodoH = nodoH.ProximoCiclico;
				}
			}
			if (archivo == null)
			{
				return false;
			}
			fotoPorFigura[figura.Clave] = archivo;
			return true;
		}
	}
}
