using System.Globalization;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Medida de un atributo gráfico (el tamaño de una fuente), en puntos.
	/// </summary>
	public struct MagnitudGrafica
	{
		private float puntos;

		private MagnitudGrafica(float puntos)
		{
			this.puntos = puntos;
		}

		/// <summary>La medida de tantos puntos.</summary>
		public static MagnitudGrafica Pt(float puntos)
		{
			return new MagnitudGrafica(puntos);
		}

		public float Puntos
		{
			get { return puntos; }
		}

		/// <summary>Los puntos, como los escribe el usuario ("12", "10,5").</summary>
		public override string ToString()
		{
			return puntos.ToString(CultureInfo.CurrentCulture);
		}
	}
}
