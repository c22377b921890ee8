using System;
using System.Collections;

namespace Fenvavik.ImageAlbum
{
    /// <summary>
    /// Proporciona las funciones necesarias para que un objeto pueda ser
    /// iterado con el bucle <see cref="System.Collections.IEnumerator"/> :for each ... in ... next [vb] o foreach [c#].
    /// </summary>
	public sealed class PlantillaAlbumEnumerable : IEnumerable
	{
		#region Variables locales

        /// <summary>
        /// Referencia al álbum maestro.
        /// </summary>
        private readonly AlbumMaestro albumMaestro;

		#endregion

		#region Constructor y destructor

        /// <summary>
        /// Crea un iterador sobre las plantillas del álbum, mediante el cual se recorre
        /// la colección homogénea <see cref="System.Collections.ArrayList" />
        /// de los elementos que la conforman.
        /// </summary>
        /// <param name="albumMaestro">Referencia a la instancia del álbum maestro.</param>
        /// <exception cref="System.ArgumentNullException">Parámetro <paramref name="albumMaestro"/> <see cref="Null"/> [Nothing].</exception>
        public PlantillaAlbumEnumerable(AlbumMaestro albumMaestro)
		{
            // The master album is checked here, so GetEnumerator can never hand a null album to
            // the enumerator.
            if (albumMaestro == null)
            {
                throw new ArgumentNullException();
            }

			this.albumMaestro = albumMaestro;
		}

		#endregion
		
		#region Funciones heredadas

		/// <summary>Devuelve el enumerador de la colección <see cref="System.Collections.ArrayList" />.</summary> 
		/// <returns>Posición en la colección <see cref="System.Collections.ArrayList" />.</returns>
		public IEnumerator GetEnumerator()
		{
			// Each call builds a new enumerator with its own queues, so separate foreach loops do
			// not interfere.
			return new PlantillaAlbumEnumerator(this.albumMaestro);
		}
		#endregion
	}
}
