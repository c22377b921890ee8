/*
 * Keeps the album's models in insertion order together with a key lookup, and holds a default
 * model created from the AlbumMaestro. The constructor and Preparar both add that default first.
 * RecuperarEstado rebuilds the collection from saved state, while ObtenerEstado writes every
 * model, default included, plus the sequence counter. New models come from CrearModeloNuevo but
 * join the catalogue only through AgregarModelo, which updates both the list and the key
 * dictionary.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Datos;

namespace Fenvavik.ImageAlbum  {
	public sealed class CatalogoModelosAlbum : IEnumerable {

		public CatalogoModelosAlbum ( AlbumMaestro albumMaestro ) {
			if ( albumMaestro == null ) {
				throw new ArgumentNullException ( "albumMaestro" ); //$NON-NLS-1$
			}

			this.albumMaestro = albumMaestro;
			AgregarModeloPredetermiando ( albumMaestro );
		}

		#region Métodos Públicos

		private void AgregarModeloPredetermiando ( AlbumMaestro albumMaestro ) {
			modeloPredeterminado = ModeloAlbum.CrearPredeterminado ( albumMaestro );
			AgregarModelo ( modeloPredeterminado );
		}

		/// <summary>
		/// Empties both collections, sizes the list for the incoming models and recreates the
		/// default model, so a restore keeps no models from before.
		/// </summary>
		private void Preparar ( int capacidad ) {
			modelos.Clear ();
			modeloPorClave.Clear ();
			modelos.Capacity = capacidad;

			AgregarModeloPredetermiando ( albumMaestro );
		}

		public void RecuperarEstado ( EstadoCatalogoModelosAlbum estado ) {
			if ( estado == null ) {
				throw new ArgumentNullException ( "estado" ); //$NON-NLS-1$
			}

			Preparar ( estado.Modelos.Length );

			this.secuencial = estado.secuencial;

			foreach ( EstadoModeloAlbum estadoModelo in estado.Modelos ) {
				// A saved entry whose key matches the default key, ignoring case, updates the
				// existing default model instead of adding a second model under the same key.
				if ( string.Compare ( estadoModelo.clave, Fenvavik.ImageAlbum.ModeloAlbum.Predeterminado, true ) == 0 ) {
					modeloPredeterminado.RecuperarEstado ( estadoModelo );
				} else {
					AgregarModelo ( new ModeloAlbum ( albumMaestro, estadoModelo ) );
				}
			}
		}

		public EstadoCatalogoModelosAlbum ObtenerEstado () {
			EstadoCatalogoModelosAlbum estado = new EstadoCatalogoModelosAlbum ();

			estado.secuencial = secuencial;
			estado.Modelos = new EstadoModeloAlbum[ modelos.Count ];

			int i = 0;
			foreach ( ModeloAlbum modelo in modelos ) {
				estado.Modelos[ i++ ] = modelo.ObtenerEstado ();
			}

			return estado;
		}

		/// <summary>
		/// Assigns the next id and a fresh short unique key but does not add the model; call
		/// AgregarModelo to register it.
		/// </summary>
		public ModeloAlbum CrearModeloNuevo () {
			int id = IncrementarSecuencial ();
			string claveModelo = ClaveUnica.CrearNueva ().ToShortString ();
			ModeloAlbum nuevoModelo = new ModeloAlbum ( albumMaestro, id, claveModelo );

			return nuevoModelo;
		}

		/// <summary>
		/// Keeps new ids above every existing id: with secuencial 3 and a highest id of 7 it
		/// returns 8, with secuencial 7 and highest 7 it also returns 8, and with secuencial 10 it
		/// returns 11.
		/// </summary>
		private int IncrementarSecuencial () {
			int max = 0;
			foreach ( ModeloAlbum modelo in modelos ) {
				max = Math.Max ( modelo.Id, max );
			}
			if ( secuencial < max ) {
				secuencial = max + 1;
			} else {
				secuencial++;
			}
			return secuencial;
		}

		public void AgregarModelo ( ModeloAlbum modelo ) {
			if ( modelo == null ) {
				throw new ArgumentNullException ( "modelo" ); //$NON-NLS-1$
			}

			modelos.Add ( modelo );
			// ListDictionary.Add throws on a duplicate or null key, so every model's Clave must be
			// set and unique.
			modeloPorClave.Add ( modelo.Clave, modelo );
		}

		public void AgregarModelo ( ModeloAlbum modelo, int posicion ) {
			if ( modelo == null ) {
				throw new ArgumentNullException ( "modelo" ); //$NON-NLS-1$
			}

			modelos.Insert ( posicion, modelo );
			modeloPorClave.Add ( modelo.Clave, modelo );
		}

		internal void EliminarModelo ( ModeloAlbum modelo ) {
			// The default model is never removed, so the catalogue cannot become empty through
			// this method.
			if ( modelo.EsPredeterminado ) {
				return;
			}

			modelos.Remove ( modelo );
			modeloPorClave.Remove ( modelo.Clave );

			if ( modelo.TieneModelo ) {
				modelo.AlbumModelo.Dispose ();
			}
		}

		public ModeloAlbum this[ string clave ] {
			// A null or empty key yields the default model; an unknown key yields null, because
			// the ListDictionary indexer returns null for missing keys.
			get { return clave == null || clave.Length < 1 ? modeloPredeterminado : (ModeloAlbum) modeloPorClave[ clave ]; }
		}

		public bool ObtenerModelo ( string clave, out ModeloAlbum modelo ) {
			if ( ( clave == null ) || ( clave.Length < 1 ) ) {
				modelo = modeloPredeterminado;
				return true;
			}

			if ( !modeloPorClave.Contains ( clave ) ) {
				modelo = null;
				return false;
			}

			modelo = (ModeloAlbum) modeloPorClave[ clave ];
			return true;
		}

		public bool ObtenerModeloPorCodigo ( string codigo, out ModeloAlbum modelo ) {
			foreach ( ModeloAlbum modeloIesimo in modelos ) {
				// Case-insensitive linear scan that returns the first match; a null code matches a
				// model whose Codigo is null.
				if ( string.Compare ( codigo, modeloIesimo.Codigo, true ) == 0 ) {
					modelo = modeloIesimo;
					return true;
				}
			}

			modelo = null;
			return false;
		}
		#endregion

		#region Propiedades

		public ModeloAlbum ModeloPredeterminado {
			get { return modeloPredeterminado; }
		}

		public IList Modelos {
			// A read-only wrapper over the live list, so it reflects later additions and removals.
			get { return ArrayList.ReadOnly ( modelos ); }
		}
		#endregion

		#region Miembros IEnumerable

		public IEnumerator GetEnumerator () {
			return modelos.GetEnumerator ();
		}
		#endregion

		#region Propiedades
		public int Cuenta {
			get { return modelos.Count; }
		}

		public bool EsVacio {
			// The constructor adds the default model and nothing removes it, so this stays false
			// after construction.
			get { return modelos.Count < 1; }
		}

		public int ContarModelosDisponibles () {
			int result = 0;

			foreach ( ModeloAlbum modelo in modelos ) {
				if ( modelo.Disponible ) {
					result++;
				}
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Obtiene true si algún modelo del albúm utiliza la imagen indicada
		/// </summary>
		/// <param name="claveImagen">Clave de la imagen a comprobar</param>
		/// <returns>True si algún modelo del albúm utiliza la imagen indicada</returns>
		public bool UtilizaImagen( string claveImagen) {
            if( claveImagen == null ) {
                throw new ArgumentNullException ("claveImagen");
            }
            
			foreach ( ModeloAlbum modelo in modelos ) {
                if ( modelo.UtilizaImagen (claveImagen) ) {
                    return true;
                }
			}
			return false;
		}

        public void QuitarImagen ( string claveImagen ) {
            if ( claveImagen == null ) {
                throw new ArgumentNullException ( "claveImagen" );
            }

            foreach ( ModeloAlbum modelo in modelos ) {
                modelo.QuitarImagen ( claveImagen );
            }
        }

        #region Miembros privados
		private ModeloAlbum modeloPredeterminado = null;
		private AlbumMaestro albumMaestro = null;
		private int secuencial = 0;
		private ArrayList modelos = new ArrayList ();
		private ListDictionary modeloPorClave = new ListDictionary ();
		#endregion
	}
}
