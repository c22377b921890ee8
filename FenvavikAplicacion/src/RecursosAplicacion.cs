using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Fenvavik.Aplicacion
{
	/// <summary>
	/// Imágenes incrustadas en los ensamblados de la aplicación.
	/// </summary>
	public sealed class RecursosAplicacion
	{
		/// <summary>
		/// Imagen del recurso "Espacio.nombre" (el espacio de nombres del tipo dado) o, si no hay
		/// otro, del recurso cuyo nombre termina en ".nombre". Sin recurso, una imagen en blanco.
		/// </summary>
		public Image ObtenerImagen(Assembly ensamblado, Type tipo, string nombre)
		{
			string recurso = tipo.Namespace + "." + nombre;
			Stream stream = ensamblado.GetManifestResourceStream(recurso);
			if (stream == null)
			{
				foreach (string candidato in ensamblado.GetManifestResourceNames())
				{
					if (candidato.EndsWith("." + nombre, StringComparison.OrdinalIgnoreCase))
					{
						stream = ensamblado.GetManifestResourceStream(candidato);
						break;
					}
				}
			}
			if (stream == null) return new Bitmap(16, 16);
			using (stream)
			{
				return new Bitmap(stream);
			}
		}
	}
}
