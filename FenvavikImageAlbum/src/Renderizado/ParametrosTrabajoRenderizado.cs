/*
 * Holds what a render job needs to write its sheets: the required composition, output folder, file
 * prefix, job number, format, encryption flag and password, JPEG quality and resolution. The
 * composition, prefix and job number are fixed in the constructor. The other values stay settable,
 * with defaults of 90 for quality and 300 dpi.
 */
using System;
using Fenvavik.ImageAlbum.Composicion;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Parámetros de un trabajo de renderizado: la composición, dónde y cómo se guardan sus hojas.
	/// </summary>
	public sealed class ParametrosTrabajoRenderizado
	{
		private ComposicionAlbum composicion;
		private string carpetaSalida;
		private string prefijoArchivo;
		private int numeroTrabajo;
		private string formatoSalida;
		private bool encriptar;
		private string contraseña = string.Empty;
		private int nivelCompresion = 90;
		private int dpiSalida = 300;

		public ParametrosTrabajoRenderizado(ComposicionAlbum composicion, string carpetaSalida, string prefijoArchivo, int numeroTrabajo, string formatoSalida)
		{
			// A missing composition is rejected here, so Composicion is never null afterwards.
			if (composicion == null)
			{
				throw new ArgumentNullException("composicion");
			}
			this.composicion = composicion;
			// A null folder or prefix is stored as an empty string, while formatoSalida is stored
			// exactly as passed, including null.
			this.carpetaSalida = (carpetaSalida == null) ? string.Empty : carpetaSalida;
			this.prefijoArchivo = (prefijoArchivo == null) ? string.Empty : prefijoArchivo;
			this.numeroTrabajo = numeroTrabajo;
			this.formatoSalida = formatoSalida;
		}

		public ComposicionAlbum Composicion { get { return composicion; } }

		public string CarpetaSalida
		{
			get { return carpetaSalida; }
			set { carpetaSalida = value; }
		}

		public string PrefijoArchivo { get { return prefijoArchivo; } }
		public int NumeroTrabajo { get { return numeroTrabajo; } }

		/// <summary>Formato de los archivos (Jpeg, Png, Emf...); el renderizador lo fija.</summary>
		public string FormatoSalida
		{
			get { return formatoSalida; }
			set { formatoSalida = value; }
		}

		public bool Encriptar
		{
			get { return encriptar; }
			set { encriptar = value; }
		}

		public string Contraseña
		{
			get { return contraseña; }
			set { contraseña = value; }
		}

		/// <summary>Calidad de compresión (JPEG) de 0 a 100.</summary>
		public int NivelCompresion
		{
			get { return nivelCompresion; }
			set { nivelCompresion = value; }
		}

		/// <summary>
		/// TareaRenderizadoAlbum passes this value to the ConfiguracionHoja constructor, which
		/// throws for zero or negative values. An invalid dpi therefore only fails when a render
		/// starts.
		/// </summary>
		public int DpiSalida
		{
			get { return dpiSalida; }
			set { dpiSalida = value; }
		}
	}
}
