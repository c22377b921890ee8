using System;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;

namespace Fenvavik.ImageAlbum.Imagenes
{
	/// <summary>
	/// Clase base para las clases que proporcionan las imágenes de las que pueden componerse los álbumes.
	/// </summary>
	public abstract class OrigenImagen : EmisorTraza
	{
		/// <summary>
		/// Obtiene la imagen en original en el uso especificado.
		/// </summary>
		/// <param name="clave">Clave con la que se identifica la imagen.</param>
		/// <param name="uso">Uso en el que se desea obtener la imagen. Esto determinará el tamaño o calidad
		/// de la imagen.</param>
		/// <returns>Imagen con la clave especificada.</returns>
		public abstract ISuperficieRaster ObtenerImagen(string clave, UsoImagenAlbum uso);

		/// <summary>
		/// Vacía las caches internas de imágenes.
		/// </summary>
		public virtual void VaciarCaches()
		{
			// Adjusted caches are emptied before the base caches; their entries are rebuilt from
			// images obtained through ObtenerImagen, so clearing them first means no adjusted copy
			// outlives its source.
			cacheAjustadasMiniatura.Vaciar();
			cacheAjustadasImpresion.Vaciar();
			cacheAjustadasPantalla.Vaciar();
			
			cacheMiniatura.Vaciar();
			cacheOriginal.Vaciar();
			cachePantalla.Vaciar();
		}

		/// <summary>
		/// Deduce el uso de memoria de los caches internos de imágenes manejadas por un cache.
		/// </summary>
		/// <returns>Tamaño en bytes del cache.</returns>
		public virtual ulong CalcularUsoMemoria()
		{
			// Sums all six caches as ulong; the two caches built with a 180 MB limit (180 * 1024 *
			// 1024 = 188743680 bytes each) can push the total past what int could hold.
			ulong usoMemoria = cacheAjustadasMiniatura.CalcularUsoMemoria();
			usoMemoria += cacheAjustadasImpresion.CalcularUsoMemoria();
			usoMemoria += cacheAjustadasPantalla.CalcularUsoMemoria();
			
			usoMemoria += cacheMiniatura.CalcularUsoMemoria();
			usoMemoria += cacheOriginal.CalcularUsoMemoria();
			usoMemoria += cachePantalla.CalcularUsoMemoria();
			
			return usoMemoria;
		}

		/// <summary>
		/// Elimina todas las imágenes asociadas a una clave después de haberse modificado la misma.
		/// </summary>
		/// <param name="clave">La clave de la imagen a eliminar.</param>
		public virtual void RemoverItemCache(string clave)
		{
			// Removes the key from every cache, adjusted and base alike, so the next request for
			// any use reloads the modified image instead of serving a stale copy.
			cacheAjustadasMiniatura.Eliminar(clave);
			cacheAjustadasImpresion.Eliminar(clave);
			cacheAjustadasPantalla.Eliminar(clave);
			
			cacheMiniatura.Eliminar(clave);
			cacheOriginal.Eliminar(clave);
			cachePantalla.Eliminar(clave);
		}

		public OrigenImagen(IContextoTraza traza, Album album, IProcesadorImagenesAlbum procesadorImagenes)
		:
		base(traza)
		{
			this.album = album;
			this.procesadorImagenes = procesadorImagenes;

			// Each cache fills its misses through these handlers; a cache with no handler attached
			// would leave the requested item without a surface.
			cacheMiniatura.AlObtenerImagen += new CacheImagenesEventHandler(cacheMiniatura_AlObtenerImagen);
			cacheOriginal.AlObtenerImagen += new CacheImagenesEventHandler(cacheOriginal_AlObtenerImagen);
			cachePantalla.AlObtenerImagen += new CacheImagenesEventHandler(cachePantalla_AlObtenerImagen);
			cacheAjustadasMiniatura.AlObtenerImagen += new CacheMultiImagenesEventHandler(cacheAjustadasMiniatura_AlObtenerImagen);
			cacheAjustadasImpresion.AlObtenerImagen += new CacheMultiImagenesEventHandler(cacheAjustadasImpresion_AlObtenerImagen);
			cacheAjustadasPantalla.AlObtenerImagen += new CacheMultiImagenesEventHandler(cacheAjustadasPantalla_AlObtenerImagen);
		}

		/// <summary>
		/// Libera los recursos utilizados por esté objeto.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}
		
		/// <summary>
		/// Libera los recursos utilizados por esté objeto.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(cacheAjustadasMiniatura != null)
			{
				cacheAjustadasMiniatura.Dispose();
				cacheAjustadasMiniatura = null;
			}
			if(cacheAjustadasPantalla != null)
			{
				cacheAjustadasPantalla.Dispose();
				cacheAjustadasPantalla = null;
			}
			if(cacheAjustadasImpresion != null)
			{
				cacheAjustadasImpresion.Dispose();
				cacheAjustadasImpresion = null;
			}
			
			if(cacheMiniatura != null)
			{
				cacheMiniatura.Dispose();
				cacheMiniatura = null;
			}
			if(cachePantalla != null)
			{
				cachePantalla.Dispose();
				cachePantalla = null;
			}
			if(cacheOriginal != null)
			{
				cacheOriginal.Dispose();
				cacheOriginal = null;
			}
		}

		/// <summary>
		/// Obtiene el álbum al que está asociado este procesador de imágenes.
		/// </summary>
		protected Album Album
		{
			get { return album; }
		}
		
		/// <summary>
		/// Indica si existe un álbum asociado a este procesador de imágenes.
		/// </summary>
		protected bool ExisteAlbum
		{
			get { return(null != album); }
		}
		

		/// <summary>
		/// Obtiene el procesador de imágenes de este origen.
		/// </summary>
		protected IProcesadorImagenesAlbum ProcesadorImagenes
		{
			get { return procesadorImagenes; }
		}

		/// <summary>
		/// Crea una imagen en miniatura a partir de la imagen original dada.
		/// </summary>
		/// <param name="original">Imagen de la que se obtendrá la miniatura.</param>
		/// <returns>Imagen en miniatura.</returns>
		public static ISuperficieRaster CrearImagenMiniatura(ISuperficieRaster original)
		{
			// The GDI bitmap is reduced to the catalog stamp size; the new SuperficieRasterGdi
			// receives true alongside the reduced image.
			System.Drawing.Image miniatura = UtilesImagenes.CrearMiniatura((System.Drawing.Image)original.ObtenerBitmapGdi(), TamañoImagenCatalogo.StampSize);
			return new SuperficieRasterGdi(miniatura, true);
		}

		/// <summary>
		/// Crea una imagen en resolución de pantalla a partir de la imagen original dada.
		/// </summary>
		/// <param name="original">Imagen de la que se obtendrá la imagen de pantalla.</param>
		/// <returns>Imagen en resolución de pantalla.</returns>
		public static ISuperficieRaster CrearImagenPantalla(ISuperficieRaster original)
		{
			// Same reduction as the thumbnail, but to the catalog screen size.
			System.Drawing.Image miniatura = UtilesImagenes.CrearMiniatura((System.Drawing.Image)original.ObtenerBitmapGdi(), TamañoImagenCatalogo.ScreenSize);
			return new SuperficieRasterGdi(miniatura, true);
		}

		/// <summary>
		/// Carga una imagen que es cacheada como miniatura.
		/// </summary>
		/// <param name="clave">Clave de la imagen a cargar.</param>
		/// <returns>Imagen cargada.</returns>
		protected abstract ISuperficieRaster CargarImagenMiniatura(string clave);

		/// <summary>
		/// Carga una imagen que es cacheada como pantalla.
		/// </summary>
		/// <param name="clave">Clave de la imagen a cargar.</param>
		/// <returns>Imagen cargada.</returns>
		protected abstract ISuperficieRaster CargarImagenPantalla(string clave);

		/// <summary>
		/// Carga una imagen en resolución de impresión.
		/// </summary>
		/// <param name="clave">Clave de la imagen a cargar.</param>
		/// <returns>Imagen cargada.</returns>
		protected abstract ISuperficieRaster CargarImagenImpresion(string clave);
        
		private IProcesadorImagenesAlbum procesadorImagenes = null;
		private Album album = null;

		# region Cachés

        /// <summary>
        /// Eight entries with up to two adjusted versions each, capped at 180 MB because print-size
        /// images are the largest; the screen and thumbnail variants set no byte cap.
        /// </summary>
        protected CacheMultiImagenes cacheAjustadasImpresion =
            new CacheMultiImagenes(8, 2,       System.Convert.ToUInt64(180) * 1024 * 1024);
        protected CacheMultiImagenes cacheAjustadasPantalla =
            new CacheMultiImagenes(8, 2);
        protected CacheMultiImagenes cacheAjustadasMiniatura =
            new CacheMultiImagenes(8, 2);

        /// <summary>
        /// Full-resolution images share the 180 MB cap; the thumbnail cache holds sixteen entries
        /// against eight for screen because its images are small.
        /// </summary>
        protected CacheImagenes cacheOriginal = new CacheImagenes(8,
            System.Convert.ToUInt64(180) * 1024 * 1024);
		protected CacheImagenes cachePantalla = new CacheImagenes(8);
		protected CacheImagenes cacheMiniatura = new CacheImagenes(16);
		
		#endregion

		# region Gestores de eventos

		private void cacheMiniatura_AlObtenerImagen(object sender, CacheImagenesEventArgs e)
		{
			ItemCacheImagenes itemCache = e.Item;
			itemCache.Superficie = CargarImagenMiniatura(itemCache.Clave.ToString());
		}

		private void cacheOriginal_AlObtenerImagen(object sender, CacheImagenesEventArgs e)
		{
			ItemCacheImagenes itemCache = e.Item;
			itemCache.Superficie = CargarImagenImpresion(itemCache.Clave.ToString());
		}
		
		private void cachePantalla_AlObtenerImagen(object sender, CacheImagenesEventArgs e)
		{
			ItemCacheImagenes itemCache = e.Item;
			itemCache.Superficie = CargarImagenPantalla(itemCache.Clave.ToString());
		}

		private void cacheAjustadasMiniatura_AlObtenerImagen(object sender, CacheMultiImagenesEventArgs e)
		{
			ItemCacheMultiImagenes itemCache = e.Item;
			string clave = itemCache.Clave.ToString();
			// A thumbnail adjustment tries the smallest source first and falls back to screen and
			// then print size, so the largest image is loaded only when nothing smaller exists.
			ISuperficieRaster original = ObtenerImagen(clave, UsoImagenAlbum.Miniatura);
			if(null == original) original = ObtenerImagen(clave, UsoImagenAlbum.Pantalla);
			if(null == original) original = ObtenerImagen(clave, UsoImagenAlbum.Impresion);

			// If no size yields an image the item is left without an adjusted version.
			if(null != original)
				AjustarImagen(itemCache, original, e.ClaveVersion as AjusteImagen);
		}

		private void cacheAjustadasPantalla_AlObtenerImagen(object sender, CacheMultiImagenesEventArgs e)
		{
			ItemCacheMultiImagenes itemCache = e.Item;
			string clave = itemCache.Clave.ToString();
			// Screen adjustments prefer the screen image, then the thumbnail, and only then the
			// print image.
			ISuperficieRaster original = ObtenerImagen(clave, UsoImagenAlbum.Pantalla);
			if(null == original) original = ObtenerImagen(clave, UsoImagenAlbum.Miniatura);
			if(null == original) original = ObtenerImagen(clave, UsoImagenAlbum.Impresion);

			if(null != original)
				AjustarImagen(itemCache, original, e.ClaveVersion as AjusteImagen);
		}

		private void cacheAjustadasImpresion_AlObtenerImagen(object sender, CacheMultiImagenesEventArgs e)
		{
			ItemCacheMultiImagenes itemCache = e.Item;
			string clave = itemCache.Clave.ToString();
			// Print adjustments accept only the print image; a smaller source would lose
			// resolution on output.
			ISuperficieRaster original = ObtenerImagen(clave, UsoImagenAlbum.Impresion);

			if(null != original)
				AjustarImagen(itemCache, original, e.ClaveVersion as AjusteImagen);
		}

		protected void AjustarImagen(ItemCacheMultiImagenes itemCache, ISuperficieRaster imagenOriginal, AjusteImagen ajuste)
		{
			// The original size is recorded before adjusting so it stays on the item even when the
			// adjustment throws.
			itemCache.TamañoImagenOriginal = imagenOriginal.Size;

			try
			{
				ISuperficieRaster imagenAjustada = ProcesadorImagenes.AjustarImagen(imagenOriginal, ajuste);
				itemCache.EstablecerImagen(ajuste, imagenAjustada);
			}
			catch(Exception e)
			{
				// An adjustment failure is only traced; the item keeps whatever version it had and
				// the cache request does not fail.
				Traza.RegistrarError(AmbitoTraza.AlbumImagenes, e.Message);
			}
		}
		#endregion
	}
}
