using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;

using Fenvavik.ImageAlbum.Almacenamiento;
using PictureDispatcher;

namespace Fenvavik.ImageAlbum.Figuras {
	/// <summary>
	/// Los temas a los que pertenece una figura.
	/// </summary>
	public sealed class TemasFigura : IEnumerable {

		public ListDictionary temaPorClave;

		/// <summary>
		/// Implementación de <see cref="IEnumerable.GetEnumerator"/>. Enumera por los contenidos de
		/// <see cref="TemasFigura"/>.
		/// </summary>
		public IEnumerator GetEnumerator() {
			// An empty array enumerator is returned when the dictionary is null, so callers can
			// enumerate without a null check.
			if (EsVacio) return (new TemaFigura[] { }).GetEnumerator();
			else return temaPorClave.Values.GetEnumerator();
		}

		/// <summary>
		/// Devuelve una copia de este objeto con cada uno de sus temas duplicado.
		/// </summary>
		public TemasFigura Duplicar() {

			#region Creación del contenedor.

			TemasFigura nuevosTemas = new TemasFigura();

			if (EsVacio == false) {

				// The dictionary is created only when there is content; an empty source yields a
				// copy whose dictionary stays null, which EsVacio still reports as empty.
				nuevosTemas.temaPorClave = new ListDictionary();

				// Copiamos todas las claves con su respectivo tema duplicado; los temas nulos no se copian.
				TemaFigura temaCopiado;
				foreach (string clave in temaPorClave.Keys) {
					temaCopiado = (TemaFigura)temaPorClave[clave];
					if (temaCopiado != null) {
						// Null themes are dropped, so the copy can hold fewer keys than the
						// source, and each kept theme is a separate duplicate rather than a shared
						// reference.
						nuevosTemas.temaPorClave[clave] = temaCopiado.Duplicar();
					}
				}
			}

			#endregion

			return nuevosTemas;
		}

		/// <summary>
		/// <para>
		///     Devuelve el estado interno de este objeto convertido en un array de clases
		///     <see cref="Fenvavik.ImageAlbum.Almacenamiento.EstadoTemaFigura"/> que
		///     contendrán un clave y el estado de la figura en dicho tema.
		/// </para>
		/// <para>Nunca devuelve null.</para>
		/// </summary>
		public EstadoTemaFigura[] ObtenerEstado() {

			if (EsVacio) return new EstadoTemaFigura[0];

			// The array is sized to the key count, so every stored theme must be non-null here,
			// unlike Duplicar, or ObtenerEstado throws.
			EstadoTemaFigura[] estado = new EstadoTemaFigura[temaPorClave.Count];
			int i = 0;

			TemaFigura temaActual;
			EstadoTemaFigura estadoActual;

			foreach (string claveActual in temaPorClave.Keys) {
				temaActual = (TemaFigura)temaPorClave[claveActual];
				estadoActual = temaActual.ObtenerEstado();
				// The key is written into the state returned by the theme so RecuperarEstado can
				// rebuild the same key mapping.
				estadoActual.clave = claveActual;

				estado[i++] = estadoActual;
			}
			return estado;
		}

		/// <summary>
		/// Recupera un estado previamente calculado por <see cref="TemasFigura.ObtenerEstado"/>.
		/// </summary>
		public void RecuperarEstado(Figura figura, EstadoTemaFigura[] estado) {
			// An empty state array leaves the current themes untouched instead of clearing them; a
			// null array throws.
			if (estado.Length < 1) return;

			// Existing themes are replaced wholesale, and a repeated key in the state keeps only
			// its last theme.
			temaPorClave = new ListDictionary();

			TemaFigura tema;
			foreach (EstadoTemaFigura estadoTemaActual in estado) {
				tema = TemaFigura.DesdeFigura(figura);
				tema.RecuperarEstado(estadoTemaActual);
				temaPorClave[estadoTemaActual.clave] = tema;
			}
		}

		/// <summary>
		/// Indica si este objeto utiliza una imagen identificada por su clave.
		/// </summary>
		/// <param name="claveImagen">Clave de la imagen.</param>
		/// <exception cref="System.ArgumentNullException">La clave de la imagen es nula.</exception>
		public bool UtilizaImagen(string claveImagen) {
			if (claveImagen == null) throw new ArgumentNullException("claveImagen");
			// An empty key never matches any image, so the themes are not consulted.
			if (claveImagen.Length < 1) return false;
			if (EsVacio) return false;

			foreach (TemaFigura tema in temaPorClave.Values) {
				if (tema.UtilizaImagen(claveImagen)) return true;
			}

			return false;
		}

		/// <summary>
		/// <para>
		///     Quita una imagen a lo largo de todos los temas, eliminando su contenido
		///     <see cref="TemaFigura._DatosImagen"/>. El <i>Fenvavik.MediaManager</i> dispondrá de la
		///     lista de imágenes para saber si se puede liberar la imagen en su conjunto.
		/// </para>
		/// <para>
		///     Llamar a este método sólo cuando estamos seguros de que la imagen no es necesaria
		///     en ningún otro tema de la composición.
		/// </para>
		/// </summary>
		/// <param name="claveImagen">La clave de la imagen a quitar.</param>
		internal void QuitarImagen(string claveImagen) {
            if (EsVacio) return; 
			foreach (TemaFigura t in temaPorClave.Values) {
				t.QuitarImagen(claveImagen);
			}
		}

		/// <summary>
		/// Libera todos los temas que se han calculado para la figura. La figura queda vacía.
		/// </summary>
		public void Vaciar() {
            if (EsVacio == false) {
                // The dictionary is cleared rather than discarded, so later additions reuse it.
                temaPorClave.Clear();
            }
		}

		/// <summary>
		/// Dice si está vacío.
		/// </summary>
		public bool EsVacio { get { return temaPorClave == null || temaPorClave.Count < 1; } }

		/// <summary>
		/// Devuelve o actualiza los datos de un tema de la figura a partir de la clave del tema.
		/// Si no hay ningún tema con esa clave devuelve <b>null</b>.
		/// </summary>
		public TemaFigura this[string clave] {
			get {
				if (EsVacio) return null;
				return ((TemaFigura)temaPorClave[clave]);
			}
			set {
				// Assigning through the indexer creates the dictionary lazily; the getter never
				// does.
				if (temaPorClave == null) temaPorClave = new ListDictionary();
				temaPorClave[clave] = value;
			}
		}

		/// <summary>
		/// Indica si el tema contiene un grupo de valores identificado por su clave.
		/// </summary>
		public bool ExisteTema(String clave) {
			if (EsVacio) return false;
			return temaPorClave.Contains(clave);
		}

		/// <summary>
		/// Comprueba si las imágenes se pueden utilizar.
		/// </summary>
		/// <param name="contexto">El contexto del PreFlight.</param>
		public void ValidarImagenes(ContextoPreFlight contexto) {
			if (EsVacio) return;

			foreach (TemaFigura t in temaPorClave.Values)
				t.ValidarImagenes(contexto);
		}

		/// <summary>
		/// Unlike the indexer, this rejects null themes, keeping null values out when themes are
		/// added this way.
		/// </summary>
		internal void AgregarTema(string clave, TemaFigura tema) {
			if (tema == null) throw new ArgumentNullException("tema");
			if (temaPorClave == null) temaPorClave = new ListDictionary();

			temaPorClave[clave] = tema;
		}

		/// <summary>
		/// Elimina el tema identificado por la clave.
		/// </summary>
		internal void EliminarTema(TemaAlbum tema) {
			if (EsVacio) return;
            // Removal is keyed by the album theme's Clave, so it relies on that key matching the
            // one used when the figure theme was stored.
            if (temaPorClave.Contains(tema.Clave))
                temaPorClave.Remove(tema.Clave);
		}
	}
}
