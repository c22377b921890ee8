using System;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Recurso incrustado.
	/// </summary>
	public sealed class TexturaIncrustada : RecursoIncrustado
	{
        #region Miembros privados.
        
        private string nombreTextura;

		#endregion

		#region Propiedades públicas.
		/// <summary>
		/// Nombre del recurso.
		/// </summary>
		public override string NombreRecurso
		{
			get
			{
                return nombreTextura;
			}
		}

        /// <summary>
        /// Nombre de la textura dentro del almacén (o del empaquetado).
        /// </summary>
        public string NombreTextura
        {
            get { return nombreTextura; }
        }
        #endregion

        #region Métodos públicos.
        /// <summary>
        /// Devuelve la información de estado del fondo.
        /// </summary>
        /// <returns>Información de estado del fondo.</returns>
        public Fenvavik.ImageAlbum.Almacenamiento.EstadoTextura ObtenerEstado()
		{
			// The snapshot copies the inherited id and key together with the texture's name inside
			// the store. The folder is always an empty string.
			Fenvavik.ImageAlbum.Almacenamiento.EstadoTextura estado = new Fenvavik.ImageAlbum.Almacenamiento.EstadoTextura();
			estado.id = Id;
			estado.clave = this.Clave;
			estado.carpeta = string.Empty;
			estado.archivo = NombreTextura;
			return estado;
		}
		#endregion

        #region Inicialización.

        /// <summary>
        /// Crea una textura incrustada.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="clave">Clave textual de identificación.</param>
        /// <param name="recurso">Recurso corespondiente.</param>
        /// <param name="almacen">Almacén donde está.</param>
        public TexturaIncrustada(int id, string clave, string recurso, Fenvavik.ImageAlbum.Almacenamiento.Almacen almacen, string nombreTextura) : base(id, clave, recurso, almacen)
		{
            // The name is required because NombreRecurso and the state snapshot return it
            // directly. An empty name is accepted.
            if (nombreTextura == null)
            {
                throw new ArgumentNullException("nombreTextura");
            }
            this.nombreTextura = nombreTextura;
		}

        #endregion

    }
}
