using System;

namespace Fenvavik.Util.Imagenes.Operaciones
{
	/// <summary>
	/// Permite introducir parámetros adicionales en las operaciones
	/// </summary>
	public abstract class OperacionAgregado
	{
		/// <summary>
		/// Realiza la operación
		/// </summary>
		/// <param name="src">buffer de pixels bgra</param>
		/// <param name="width">ancho de la imagen</param>
		/// <param name="height">alto de la imagen</param>
		/// <param name="stride">tamaño de cada linea del buffer en bytes</param>
		[System.CLSCompliant(false)]
		public unsafe abstract void Efectuar(PixelARGB *src, int width, int height, int stride);

		/// <summary>
		/// Crea una instancia de la operación
		/// </summary>
		public OperacionAgregado() { }
	}

	/// <summary>
	/// Operacion de matrices
	/// </summary>
	internal sealed class OpMatrix
	{
		/// <summary>
		/// No instanciar la clase
		/// </summary>
		private OpMatrix() { }

		/// <summary>
		/// Multiplica dos matrices a*b.
		/// </summary>
        /// <param name="a">Matriz de izquierda que ha de tener el mismo número de columnas que filas tenga la matriz derecha.</param>
        /// <param name="b">Matriz de derecha.</param>
		/// <param name="result">Matriz resultante.</param>
		public static void Multiply(float[][] a, float[][] b, float[][] result)
		{
			// Dimensions come from row 0, so every row of a and b must be at least as long as row
			// 0; an empty a or b throws on a[0] or b[0].
			int aRows = a.Length;
			int aCols = a[0].Length;
			int bCols = b[0].Length;

			// result must already hold aRows rows of at least bCols entries; it is written in
			// place and must not be a or b, or later sums read overwritten values.
			for (int i = 0; i < aRows; i++)
			{
				float[] ai = a[i];
				float[] resulti = result[i];
				for (int j = 0; j != bCols; j++)
				{
					// Accumulating in double limits rounding error across the k terms; it is
					// narrowed to float only once per cell.
					double sum = 0;
					for (int k = 0; k < aCols; k++)
					{
						sum = sum + ai[k] * b[k][j];
					}
					resulti[j] = (float)sum;
				}
			}
		}

		/// <summary>
		/// Multiplica una matriz por un vector
		/// </summary>
		/// <param name="a">Matriz, su rango ha de coincidir con el número de files del vector.</param>
		/// <param name="b">Vector a multiplicar.</param>
		/// <param name="result">Vector resultante.</param>
		public static void Multiply(float[][] a, float[] b, float[] result)
		{
			// b needs at least aCols entries and result at least aRows; result must not be b,
			// since b is still read after result[i] is written.
			int aRows = a.Length;
			int aCols = a[0].Length;
			for (int i = 0; i < aRows; i++)
			{
				float[] ai = a[i];
				double sum = 0;
				for (int k = 0; k < aCols; k++)
				{
					sum = sum + ai[k] * b[k];
				}
				result[i] = (float)sum;
			}
		}
	}
}
