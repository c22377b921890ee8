using System;
using System.Collections;
using Fenvavik.ImageAlbum.Almacenamiento;

namespace Fenvavik.ImageAlbum
{
    /// <summary>
	/// Mascara incrustada.
	/// </summary>
	public sealed class MascaraIncrustada : RecursoIncrustado
	{
        #region Miembros privados.

        private int idMotivo;
        private int idMascara;
        private string claveMotivo;
        private string claveMascara;
        private string nombreMotivo;
        private string nombreMascara;
        private string recursoMotivo;
        private string recursoMascara;

        /// <summary>
        /// Lista estática de partes independientes; motivo y mascara (en ese mismo orden).
        /// </summary>
        private static readonly ParteMascara[] PartesMa = new ParteMascara[] {ParteMascara.Mascara};
        /// <summary>
        /// Single-part and two-part lists keep the motif before the mask. That is the order callers
        /// see when they iterate PartesPresentes.
        /// </summary>
        private static readonly ParteMascara[] PartesMo = new ParteMascara[] { ParteMascara.Motivo };
        private static readonly ParteMascara[] PartesMoMa = new ParteMascara[] { ParteMascara.Motivo, ParteMascara.Mascara };
        /// <summary>
        /// Returned when both keys are empty, so callers can iterate without a null check.
        /// </summary>
        private static readonly ParteMascara[] PartesNula = new ParteMascara[] { };
        #endregion

        #region Métodos públicos.
        /// <summary>
        /// Devuelve true si la parte indicada está presente en la mascara.
        /// </summary>
        /// <param name="parte">Parte de la mascara a comprobar.</param>
        /// <returns>True si está presente, false si no.</returns>
        public bool TieneParte(ParteMascara parte)
        {
            // A part counts as present only when its key is non-empty. The constructor rejects
            // null keys, so Length never throws here. A null or empty part argument is treated as
            // the motif, because every part other than Mascara maps to the motif.
            return (ObtenerClave(parte).Length>0);
        }
        /// <summary>
        /// Obtiene in iterable de las partes presentes en la mascara.
        /// Las claves son las definidas en la enumeración ParteMascara.
        /// </summary>
        /// <returns>Iterable de las partes presentes.</returns>
        public ICollection PartesPresentes
        {
            get
            {
                // Four outcomes, depending on which keys are non-empty. Both keys give motif then
                // mask. Only the mask key gives the mask alone. Only the motif key gives the motif
                // alone. Neither gives an empty collection. The arrays are static and shared by
                // every instance, so callers must treat the result as read-only; writing to it
                // would change the answer for all masks.
                if (claveMascara.Length>0)
                {
                    if (claveMotivo.Length>0)
                    {
                        return PartesMoMa;
                    }
                    else
                    {
                        return PartesMa;
                    }
                }
                else
                {
                    if (claveMotivo.Length > 0)
                    {
                        return PartesMo;
                    }
                    else
                    {
                        return PartesNula;
                    }                
                }
        }
        }
        #endregion

        #region Propiedades públicas.

        /// <summary>
        /// Identificador del motivo.
        /// </summary>
        public int IdMotivo
        {
            get
            {
                return idMotivo;
            }
        }

        /// <summary>
        /// Identificador de la mascara.
        /// </summary>
        public int IdMascara
        {
            get
            {
                return idMascara;
            }
        }

        /// <summary>
        /// Devuelve el id de la parte especificada.
        /// </summary>
        /// <returns>Id de la parte especificada.</returns>
        public int ObtenerId(ParteMascara parte)
        {
            // Any part value other than Mascara, including values outside the enumeration,
            // resolves to the motif. ObtenerClave, ObtenerNombre and ObtenerRecurso follow the
            // same rule, so the four lookups always agree on which side a part maps to.
            if (ParteMascara.Mascara == parte)
            {
                return IdMascara;
            }
            else
            {
                return IdMotivo;
            }
        }

        /// <summary>
        /// Clave del motivo que forma parte de la mascara.
        /// </summary>
        public string ClaveMotivo
        {
            get
            {
                return claveMotivo;
            }
        }

        /// <summary>
        /// Clave de la mascara.
        /// </summary>
        public string ClaveMascara
        {
            get
            {
                return claveMascara;
            }
        }

        /// <summary>
        /// Devuelve la clave de la parte especificada.
        /// </summary>
        /// <returns>Clave de la parte especificada.</returns>
        public string ObtenerClave(ParteMascara parte)
        {
            if (ParteMascara.Mascara == parte)
            {
                return ClaveMascara;
            }
            else
            {
                return ClaveMotivo;
            }
        }

        /// <summary>
        /// Nombre del motivo incrustado.
        /// </summary>
        public string NombreMotivo
        {
            get { return nombreMotivo; }
        }

        /// <summary>
        /// Nombre de la mascara dentro del almacén (o del empaquetado).
        /// </summary>
        public string NombreMascara
        {
            get { return nombreMascara; }
        }
		/// <summary>
		/// Nombre del recurso.
		/// </summary>
		public override string NombreRecurso
		{
			get
			{
                // The motif name wins whenever the motif key is non-empty. The mask name is used
                // only for a mask with no motif. A mask with neither part present therefore
                // reports the mask name.
                if (TieneParte(ParteMascara.Motivo))
                {
                    return ObtenerNombre(ParteMascara.Motivo);
                }
                else
                {
                    return ObtenerNombre(ParteMascara.Mascara);
                }
			}
		}

        /// <summary>
        /// Devuelve el nombre de la parte especificada.
        /// </summary>
        /// <returns>Nombre de la parte especificada.</returns>
        public string ObtenerNombre(ParteMascara parte)
        {
            if (ParteMascara.Mascara == parte)
            {
                return NombreMascara;
            }
            else
            {
                return NombreMotivo;
            }
        }

        /// <summary>
        /// Recurso correspondiente al motivo que forma parte de la mascara.
        /// </summary>
        public string RecursoMotivo
        {
            get
            {
                return recursoMotivo;
            }
        }

        /// <summary>
        /// Recurso correspondiente a la propia mascara.
        /// </summary>
        public string RecursoMascara
        {
            get
            {
                return recursoMascara;
            }
        }

        /// <summary>
        /// Devuelve el recurso de la parte especificada.
        /// </summary>
        /// <returns>Recurso de la parte especificada.</returns>
        public string ObtenerRecurso(ParteMascara parte)
        {
            if (ParteMascara.Mascara == parte)
            {
                return RecursoMascara;
            }
            else
            {
                return RecursoMotivo;
            }
        }

        /// <summary>
        /// Devuelve la información de estado del fondo.
        /// </summary>
        /// <returns>Información de estado del fondo.</returns>
        public EstadoMascara ObtenerEstado()
        {
            // Both halves go into one snapshot. The folder is always empty, because the files are
            // addressed by name inside the store rather than by a path.
            EstadoMascara estado = new EstadoMascara();
            estado.idMotivo = idMotivo;
            estado.idMascara = idMascara;
            estado.claveMotivo = claveMotivo;
            estado.claveMascara = claveMascara;
            // Left empty on purpose to match the other embedded resources. Their snapshots also
            // never record a folder.
            estado.carpeta = string.Empty;
            estado.archivoMascara = nombreMascara;
            estado.archivoMotivo = nombreMotivo;
            return estado;
        }

        #endregion

        #region Inicialización.


        /// <summary>
        /// Crea una mascara incrustado.
        /// </summary>
        /// <param name="id">Identificador.</param>
        /// <param name="claveMotivo">Clave textual de identificación del motivo.</param>
        /// <param name="claveMascara">Clave textual de identificación de la mascara.</param>
        /// <param name="recursoMascara">Recurso que hace referencia a la mascara.</param>
        /// <param name="recursoMotivo">Recurso que hace referencia al motivo.</param>
        /// <param name="almacen">Almacén donde está.</param>
        public MascaraIncrustada(int idMotivo, int idMascara, string claveMotivo, string claveMascara, string recursoMotivo, string recursoMascara, Almacen almacen, string nombreMotivo, string nombreMascara) : base(idMotivo, claveMotivo, recursoMotivo, almacen)
        {
            // Names and keys must be non-null, because TieneParte and PartesPresentes read Length
            // on the keys and the state snapshot copies the names. Empty strings are accepted and
            // mean the part is absent. The two resource strings are not checked and may be null.
            if (nombreMotivo == null)
            {
                throw new ArgumentNullException("nombreMotivo");
            }
            if (nombreMascara == null)
            {
                throw new ArgumentNullException("nombreMascara");
            }
            if (claveMotivo == null)
            {
                throw new ArgumentNullException("claveMotivo");
            }
            if (claveMascara == null)
            {
                throw new ArgumentNullException("claveMascara");
            }
            this.idMotivo = idMotivo;
            this.idMascara = idMascara;
            this.claveMascara = claveMascara;
            this.claveMotivo = claveMotivo;
            this.nombreMascara = nombreMascara;
            this.nombreMotivo = nombreMotivo;
            this.recursoMascara = recursoMascara;
            this.recursoMotivo = recursoMotivo;
        }

        #endregion

    }
}
