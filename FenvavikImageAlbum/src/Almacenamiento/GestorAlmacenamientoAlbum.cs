/*
 * Reads and writes album, composition and render-job files as XML documents. An album becomes an
 * Album element with its summary, paper size, sheet settings, themes and templates. A composition
 * wraps that element with a Pictures list of catalogue records and a Hojas list of sheet designs,
 * and a render job adds a Trabajo element to a composition. A private album is the whole album
 * XML, encrypted with AES under a password-derived key and stored as Base64 text of a root that
 * keeps the summary readable. Every reader loads the file before calling AbrirAlbum, so a missing
 * file leaves the storage's location unchanged.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.IOF;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	/// <summary>
	/// Guarda y recupera álbumes (plantillas), composiciones y trabajos de renderizado en
	/// archivos XML. Una composición se guarda con su álbum, sus hojas y las fichas del catálogo
	/// de las fotos que usa, de modo que se recupera entera.
	/// </summary>
	public sealed class GestorAlmacenamientoAlbum : EmisorTraza, IDisposable
	{
		/// <summary>
		/// Written as the Version attribute of each composition root.
		/// </summary>
		private const string Version = "1";
		/// <summary>
		/// Root element name of an encrypted album file; RecuperarAlbum decides by it whether a key
		/// is needed.
		/// </summary>
		private const string ElementoPrivado = "AlbumPrivado";

		/// <summary>Avanza el guardado de una composición, hoja a hoja.</summary>
		public event AlmacenamientoAlbumEventHandler AlProgresar;

		public GestorAlmacenamientoAlbum(IContextoTraza traza) : base(traza)
		{
		}

		#region Álbumes

		/// <summary>Abre un álbum de plantillas.</summary>
		public Album RecuperarAlbum(IAlmacenamientoAlbum almacenamiento, IProcesadorImagenesAlbum procesadorImagenes, string ubicacion)
		{
			// With no key, a private album raises UnauthorizedAccessException.
			return RecuperarAlbum(almacenamiento, procesadorImagenes, ubicacion, null);
		}

		/// <summary>Abre un álbum de plantillas; uno privado sólo se abre con la clave con que se guardó.</summary>
		public Album RecuperarAlbum(IAlmacenamientoAlbum almacenamiento, IProcesadorImagenesAlbum procesadorImagenes, string ubicacion, string clave)
		{
			// Loading comes first: CargarDocumento throws FileNotFoundException for a missing file
			// before the storage records the location.
			XmlDocument documento = CargarDocumento(ubicacion);
			almacenamiento.AbrirAlbum(ubicacion);
			XmlElement raiz = documento.DocumentElement;
			// The root text of a private file is Base64 of the IV followed by the AES ciphertext
			// of the UTF-8 album XML; after decryption, the root is the plain Album element that
			// EscribirAlbum wrote.
			if (raiz.Name == ElementoPrivado)
			{
				if (clave == null)
				{
					throw new UnauthorizedAccessException("The album is private: it needs the key [" + ubicacion + "]");
				}
				documento = new XmlDocument();
				documento.LoadXml(Encoding.UTF8.GetString(Descifrar(Convert.FromBase64String(raiz.InnerText), clave)));
				raiz = documento.DocumentElement;
			}
			// The root is the Album itself for album files, or a Composicion whose first direct
			// Album child is taken; any other root without such a child raises FormatException.
			XmlElement elemAlbum = (raiz.Name == "Album") ? raiz : ObtenerElemento(raiz, "Album");
			return LeerAlbum(elemAlbum, procesadorImagenes);
		}

		/// <summary>Lee sólo el sumario de un álbum, una composición o un álbum privado, sin clave.</summary>
		public SumarioAlbum LeerSumarioAlbum(IAlmacenamientoAlbum almacenamiento, string ubicacion)
		{
			XmlElement raiz = CargarDocumento(ubicacion).DocumentElement;
			almacenamiento.AbrirAlbum(ubicacion);
			// The private root carries the summary attributes in clear, so its summary is read
			// without decrypting; for a composition, the summary comes from the nested Album
			// element.
			return SumarioAlbum.Leer((raiz.Name == "Composicion") ? ObtenerElemento(raiz, "Album") : raiz);
		}

		public void AlmacenarAlbum(Album album, IAlmacenamientoAlbum almacenamiento, string ubicacion)
		{
			AlmacenarAlbum(album, almacenamiento, ubicacion, null);
		}

		/// <summary>
		/// Guarda el álbum; con clave lo guarda privado: cifrado, con el sumario a la vista.
		/// </summary>
		public void AlmacenarAlbum(Album album, IAlmacenamientoAlbum almacenamiento, string ubicacion, string clave)
		{
			XmlDocument documento = new XmlDocument();
			// The plain album element is built first, with its summary marked private when a key
			// is given, so the encrypted copy holds the same summary.
			documento.AppendChild(EscribirAlbum(documento, album, clave != null));
			if (clave != null)
			{
				XmlDocument privado = new XmlDocument();
				XmlElement raiz = privado.CreateElement(ElementoPrivado);
				// The outer root repeats the summary and the model key in clear, so
				// LeerSumarioAlbum can list the album without the password.
				album.ObtenerSumario().ConPrivado(true).Escribir(raiz);
				raiz.SetAttribute("Clave", album.ClaveModelo);
				// The album XML is encoded as UTF-8, encrypted with a fresh IV that is put in
				// front, and the whole result is Base64-encoded into the root text.
				raiz.InnerText = Convert.ToBase64String(Cifrar(Encoding.UTF8.GetBytes(documento.OuterXml), clave));
				privado.AppendChild(raiz);
				documento = privado;
			}
			GuardarDocumento(documento, ubicacion);
			// The storage records the location only after the file has been written.
			almacenamiento.AbrirAlbum(ubicacion);
		}

		private XmlElement EscribirAlbum(XmlDocument documento, Album album)
		{
			return EscribirAlbum(documento, album, false);
		}

		private XmlElement EscribirAlbum(XmlDocument documento, Album album, bool privado)
		{
			XmlElement elemAlbum = documento.CreateElement("Album");
			elemAlbum.SetAttribute("Clave", album.ClaveModelo);
			album.ObtenerSumario().ConPrivado(privado).Escribir(elemAlbum);
			// The invariant culture keeps '.' as the decimal separator, so a width of 210.5 reads
			// back as 210.5 under any locale.
			elemAlbum.SetAttribute("AnchoPapel", album.TamañoPapel.Width.ToString(CultureInfo.InvariantCulture));
			elemAlbum.SetAttribute("AltoPapel", album.TamañoPapel.Height.ToString(CultureInfo.InvariantCulture));
			album.ConfiguracionHojas.Escribir(elemAlbum);
			if (album.DeshabilitarMenuPlantillas)
			{
				elemAlbum.SetAttribute("DeshabilitarMenuPlantillas", "1");
			}
			foreach (TemaAlbum tema in album.CatalogoTemas.Temas)
			{
				XmlElement elemTema = documento.CreateElement("Tema");
				elemTema.SetAttribute("Clave", tema.Clave);
				elemTema.SetAttribute("Titulo", tema.Titulo);
				elemTema.SetAttribute("Codigo", tema.Codigo);
				elemAlbum.AppendChild(elemTema);
			}
			// Templates are written in album order, and LeerAlbum adds them back in document
			// order, so the order survives a save and load.
			foreach (PlantillaAlbum plantilla in album.Plantillas)
			{
				XmlElement elemPlantilla = documento.CreateElement("Plantilla");
				plantilla.Escribir(elemPlantilla);
				elemAlbum.AppendChild(elemPlantilla);
			}
			return elemAlbum;
		}

		private AlbumMaestro LeerAlbum(XmlElement elemAlbum, IProcesadorImagenesAlbum procesadorImagenes)
		{
			// A missing paper attribute reads as 0.
			SizeF papel = new SizeF(Figura.LeerFloat(elemAlbum, "AnchoPapel", 0f), Figura.LeerFloat(elemAlbum, "AltoPapel", 0f));
			AlbumMaestro album = new AlbumMaestro(Traza, elemAlbum.GetAttribute("Clave"), papel);
			// The image processor comes from the caller; the file doesn't hold it.
			album.GestorImagenes.Procesador = procesadorImagenes;
			album.EstablecerConfiguracionHojas(ConfiguracionHojasAlbum.Leer(elemAlbum));
			album.EstablecerSumario(SumarioAlbum.Leer(elemAlbum));
			album.DeshabilitarMenuPlantillas = elemAlbum.GetAttribute("DeshabilitarMenuPlantillas") == "1";
			// GetElementsByTagName searches all descendants, not only direct children as
			// ObtenerElemento does.
			foreach (XmlElement elemTema in elemAlbum.GetElementsByTagName("Tema"))
			{
				album.CatalogoTemas.Agregar(new TemaAlbum(elemTema.GetAttribute("Clave"), elemTema.GetAttribute("Titulo"), elemTema.GetAttribute("Codigo")));
			}
			foreach (XmlElement elemPlantilla in elemAlbum.GetElementsByTagName("Plantilla"))
			{
				PlantillaAlbum plantilla = PlantillaAlbum.Leer(elemPlantilla);
				// A template saved with an empty design size takes the album's paper size.
				if (plantilla.Diseño.Tamaño.IsEmpty)
				{
					plantilla.Diseño.Tamaño = papel;
				}
				album.Plantillas.Agregar(plantilla);
			}
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Album [{0}] templates [{1}]", album.ClaveModelo, album.Plantillas.Cuenta);
			return album;
		}

		#endregion

		#region Composiciones

		public void AlmacenarComposicion(ComposicionAlbum composicion, IAlmacenamientoAlbum almacenamiento, string ubicacion)
		{
			XmlDocument documento = EscribirComposicion(composicion, almacenamiento);
			GuardarDocumento(documento, ubicacion);
			almacenamiento.AbrirAlbum(ubicacion);
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Composition saved [{0}]", ubicacion);
		}

		public ComposicionAlbum RecuperarComposicion(IAlmacenamientoAlbum almacenamiento, IProcesadorImagenesAlbum procesadorImagenes, CatalogoImagenes catalogoImagenes, Producto producto, string ubicacion)
		{
			XmlDocument documento = CargarDocumento(ubicacion);
			almacenamiento.AbrirAlbum(ubicacion);
			return LeerComposicion(documento.DocumentElement, procesadorImagenes, catalogoImagenes, producto);
		}

		private XmlDocument EscribirComposicion(ComposicionAlbum composicion, IAlmacenamientoAlbum almacenamiento)
		{
			return EscribirComposicion(composicion, almacenamiento, null);
		}

		private XmlDocument EscribirComposicion(ComposicionAlbum composicion, IAlmacenamientoAlbum almacenamiento, InfoPictureList imagenes)
		{
			XmlDocument documento = new XmlDocument();
			XmlElement raiz = documento.CreateElement("Composicion");
			raiz.SetAttribute("Version", Version);
			// Records whether the storage allows more editing: 1 for an order, 0 for a spool.
			raiz.SetAttribute("Editable", almacenamiento.EsEditable ? "1" : "0");
			if (composicion.Producto != null)
			{
				raiz.SetAttribute("Producto", composicion.Producto.CodigoProducto);
				raiz.SetAttribute("NombreProducto", composicion.Producto.Nombre);
				// The work type is written by enum name, and RecuperarTrabajoRenderizado reads it
				// back with Enum.Parse.
				raiz.SetAttribute("WorkType", composicion.Producto.WorkTypeIOF.ToString());
			}
			raiz.SetAttribute("OpacidadFondo", composicion.OpacidadFondo.ToString(CultureInfo.InvariantCulture));
			// The title is written only when non-empty; a missing attribute reads back as an empty
			// string.
			if (composicion.TituloComposicion.Length > 0)
			{
				raiz.SetAttribute("Titulo", composicion.TituloComposicion);
			}
			documento.AppendChild(raiz);
			raiz.AppendChild(EscribirAlbum(documento, composicion.Album));
			// A render job passes its own picture list; otherwise the list is built from the
			// catalogue records of the images the sheets use.
			raiz.AppendChild(EscribirFotos(documento, (imagenes != null) ? imagenes : FotosUtilizadas(composicion)));
			XmlElement elemHojas = documento.CreateElement("Hojas");
			int escritas = 0;
			// Progress starts at 0 before any sheet is written, so a composition with no sheets
			// reports only 0.
			NotificarProgreso(0);
			foreach (PaginaComposicionBase hoja in composicion.Hojas)
			{
				XmlElement elemHoja = documento.CreateElement("Hoja");
				elemHoja.SetAttribute("Clave", hoja.Clave);
				elemHoja.SetAttribute("Plantilla", hoja.Plantilla.Clave);
				hoja.ObtenerDiseño().Escribir(elemHoja);
				elemHojas.AppendChild(elemHoja);
				escritas++;
				// Integer percentage after each sheet, for example 33, 66 and 100 for three
				// sheets. The division runs only inside the loop, so Cuenta is at least 1 here.
				NotificarProgreso(escritas * 100 / composicion.Hojas.Cuenta);
			}
			raiz.AppendChild(elemHojas);
			return documento;
		}

		/// <summary>Fichas del catálogo de las fotos que usan las hojas, con las operaciones de su ajuste.</summary>
		private InfoPictureList FotosUtilizadas(ComposicionAlbum composicion)
		{
			// Usage counts are refreshed first, so ClavesUtilizadas matches the sheets as they are
			// now.
			composicion.ActualizarCuentaDeUsoRecursos();
			System.Collections.ArrayList fichas = new System.Collections.ArrayList();
			CatalogoImagenes catalogo = composicion.CatalogoImagenes;
			if (catalogo != null)
			{
				foreach (string clave in composicion.GestorImagenesAlbum.ClavesUtilizadas)
				{
					// Keys that have no catalogue record are left out of the list.
					ArchivoCatalogoImagenes archivo = catalogo.ObtenerArchivoPorClave(clave);
					if (archivo != null)
					{
						// Copies the file's current adjustment operations onto its InfoPicture
						// before it is serialized; LeerComposicion applies them again when
						// loading.
						archivo.InfoPicture.EstablecerOperaciones(archivo.Ajuste.Operaciones);
						fichas.Add(archivo.InfoPicture);
					}
				}
			}
			InfoPictureList lista = new InfoPictureList();
			// With no catalogue, Items is an empty array rather than null.
			lista.Items = (InfoPicture[])fichas.ToArray(typeof(InfoPicture));
			return lista;
		}

		private XmlNode EscribirFotos(XmlDocument documento, InfoPictureList lista)
		{
			// The serializer writes into a separate document, and ImportNode makes a deep copy
			// owned by the target document, because a node from another document can't be appended
			// directly.
			XmlDocument fragmento = new XmlDocument();
			// Disposing the writer completes the fragment before its DocumentElement is read.
			using (XmlWriter escritor = fragmento.CreateNavigator().AppendChild())
			{
				new XmlSerializer(typeof(InfoPictureList)).Serialize(escritor, lista);
			}
			return documento.ImportNode(fragmento.DocumentElement, true);
		}

		private ComposicionAlbum LeerComposicion(XmlElement raiz, IProcesadorImagenesAlbum procesadorImagenes, CatalogoImagenes catalogoImagenes, Producto producto)
		{
			// Files with any other root raise FormatException before anything is built.
			if (raiz.Name != "Composicion")
			{
				throw new FormatException("The file is not an album composition");
			}
			// The album is rebuilt first, so the sheets below can look up their templates in it.
			AlbumMaestro album = LeerAlbum(ObtenerElemento(raiz, "Album"), procesadorImagenes);
			// Expects the serialized picture list as a direct child named Pictures.
			XmlElement elemFotos = ObtenerElemento(raiz, "Pictures");
			using (XmlNodeReader lector = new XmlNodeReader(elemFotos))
			{
				InfoPictureList lista = (InfoPictureList)new XmlSerializer(typeof(InfoPictureList)).Deserialize(lector);
				if (lista.Items != null)
				{
					foreach (InfoPicture info in lista.Items)
					{
						// Each record is added to the caller's catalogue, and the adjustment
						// operations of the resulting catalogue file are applied back to the
						// record.
						info.AplicarOperaciones(catalogoImagenes.AgregarFicha(info).Ajuste.Operaciones);
					}
				}
			}
			// Attaching the catalogue also hands it to the album's image manager, so later image
			// lookups find these pictures.
			album.EstablecerCatalogoImagenes(catalogoImagenes);
			ComposicionAlbum composicion = new ComposicionAlbum(Traza, album, producto);
			// Opacity defaults to 100 when the attribute is missing.
			composicion.OpacidadFondo = Figura.LeerFloat(raiz, "OpacidadFondo", 100f);
			composicion.TituloComposicion = raiz.GetAttribute("Titulo");
			foreach (XmlElement elemHoja in ObtenerElemento(raiz, "Hojas").GetElementsByTagName("Hoja"))
			{
				string clavePlantilla = elemHoja.GetAttribute("Plantilla");
				// A sheet whose template key isn't in the album raises FormatException, so the
				// whole load fails.
				PlantillaAlbum plantilla = album.Plantillas.Buscar(clavePlantilla);
				if (plantilla == null)
				{
					throw new FormatException("Template not found [" + clavePlantilla + "]");
				}
				composicion.AgregarHoja(elemHoja.GetAttribute("Clave"), plantilla, Diseño.Leer(elemHoja));
			}
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Composition loaded sheets [{0}]", composicion.Hojas.Cuenta);
			return composicion;
		}

		#endregion

		#region Trabajos de renderizado

		/// <summary>Guarda el spool de un trabajo: la composición y sus parámetros de salida.</summary>
		public void AlmacenarTrabajoRenderizado(TrabajoRenderizadoAlbum trabajo, IAlmacenamientoAlbum almacenamiento, string ubicacion)
		{
			// The job's own picture list replaces the one gathered from the catalogue.
			XmlDocument documento = EscribirComposicion(trabajo.Composicion, almacenamiento, trabajo.Imagenes);
			ParametrosTrabajoRenderizado parametros = trabajo.Parametros;
			// Appended after Hojas, with the numbers written in the invariant culture.
			XmlElement elemTrabajo = documento.CreateElement("Trabajo");
			elemTrabajo.SetAttribute("Carpeta", parametros.CarpetaSalida);
			elemTrabajo.SetAttribute("Prefijo", parametros.PrefijoArchivo);
			elemTrabajo.SetAttribute("Numero", parametros.NumeroTrabajo.ToString(CultureInfo.InvariantCulture));
			elemTrabajo.SetAttribute("Formato", parametros.FormatoSalida);
			elemTrabajo.SetAttribute("Dpi", parametros.DpiSalida.ToString(CultureInfo.InvariantCulture));
			documento.DocumentElement.AppendChild(elemTrabajo);
			GuardarDocumento(documento, ubicacion);
			almacenamiento.AbrirAlbum(ubicacion);
		}

		/// <summary>Recupera el trabajo de un spool; sus fotos forman un catálogo nuevo.</summary>
		public TrabajoRenderizadoAlbum RecuperarTrabajoRenderizado(IAlmacenamientoAlbum almacenamiento, IProcesadorImagenesAlbum procesadorImagenes, IGestorImportacionAlbum gestorImportacion, string ubicacion)
		{
			XmlDocument documento = CargarDocumento(ubicacion);
			almacenamiento.AbrirAlbum(ubicacion);
			XmlElement raiz = documento.DocumentElement;
			// Missing attributes read as empty strings, giving a product with an empty code and
			// name.
			Producto producto = new Producto(raiz.GetAttribute("Producto"), raiz.GetAttribute("NombreProducto"));
			if (raiz.HasAttribute("WorkType"))
			{
				// Enum.Parse throws ArgumentException for a name the enum doesn't have.
				producto.WorkTypeIOF = (WorkTypeIOF)Enum.Parse(typeof(WorkTypeIOF), raiz.GetAttribute("WorkType"));
			}
			// Each spool gets a new catalogue, so its pictures stay apart from other catalogues.
			CatalogoImagenes catalogo = new CatalogoImagenes(Traza, gestorImportacion);
			ComposicionAlbum composicion = LeerComposicion(raiz, procesadorImagenes, catalogo, producto);
			ParametrosTrabajoRenderizado parametros;
			XmlNodeList trabajos = raiz.GetElementsByTagName("Trabajo");
			if (trabajos.Count > 0)
			{
				// Only the first Trabajo element counts; int.Parse throws FormatException when
				// Numero or Dpi is missing or isn't an integer.
				XmlElement elemTrabajo = (XmlElement)trabajos[0];
				parametros = new ParametrosTrabajoRenderizado(composicion, elemTrabajo.GetAttribute("Carpeta"),
					elemTrabajo.GetAttribute("Prefijo"), int.Parse(elemTrabajo.GetAttribute("Numero"), CultureInfo.InvariantCulture),
					elemTrabajo.GetAttribute("Formato"));
				parametros.DpiSalida = int.Parse(elemTrabajo.GetAttribute("Dpi"), CultureInfo.InvariantCulture);
			}
			else
			{
				// Without a Trabajo element, the job writes to the spool's own folder with no
				// prefix, job number 1 and Jpeg format.
				parametros = new ParametrosTrabajoRenderizado(composicion, Path.GetDirectoryName(ubicacion), string.Empty, 1, "Jpeg");
			}
			return new TrabajoRenderizadoAlbum(Traza, parametros);
		}

		#endregion

		private void NotificarProgreso(int porcentaje)
		{
			// The local copy keeps the handler from turning null between the check and the call.
			AlmacenamientoAlbumEventHandler manejador = AlProgresar;
			if (manejador != null)
			{
				manejador(this, new AlmacenamientoAlbumEventArgs(porcentaje));
			}
		}

		/// <summary>Cifra con AES y una clave derivada de la contraseña; el vector inicial va delante.</summary>
		private static byte[] Cifrar(byte[] datos, string clave)
		{
			// Each call uses a fresh random IV, and the result is the IV followed by the
			// ciphertext: for example, 100 bytes of XML give 16 + 112 = 128 bytes with the default
			// PKCS7 padding.
			using (Aes aes = CrearAes(clave))
			{
				aes.GenerateIV();
				using (ICryptoTransform cifrador = aes.CreateEncryptor())
				{
					byte[] cifrado = cifrador.TransformFinalBlock(datos, 0, datos.Length);
					byte[] resultado = new byte[aes.IV.Length + cifrado.Length];
					aes.IV.CopyTo(resultado, 0);
					cifrado.CopyTo(resultado, aes.IV.Length);
					return resultado;
				}
			}
		}

		private static byte[] Descifrar(byte[] datos, string clave)
		{
			using (Aes aes = CrearAes(clave))
			{
				// The IV length is the block size in bytes, 128 / 8 = 16, matching what Cifrar put
				// in front.
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(datos, iv, iv.Length);
				aes.IV = iv;
				using (ICryptoTransform descifrador = aes.CreateDecryptor())
				{
					// Decrypts only the bytes after the IV.
					return descifrador.TransformFinalBlock(datos, iv.Length, datos.Length - iv.Length);
				}
			}
		}

		private static Aes CrearAes(string clave)
		{
			Aes aes = Aes.Create();
			// PBKDF2 with 1000 iterations yields a 32-byte key for AES-256. Cifrar and Descifrar
			// must derive it the same way, so changing the salt, the iteration count or the length
			// leaves existing private albums unreadable.
			using (Rfc2898DeriveBytes derivador = new Rfc2898DeriveBytes(clave, Encoding.UTF8.GetBytes("Fenvavik.ImageAlbum"), 1000))
			{
				aes.Key = derivador.GetBytes(32);
			}
			// The caller owns the returned Aes and disposes it.
			return aes;
		}

		private static XmlDocument CargarDocumento(string ubicacion)
		{
			// The explicit check turns a missing file into FileNotFoundException carrying the
			// path.
			if (!File.Exists(ubicacion))
			{
				throw new FileNotFoundException("Album file not found", ubicacion);
			}
			XmlDocument documento = new XmlDocument();
			documento.Load(ubicacion);
			return documento;
		}

		private static void GuardarDocumento(XmlDocument documento, string ubicacion)
		{
			// GetFullPath comes first, so a bare file name still yields a folder; CreateDirectory
			// does nothing when the folder already exists.
			string carpeta = Path.GetDirectoryName(Path.GetFullPath(ubicacion));
			Directory.CreateDirectory(carpeta);
			documento.Save(ubicacion);
		}

		private static XmlElement ObtenerElemento(XmlElement padre, string nombre)
		{
			// Looks at direct children only and returns the first match by name; with none, it
			// raises FormatException.
			foreach (XmlNode nodo in padre.ChildNodes)
			{
				if (nodo is XmlElement && nodo.Name == nombre)
				{
					return (XmlElement)nodo;
				}
			}
			throw new FormatException("Element not found [" + nombre + "]");
		}

		public void Dispose()
		{
		}
	}
}
