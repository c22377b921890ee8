using System;
using System.Drawing;

using Fenvavik.Geometria;
using Fenvavik.Util;
using Fenvavik.Util.Imagenes;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Estructura auxiliar que describe la estructura de 
	/// una figura geométrica.
	/// </summary>
	public sealed class GeometriaFigura
	{
		/// <summary>
		/// Centro de la figura.
		/// </summary>
		public PointF Centro;
		/// <summary>
		/// Anchura de la figura en su sistema local (sin tener en cuenta la rotación).
		/// </summary>
		public float Anchura;
		/// <summary>
		/// Altura de la figura en su sistema local (sin tener en cuenta la rotación).
		/// </summary>
		public float Altura;
		/// <summary>
		/// Cantidad de rotación de la figura en grados en sentido s/r.
		/// </summary>
		public float Angulo;
		/// <summary>
		/// Segmentos que conforman la geometría de la Figura (en sentido horario).
		/// </summary>
		public Segmento[] Lados;

		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public GeometriaFigura()
		{
			// An empty array rather than null, so DuplicarLados() and loops over Lados also work
			// on a default instance.
			Lados = new Segmento[]{};
		}

		/// <param name="centro">Propiedad <see cref="Centro"/></param>
		/// <param name="anchura">Propiedad <see cref="Anchura"/></param>
		/// <param name="altura">Propiedad <see cref="Altura"/></param>
		/// <param name="angulo">Propiedad <see cref="Angulo"/></param>
		/// <param name="lados">Propiedad <see cref="Lados"/></param>
		public GeometriaFigura(PointF centro, float anchura, float altura, float angulo, Segmento[] lados)
		{
			Establecer(centro, anchura, altura, angulo, lados);
		}

		/// <summary>
		/// Establece el valor de todas las propiedades.
		/// </summary>
		public void Establecer(PointF centro, float anchura, float altura, float angulo, Segmento[] lados)
		{
			Centro = centro;
			Anchura = anchura;
			Altura = altura;
			Angulo = angulo;
			// Stores a new array filled with Duplicar of each segment, never the caller's array,
			// so later changes to that array do not reach this geometry.
			Lados = DuplicarLados(lados);
		}

		/// <summary>
		/// Tamaño de la figura en su sistema local (sin tener en cuenta la rotación).		
		/// </summary>
		public SizeF Tamaño
		{
			get
			{
				return new SizeF(Anchura, Altura);
			}
		}

		/// <summary>
		/// Duplica <see cref="Lados"/>.
		/// </summary>
		public Segmento[] DuplicarLados()
		{
			return DuplicarLados(Lados);
		}

		/// <summary>
		/// Duplica un array de segmentos.
		/// </summary>
		/// <param name="lados">Array a duplicar.</param>
		/// <returns>Duplicado.</returns>
		public static Segmento[] DuplicarLados(Segmento[] lados)
		{
			// A null array, or a null element inside it, throws NullReferenceException.
			Segmento[] sd = new Segmento[lados.Length];
			for(int k=0; k<lados.Length; k++)
			{
				sd[k] = lados[k].Duplicar();
			}
			
			return sd;
		}	
	}
}
