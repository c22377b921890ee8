using System.Collections;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Disposición de los marcos de foto de una plantilla para el maquetado automático: la
	/// orientación de cada marco en orden y las veces que se ha elegido.
	/// </summary>
	public sealed class LayoutPlantilla
	{
		private BitArray mascara;
		private int cuentaUso;

		public LayoutPlantilla(Diseño diseño)
		{
			ArrayList orientaciones = new ArrayList();
			foreach (Figura figura in diseño.Figuras)
			{
				MarcoFoto marco = figura as MarcoFoto;
				if (marco != null)
				{
					orientaciones.Add(marco.EsMarcoApaisado);
				}
			}
			mascara = new BitArray((bool[])orientaciones.ToArray(typeof(bool)));
		}

		/// <summary>Cierto para cada marco apaisado, en el orden de los marcos.</summary>
		public BitArray Mask
		{
			get { return new BitArray(mascara); }
		}

		public BitArray LayoutMask
		{
			get { return Mask; }
		}

		public int MarcosH
		{
			get { return UtilesMaquetacion.ContarBits(mascara); }
		}

		public int MarcosV
		{
			get { return mascara.Length - MarcosH; }
		}

		public int CuentaUso
		{
			get { return cuentaUso; }
			set { cuentaUso = value; }
		}
	}
}
