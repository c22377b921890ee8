/*
 * Builds a client's album composition in a fixed order. The composition is emptied and given the
 * configured background opacity, and the maquetador lays out the sheets. Optionally, the
 * catalogue's selected photos are then placed oldest first into the free frames. Pages are
 * prepared with the translator last. Photo placement skips any image key that a frame already
 * holds.
 */
using System;
using System.Collections;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Compone la composición de un cliente: el maquetador crea las hojas y, si se pide, las
	/// fotos seleccionadas del catálogo se reparten por orden de fecha en los marcos libres.
	/// </summary>
	public sealed class CompositorComposicion : EmisorTraza
	{
		private ITraductor traductor;
		private bool asignarFotos;
		private float porcentajeOpacidadFondo;

		public CompositorComposicion(IContextoTraza traza, ITraductor traductor, bool asignarFotos, float porcentajeOpacidadFondo) : base(traza)
		{
			if (traductor == null)
			{
				throw new ArgumentNullException("traductor");
			}
			this.traductor = traductor;
			this.asignarFotos = asignarFotos;
			this.porcentajeOpacidadFondo = porcentajeOpacidadFondo;
		}

		public void ComponerComposicion(Album album, Producto producto, ComposicionAlbum composicion, Maquetador maquetador)
		{
			if (maquetador == null)
			{
				throw new ArgumentNullException("maquetador");
			}
			composicion.Vaciar();
			composicion.OpacidadFondo = porcentajeOpacidadFondo;
			maquetador.Maquetar(this, album, producto, composicion);
			// Photos are placed only after Maquetar has run, so the frames it filled count as
			// used.
			if (asignarFotos && album.TieneCatalogoImagenes)
			{
				AsignarFotos(composicion, album.CatalogoImagenes);
			}
			composicion.PrepararPaginas(traductor);
		}

		private void AsignarFotos(ComposicionAlbum composicion, CatalogoImagenes catalogo)
		{
			// Las fotos que el maquetador ya puso no se repiten.
			Hashtable usadas = new Hashtable();
			foreach (MarcoFoto usado in composicion.Marcos)
			{
				if (usado.TieneImagen)
				{
					usadas[usado.ClaveImagen] = usado;
				}
			}
			int colocadas = 0;
			MarcoFoto marco = composicion.MarcoLibreSiguiente(null);
			// Example: 5 selected photos, 2 already placed by the maquetador and 2 free frames.
			// The two oldest unused photos fill the frames, the next iteration breaks on a null
			// frame, and colocadas ends at 2.
			foreach (ArchivoCatalogoImagenes foto in catalogo.ObtenerArchivosSeleccionados(true, int.MaxValue, TipoOrdenacionFotos.PorFechaAsc))
			{
				if (marco == null)
				{
					break;
				}
				if (usadas.ContainsKey(foto.Clave))
				{
					continue;
				}
				marco.EstablecerImagen(foto.Clave, 0f);
				colocadas++;
				marco = composicion.MarcoLibreSiguiente(marco);
			}
			Traza.RegistrarSucesoF(AmbitoTraza.Modelo, "Photos placed [{0}]", colocadas);
		}
	}
}
