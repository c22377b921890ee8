using System;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	public delegate void AlmacenamientoAlbumEventHandler(object sender, AlmacenamientoAlbumEventArgs e);

	/// <summary>
	/// Progreso de un guardado: el porcentaje de hojas escritas (0 al empezar, 100 al acabar).
	/// </summary>
	public sealed class AlmacenamientoAlbumEventArgs : EventArgs
	{
		private int porcentaje;

		public AlmacenamientoAlbumEventArgs(int porcentaje)
		{
			this.porcentaje = porcentaje;
		}

		public int Porcentaje
		{
			get { return porcentaje; }
		}
	}
}
