namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Número de una hoja (de una plantilla en su álbum o de una hoja en su composición), desde 1.
	/// </summary>
	public sealed class NumeracionHoja
	{
		private int numeroHoja;

		public NumeracionHoja(int numeroHoja)
		{
			this.numeroHoja = numeroHoja;
		}

		public int NumeroHoja
		{
			get { return numeroHoja; }
		}
	}
}
