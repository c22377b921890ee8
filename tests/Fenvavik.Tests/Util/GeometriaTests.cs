using System.Drawing;
using Fenvavik.Geometria;
using Fenvavik.Geometria.Algoritmos;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class GeometriaTests
	{
		static Coordenada[] Rect(double x, double y, double w, double h)
		{
			return new[] { new Coordenada(x, y), new Coordenada(x + w, y), new Coordenada(x + w, y + h), new Coordenada(x, y + h) };
		}

		// The clip of a frame by a page area keeps only the common part, whichever way round the area is wound.
		[Fact]
		public void PolygonClippedByARectangleKeepsTheOverlap()
		{
			PointF[] area = { new PointF(0, 0), new PointF(10, 0), new PointF(10, 10), new PointF(0, 10), new PointF(0, 0) };
			PointF[] marco = { new PointF(5, 5), new PointF(15, 5), new PointF(15, 15), new PointF(5, 15) };
			PointF[] comun = new InterseccionPoligono(area).ClipRing(marco);
			Assert.Equal(25, ColisionSuperficie.Area(Coordenada.ObtenerCoordenadas(comun)), 6);

			System.Array.Reverse(area);
			Assert.Equal(25, ColisionSuperficie.Area(new InterseccionPoligono(area).ClipCoords(Coordenada.ObtenerCoordenadas(marco))), 6);
		}

		// A frame is left where it is only if it shares surface with an area: overlap collides, touching edges does not.
		[Fact]
		public void FramesCollideOnlyWhenTheyShareSurface()
		{
			Coordenada[] area = Rect(0, 0, 10, 10);
			Coordenada[] solapa = Rect(8, 2, 10, 4);
			Coordenada[] toca = Rect(10, 0, 5, 10);
			Coordenada[] lejos = Rect(30, 30, 5, 5);
			Assert.True(ColisionSuperficie.Existe(area, new Caja(area), solapa, new Caja(solapa)));
			Assert.False(ColisionSuperficie.Existe(area, new Caja(area), toca, new Caja(toca)));
			Assert.False(ColisionSuperficie.Existe(area, new Caja(area), lejos, new Caja(lejos)));
		}
	}
}
