using System;
using Fenvavik.ImageAlbum.Almacenamiento;

namespace Fenvavik.ImageAlbum {
    /// <summary>
    /// Rango de hojas que aplican para una determinada página
    /// </summary>
    public sealed class RangoHojas : IComparable {
        /// <summary>
        /// Inicializa un rango vacío para páginas
        /// </summary>
        public RangoHojas() { }
        /// <summary>
        /// Constructor con dos parámetros que acepta el rango de hojas inferior y el
        /// superior.
        /// </summary>
        public RangoHojas(int hojasMinimo, int hojasMaximo) {
            this.hojasMinimo = hojasMinimo;
            this.hojasMaximo = hojasMaximo;
            Normalizar();
        }
        /// <summary>
        /// Obtiene una copia de este objeto con los mismos valores.
        /// </summary>
        public RangoHojas Duplicar() {
            return new RangoHojas(this.hojasMinimo, this.hojasMaximo);
        }
        /// <summary>
        /// Copia los valores del rango especificado en este.
        /// </summary>
        public void CopiarDesde(RangoHojas otro) {
            // Copies the fields directly without normalizing and also copies forzarNumeroHojas,
            // which Duplicar does not carry over; hojasDisponibles is not copied by either.
            this.hojasMinimo = otro.hojasMinimo;
            this.hojasMaximo = otro.hojasMaximo;
            this.forzarNumeroHojas = otro.forzarNumeroHojas;
        }
        #region IComparable Members

        /// <summary>
        /// Ordena por el máximo de hojas de forma ascendente.
        /// </summary>
        public int CompareTo(object obj) {
            if (null == obj) {
                // A null argument sorts before any range; an object of another type throws.
                return 1;
            }
            RangoHojas rango = obj as RangoHojas;
            if (null == rango) {
                throw new ArgumentException();
            }
            // Compares only the maximum, so 2 - 10 and 6 - 10 sort as equal even though Equals
            // treats them as different.
            if (this.hojasMaximo > rango.hojasMaximo) {
                return 1;
            }
            if (this.hojasMaximo < rango.hojasMaximo) {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Devuelve si el rango dado es semejante/igual que este
        /// </summary>
        /// <param name="obj">Objeto a comparar</param>
        /// <returns>Si son iguales</returns>
        public override bool Equals(object obj) {
            if (null == obj) {
                return false;
            }
            RangoHojas rango = obj as RangoHojas;
            if (null == rango) {
                return false;
            }
            return (this.hojasMaximo == rango.hojasMaximo) &&
                (this.hojasMinimo == rango.hojasMinimo);
        }

        /// <summary>
        /// Devuelve si el rango dado es semejante/igual que este
        /// </summary>
        /// <param name="otro">Rango a comparar</param>
        /// <returns>Si son iguales</returns>
        public bool Equals(RangoHojas otro) {
            if (null == otro) {
                return false;
            }
            return (this.hojasMaximo == otro.hojasMaximo) &&
                (this.hojasMinimo == otro.hojasMinimo);
        }

        /// <summary>
        /// Genera un código de hashing a partir de los dos extremos
        /// </summary>
        public override int GetHashCode() {
            // XOR of both ends, so equal ranges give equal hashes. Swapped pairs collide, for
            // example 3 - 5 and 5 - 3 both give 6, but Normalizar keeps such pairs from being
            // built by the constructor.
            return this.hojasMinimo ^ this.hojasMaximo;
        }

        #endregion
        /// <summary>
        /// Devuelve una representación de texto del rango
        /// </summary>
        public override string ToString() {
            return this.hojasMinimo.ToString() + " - " + this.hojasMaximo.ToString();
        }

        /// <summary>
        /// Swaps the ends when given in reverse order, so hojasMinimo never exceeds hojasMaximo
        /// after the two-value constructor. For example, (10, 4) becomes 4 - 10.
        /// </summary>
        void Normalizar() {
            int hojasMin = Math.Min(this.hojasMinimo, this.hojasMaximo);
            int hojasMax = Math.Max(this.hojasMinimo, this.hojasMaximo);
            this.hojasMinimo = hojasMin;
            this.hojasMaximo = hojasMax;
        }
        /// <summary>
        /// Obtiene una copia del estado de la instancia para guardarlo.
        /// </summary>
        public EstadoRangoHojas ObtenerEstado() {
            // The saved state holds only the two ends; hojasDisponibles and forzarNumeroHojas are
            // not included.
            return new EstadoRangoHojas(this.hojasMinimo, this.hojasMaximo);
        }
        /// <summary>
        /// Obtiene si el rango especificado está vacío
        /// </summary>
        public bool EsVacio {
            get {
                // A range is empty when its maximum is below 1, whatever its minimum; the
                // parameterless constructor leaves both ends at 0, so a new range starts empty.
                return this.hojasMaximo < 1;
            }
        }
        int hojasMinimo;
        int hojasMaximo;
        int hojasDisponibles;
        int forzarNumeroHojas = 0;
        /// <summary>
        /// Obtiene el número de hojas contenidas en el rango
        /// </summary>
        public int Hojas {
            get {
                // An exact count returns the value itself. Otherwise this returns the difference
                // of the ends, not the inclusive count. For example, 4 - 10 gives 6, although
                // Contiene accepts 7 values.
                if (this.hojasMaximo == this.hojasMinimo) {
                    // no hay rangos de hojas, son un valor exacto
                    return this.hojasMaximo;
                } else {
                    return this.hojasMaximo - this.hojasMinimo;
                }
            }
        }
        /// <summary>
        /// Obtiene el mínimo de hojas que contiene el rango
        /// </summary>
        public int HojasMinimo {
            get {
                return hojasMinimo;
            }
        }
        /// <summary>
        /// Obtiene el máximo de hojas que contiene el rango
        /// </summary>
        public int HojasMaximo {
            get {
                return this.hojasMaximo;
            }
        }
        /// <summary>
        /// Obtiene o establece el número de hojas disponibles actualmente.
        /// </summary>
        public int HojasDisponibles {
            get {
                return this.hojasDisponibles;
            }
            set {
                this.hojasDisponibles = value;
            }
        }
        /// <summary>
        /// Obtiene o establece el número de hojas a forzar.
        /// </summary>
        public int ForzarNumeroHojas {
            get {
                return this.forzarNumeroHojas;
            }
            set {
                this.forzarNumeroHojas = value;
            }
        }
        /// <summary>
        /// Devuelve si el rango de hojas actual incluye/debe aceptar la cantidad
        /// dada, incluyendo ambos límites.
        /// </summary>
        /// <param name="cantidad">Número de hojas a comprobar.</param>
        public bool Contiene(int cantidad) {
            // Both ends are inclusive: 4 - 10 accepts 4 and 10.
            return cantidad >= this.hojasMinimo && cantidad <= this.hojasMaximo;
        }

        public bool Contiene(int minimo, int maximo) {
            // True when either end of the given pair falls inside this range. For example, this
            // range 4 - 10 with the pair 8, 20 gives true, because 8 is inside.
            return this.Contiene(minimo) || this.Contiene(maximo);
        }
    }
}
