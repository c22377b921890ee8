using System;
using Fenvavik.Aplicacion.Operacion;

namespace iDeskAlbum.Operacion.Tareas
{
    /// <summary>
    /// Catalogo de las máscaras.
    /// </summary>
    public sealed class TareaCatalogarMascaras : Fenvavik.Aplicacion.Operacion.TareaBase
    {
        /// <summary>
        /// Constructor del catálogo de máscaras.
        /// </summary>
        /// <param name="controlador">Controlador que lanza la tarea.</param>
        public TareaCatalogarMascaras(IControlador controlador) : base(controlador)
        { }

        #region Estructuras anidadas
        /// <summary>
        /// Parámetros para el catálogo de máscaras.
        /// Tendrá las referencias de la carpeta que contiene
        /// las máscaras.
        /// </summary>
        public sealed class Param
        {
            /// <summary>
            /// Carpeta en la que se encuentran las máscaras.
            /// </summary>
            public string carpeta;
            /// <summary>
            /// Modelo en el que se guarda el catálogo.
            /// </summary>
            public Modelo modelo;
            /// <summary>
            /// Constructor del objeto que almacena los parámetros empleados para
            /// catalogar las máscaras.
            /// </summary>
            /// <param name="modelo">Modelo que se utilizara</param>
            public Param(Modelo modelo)
            {
                // carpeta is left null here; the caller must set it before the task runs.
                this.modelo = modelo;
            }
        }
        #endregion

        #region Ejecución de la tarea.
        /// <summary>
        /// Método principal de catalogo de máscaras. Carga el catálogo
        /// de máscaras de la carpeta indicada.
        /// </summary>
        /// <param name="parametrosTarea">Parámetros de la tarea. En este caso serán 
        /// los que indican que carpeta tiene que escanear.</param>
        protected override void EfectuarTarea(object parametrosTarea)
        {
            // Checked outside the try, so a missing argument throws instead of becoming a task
            // error.
            if (parametrosTarea == null)
            {
                throw new ArgumentNullException("parametrosTarea");
            }

            // A non-Param argument throws InvalidCastException, also outside the try.
            Param parametros = (Param)parametrosTarea;
            // Load failures, including a null modelo, are logged and stored as the task error
            // instead of propagating.
            try
            {
                parametros.modelo.CatalogoMascaras.Cargar(parametros.carpeta);
            }
            catch (Exception ex)
            {
                Traza.RegistrarExcepcion(Fenvavik.Util.Traza.AmbitoTraza.usuario, ex);
                EstablecerError(ex.Message);
            }

        }
        #endregion
    }
}
