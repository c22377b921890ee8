using System.Drawing;

namespace Fenvavik.ImageAlbum.Presentacion
{
	/// <summary>
	/// Contexto de un dibujo de una vista de diseño: la vista y el Graphics en que dibuja.
	/// </summary>
	public sealed class ContextoGrafico
	{
		private VistaDiseño vista;
		private Graphics graphics;

		public ContextoGrafico(VistaDiseño vista, Graphics graphics)
		{
			this.vista = vista;
			this.graphics = graphics;
		}

		public VistaDiseño Vista
		{
			get { return vista; }
		}

		public Graphics Graphics
		{
			get { return graphics; }
		}
	}
}
