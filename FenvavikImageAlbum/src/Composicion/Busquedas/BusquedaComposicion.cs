/*
 * Walks a composition looking for figures that pass every registered filter, returning one match
 * per BuscarFigura call and resuming from the stored PosicionBusqueda on the next call. Sheets are
 * visited from first to last, while layers and figures within a sheet are visited from the last
 * index down to zero. The search also implements IFiltroComposicion itself, joining its filters
 * with AND, so it can be passed as a filter to another search. Enumeration goes through
 * BusquedaEnumerator.
 */
using System;
using System.Collections;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Composicion.Busquedas  {

	public sealed class BusquedaComposicion : IFiltroComposicion, IEnumerable {

		public BusquedaComposicion () {
		}

		public BusquedaComposicion ( ComposicionAlbum composicion ) {
			this.composicion = composicion;
		}

		public static BusquedaComposicion Nueva ( ComposicionAlbum composicion ) {
			return new BusquedaComposicion ( composicion );
		}

		public IEnumerator GetEnumerator () {
			return new BusquedaEnumerator ( this );
		}

        public PosicionBusqueda Posicion {
			get { return posicion; }
		}

		public void Reiniciar () {
			this.posicion.Vaciar ();
		}

		public void ReiniciarBusqueda ( ComposicionAlbum composicion ) {
			if ( composicion == null ) {
				throw new ArgumentNullException ( "composicion" );
			}

			this.composicion = composicion;
			this.posicion.Vaciar ();
		}

		public BusquedaComposicion FiltrarPor ( IFiltroComposicion filtro ) {
			if ( filtro == null ) {
				throw new ArgumentNullException ( "filtro" );
			}

			// A filter already present, by Equals, is not added again, so it runs only once per
			// check.
			if ( !filtros.Contains ( filtro ) ) {
				filtros.Add ( filtro );
			}

			return this; // Permitir encadenamientos
		}

		#region IFiltroComposicion Members

		public bool IncluirHoja ( PaginaComposicionBase hoja ) {
			// Every filter must accept the sheet; with no filters registered, everything is
			// included.
			for ( int i = 0; i < filtros.Count; i++ ) {
				if ( !( (IFiltroComposicion) filtros[i] ).IncluirHoja ( hoja ) ) {
					return false;
				}
			}
			return true;
		}

		public bool IncluirCapa ( Capa capa ) {
			for ( int i = 0; i < filtros.Count; i++ ) {
				if ( !( (IFiltroComposicion) filtros[i] ).IncluirCapa ( capa ) ) {
					return false;
				}
			}
			return true;
		}

		public bool IncluirFigura ( Figura figura ) {
			for ( int i = 0; i < filtros.Count; i++ ) {
				if ( !( (IFiltroComposicion) filtros[i] ).IncluirFigura ( figura ) ) {
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Miembros privados

		private void ReiniciarFiltros () {
		}
		#endregion

		public bool BuscarFigura ( out PaginaComposicionBase hoja, out Capa capa, out Figura figura ) {
			if ( composicion == null ) {
				throw new InvalidOperationException ( "Falta iniciar" ); //$NON-NLS-1$
			}
			int cuentaHojas = composicion.Hojas.Cuenta;
			// int.MinValue in IndiceHoja marks a search that has not started; int.MaxValue in
			// IndiceCapa or IndiceFigura means start from the last layer or figure.
			if ( this.posicion.IndiceHoja == int.MinValue ) {
				this.posicion.IndiceHoja = 0;
				ReiniciarFiltros ();
			}

			if ( this.posicion.IndiceHoja >= cuentaHojas ) {
				hoja = null; capa = null; figura = null;
				return false; // Se acabó el recorrido
			}

			for ( int i = this.posicion.IndiceHoja; i < cuentaHojas; i++ ) {
				PaginaComposicionBase hojaIesima = composicion.Hojas[ i ];

				if ( IncluirHoja ( hojaIesima ) ) {
					Diseño diseñoHoja = hojaIesima.ObtenerDiseño ();

					if ( this.posicion.IndiceCapa == int.MaxValue ) {
						this.posicion.IndiceCapa = diseñoHoja.Capas.Cuenta - 1;
					}

					for ( int j = this.posicion.IndiceCapa; j >= 0; j-- ) {
						Capa capaJesima = diseñoHoja.Capas[ j ];

						if ( IncluirCapa ( capaJesima ) ) {
							if ( this.posicion.IndiceFigura == int.MaxValue ) {
								this.posicion.IndiceFigura = capaJesima.Figuras.Cuenta - 1;
							} else {
								// On resume the stored index is the figure returned last time, so
								// it is stepped down by one before scanning; for three matching
								// figures, successive calls return indices 2, 1 and then 0.
								this.posicion.IndiceFigura--;
							}
							for ( int k = this.posicion.IndiceFigura; k >= 0; k-- ) {
								Figura figuraKesima = capaJesima.Figuras[ k ];

								if ( IncluirFigura ( figuraKesima ) ) {
									this.posicion.IndiceHoja = i;
									this.posicion.IndiceCapa = j;
									this.posicion.IndiceFigura = k;

									hoja = hojaIesima;
									capa = capaJesima;
									figura = figuraKesima;
									return true;
								}
							}

							// Once a layer is exhausted the next layer starts from its last
							// figure, and once a sheet is exhausted the next sheet starts from its
							// last layer.
							this.posicion.IndiceFigura = int.MaxValue;
						}
					}
					this.posicion.IndiceCapa = int.MaxValue;
				}
			}

			// With no match left, the position is emptied before false is returned.
			this.posicion.Vaciar ();

			hoja = null; capa = null; figura = null;
			return false;
		}

        private ComposicionAlbum composicion = null;

        private PosicionBusqueda posicion = new PosicionBusqueda ();
        private ArrayList filtros = new ArrayList ();
	}

}
