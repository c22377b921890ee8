namespace Fenvavik.ImageAlbum.Composicion.Busquedas
{
	/// <summary>
	/// Representa la posición de una búsqueda sobre los elementos compuestos.
	/// </summary>
	public sealed class PosicionBusqueda
	{
		#region Propiedades públicas
		
		/// <summary>
		/// Fields are public and mutated directly by the searches.
		/// </summary>
		public int	IndiceHoja;
		public int	IndiceCapa;
		public int	IndiceFigura;
		
		#endregion
	
		#region Constructores

		/// <summary>
		/// Constructor predeterminado.
		/// Los valores iniciales son los que dan comienzo a una
		/// búsqueda de última a primera.
		/// </summary>
		public PosicionBusqueda()
			:	this(System.Int32.MinValue,System.Int32.MaxValue,System.Int32.MaxValue)
		{
		}
		
		/// <summary>
		/// Constructor con los índices predeterminados.
		/// </summary>
		/// <param name="indiceHoja">Comienzo de la búsqueda por hoja.</param>
		/// <param name="indiceCapa">Comienzo de la búsqueda por capa.</param>
		/// <param name="indiceFigura">Comienzo de la búsqueda por figura.</param>
		public PosicionBusqueda(int indiceHoja,int indiceCapa,int indiceFigura)
		{
			this.IndiceHoja=indiceHoja;
			this.IndiceCapa=indiceCapa;
			this.IndiceFigura=indiceFigura;
		}
		
		#endregion
		
		#region Acciones
		
		/// <summary>
		/// Reinicia la posición a sus valores iniciales.
		/// </summary>
		public void Vaciar()
		{
			this.IndiceHoja=System.Int32.MinValue;
			this.IndiceCapa=System.Int32.MaxValue;
			this.IndiceFigura=System.Int32.MaxValue;
		}

		#endregion
		
		#region Consultas
		
		/// <summary>
		/// Dice si la búsqueda ya ha llegado al fin.
		/// </summary>
		public bool EsFinal
		{
			get
			{
				// Final only when all three indices are negative; the initial position is not
				// final, since its capa and figura are Int32.MaxValue.
				if(IndiceHoja>=0)
				{
					return false;
				}
				if(IndiceCapa>=0)
				{
					return false;
				}
				if(IndiceFigura>=0)
				{
					return false;
				}
				return true;
			}
		}
		#endregion
	}
}
