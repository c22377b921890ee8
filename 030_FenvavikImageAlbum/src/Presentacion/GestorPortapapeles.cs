using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Presentacion
{
	/// <summary>
	/// Portapapeles interno de los editores: copias de las figuras cortadas o copiadas, que se
	/// pegan (duplicadas de nuevo) en cualquier hoja.
	/// </summary>
	public sealed class GestorPortapapeles
	{
		private static Figura[] figuras = new Figura[0];

		private GestorPortapapeles() {}

		/// <summary>Guarda copias de las figuras en lugar de lo que hubiera.</summary>
		public static void Copiar(Figura[] seleccion)
		{
			Figura[] copias = new Figura[seleccion.Length];
			for (int i = 0; i < seleccion.Length; i++)
			{
				copias[i] = seleccion[i].Duplicar();
			}
			figuras = copias;
		}

		public static bool ExisteContenido
		{
			get { return figuras.Length > 0; }
		}

		/// <summary>Copias nuevas de las figuras guardadas, para pegarlas.</summary>
		public static Figura[] Pegar()
		{
			Figura[] copias = new Figura[figuras.Length];
			for (int i = 0; i < figuras.Length; i++)
			{
				copias[i] = figuras[i].Duplicar();
			}
			return copias;
		}

		public static void Vaciar()
		{
			figuras = new Figura[0];
		}
	}
}
