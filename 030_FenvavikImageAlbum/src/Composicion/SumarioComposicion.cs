namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Cifras de una composición: hojas utilizadas y fotos distintas que usa.
	/// </summary>
	public sealed class SumarioComposicion
	{
		private int hojasUtilizadas;
		private int fotosUtilizadas;

		public SumarioComposicion(int hojasUtilizadas, int fotosUtilizadas)
		{
			this.hojasUtilizadas = hojasUtilizadas;
			this.fotosUtilizadas = fotosUtilizadas;
		}

		public int HojasUtilizadas
		{
			get { return hojasUtilizadas; }
		}

		public int FotosUtilizadas
		{
			get { return fotosUtilizadas; }
		}
	}
}
