using System;
using System.Collections;
using Fenvavik.ImageAlbum.Composicion.Busquedas;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Filtros
{
	/// <summary>
	/// Implementa una búsqueda en el diseño de un álbum a través de filtros.
	/// </summary>
	public sealed class BusquedaDiseño : IFiltroDiseño,IFiltroCapa,IFiltroFigura,System.Collections.IEnumerable
	{
		#region Propiedades privadas

		private Diseño			diseño;
		private ColeccionCapas	capas;
		private ColeccionFiguras figuras;
		/// <summary>
		/// Starts empty; BuscarFigura and BuscarFiguraSiguienteCiclica resume from here on each
		/// call.
		/// </summary>
		private PosicionBusqueda	posicion=new PosicionBusqueda();
		private ArrayList			filtrosDiseño=new ArrayList();
		private ArrayList			filtrosPorCapa=new ArrayList();
		private ArrayList			filtrosPorFigura=new ArrayList();

		#endregion

		#region Constructores

		/// <summary>
		/// Constructor predeterminado.
		/// </summary>
		public BusquedaDiseño()
		{
		}

		/// <summary>
		/// Constructor que recibe el diseño de partida.
		/// </summary>
		/// <param name="diseño">Diseño sobre el que se hará la búsqueda.</param>
		public BusquedaDiseño(Diseño diseño)
		{
			this.diseño=diseño;
			this.capas=diseño.Capas;
			this.figuras=diseño.Figuras;
		}

		/// <summary>
		/// Constructor que recibe el diseño de partida y un filtro inicial.
		/// </summary>
		/// <param name="diseño">Diseño sobre el que se hará la búsqueda.</param>
		/// <param name="filtro">Filtro inicial.</param>
		public BusquedaDiseño(Diseño diseño,IFiltroDiseño filtro)
		{
			this.diseño=diseño;
			this.capas=diseño.Capas;
			this.figuras=diseño.Figuras;
			// Adding a design filter also registers it as a layer and a shape filter.
			FiltrarPor(filtro);
		}

		/// <summary>
		/// Método estático para construir objetos por defecto.
		/// </summary>
		/// <param name="diseño">Diseño origen de la búsqueda.</param>
		/// <returns>El objeto con la configuración estándar.</returns>
		public static BusquedaDiseño Nueva(Diseño diseño)
		{
			return new BusquedaDiseño(diseño);
		}

		#endregion

		#region Búsqueda por enumerador

		/// <summary>
		/// Resuelve la búsqueda recorriendo una a una las figuras.
		/// </summary>
		/// <returns>Un enumerador de figuras.</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new FigurasPorCapaEnumerator(this);
		}

		/// <summary>
		/// Permite realizar la búsqueda, devolviendo las figuras
		/// encontradas en un <see cref="System.Collections.IEnumerable"/>
		/// </summary>
		/// <returns>Un iterador de figuras.</returns>
		public System.Collections.IEnumerable BuscarFiguras()
		{
			return (System.Collections.IEnumerable)this;
		}
		
		/// <summary>
		/// Obtiene la posición de búsqueda actual.
		/// </summary>
		public Composicion.Busquedas.PosicionBusqueda Posicion
		{
			get
			{
				return posicion;
			}
		}
		#endregion

		#region Control de estado
		
		/// <summary>
		/// Reinicia la búsqueda para que funcione múltiples veces.
		/// </summary>
		public void Reiniciar()
		{
			posicion.Vaciar();
		}
		
		/// <summary>
		/// Reinicia la búsqueda sobre un nuevo diseño.
		/// </summary>
		/// <param name="diseño">El nuevo diseño a buscar.</param>
		public void Reiniciar(Diseño diseño)
		{
			// Replaces the design and clears the position; the filters are reset on the next
			// search.
			ReiniciarFiltro(diseño);
		}
		
		#region Implementación de IFiltroDiseño
		
		/// <summary>
		/// Reinicia cualquier estado interno en los filtros.
		/// </summary>
		/// <param name="diseño">Diseño sobre el que se aplicará la búsqueda.</param>
		public void ReiniciarFiltro(Diseño diseño)
		{
			if(diseño==null)
			{
				throw new System.ArgumentNullException("diseño");
			}
			this.diseño=diseño;
			this.capas=diseño.Capas;
			this.figuras=diseño.Figuras;
			posicion.Vaciar();
		}
		#endregion
		#endregion

		#region Creación de filtros
		
		/// <summary>
		/// Añade un filtro a la búsqueda.
		/// </summary>
		/// <param name="filtro">Filtro que se añade.</param>
		public BusquedaDiseño FiltrarPor(IFiltroDiseño filtro)
		{
			if(filtro==null)
			{
				throw new System.ArgumentNullException("filtro");
			}
			// A filter already added is skipped, so no filter is applied or reset twice.
			if(filtrosDiseño.Contains(filtro))
			{
				return this;
			}
			filtrosDiseño.Add(filtro);
			// The casts assume every design filter also implements IFiltroCapa and IFiltroFigura;
			// one that does not throws InvalidCastException.
			FiltrarPor((IFiltroCapa)filtro);
			return FiltrarPor((IFiltroFigura)filtro);
		}

		/// <summary>
		/// Añade un filtro por capa a la búsqueda.
		/// </summary>
		/// <param name="filtro">Filtro que se añade.</param>
		public BusquedaDiseño FiltrarPor(IFiltroCapa filtro)
		{
			if(filtro==null)
			{
				throw new System.ArgumentNullException("filtro");
			}
			if(!filtrosPorCapa.Contains(filtro))
			{
				filtrosPorCapa.Add(filtro);
			}
			return this;
		}

		/// <summary>
		/// Añade un filtro por figura a la búsqueda.
		/// </summary>
		/// <param name="filtro">Filtro que se añade.</param>
		public BusquedaDiseño FiltrarPor(IFiltroFigura filtro)
		{
			if(filtro==null)
			{
				throw new System.ArgumentNullException("filtro");
			}
			if(!filtrosPorFigura.Contains(filtro))
			{
				filtrosPorFigura.Add(filtro);
			}
			return this;
		}

		#endregion
		
		#region Implementación de IFiltroCapa
		
		/// <summary>
		/// Busca capas en el diseño.
		/// </summary>
		/// <param name="capa">Capa que se examina.</param>
		/// <returns>True, si la capa se incluye en la búsqueda.</returns>
		public bool IncluirCapa(Capa capa)
		{
			// Filters combine with AND: the first one that rejects ends the check, and with no
			// filters everything is included.
			for(int cont=0;cont<filtrosPorCapa.Count;cont++)
			{
				if(!((IFiltroCapa)filtrosPorCapa[cont]).IncluirCapa(capa))
				{
					return false;
				}
			}
			return true;
		}
		#endregion
	
		#region Implementación de IFiltroFigura
		
		/// <summary>
		/// Realiza el filtrado sobre una figura.
		/// </summary>
		/// <param name="figura">Figura que se examina.</param>
		/// <returns>True, si la figura se incluye en la búsqueda.</returns>
		public bool IncluirFigura(Figura figura)
		{
			for(int cont=0;cont<filtrosPorFigura.Count;cont++)
			{
				if(!((IFiltroFigura)filtrosPorFigura[cont]).IncluirFigura(figura))
				{
					return false;
				}
			}
			return true;
		}

		#endregion

		#region Consultas

		/// <summary>
		/// Busca una figura que cumpla con los condicionantes.
		/// </summary>
		/// <param name="figura">Figura de resultado.</param>
		/// <returns>True, si la figura ha sido encontrada.</returns>
		public bool BuscarFigura(out Fenvavik.ImageAlbum.Figuras.Figura figura)
		{
			Capa capa;
			return BuscarFigura(out capa,out figura);
		}

		/// <summary>
		/// Reinicia los estados de todos los filtros.
		/// </summary>
		private void ReiniciarFiltros()
		{
			for(int cont=0;cont<filtrosDiseño.Count;cont++)
			{
				((IFiltroDiseño)filtrosDiseño[cont]).ReiniciarFiltro(diseño);
			}
		}

		/// <summary>
		/// Busca una figura que cumpla con los condicionantes.
		/// </summary>
		/// <param name="capa">Capa de resultado.</param>
		/// <param name="figura">Figura de resultado.</param>
		/// <returns>True, si la figura ha sido encontrada.</returns>
		public bool BuscarFigura(out Capa capa,out Fenvavik.ImageAlbum.Figuras.Figura figura)
		{
			// The parameterless constructor leaves the design null; a search then fails until
			// ReiniciarFiltro supplies one.
			if(diseño == null)
			{
				throw new System.InvalidOperationException("Falta iniciar");
			}
			// Iniciar el recorrido
			if(posicion.IndiceCapa==System.Int32.MaxValue)
			{
				posicion.IndiceCapa=capas.Cuenta-1;
				ReiniciarFiltros();
			}
			// La posición actual ha llegado al final
			if(posicion.IndiceCapa<0)
			{
				capa=null;
				figura=null;
				return false;
			}
			// Buscar en las capas
			for(int indiceCapa=posicion.IndiceCapa; indiceCapa>=0; indiceCapa--)
			{
				Capa capaActual=capas[indiceCapa];
				if(!IncluirCapa(capaActual))
				{
					continue;
				}
				if(posicion.IndiceFigura==System.Int32.MaxValue)
				{
					posicion.IndiceFigura=capaActual.Figuras.Cuenta-1;
				}
				else
				{
					// Resuming in the layer of the last hit: step past the shape already returned.
					posicion.IndiceFigura--;
				}
				for(int indiceFigura=posicion.IndiceFigura; indiceFigura>=0; indiceFigura--)
				{
					Figura figuraActual=capaActual.Figuras[indiceFigura];
					if(IncluirFigura(figuraActual))
					{
						// The hit position is saved so the next call continues just below it.
						posicion.IndiceCapa=indiceCapa;
						posicion.IndiceFigura=indiceFigura;
						capa=capaActual;
						figura=figuraActual;
						return true;
					}
				}
				// Layer finished: the next included layer starts at its own last shape.
				posicion.IndiceFigura=System.Int32.MaxValue;
			}
			// No hay más capas, parar la búsqueda
			posicion.Vaciar();
			capa=null;
			figura=null;
			return false;
		}

		/// <summary>
		/// Busca la siguiente figura en todas las capas de un diseño, incluso si ya se ha
		/// terminado de examinar el diseño.
		/// </summary>
		/// <param name="figura">La figura desde la que se comenzará la búsqueda.</param>
		/// <param name="resultado">La siguiente figura.</param>
		/// <returns>True, si existe figura siguiente.</returns>
		public bool BuscarFiguraSiguienteCiclica(Figura figura,out Figura resultado)
		{
			if(diseño == null)
			{
				throw new System.InvalidOperationException("Falta iniciar");
			}
			// Iniciar el recorrido
			if(posicion.IndiceCapa==System.Int32.MaxValue)
			{
				posicion.IndiceCapa=capas.Cuenta-1;
				ReiniciarFiltros();
			}
			// La posición actual ha llegado al final
			if(posicion.IndiceCapa<0)
			{
				resultado=null;
				return false;
			}
			// Buscar en todas las capas
			for(int cont=0;cont<capas.Cuenta;cont++)
			{
				#region Anterior o igual a la actual
				// Buscar en las capas anteriores o actuales
				for(int indiceCapa=posicion.IndiceCapa; indiceCapa>=0; indiceCapa--)
				{
					Capa capa=capas[indiceCapa];
					if(!IncluirCapa(capa))
					{
						continue;
					}
					if(posicion.IndiceFigura==System.Int32.MaxValue)
					{
						// Comenzar por la última figura de la capa
						posicion.IndiceFigura=capa.Figuras.Cuenta-1;
					}
					else
					{
						posicion.IndiceFigura--;
					}
					for(int indiceFigura=posicion.IndiceFigura; indiceFigura>=0; indiceFigura--)
					{
						Figura figuraActual=capa.Figuras[indiceFigura];
						// Reaching the starting shape ends the cycle even if it passes the
						// filters, so it is never returned to itself.
						if(object.ReferenceEquals(figuraActual,figura))
						{
							// Se ha vuelto a la figura de partida
							posicion.Vaciar();
							resultado=null;
							return false;
						}
						if(IncluirFigura(figuraActual))
						{
							posicion.IndiceCapa=indiceCapa;
							posicion.IndiceFigura=indiceFigura;
							resultado=figuraActual;
							return true;
						}
					}
					// No ha sido encontrada la figura actual, seguir buscando
					posicion.IndiceFigura=System.Int32.MaxValue;
				}
				#endregion
				// Continuar desde el principio 
				posicion.IndiceCapa=capas.Cuenta-1;
			}
			// No hay más capas, parar la búsqueda
			posicion.Vaciar();
			resultado=null;
			return false;
		}
		#endregion
	}
}
