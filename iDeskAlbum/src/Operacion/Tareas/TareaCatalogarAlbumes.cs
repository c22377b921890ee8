/*
 * Catalogs album templates: the model's album catalog explores the model's template location, down
 * to a depth limit, against the model's product list.
 */
namespace iDeskAlbum.Operacion.Tareas
{
    using Fenvavik.Aplicacion.Operacion;
    using Fenvavik.Util.Traza;
    using System;

    public sealed class TareaCatalogarAlbumes : TareaBase
    {
        public TareaCatalogarAlbumes(IControlador controlador) : base(controlador)
        {
        }

        protected override void EfectuarTarea(object parametrosTarea)
        {
            if (parametrosTarea == null)
            {
                throw new ArgumentNullException("parametrosTarea");
            }
            // The cast sits outside the try, so a non-Param argument throws InvalidCastException
            // to the caller instead of being recorded as the task's error.
            TareaCatalogarAlbumes.Param param = (TareaCatalogarAlbumes.Param) parametrosTarea;
            try
            {
                string ubicacionPlantillas = param.modelo.ObtenerUbicacionPlantillas();
                base.Traza.RegistrarSucesoF(AmbitoTraza.EJECUCION_TAREA, "Build template catalog[{0}]", new object[] { ubicacionPlantillas });
                param.modelo.CatalogoAlbumes.Explorar(ubicacionPlantillas, param.profundidaMaxima, param.modelo.ListaProductos);
            }
            catch (Exception exception)
            {
                // Any failure is traced and recorded through EstablecerError rather than rethrown.
                base.Traza.RegistrarError(AmbitoTraza.CONTEXTOS_DE_USUARIO, exception.Message);
                base.EstablecerError(exception.Message);
            }
        }

        public sealed class Param
        {
            /// <summary>
            /// The constructor never sets this, so it stays 0 unless the caller assigns it.
            /// </summary>
            public int profundidaMaxima;
            public Modelo modelo;

            public Param(Modelo modelo)
            {
                this.modelo = modelo;
            }
        }
    }
}
