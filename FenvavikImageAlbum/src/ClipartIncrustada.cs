using System;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Clipart incrustada.
	/// </summary>
	public sealed class ClipartIncrustada : RecursoIncrustado
	{
        #region Miembros privados.
        
        private string nombreClipart;

		#endregion

		#region Propiedades públicas.
		/// <summary>
		/// Nombre del recurso.
		/// </summary>
		public override string NombreRecurso
		{
			get
			{
                return nombreClipart;
			}
		}

        /// <summary>
        /// Nombre del clipart dentro del almacén (o del empaquetado).
        /// </summary>
        public string NombreClipart
        {
            get { return nombreClipart; }
        }
        #endregion

        #region Métodos públicos.
        /// <summary>
        /// Devuelve la información de estado del fondo.
        /// </summary>
        /// <returns>Información de estado del fondo.</returns>
        public Fenvavik.ImageAlbum.Almacenamiento.EstadoClipart ObtenerEstado()
		{
			// Same layout as the texture snapshot: the inherited id and key, an empty folder, and
			// the clipart name as the file.
			Fenvavik.ImageAlbum.Almacenamiento.EstadoClipart estado = new Fenvavik.ImageAlbum.Almacenamiento.EstadoClipart();
			estado.id = Id;
			estado.clave = this.Clave;
			estado.carpeta = string.Empty;
			estado.archivo = NombreClipart;
			return estado;
		}
		#endregion

        #region Inicialización.

        /// <summary>
        /// Crea una clipart incrustada.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="clave">Clave textual de identificación.</param>
        /// <param name="recurso">Recurso corespondiente.</param>
        /// <param name="almacen">Almacén donde está.</param>
        public ClipartIncrustada(int id, string clave, string recurso, Fenvavik.ImageAlbum.Almacenamiento.Almacen almacen, string nombreClipart) : base(id, clave, recurso, almacen)
		{
            // A null name is rejected so that NombreRecurso and ObtenerEstado never return null.
            // An empty name is allowed.
            if (nombreClipart == null)
            {
                throw new ArgumentNullException("nombreClipart");
            }
            this.nombreClipart = nombreClipart;
		}

        #endregion
    }
}
