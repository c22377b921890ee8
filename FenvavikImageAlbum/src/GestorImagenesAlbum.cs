using System;
using System.Collections;
using System.Drawing;
using System.IO;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Imágenes que usan los marcos de un álbum: las busca por su clave en el catálogo de imágenes,
	/// las carga (con una caché que se vacía entre hojas) y lleva la cuenta de su uso.
	/// </summary>
	public sealed class GestorImagenesAlbum : EmisorTraza, IDisposable
	{
		private CatalogoImagenes catalogo;
		private IProcesadorImagenesAlbum procesador;
		private Hashtable cache = new Hashtable();
		private Hashtable cuentasUso = new Hashtable();

		public GestorImagenesAlbum(IContextoTraza traza) : base(traza)
		{
		}

		public CatalogoImagenes Catalogo
		{
			get { return catalogo; }
			set
			{
				VaciarCaches();
				catalogo = value;
			}
		}

		/// <summary>Procesador con que se cargan las imágenes; sin él se cargan con System.Drawing.</summary>
		public IProcesadorImagenesAlbum Procesador
		{
			get { return procesador; }
			set { procesador = value; }
		}

		/// <summary>
		/// Ubicación del original de la imagen; la clave misma si es un archivo fuera del catálogo
		/// (los cliparts y texturas se nombran por su archivo); vacía si no se encuentra.
		/// </summary>
		public string ObtenerUbicacion(string clave)
		{
			ArchivoCatalogoImagenes archivo = (catalogo == null) ? null : catalogo.ObtenerArchivoPorClave(clave);
			if (archivo != null)
			{
				return archivo.UbicacionOriginal;
			}
			return (clave != null && File.Exists(clave)) ? clave : string.Empty;
		}

		public bool ExisteImagen(string clave)
		{
			string ubicacion = ObtenerUbicacion(clave);
			return ubicacion.Length > 0 && File.Exists(ubicacion);
		}

		/// <summary>La imagen de la clave, o null si no se encuentra o no se puede leer.</summary>
		public Image CargarImagen(string clave)
		{
			Image imagen = (Image)cache[clave];
			if (imagen != null)
			{
				return imagen;
			}
			if (!ExisteImagen(clave))
			{
				Traza.RegistrarErrorF(AmbitoTraza.Fichero, "Image not available [{0}]", clave);
				return null;
			}
			try
			{
				if (procesador != null)
				{
					imagen = procesador.CargarImagen(ObtenerUbicacion(clave));
				}
				else
				{
					// Se copia para no dejar el archivo bloqueado.
					imagen = CatalogoImagenes.LeerImagen(ObtenerUbicacion(clave));
				}
			}
			catch (Exception ex)
			{
				Traza.RegistrarErrorF(AmbitoTraza.Fichero, "Error reading image [{0}] {1}", clave, ex.Message);
				return null;
			}
			// Las superficies dibujan con la resolución de la imagen; una imagen sin ella (los
			// bitmaps nuevos de libgdiplus) toma la de GDI+ en Windows.
			if (imagen.HorizontalResolution <= 0f && imagen is Bitmap)
			{
				((Bitmap)imagen).SetResolution(96f, 96f);
			}
			ArchivoCatalogoImagenes foto = (catalogo == null) ? null : catalogo.ObtenerArchivoPorClave(clave);
			if (foto != null)
			{
				imagen = AplicarVirado(AplicarContraste(AplicarPluginIsys(imagen, foto.Ajuste.Operaciones), foto.Ajuste.Operaciones), foto.Ajuste.Operaciones);
			}
			cache[clave] = imagen;
			return imagen;
		}

		/// <summary>
		/// La foto con las correcciones del plug-in ISYS que piden sus operaciones (ojos rojos,
		/// Perfectly Clear), que el plug-in hace de archivo a archivo; si falla, la misma.
		/// </summary>
		private Image AplicarPluginIsys(Image imagen, Fenvavik.Util.Imagenes.Ajustes.OpsAjusteImagen operaciones)
		{
			if (!operaciones.RequierePluginIsys || !(operaciones.TieneRedEyesIsys || operaciones.TienePerfectlyClear))
			{
				return imagen;
			}
			string origen = Path.GetTempFileName();
			string destino = Path.GetTempFileName();
			try
			{
				imagen.Save(origen, System.Drawing.Imaging.ImageFormat.Png);
				bool hecho = (!operaciones.TieneRedEyesIsys || fenvavik.utils.Image.PerfectlyISYSWrapper.D_ApplyRedEye(destino, origen) != 0)
					&& (!operaciones.TienePerfectlyClear || fenvavik.utils.Image.PerfectlyISYSWrapper.D_ApplyPerfectlyClear(destino, operaciones.TieneRedEyesIsys ? destino : origen) != 0);
				if (!hecho)
				{
					Traza.RegistrarError(AmbitoTraza.Fichero, "The ISYS plug-in could not correct the image");
					return imagen;
				}
				using (Image corregida = Image.FromFile(destino))
				{
					imagen.Dispose();
					return new Bitmap(corregida);
				}
			}
			finally
			{
				File.Delete(origen);
				File.Delete(destino);
			}
		}

		/// <summary>
		/// La foto con el contraste, el brillo y la intensidad que piden sus operaciones (los de la
		/// vista de ajustes), hechos como en las copias; si no los pide, la misma.
		/// </summary>
		private static Image AplicarContraste(Image imagen, Fenvavik.Util.Imagenes.Ajustes.OpsAjusteImagen operaciones)
		{
			Fenvavik.Util.Imagenes.Ajustes.AjusteContraste ajuste = operaciones.AjusteContraste;
			if (ajuste == null || !ajuste.RequiereAplicar)
			{
				return imagen;
			}
			fenvavik.utils.Image.ImageProcessing procesado = new fenvavik.utils.Image.ImageProcessing();
			using (Leadtools.RasterImage raster = new Leadtools.RasterImage(imagen))
			{
				procesado.ChangeContrast((int)ajuste.Contraste, raster);
				procesado.ChangeBrightness((int)ajuste.Brillo, raster);
				procesado.SaturateImage((int)ajuste.Intensidad, raster);
				Image ajustada = raster.ConvertToGdiPlusImage();
				((Bitmap)ajustada).SetResolution(imagen.HorizontalResolution, imagen.VerticalResolution);
				imagen.Dispose();
				return ajustada;
			}
		}

		/// <summary>
		/// La foto en sepia (con los niveles de ContextoImageAlbum) o en escala de grises si sus
		/// operaciones lo piden; si no, la misma.
		/// </summary>
		private static Image AplicarVirado(Image imagen, Fenvavik.Util.Imagenes.Ajustes.OpsAjusteImagen operaciones)
		{
			float rojo = 1f, verde = 1f, azul = 1f;
			if (operaciones.TieneSepiaScale)
			{
				fenvavik.utils.Image.ImageEdit.Sepia niveles = ContextoImageAlbum.Sepia;
				if (niveles == null)
				{
					niveles = new fenvavik.utils.Image.ImageEdit.Sepia();
				}
				float maestro = Math.Max(1, niveles.MasterLevel);
				rojo = niveles.RedLevel / maestro;
				verde = niveles.GreenLevel / maestro;
				azul = niveles.BlueLevel / maestro;
			}
			else if (!operaciones.TieneGrayScale)
			{
				return imagen;
			}
			// Cada canal de salida es la luminancia de la foto por el factor de su canal.
			float[] luminancia = { 0.299f, 0.587f, 0.114f };
			float[][] filas = new float[5][];
			for (int i = 0; i < 3; i++)
			{
				filas[i] = new float[] { luminancia[i] * rojo, luminancia[i] * verde, luminancia[i] * azul, 0f, 0f };
			}
			filas[3] = new float[] { 0f, 0f, 0f, 1f, 0f };
			filas[4] = new float[] { 0f, 0f, 0f, 0f, 1f };
			Bitmap virada = new Bitmap(imagen.Width, imagen.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			virada.SetResolution(imagen.HorizontalResolution, imagen.VerticalResolution);
			using (Graphics g = Graphics.FromImage(virada))
			using (System.Drawing.Imaging.ImageAttributes atributos = new System.Drawing.Imaging.ImageAttributes())
			{
				atributos.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(filas));
				g.DrawImage(imagen, new Rectangle(0, 0, imagen.Width, imagen.Height), 0, 0, imagen.Width, imagen.Height, GraphicsUnit.Pixel, atributos);
			}
			imagen.Dispose();
			return virada;
		}

		/// <summary>Descarta la imagen cargada de la clave (p. ej. tras cambiar su ajuste), que se vuelve a cargar.</summary>
		public void RemoverItemCache(string clave)
		{
			Image imagen = (Image)cache[clave];
			if (imagen != null)
			{
				cache.Remove(clave);
				imagen.Dispose();
			}
		}

		public void VaciarCaches()
		{
			foreach (Image imagen in cache.Values)
			{
				imagen.Dispose();
			}
			cache.Clear();
		}

		#region Cuenta de uso

		public void VaciarCuentasUso()
		{
			cuentasUso.Clear();
		}

		public void RegistrarUso(string clave)
		{
			object cuenta = cuentasUso[clave];
			cuentasUso[clave] = (cuenta == null) ? 1 : (int)cuenta + 1;
		}

		public int ObtenerCuentaUso(string clave)
		{
			object cuenta = cuentasUso[clave];
			return (cuenta == null) ? 0 : (int)cuenta;
		}

		/// <summary>Claves de las imágenes con uso registrado.</summary>
		public ICollection ClavesUtilizadas
		{
			get { return cuentasUso.Keys; }
		}

		#endregion

		/// <summary>Anota como faltantes las imágenes usadas que no se encuentran.</summary>
		public void Validar(ContextoPreFlight contexto)
		{
			foreach (string clave in cuentasUso.Keys)
			{
				if (!ExisteImagen(clave))
				{
					contexto.AgregarFaltante(clave);
				}
			}
		}

		public void Dispose()
		{
			VaciarCaches();
		}
	}
}
