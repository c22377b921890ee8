using System;
using System.Drawing;
using System.IO;
using System.Text;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.IOF;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Trabajo de producción de un pedido: deja sus archivos en la carpeta de salida y los
	/// anota en el pedido IOF (frames, trabajo y copias).
	/// </summary>
	public abstract class TrabajoComposicion : EmisorTraza, IDisposable
	{
		private ProcesadorComposicion procesador;

		protected TrabajoComposicion(IContextoTraza traza, ProcesadorComposicion procesador) : base(traza)
		{
			if (procesador == null)
			{
				throw new ArgumentNullException("procesador");
			}
			this.procesador = procesador;
		}

		protected ProcesadorComposicion Procesador
		{
			get { return procesador; }
		}

		public TrabajoProducido Procesar(ParametrosProduccion parametros, IEditorIOF editorIOF)
		{
			return ProcesarPedido(parametros, editorIOF);
		}

		protected abstract TrabajoProducido ProcesarPedido(ParametrosProduccion parametros, IEditorIOF editorIOF);

		protected abstract void AgregarFramesIOF(ParametrosProduccion parametros, IEditorIOF editorIOF, ArchivoProducido[] listaArchivos);

		protected abstract void AgregarPrintsIOF(ParametrosProduccion parametros, IEditorIOF editorIOF, ArchivoProducido[] listaArchivos, int jobNumberIOF);

		protected abstract void AgregarJobIOF(ParametrosProduccion parametros, IEditorIOF editorIOF, ArchivoProducido[] listaArchivos, out int jobNumberIOF);

		protected void ComprobarCarpetaSalida(ParametrosProduccion parametros)
		{
			if (!Directory.Exists(parametros.CarpetaSalida))
			{
				Traza.RegistrarErrorF(AmbitoTraza.Trabajo, "Output folder not found [{0}]", parametros.CarpetaSalida);
				throw new DirectoryNotFoundException("Output folder not found [" + parametros.CarpetaSalida + "]");
			}
		}

		/// <summary>Anota los archivos como frames, luego el trabajo y luego una copia por frame.</summary>
		protected void ActualizarIOF(ParametrosProduccion parametros, IEditorIOF editorIOF, ArchivoProducido[] listaArchivos)
		{
			AgregarFramesIOF(parametros, editorIOF, listaArchivos);
			int jobNumberIOF;
			AgregarJobIOF(parametros, editorIOF, listaArchivos, out jobNumberIOF);
			AgregarPrintsIOF(parametros, editorIOF, listaArchivos, jobNumberIOF);
			Traza.RegistrarSucesoF(AmbitoTraza.Trabajo, "Order job [{0}] frames [{1}]", jobNumberIOF, listaArchivos.Length);
		}

		/// <summary>Miniatura de la hoja para mostrar el progreso.</summary>
		protected Bitmap ProducirMiniaturaHoja(ParametrosProduccion parametros, PaginaComposicionBase hoja)
		{
			return procesador.Exportador.ExportarMiniatura(Traza, hoja, 150);
		}

		/// <summary>Plantilla del trabajo: la de la primera hoja producida.</summary>
		protected string DeterminarTemplateCode(ArchivoProducido[] listaArchivos)
		{
			foreach (ArchivoProducido archivo in listaArchivos)
			{
				if (archivo.HojaComposicion != null)
				{
					return archivo.HojaComposicion.Plantilla.Clave;
				}
			}
			return string.Empty;
		}

		/// <summary>Descripción del producto: nombre, plantilla y variantes elegidas.</summary>
		protected string ComponerLocalProductCodeDescription(Producto producto, string templateCode, ProductOptionIOF[] productOptions)
		{
			StringBuilder descripcion = new StringBuilder(producto.Nombre);
			if (templateCode.Length > 0)
			{
				descripcion.Append(' ').Append(templateCode);
			}
			foreach (ProductOptionIOF opcion in productOptions)
			{
				descripcion.Append(' ').Append(opcion.code).Append('=').Append(opcion.selection);
			}
			return descripcion.ToString();
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool esDispose)
		{
		}
	}

	/// <summary>
	/// Archivo que deja la producción en la carpeta de salida, con la hoja de la que sale y su
	/// frame en el pedido.
	/// </summary>
	public sealed class ArchivoProducido
	{
		private PaginaComposicionBase hojaComposicion;
		private string nombreArchivo;
		private long tamañoArchivo;
		private uint crc;
		private bool archivoEncriptado;
		private int frameNumberIOF;

		public ArchivoProducido(PaginaComposicionBase hojaComposicion, string nombreArchivo, long tamañoArchivo, uint crc, bool archivoEncriptado)
		{
			this.hojaComposicion = hojaComposicion;
			this.nombreArchivo = nombreArchivo;
			this.tamañoArchivo = tamañoArchivo;
			this.crc = crc;
			this.archivoEncriptado = archivoEncriptado;
		}

		public PaginaComposicionBase HojaComposicion { get { return hojaComposicion; } }
		public string NombreArchivo { get { return nombreArchivo; } }
		public long TamañoArchivo { get { return tamañoArchivo; } }
		public bool ArchivoEncriptado { get { return archivoEncriptado; } }

		/// <summary>CRC32 del archivo en hexadecimal, como lo anota el pedido.</summary>
		public string CrcArchivo
		{
			get { return crc.ToString("X8", System.Globalization.CultureInfo.InvariantCulture); }
		}

		public int FrameNumberIOF
		{
			get { return frameNumberIOF; }
			set { frameNumberIOF = value; }
		}
	}

	/// <summary>
	/// Resultado de un trabajo de producción: sus archivos y si se abortó.
	/// </summary>
	public sealed class TrabajoProducido : EmisorTraza
	{
		private ParametrosProduccion parametros;
		private ArchivoProducido[] archivos;
		private bool abortado;

		public TrabajoProducido(IContextoTraza traza, ParametrosProduccion parametros, ArchivoProducido[] archivos, bool abortado) : base(traza)
		{
			this.parametros = parametros;
			this.archivos = archivos;
			this.abortado = abortado;
		}

		public ParametrosProduccion Parametros { get { return parametros; } }
		public ArchivoProducido[] Archivos { get { return archivos; } }
		public bool Abortado { get { return abortado; } }
	}
}
