using System;
using System.Drawing;

namespace Fenvavik.Geometria.Algoritmos
{
	/// <summary>
	/// Dos figuras convexas chocan cuando comparten superficie: la intersección de sus
	/// polígonos tiene área.
	/// </summary>
	public static class ColisionSuperficie
	{
		public static bool Existe(Coordenada[] figuraA, Caja cajaA, Coordenada[] figuraB, Caja cajaB)
		{
			if (!cajaA.Solapa(cajaB))
				return false;
			// The clipping region must be a closed ring: its last point repeats the first.
			Coordenada[] anillo = new Coordenada[figuraA.Length + 1];
			figuraA.CopyTo(anillo, 0);
			anillo[figuraA.Length] = figuraA[0];
			Coordenada[] comun = new InterseccionPoligono(anillo).ClipCoords(figuraB);
			return Area(comun) > 1e-9;
		}

		/// <summary>
		/// Área de un polígono simple (fórmula del lazo).
		/// </summary>
		public static double Area(Coordenada[] poligono)
		{
			double doble = 0;
			for (int i = 0; i < poligono.Length; i++)
			{
				Coordenada a = poligono[i];
				Coordenada b = poligono[(i + 1) % poligono.Length];
				doble += a.X * b.Y - b.X * a.Y;
			}
			return Math.Abs(doble) / 2;
		}
	}

	public static class Distancia
	{
		public static float CalcularDistancia(PointF a, PointF b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
	}
}
