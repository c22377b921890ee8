/*
 * Gathers an album's textures, fonts, cliparts and masks into a state object, gives them resource
 * file names, and keeps a catalog built from that state for lookups by key. CrearNuevo or one of
 * the IniciarAlmacenamiento overloads must run first to set the album. ObtenerEstadoRecursos then
 * collects resources from the album's embedded resources and, if a composition is set, from the
 * resources it uses. New entries take ids from the album's embedded resource sequence, and the
 * per-kind collections are cached for the *Catalogadas properties. RecuperarEstadoRecursos instead
 * rebuilds the catalog and the album's resources from a saved state.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections;

using Fenvavik.Util;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	public sealed class GestorAlmacenamientoRecursos
	{
		/// <summary>
		/// Replaced whenever a state is obtained or restored, and by CrearNuevo; every lookup and
		/// Agregar* call goes through it, so it must be set before those are used.
		/// </summary>
		private CatalogoRecursosAlbum catalogoRecursos;
		private AlbumMaestro album; 
		/// <summary>
		/// Optional; while null only the album's embedded resources can be listed, and cliparts and
		/// masks come out empty.
		/// </summary>
		private ComposicionAlbum composicion;

		/// <summary>
		/// Caches filled by the ObtenerEstado* helpers during ObtenerEstadoRecursos; the start
		/// methods reset them to null, which makes the matching properties throw.
		/// </summary>
		private ICollection texturasCatalogadas;
		private ICollection fuentesCatalogadas;
		private ICollection clipartsCatalogadas;
		private ICollection mascarasCatalogadas;
	

		#region Constructor
		public GestorAlmacenamientoRecursos()
		{
			
		}
		#endregion

		#region Propiedades
		public CatalogoRecursosAlbum CatalogoRecursos
		{
			get
			{
				return this.catalogoRecursos;
			}
		}

		public bool ExisteComposicion
		{
			get
			{
				return (null != composicion);
			}
		}

		/// <summary>
		/// Throws InvalidOperationException until ObtenerEstadoRecursos has run since the last
		/// start or creation; the same rule holds for the three properties below.
		/// </summary>
		public ICollection FuentesCatalogadas
		{
			get
			{
				if (null == this.fuentesCatalogadas)
				{
					throw new InvalidOperationException("Falta ObtenerEstado");
				}
				return this.fuentesCatalogadas;
			}
		}

		public ICollection TexturasCatalogadas
		{
			get
			{
				if (null == this.texturasCatalogadas)
				{
					throw new InvalidOperationException("Falta ObtenerEstado");
				}
				return this.texturasCatalogadas;
			}
		}

		public ICollection ClipartsCatalogadas
		{
			get
			{
				if (null == this.clipartsCatalogadas)
				{
					throw new InvalidOperationException("Falta ObtenerEstado");
				}
				return this.clipartsCatalogadas;
			}
		}

		public ICollection MascarasCatalogadas
		{
			get
			{
				if (null == this.mascarasCatalogadas)
				{
					throw new InvalidOperationException("Falta ObtenerEstado");
				}
				return this.mascarasCatalogadas;
			}
		}
		#endregion
				
		#region Creacion
		/// <summary>
		/// Gives the album a fresh empty catalog and drops any composition, so resources from a
		/// previous album are not carried over.
		/// </summary>
		public void CrearNuevo(AlbumMaestro album)
		{
			if (null == album)
			{
				throw new ArgumentNullException("album");
			}
			this.catalogoRecursos = new CatalogoRecursosAlbum();
			this.album = album;
			this.composicion = null;
			this.texturasCatalogadas = null;
			this.fuentesCatalogadas = null;
			this.clipartsCatalogadas = null;
		}

		/// <summary>
		/// Unlike CrearNuevo this keeps the current catalog, so keys already added stay resolvable
		/// while the album changes.
		/// </summary>
		public void IniciarAlmacenamiento(AlbumMaestro album)
		{
			if (null == album)
			{
				throw new ArgumentNullException("album");
			}

			this.album = album;
			this.composicion = null;

			this.texturasCatalogadas = null;
			this.fuentesCatalogadas = null;
			this.clipartsCatalogadas = null;
			this.mascarasCatalogadas = null;
		}

		public void IniciarAlmacenamiento(ComposicionAlbum composicion)
		{
			if (null == composicion)
			{
				throw new ArgumentNullException("composicion");
			}
			this.composicion = composicion;
			// The album is taken from the composition, so both always refer to the same master
			// album.
			this.album = composicion.Album.Maestro;
			this.texturasCatalogadas = null;
			this.fuentesCatalogadas = null;
			this.clipartsCatalogadas = null;
			this.mascarasCatalogadas = null;
		}
		#endregion

		#region Restauracion
		/// <summary>
		/// Get the state from resources of album
		/// </summary>
		/// <param name="estado">Resources state</param>
		public void RecuperarEstadoRecursos(EstadoRecursosAlbum estado)
		{
			// Names are composed before the catalog is built, so the catalog and the album see the
			// final resource file names; the album must already be set or the last step fails.
			ComponerNombresArchivoRecurso(estado);
			this.catalogoRecursos = new CatalogoRecursosAlbum(estado);
			this.album.RecuperarEstadoRecursos(estado);
		}

		/// <summary>
		/// Obtains the status of the resources that are used in the album
		/// </summary>
		/// <param name="soloUtilizados">If you only need the ones which are used in the album with True, otherwise False, and there are all the resources of the album</param>
		/// <returns>Resource states in the album</returns>
		public EstadoRecursosAlbum ObtenerEstadoRecursos(bool soloUtilizados)
		{
			// The kinds are gathered in this order, and each new entry reads ProximaSecuencia as
			// it is built, so reordering these calls changes which ids each kind receives.
			EstadoRecursosAlbum estado = new EstadoRecursosAlbum();
			this.ObtenerEstadoTexturas(estado, soloUtilizados);
			this.ObtenerEstadoCliparts(estado, soloUtilizados);
			this.ObtenerEstadoMascaras(estado, soloUtilizados);
			this.ObtenerEstadoFuentes(estado, soloUtilizados);
			this.ComponerNombresArchivoRecurso(estado);

			// Later Obtener* and Agregar* calls work on this catalog, so they reflect the most
			// recently obtained state.
			this.catalogoRecursos = new CatalogoRecursosAlbum(estado);

			return estado;
		}

		/// <summary>
		/// Fonts built from plain names get trimmed uppercase keys, so callers should pass keys in
		/// that form.
		/// </summary>
		public EstadoFuente ObtenerEstadoFuente(string clave)
		{
			return this.catalogoRecursos.ObtenerFuente(clave);
		}

		public void AgregarTextura(EstadoTextura textura)
		{
			this.catalogoRecursos.AgregarTextura(textura);
			// The resource name is set after the texture is added, using the id the texture
			// already carries.
			ComponerNombreArchivoTextura(textura);
		}

		public EstadoTextura ObtenerEstadoTextura(string clave)
		{
			return this.catalogoRecursos.ObtenerTextura(clave);
		}

		public void AgregarClipart(EstadoClipart clipart)
		{
			this.catalogoRecursos.AgregarClipart(clipart);
			ComponerNombreArchivoClipart(clipart);
		}

		public EstadoClipart ObtenerEstadoClipart(string clave)
		{
			return this.catalogoRecursos.ObtenerClipart(clave);
		}

		public void AgregarMascara(EstadoMascara mascara)
		{
			this.catalogoRecursos.AgregarMascara(mascara);
			ComponerNombreArchivoMascara(mascara);
		}

		public EstadoMascara ObtenerEstadoMascara(string clave)
		{
			return this.catalogoRecursos.ObtenerMascara(clave);
		}
		#endregion

		#region Privados
		private ICollection ObtenerTexturasCatalogadas(bool soloUtilizadas)
		{
			// All sources write into one table, so an entry added by both the album and the
			// composition under the same key appears once. Only its last value is kept.
			Hashtable rutas = new Hashtable();
			if (!soloUtilizadas)
			{
				this.album.RecursosIncrustados.ObtenerTexturas(rutas);
			}
			if (this.ExisteComposicion)
			{
				this.composicion.ObtenerTexturasUtilizadas(rutas);
			}
			return rutas.Values;
		}

		private ICollection ObtenerFuentesCatalogadas(bool soloUtilizadas)
		{
			Hashtable rutas = new Hashtable();
			if (!soloUtilizadas)
			{
				this.album.RecursosIncrustados.ObtenerFuentes(rutas);
			}
			if (this.ExisteComposicion)
			{
				this.composicion.ObtenerFuentesUtilizadas(rutas);
			}
			return rutas.Values;
		}

		/// <summary>
		/// Cliparts come only from the composition and the flag is not consulted; without a
		/// composition the result is empty.
		/// </summary>
		private ICollection ObtenerClipartsCatalogadas(bool soloUtilizadas)
		{
			Hashtable rutas = new Hashtable();

			if (this.ExisteComposicion)
			{
				this.composicion.ObtenerClipartsUtilizadas(rutas);
			}
			return rutas.Values;
		}
		
		private ICollection ObtenerMascarasCatalogadas(bool soloUtilizadas)
		{
			Hashtable rutas = new Hashtable();

			if (this.ExisteComposicion)
			{
				this.composicion.ObtenerMascarasUtilizadas(rutas);
			}
			return rutas.Values;
		}

		private void ObtenerEstadoFuentes(EstadoRecursosAlbum estado, bool soloUtilizadas)
		{
			this.fuentesCatalogadas = this.ObtenerFuentesCatalogadas(soloUtilizadas);
			// With nothing catalogued the array on the state is not assigned and the cache keeps
			// the empty collection.
			if (this.fuentesCatalogadas.Count < 1)
			{
				return;
			}

			ColeccionRecursosIncrustados recursos = this.album.RecursosIncrustados;
			estado.Fuentes = new EstadoFuente[this.fuentesCatalogadas.Count];
			int i = 0;
			EstadoFuente estadoFuente;
			foreach (Object objeto in this.fuentesCatalogadas)
			{
				// A plain string is a font name not yet embedded: it gets a fresh id, and its key
				// is the trimmed uppercase name. For example " Arial " gives key "ARIAL" while
				// nombre stays " Arial ".
				if (objeto is String)
				{
					estadoFuente = new EstadoFuente();
					estadoFuente.id = recursos.ProximaSecuencia;
					estadoFuente.clave = ((string)objeto).Trim().ToUpper();
					estadoFuente.nombre = (string)objeto;
				}
				else
				{
					// Any other object is cast to FuenteIncrustada, so an unexpected type throws
					// InvalidCastException here.
					FuenteIncrustada fuente = (FuenteIncrustada)objeto;
					estadoFuente = fuente.ObtenerEstado();
				}
				estado.Fuentes[i++] = estadoFuente;
			}
		}

		private void ObtenerEstadoTexturas(EstadoRecursosAlbum estado, bool soloUtilizadas)
		{
			this.texturasCatalogadas = this.ObtenerTexturasCatalogadas(soloUtilizadas);
			if (this.texturasCatalogadas.Count < 1)
			{
				return;
			}

			ColeccionRecursosIncrustados recursos = this.album.RecursosIncrustados;
			estado.Texturas = new EstadoTextura[this.texturasCatalogadas.Count];
			int i = 0;
			EstadoTextura estadoTextura;
			foreach (Object objeto in this.texturasCatalogadas)
			{
				// Catalogue files get a new id plus their folder and file names; embedded textures
				// reuse their own saved state, id included.
				if (objeto is ArchivoCatalogoTexturas)
				{
					estadoTextura = new EstadoTextura();
					estadoTextura.id = recursos.ProximaSecuencia;
					ArchivoCatalogoTexturas texturaCatalogada = (ArchivoCatalogoTexturas)objeto;
					estadoTextura.clave = texturaCatalogada.Clave;
					estadoTextura.carpeta = texturaCatalogada.NombreCarpetaContenedora;
					estadoTextura.archivo = texturaCatalogada.NombreArchivoTextura;
				}
				else if (objeto is TexturaIncrustada)
				{
					TexturaIncrustada textura = (TexturaIncrustada)objeto;
					estadoTextura = textura.ObtenerEstado();
				}
				else
				{
					// An unrecognised entry still fills its slot, with a default state, so the
					// array has no null gaps.
					estadoTextura = new EstadoTextura(); 
				}
				estado.Texturas[i++] = estadoTextura;
			}
		}	
	
		private void ObtenerEstadoCliparts(EstadoRecursosAlbum estado, bool soloUtilizadas)
		{
			this.clipartsCatalogadas = this.ObtenerClipartsCatalogadas(soloUtilizadas);
			if (this.clipartsCatalogadas.Count < 1)
			{
				return;
			}

			ColeccionRecursosIncrustados recursos = this.album.RecursosIncrustados;
			estado.Cliparts = new EstadoClipart[this.clipartsCatalogadas.Count];
			int i = 0;
			EstadoClipart estadoClipart;
			foreach (Object objeto in this.clipartsCatalogadas)
			{
				if (objeto is ArchivoCatalogoCliparts)
				{
					estadoClipart = new EstadoClipart();
					estadoClipart.id = recursos.ProximaSecuencia;
					ArchivoCatalogoCliparts clipartCatalogado = (ArchivoCatalogoCliparts)objeto;
					estadoClipart.clave = clipartCatalogado.Clave;
					estadoClipart.carpeta = clipartCatalogado.NombreCarpetaContenedora;
					estadoClipart.archivo = clipartCatalogado.NombreArchivoClipart;
				}
				else if (objeto is ClipartIncrustada)
				{
					ClipartIncrustada clipart = (ClipartIncrustada)objeto;
					estadoClipart = clipart.ObtenerEstado();
				}
				else
				{
					estadoClipart = new EstadoClipart();
				}
				estado.Cliparts[i++] = estadoClipart;
			}
		}

		private void ObtenerEstadoMascaras(EstadoRecursosAlbum estado, bool soloUtilizadas)
		{
			this.mascarasCatalogadas = this.ObtenerMascarasCatalogadas(soloUtilizadas);
			if (this.mascarasCatalogadas.Count < 1)
			{
				return;
			}

			ColeccionRecursosIncrustados recursos = this.album.RecursosIncrustados;
			estado.Mascaras = new EstadoMascara[this.mascarasCatalogadas.Count];
			int i = 0;
			EstadoMascara estadoMascara;
			foreach (Object objeto in this.mascarasCatalogadas)
			{
				// A mask entry may have a motif file, a mask file or both; each file that exists
				// gets its own id. A missing file leaves its id at 0, which
				// ComponerNombreArchivoMascara treats as absent.
				if (objeto is ArchivoCatalogoMascaras)
				{
					ArchivoCatalogoMascaras mascaraCatalogada = (ArchivoCatalogoMascaras)objeto;
					estadoMascara = new EstadoMascara();
					estadoMascara.carpeta = mascaraCatalogada.NombreCarpetaContenedora;
					if (mascaraCatalogada.ExisteArchivoMotivo())
					{
						estadoMascara.idMotivo = recursos.ProximaSecuencia;
						estadoMascara.claveMotivo = mascaraCatalogada.ClaveMotivo;
						estadoMascara.archivoMotivo = mascaraCatalogada.NombreArchivoMotivo;
					}
					if (mascaraCatalogada.ExisteArchivoMascara())
					{
						estadoMascara.idMascara = recursos.ProximaSecuencia;
						estadoMascara.claveMascara = mascaraCatalogada.ClaveMascara;
						estadoMascara.archivoMascara = mascaraCatalogada.NombreArchivoMascara;
					}
				}
				else if (objeto is MascaraIncrustada)
				{
					MascaraIncrustada mascara = (MascaraIncrustada)objeto;
					estadoMascara = mascara.ObtenerEstado();
				}
				else
				{
					estadoMascara = new EstadoMascara();
				}
				estado.Mascaras[i++] = estadoMascara;
			}
		}

		/// <summary>
		/// Recomposes the resource names for every entry of all four arrays, so ids assigned or
		/// restored earlier decide the names.
		/// </summary>
		private void ComponerNombresArchivoRecurso(EstadoRecursosAlbum estado)
		{
			foreach (EstadoTextura estadoTextura in estado.Texturas)
			{
				this.ComponerNombreArchivoTextura(estadoTextura);
			}
			foreach (EstadoClipart estadoClipart in estado.Cliparts)
			{
				this.ComponerNombreArchivoClipart(estadoClipart);
			}
			foreach (EstadoMascara estadoMascara in estado.Mascaras)
			{
				this.ComponerNombreArchivoMascara(estadoMascara);
			}
			foreach (EstadoFuente estadoFuente in estado.Fuentes)
			{
				this.ComponerNombreArchivoFuente(estadoFuente);
			}
		}









		/// <summary>
		/// Font files default to the T2 embed extension; a recurso ending in .ttf (any case) keeps
		/// its own extension. For example, id 7 and recurso "x.TTF" give the font prefix + "7" +
		/// ".TTF".
		/// </summary>
		public void ComponerNombreArchivoFuente(EstadoFuente fuente)
		{
			string extensionT2 = ArchivosConocidos.ExtensionArchivoT2Embed;
			string recurso = fuente.recurso;
			if (recurso != null && recurso.Length > 0)
			{
				if (recurso.ToLower().EndsWith(".ttf"))
				{
					extensionT2 = Path.GetExtension(recurso);
				}
			}
			// Invariant culture keeps the id as plain digits whatever the current culture.
			fuente.recurso = ArchivosConocidos.fuente + fuente.id.ToString(CultureInfo.InvariantCulture) + extensionT2;
		}

		public void ComponerNombreArchivoTextura(EstadoTextura textura)
		{
			// For example, id 12 and archivo "fondo.jpg" give the texture prefix + "12.jpg"; the
			// original file name itself is dropped.
			textura.recurso = ArchivosConocidos.textura + textura.id.ToString(CultureInfo.InvariantCulture) + Path.GetExtension(textura.archivo);
		}

		public void ComponerNombreArchivoClipart(EstadoClipart clipart)
		{
			clipart.recurso = ArchivosConocidos.clipart + clipart.id.ToString(CultureInfo.InvariantCulture) + Path.GetExtension(clipart.archivo);
		}

		public void ComponerNombreArchivoMascara(EstadoMascara mascara)
		{
			// Motif and mask share one prefix and are told apart only by their ids; a zero id
			// leaves that name unchanged.
			if (mascara.idMotivo != 0)
			{
				mascara.recursoMotivo = ArchivosConocidos.mascara + mascara.idMotivo.ToString(CultureInfo.InvariantCulture) + Path.GetExtension(mascara.archivoMotivo);
			}
			if (mascara.idMascara != 0)
			{
				mascara.recursoMascara = ArchivosConocidos.mascara + mascara.idMascara.ToString(CultureInfo.InvariantCulture) + Path.GetExtension(mascara.archivoMascara);
			}		
		}


		#endregion


	}

}
