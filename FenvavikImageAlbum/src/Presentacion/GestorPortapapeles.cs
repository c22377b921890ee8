using System.Collections;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Presentacion
{
	/// <summary>
	/// Portapapeles interno de los editores de composición: copias de las figuras copiadas o
	/// cortadas con la clave de su capa, para pegarlas en cualquier hoja.
	/// </summary>
	public sealed class GestorPortapapeles
	{
		private static readonly ArrayList figuras = new ArrayList();
		private static readonly ArrayList capas = new ArrayList();

		private GestorPortapapeles()
		{
		}

		public static bool ExisteContenido
		{
			get { return figuras.Count > 0; }
		}

		public static int Cuenta
		{
			get { return figuras.Count; }
		}

		/// <summary>Guarda copias de las figuras en lugar de lo que hubiera.</summary>
		public static void Copiar(Figura[] copiadas, string[] clavesCapas)
		{
			Vaciar();
			for (int i = 0; i < copiadas.Length; i++)
			{
				figuras.Add(copiadas[i].Duplicar());
				capas.Add(clavesCapas[i]);
			}
		}

		/// <summary>Una copia nueva de la figura guardada en esa posición, para pegarla.</summary>
		public static Figura ObtenerFigura(int indice, out string claveCapa)
		{
			claveCapa = (string)capas[indice];
			return ((Figura)figuras[indice]).Duplicar();
		}

		public static void Vaciar()
		{
			figuras.Clear();
			capas.Clear();
		}
	}
}
