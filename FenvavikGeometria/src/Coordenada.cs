using System;
using System.Drawing;

namespace Fenvavik.Geometria
{
	/// <summary>
	/// Punto del plano en coma flotante doble.
	/// </summary>
	public class Coordenada : ICloneable
	{
		public double X;
		public double Y;

		public Coordenada(double x, double y)
		{
			X = x;
			Y = y;
		}

		public Coordenada Clone()
		{
			return new Coordenada(X, Y);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public override bool Equals(object obj)
		{
			Coordenada otra = obj as Coordenada;
			return otra != null && otra.X == X && otra.Y == Y;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ (Y.GetHashCode() * 31);
		}

		public static Coordenada[] ObtenerCoordenadas(PointF[] puntos)
		{
			Coordenada[] coordenadas = new Coordenada[puntos.Length];
			for (int i = 0; i < puntos.Length; i++)
				coordenadas[i] = new Coordenada(puntos[i].X, puntos[i].Y);
			return coordenadas;
		}

		public static PointF[] ToPointF(Coordenada[] coordenadas)
		{
			PointF[] puntos = new PointF[coordenadas.Length];
			for (int i = 0; i < coordenadas.Length; i++)
				puntos[i] = new PointF((float)coordenadas[i].X, (float)coordenadas[i].Y);
			return puntos;
		}
	}

	/// <summary>
	/// Segmento entre los puntos A y B.
	/// </summary>
	public class Segmento
	{
		public Coordenada A;
		public Coordenada B;

		public Segmento(Coordenada a, Coordenada b)
		{
			A = a;
			B = b;
		}

		public Segmento Duplicar()
		{
			return new Segmento(A.Clone(), B.Clone());
		}
	}

	/// <summary>
	/// Sentido de giro de tres puntos, con el eje Y hacia arriba.
	/// </summary>
	public enum TipoOrientacion
	{
		Desconocida,
		Horaria,
		AntiHoraria,
		Colineal
	}

	public static class Orientacion
	{
		/// <summary>
		/// Sentido del giro a-b-c: el signo del producto vectorial (b - a) x (c - a), negativo
		/// en sentido horario.
		/// </summary>
		public static TipoOrientacion DeterminarOrientacion(Coordenada a, Coordenada b, Coordenada c)
		{
			double giro = (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
			if (giro < 0)
				return TipoOrientacion.Horaria;
			if (giro > 0)
				return TipoOrientacion.AntiHoraria;
			return TipoOrientacion.Colineal;
		}
	}

	/// <summary>
	/// Caja envolvente alineada con los ejes.
	/// </summary>
	public class Caja
	{
		public double MinX;
		public double MinY;
		public double MaxX;
		public double MaxY;

		public Caja(double minX, double minY, double maxX, double maxY)
		{
			MinX = minX;
			MinY = minY;
			MaxX = maxX;
			MaxY = maxY;
		}

		/// <summary>
		/// La caja que envuelve los puntos.
		/// </summary>
		public Caja(Coordenada[] coordenadas)
			: this(double.MaxValue, double.MaxValue, double.MinValue, double.MinValue)
		{
			foreach (Coordenada c in coordenadas)
			{
				MinX = Math.Min(MinX, c.X);
				MinY = Math.Min(MinY, c.Y);
				MaxX = Math.Max(MaxX, c.X);
				MaxY = Math.Max(MaxY, c.Y);
			}
		}

		/// <summary>
		/// Las cajas comparten superficie (tocarse en un borde no basta).
		/// </summary>
		public bool Solapa(Caja otra)
		{
			return MinX < otra.MaxX && otra.MinX < MaxX && MinY < otra.MaxY && otra.MinY < MaxY;
		}
	}

	public static class RectanguloF
	{
		public static PointF ObtenerCentro(RectangleF rectangulo)
		{
			return new PointF(rectangulo.X + rectangulo.Width / 2f, rectangulo.Y + rectangulo.Height / 2f);
		}
	}
}

namespace Fenvavik.Geometria
{
	public static class Vertices
	{
		/// <summary>
		/// Copia de los vértices desplazada.
		/// </summary>
		public static System.Drawing.PointF[] CopiarYDesplazar(System.Drawing.PointF[] vertices, System.Drawing.SizeF desplazamiento)
		{
			System.Drawing.PointF[] copia = new System.Drawing.PointF[vertices.Length];
			for (int i = 0; i < vertices.Length; i++)
				copia[i] = new System.Drawing.PointF(vertices[i].X + desplazamiento.Width, vertices[i].Y + desplazamiento.Height);
			return copia;
		}
	}
}

namespace Fenvavik.Geometria
{
	/// <summary>
	/// Región poligonal de coordenadas enteras (píxeles de una imagen), con su rectángulo envolvente.
	/// </summary>
	public class RegionI
	{
		private readonly System.Drawing.Point[] vertices;

		public RegionI(System.Drawing.Point[] vertices)
		{
			this.vertices = (System.Drawing.Point[])vertices.Clone();
		}

		public System.Drawing.Point[] Vertices { get { return (System.Drawing.Point[])vertices.Clone(); } }

		public System.Drawing.Rectangle Limites
		{
			get
			{
				if (vertices.Length == 0)
					return System.Drawing.Rectangle.Empty;
				int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
				foreach (System.Drawing.Point p in vertices)
				{
					minX = System.Math.Min(minX, p.X);
					minY = System.Math.Min(minY, p.Y);
					maxX = System.Math.Max(maxX, p.X);
					maxY = System.Math.Max(maxY, p.Y);
				}
				return System.Drawing.Rectangle.FromLTRB(minX, minY, maxX, maxY);
			}
		}
	}
}
