namespace Fenvavik.Util.Imagenes.Operaciones
{
	public sealed partial class OpBlackAndWhitePoint
	{
		/// <summary>
		/// Cuenta el píxel en el histograma de luminancia (Rec. 601: 0,299 R + 0,587 G + 0,114 B).
		/// </summary>
		private void Acumular(PixelARGB pixel)
		{
			++histograma[(pixel.R * 299 + pixel.G * 587 + pixel.B * 114) / 1000];
		}
	}
}
