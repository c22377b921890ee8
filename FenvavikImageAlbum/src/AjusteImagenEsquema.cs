using System;

namespace Fenvavik.ImageAlbum
{
    /// <summary>
    /// Usado para configurar la proyección del mapa de bits.
    /// </summary>
    public sealed class AjusteImagenEsquema : IObjetoConEstado {
        private Fenvavik.Util.Imagenes.AjusteImagen valor;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AjusteImagenEsquema() {
            valor = new Fenvavik.Util.Imagenes.AjusteImagen();
        }

        /// <summary>
        /// Constructor de copia.
        /// </summary>
        private AjusteImagenEsquema(AjusteImagenEsquema otro) {
            // The copy wraps a new AjusteImagen built from the other's value, so later changes to
            // one instance do not reach the other.
            valor = new Fenvavik.Util.Imagenes.AjusteImagen(otro.valor);
        }

        /// <summary>
        /// Crea una copia de la instancia.
        /// </summary>
        public AjusteImagenEsquema Duplicar() {
            return new AjusteImagenEsquema(this);
        }

        /// <summary>
        /// Copy a state in this instance from another.
        /// </summary>
        public void CopiarDe(AjusteImagenEsquema otra) {
            if (otra == null) {
                throw new ArgumentNullException("otra");
            }
            // Copies into the existing adjustment object instead of replacing it, so anyone
            // holding the reference returned by Valor sees the new state.
            this.valor.CopiarDe(otra.valor);
        }

        #region IObjetoConEstado Members

        /// <summary>
        /// Retrieves the state of the image adjustment as an object ready to be serialized.
        /// </summary>
        public object ObtenerEstadoObjeto() {
            // The state object carries scale, angle, opacity, offset and the grey and sepia flags;
            // RecuperarEstadoObjeto must read back the same fields.
            Fenvavik.ImageAlbum.Almacenamiento.EstadoAjusteImagenEsquema ret = new Fenvavik.ImageAlbum.Almacenamiento.EstadoAjusteImagenEsquema();
            ret.escala = valor.Escala;
            ret.angulo = valor.Angulo;
            ret.opacidad = valor.Opacidad;
            ret.desplazamiento = valor.Desplazamiento;
            ret.Efectos.gray = valor.TieneGrayScale;
            ret.Efectos.sepia = valor.TieneSepiaScale;
            return ret;
        }

        /// <summary>
        /// Re-establece el estado de un objeto.
        /// </summary>
        /// <param name="estadoObjeto">Objeto del cual recuperar el estado.</param>
        public void RecuperarEstadoObjeto(object estadoObjeto) {
            // The cast throws InvalidCastException when given any other type, and a null argument
            // fails on the first field access.
            Fenvavik.ImageAlbum.Almacenamiento.EstadoAjusteImagenEsquema info = (Fenvavik.ImageAlbum.Almacenamiento.EstadoAjusteImagenEsquema)estadoObjeto;
            this.valor.Escala = info.escala;
            this.valor.Angulo = info.angulo;
            this.valor.Opacidad = info.opacidad;
            this.valor.Desplazamiento = info.desplazamiento;
            this.valor.TieneGrayScale = info.Efectos.gray;
            this.valor.TieneSepiaScale = info.Efectos.sepia;
        }

        #endregion

        #region Propiedades publicas

        /// <summary>
        /// Devuelve el ajuste de la imagen
        /// </summary>
        public Fenvavik.Util.Imagenes.AjusteImagen Valor {
            get { return valor; }
            // Unlike CopiarDe, the setter keeps the given instance itself, so the caller and this
            // object then share one adjustment.
            set {
                if (value == null) {
                    throw new ArgumentNullException("Valor");
                }
                this.valor = value;
            }
        }

        /// <summary>
        /// Devuelve si el ajuste es neutro
        /// </summary>
        public bool EsNeutro {
            get { return this.valor.EsNeutro; }
        }

        /// <summary>
        /// Configuracion por defecto 
        /// </summary>
        public void Restaurar() {
            this.valor.Restaurar();
        }

        #endregion
    }
}
