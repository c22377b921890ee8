/*
 * Runs album composition as a task by passing a Param's layout mode, image-assignment flag and
 * background opacity to the model's ComponerAlbum. Any exception it throws is logged and stored
 * through EstablecerError, not rethrown.
 */
namespace iDeskAlbum.Operacion.Tareas
{
	public sealed class TareaComponerAlbum: Fenvavik.Aplicacion.Operacion.TareaBase
	{
		public TareaComponerAlbum(Fenvavik.Aplicacion.Operacion.IControlador controlador):base(controlador)
		{}

		protected override void EfectuarTarea(object parametrosTarea)
		{
			if(parametrosTarea==null)
			{
				throw new System.ArgumentNullException("parametrosTarea");
			}
			
			// An argument that is not a Param throws InvalidCastException here, outside the try.
			Param param=(Param)parametrosTarea;

			try
			{
				param.modelo.ComponerAlbum(param.modalidadMaquetacion,param.asignarImagenes,param.porcentajeOpacidadFondo);
			}
			catch(System.Exception exc)
			{
				Traza.RegistrarError(Fenvavik.Util.Traza.AmbitoTraza.Aplicacion,exc.Message);
				EstablecerError(exc.Message);
			}
		}

		public sealed class Param
		{
			public Modelo modelo;
			public Fenvavik.ImageAlbum.Composicion.ModalidadMaquetacion modalidadMaquetacion;
			/// <summary>
			/// The defaults assign images and use 70 for background opacity unless changed after
			/// construction.
			/// </summary>
			public bool asignarImagenes=true;
			public float porcentajeOpacidadFondo=70;

			public Param(Modelo modelo, Fenvavik.ImageAlbum.Composicion.ModalidadMaquetacion modalidadMaquetacion)
			{
				this.modelo=modelo;
				this.modalidadMaquetacion=modalidadMaquetacion;
			}
		}

	}
}
