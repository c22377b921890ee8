using System;
using System.Collections;

namespace Fenvavik.ImageAlbum
{
    /// <summary>
    /// Mediante esta clase puede recorrerse todas las plantillas del álbum.
    /// </summary>
    public sealed class PlantillaAlbumEnumerator : IEnumerator
	{
		#region Variables locales

        /// <summary>
        /// Referencia al álbum maestro.
        /// </summary>
        private readonly AlbumMaestro albumMaestro;

		#endregion

		#region Constructor y destructor

        /// <summary>
        /// Crea el iterador para la colección de plantillas del álbum <see cref="System.Collections.ArrayList"/>.
        /// </summary>
        /// <param name="albumMaestro">Referencia a la instancia del álbum maestro.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Parámetro <paramref name="albumMaestro"/> <see cref="Null"/> [Nothing].
        /// </exception>
        public PlantillaAlbumEnumerator(AlbumMaestro albumMaestro)
        {
            if(albumMaestro == null)
            {
                throw new ArgumentNullException();
            }

			this.albumMaestro = albumMaestro;

			// Starts before the first template. Current throws until MoveNext returns true.
			this.Reset();
		}

        #endregion

		#region Función de iterador

        /// <summary>Establece el iterador en la posición inicial, es decir apunta antes del primer elemento de la colección.</summary>
        /// <remarks>Esta posición es inválida, es decir para que la posición sea válida hay que enviar el mensaje <see cref="MoveNext" />.</remarks>
        public void Reset()
        {
			// Obtener los modelos del álbum principal:
			CatalogoModelosAlbum catalogo = this.albumMaestro.CatalogoModelos;
			// A snapshot of the catalogue's models. Models added to the catalogue later are not
			// seen until Reset.
			this.modelos = new Queue(catalogo.Modelos);

            // Las plantillas de cada modelo.
            this.plantillas = null;

            // No existe:
            this.plantillaActual = null;
        }

        /// <summary>
        /// The head of this queue is the model currently being walked. It is only dequeued once its
        /// templates run out.
        /// </summary>
        private Queue modelos;
        /// <summary>
        /// Null means the head model's templates have not been loaded yet. An empty queue means
        /// they are used up.
        /// </summary>
        private Queue plantillas;
        /// <summary>
        /// Null outside a valid position, which is what makes Current throw.
        /// </summary>
        private object plantillaActual;
        
        /// <summary>Devuelve el elemento actual de la colección, ver <see cref="System.Collections.IEnumerator.Current"/>.</summary>
        /// <returns>Elemento actual de la colección <see cref="System.Collections.ArrayList"/>.</returns>
        public object Current
        {
            get
            {
                if (this.plantillaActual == null)
                {
                    throw new InvalidOperationException();
                }

                return this.plantillaActual;
            }
        }

        /// <summary>Avanza a la siguiente posición válida de la colección, ver <see cref="System.Collections.IEnumerator.MoveNext"/>.</summary> 
        /// <returns>Devuelve <see cref="True" /> cuando consigue avanzar a una posición válida de la colección y <see cref="False" /> en caso contrario.</returns>
        public bool MoveNext()
        {
            // Cleared first, so after a false return Current throws again.
            this.plantillaActual = null;

            for(;;)
            {
                if (this.modelos.Count < 1)
                {
                    return false;
                }

                if (this.plantillas == null)
                {
                    // First load, for the head model. If that model has no templates, plantillas
                    // is left as an empty queue and the loop moves on to the next model.
                    if (ObtenerPlantillasModelo())
                    {
                        this.plantillaActual = this.plantillas.Dequeue();
                        return true;
                    }

                    continue;
                }

                if (this.plantillas.Count >= 1)
                {
                    break;
                }

                // The head model is used up. Drop it and load the next one. Models with no
                // templates are skipped by looping.
                this.modelos.Dequeue();

                if (ObtenerPlantillasModelo())
                {
                    break;
                }
            }

            this.plantillaActual = this.plantillas.Dequeue();
            return true;
        }

        private bool ObtenerPlantillasModelo()
        {
            if (this.modelos.Count < 1)
            {
                return false;
            }

            // Peek, not Dequeue: the model has to stay at the head while its templates are being
            // returned.
            ModeloAlbum modelo = (ModeloAlbum)this.modelos.Peek();
            Album album = modelo.ObtenerAlbum();
            IList items = album.Plantillas.Items;
            // A copy of the model's template list, so dequeuing never changes the album.
            this.plantillas = new Queue(items);
            return this.plantillas.Count > 0;
        }

        #endregion
	}
}
