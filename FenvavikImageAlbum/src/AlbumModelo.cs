using System;
using System.Drawing;
using Fenvavik.Util.Imagenes;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.ImageAlbum.Tipografia;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Atributos;

namespace Fenvavik.ImageAlbum
{
    /// <summary>
    /// Modelo de un álbum.
    /// </summary>
    public sealed class AlbumModelo : Album
    {
        #region Miembros privados.

        /// <summary>
        /// A model album owns no resources of its own. Almost every member forwards to this master,
        /// so changing a setting through a model changes it for the master and for every other
        /// model of that master.
        /// </summary>
        private AlbumMaestro albumMaestro;

        #endregion

        #region Inicialización.

        /// <summary>
        /// Crea un álbum modelo.
        /// </summary>
        /// <param name="albumMaestro">Álbum maestro del que depende el modelo.</param>
        /// <param name="claveModelo">Clave del modelo del álbum.</param>
        public AlbumModelo(AlbumMaestro albumMaestro, string claveModelo) : base(albumMaestro.Traza, claveModelo)
        {
            if (albumMaestro == null)
            {
                throw new ArgumentNullException("albumMaestro");
            }
            // Kept as the single target of delegation. After construction it is never reassigned.
            this.albumMaestro = albumMaestro;
        }

        #endregion

        #region Propiedades públicas.


        #region Implementación de las propiedades específicas.
        
        /// <summary>
        /// Álbum maestro del que depende el modelo.
        /// </summary>
        public override AlbumMaestro Maestro
        {
            get
            {
                return albumMaestro;
            }
        }

        /// <summary>
        /// Indica si es álbum maestro.
        /// </summary>
        public override bool EsAlbumMaestro
        {
            get
            {
                // Always false for this class. Code can rely on it to tell a model apart from the
                // master it depends on.
                return false;
            }
        }

        /// <summary>
        /// Modelo de álbum que maneja el albúm.
        /// </summary>
        public override ModeloAlbum ModeloAlbum
        {
            get
            {
                // The model is resolved through the master's catalogue on every read; nothing is
                // cached here. The key must be present in that catalogue at the time of each
                // access, not only when the model was created.
                CatalogoModelosAlbum catModelos = albumMaestro.CatalogoModelos;
                ModeloAlbum modelo;
                if (!catModelos.ObtenerModelo(ClaveModelo, out modelo))
                {
                    // Reading this property throws when the key is missing from the catalogue; it
                    // never returns null. Callers that only want to probe for a model should use
                    // the catalogue's ObtenerModelo directly.
                    throw new InvalidOperationException("Cannot find the album model.");
                }
                return modelo;
            }
        }
        public override ImpresorMiniaturaPlantilla ObtenerImpresorMiniatura()
        {
            // The thumbnail printer is the master's, so thumbnails from any model are rendered the
            // same way.
            return albumMaestro.ObtenerImpresorMiniatura();
        }

        protected override SumarioAlbum Sumario
        {
            get
            {
                // The summary comes from the master, so every model of the same master shares one
                // summary.
                return albumMaestro.ObtenerSumario();
            }
        }
        #endregion

        public override GestorAtributosDiseño GestorAtributosDiseño
        {
            // Design attributes are shared with the master rather than copied per model.
            get { return albumMaestro.GestorAtributosDiseño; }
        }

        public override LomoVariable ObtenerLomo()
        {
            return albumMaestro.ObtenerLomo();
        }

        public override SumarioAlbum ObtenerSumario()
        {
            return albumMaestro.ObtenerSumario();
        }

        public override bool DeshabilitarMenuPlantillas
        {
            get
            {
                return albumMaestro.DeshabilitarMenuPlantillas;
            }
            set
            {
                // Writing here changes the flag on the master, which affects every model that
                // shares it.
                albumMaestro.DeshabilitarMenuPlantillas = value;
            }
        }

        public override bool DeshabilitarMezclarModelos
        {
            get
            {
                return albumMaestro.DeshabilitarMezclarModelos;
            }
            set
            {
                albumMaestro.DeshabilitarMezclarModelos = value;
            }
        }

        public override bool ImprimirMarcasDeCorte
        {
            get
            {
                return albumMaestro.ImprimirMarcasDeCorte;
            }
            set
            {
                // The crop-mark setting lives only on the master. Models cannot hold different
                // values for it.
                albumMaestro.ImprimirMarcasDeCorte = value;
            }
        }

        public override TipoEncuadreAlbum TipoEncuadre
        {
            get
            {
                return albumMaestro.TipoEncuadre;
            }
            set
            {
                // The framing type is held by the master. A model has no independent copy.
                albumMaestro.TipoEncuadre = value;
            }
        }

        public override TipoMarcaDeCorte TipoMarcaDeCorte
        {
            get
            {
                return albumMaestro.TipoMarcaDeCorte;
            }
            set
            {
                albumMaestro.TipoMarcaDeCorte = value;
            }
        }

        /// <summary>
        /// Indica si es modo express.
        /// </summary>
        public override bool EsModoExpress
        {
            get
            {
                return albumMaestro.EsModoExpress;
            }
        }

        /// <summary>
        /// Indica si es multiplantilla.
        /// </summary>
        public override bool EsMultiplantilla
        {
            get
            {
                return albumMaestro.EsMultiplantilla;
            }
        }

        /// <summary>
        /// Indica si existe variante o si se esta trabajando con el album por defecto.
        /// </summary>
        public override bool ExisteVarianteDisponible
        {
            get
            {
                return albumMaestro.ExisteVarianteDisponible;
            }
        }

        public override Fenvavik.ImageAlbum.Variantes.VariantesAlbum Variantes
        {
            get
            {
                return albumMaestro.Variantes;
            }
        }

        /// <summary>
        /// Colección de recursos incrustados.
        /// </summary>
        public override ColeccionRecursosIncrustados RecursosIncrustados
        {
            get
            {
                // Embedded textures, cliparts and masks are held in the master's collection.
                // Adding or removing one through any model is visible from all of them.
                return albumMaestro.RecursosIncrustados;
            }
        }

        /// <summary>
        /// Gestor de almacenamiento del álbum.
        /// </summary>
        public override IAlmacenamientoAlbum Almacenamiento
        {
            get
            {
                // Storage is the master's, so whatever a model saves or loads goes through the
                // same store.
                return albumMaestro.Almacenamiento;
            }
        }

        /// <summary>
        /// Gestor de almacenamiento del álbum.
        /// </summary>
        public override GestorAlmacenamientoAlbum GestorAlmacenamiento
        {
            get
            {
                return albumMaestro.GestorAlmacenamiento;
            }
        }

        /// <summary>
        /// Obtiene el gestor de imágenes del álbum.
        /// </summary>
        public override GestorImagenesAlbum GestorImagenes
        {
            get
            {
                return albumMaestro.GestorImagenes;
            }
        }

        /// <summary>
        /// Obtiene el gestor de las imágenes de diseño del álbum.
        /// </summary>
        public override GestorImagenesDiseño GestorImagenesDiseño
        {
            get
            {
                return albumMaestro.GestorImagenesDiseño;
            }
        }

        /// <summary>
        /// Obtiene el gestor de fuentes del álbum.
        /// </summary>
        public override GestorFuentesAlbum GestorFuentes
        {
            get
            {
                return albumMaestro.GestorFuentes;
            }
        }

        /// <summary>
        /// Obtiene el gestor del catálogo de modelos
        /// </summary>
        public override CatalogoModelosAlbum CatalogoModelos
        {
            get
            {
                return albumMaestro.CatalogoModelos;
            }
        }

        /// <summary>
        /// Indica si hay modelos disponibles para el cliente. Esta propiedad
        /// devolverá falso si no se ha cargado el catálogo de modelos.
        /// </summary>
        public override bool TieneModelosDisponibles
        {
            get
            {
                return albumMaestro.TieneModelosDisponibles;
            }
        }
        #endregion

        /// <summary>
        /// Las imágenes disponibles en el álbum.
        /// </summary>
        public override ColeccionImagenesAlbum Imagenes
        {
            get
            {
                // Images are shared. An image added through a model belongs to the master's
                // collection.
                return albumMaestro.Imagenes;
            }
        }

        /// <summary>
        /// Tamaño del papel del álbum.
        /// </summary>
        public override SizeF TamañoPapel
        {
            get
            {
                // A model has no paper size of its own. Setting it through EstablecerTamañoPapel
                // changes the master's size.
                return albumMaestro.TamañoPapel;
            }
        }

        /// <summary>
        /// Establece la miniatura del álbum a partir del archivo indicado.
        /// </summary>
        /// <param name="ubicacionArchivo">Ubicación del archivo.</param>
        public override void EstablecerArchivoMiniatura(string ubicacionArchivo)
        {
            albumMaestro.EstablecerArchivoMiniatura(ubicacionArchivo);
        }

        /// <summary>
        /// Establece la miniatura del álbum a partir de la plantilla indicada.
        /// </summary>
        /// <param name="plantilla">Plantilla a partir de la cual se genera la miniatura.</param>
        public override void EstablecerPlantillaMiniatura(PlantillaAlbum plantilla)
        {
            // The thumbnail is set on the master. A model has no thumbnail of its own.
            albumMaestro.EstablecerPlantillaMiniatura(plantilla);
        }

        /// <summary>
        /// Refresca la miniatura del álbum (con la última información disponible).
        /// </summary>
        public override void ActualizarMiniatura()
        {
            albumMaestro.ActualizarMiniatura();
        }

        /// <summary>
        /// Obtiene la plantilla que describe el aspecto del álbum cuando se muestra como miniatura.
        /// </summary>
        /// <returns>Plantilla de miniatura.</returns>
        public override PlantillaAlbum ObtenerPlantillaMiniatura()
        {
            return albumMaestro.ObtenerPlantillaMiniatura();
        }

        /// <summary>
        /// Indica si se ha establecido un catálogo de imágenes.
        /// </summary>
        public override bool TieneCatalogoImagenes
        {
            get
            {
                return albumMaestro.TieneCatalogoImagenes;
            }
        }

        /// <summary>
        /// El catálogo de imágenes (si se ha establecido alguno).
        /// </summary>
        public override CatalogoImagenes CatalogoImagenes
        {
            get
            {
                return albumMaestro.CatalogoImagenes;
            }
        }

        /// <summary>
        /// Establece el catálogo de imágenes.
        /// </summary>
        /// <param name="catalogoImagenes">Catálogo de imágenes.</param>
        public override void EstablecerCatalogoImagenes(CatalogoImagenes catalogoImagenes)
        {
            // The catalogue is set on the master, so TieneCatalogoImagenes reports true for every
            // model of that master afterwards.
            albumMaestro.EstablecerCatalogoImagenes(catalogoImagenes);
        }

        /// <summary>
        /// Añade una imagen al álbum de forma temporal a partir del archivo indicado. La imagen 
        /// agregada ya forma parte del álbum en curso y se considera eliminada cuando no se utiliza 
        /// en ninguna sección de diseño.
        /// </summary>
        /// <param name="ubicacionOriginal">Ubicación y archivo de la imagen.</param>
        /// <returns>La imagen en el álbum.</returns>
        public override ImagenAlbum AgregarImagen(string ubicacionOriginal)
        {
            // The image is added to the master. Whether it later counts as unused is decided by
            // the master, not by this model alone.
            return albumMaestro.AgregarImagen(ubicacionOriginal);
        }

        /// <summary>
        /// Añade una textura incrustada al álbum.
        /// </summary>
        /// <param name="ubicacionOriginal">Ubicación y archivo de la textura.</param>
        /// <returns>La textura en el álbum.</returns>
        public override TexturaIncrustada AgregarTexturaIncrustada(string ubicacionOriginal)
        {
            return albumMaestro.AgregarTexturaIncrustada(ubicacionOriginal);
        }

        /// <summary>
        /// Añade una imagen ya en memoria al álbum de forma temporal. La imagen agregada ya forma 
        /// parte del álbum en curso y se considera eliminada cuando no se utiliza en ninguna 
        /// sección de diseño.
        /// </summary>
        /// <param name="imagen">Datos de la imagen.</param>
        /// <param name="nombreOriginal">Nombre original del archivo o fuente de la imagen.</param>
        /// <returns>La imagen en el álbum.</returns>
        public override ImagenAlbum AgregarImagen(ISuperficieRaster imagen, string nombreOriginal, Fenvavik.Geometria.RegionI[] regionesTransparentes)
        {
            return albumMaestro.AgregarImagen(imagen, nombreOriginal, regionesTransparentes);
        }

        /// <summary>
        /// Almacena en el stream indicado la textura con la clave indicada.
        /// </summary>
        /// <param name="claveTextura">Clave de la textura.</param>
        /// <param name="streamDestino">Stream de destino.</param>
        public override void AlmacenarImagenTextura(string claveTextura, System.IO.Stream streamDestino)
        {
            albumMaestro.AlmacenarImagenTextura(claveTextura, streamDestino);
        }

        /// <summary>
        /// Almacena en el stream indicado la imagen clipart con la clave indicada.
        /// </summary>
        /// <param name="claveImagen">Clave de la imagen.</param>
        /// <param name="streamDestino">Stream de destino.</param>
        public override void AlmacenarImagenClipart(string claveImagen, System.IO.Stream streamDestino)
        {
            albumMaestro.AlmacenarImagenClipart(claveImagen, streamDestino);
        }

        /// <summary>
        /// Almacena en el stream indicado la imagen mascara con la clave indicada.
        /// </summary>
        /// <param name="claveImagen">Clave de la imagen.</param>
        /// <param name="streamDestino">Stream de destino.</param>
        public override void AlmacenarImagenMascara(string claveImagen, System.IO.Stream streamDestino)
        {
            albumMaestro.AlmacenarImagenMascara(claveImagen, streamDestino);
        }

        /// <summary>
        /// Almacena en el stream indicado los datos de la imagen indicada.
        /// </summary>
        /// <param name="imagen">La imagen cuyos datos se desea almacenar.</param>
        /// <param name="stream">Stream de destino.</param>
        public override void AlmacenarImagenOriginal(ImagenAlbum imagen, System.IO.Stream stream)
        {
            albumMaestro.AlmacenarImagenOriginal(imagen, stream);
        }

        /// <summary>
        /// Almacena en el stream indicado los datos de la versión en miniatura de la imagen 
        /// indicada.
        /// </summary>
        /// <param name="imagen">La imagen cuyos datos de miniatura se desean almacenar.</param>
        /// <param name="stream">Stream de destino.</param>
        public override void AlmacenarImagenMiniatura(ImagenAlbum imagen, System.IO.Stream stream)
        {
            albumMaestro.AlmacenarImagenMiniatura(imagen, stream);
        }

        /// <summary>
        /// Almacena en el stream indicado los datos de la versión en pantalla de la imagen 
        /// indicada.
        /// </summary>
        /// <param name="imagen">La imagen cuyos datos de miniatura se desean almacenar.</param>
        /// <param name="stream">Stream de destino.</param>
        public override void AlmacenarImagenPantalla(ImagenAlbum imagen, System.IO.Stream stream)
        {
            albumMaestro.AlmacenarImagenPantalla(imagen, stream);
        }

        /// <summary>
        /// Almacena en el stream indicado los datos de cálculo de la fuente indicada.
        /// </summary>
        /// <param name="nombreFuente">Nombre de la fuente.</param>
        /// <param name="stream">Stream de destino.</param>
        public override void AlmacenarFuente(string nombreFuente, System.IO.Stream stream)
        {
            albumMaestro.AlmacenarFuente(nombreFuente, stream);
        }

        /// <summary>
        /// Valida las imágenes del modelo de álbum y las que pudieran estar en los motivos incrustados.
        /// </summary>
        /// <param name="contexto">Contexto.</param>
        public override void ValidarImagenesFiguras(ContextoPreFlight contexto)
        {
            // Validation runs over the master's images and embedded motifs and writes its results
            // into the given context. Nothing is checked on the model separately.
            albumMaestro.ValidarImagenesFiguras(contexto);
        }

        /// <summary>
        /// Valida las imágenes incrustadas.
        /// </summary>
        /// <param name="contexto">Contexto.</param>
        public override void ValidarImagenesIncrustadas(ContextoPreFlight contexto)
        {
            albumMaestro.ValidarImagenesIncrustadas(contexto);
        }

        /// <summary>
        /// Valida las imágenes incrustadas.
        /// </summary>
        /// <param name="contexto">Contexto.</param>
        public override void ValidarClipartsIncrustadas(ContextoPreFlight contexto)
        {
            albumMaestro.ValidarClipartsIncrustadas(contexto);
        }

        /// <summary>
        /// Valida las imágenes incrustadas.
        /// </summary>
        /// <param name="contexto">Contexto.</param>
        public override void ValidarMascarasIncrustadas(ContextoPreFlight contexto)
        {
            albumMaestro.ValidarMascarasIncrustadas(contexto);
        }

        /// <summary>
        /// Valida las imágenes incrustadas.
        /// </summary>
        /// <param name="contexto">Contexto.</param>
        public override void ValidarTexturasIncrustadas(ContextoPreFlight contexto)
        {
            albumMaestro.ValidarTexturasIncrustadas(contexto);
        }

        /// <summary>
        /// Valida las fuentes incrustadas (no del sistema).
        /// </summary>
        /// <param name="contexto">Contexto.</param>
        public override void ValidarFuentesIncrustadas(ContextoPreFlight contexto)
        {
            // Only embedded fonts are validated here, as the summary states; system fonts are
            // outside this check.
            albumMaestro.ValidarFuentesIncrustadas(contexto);
        }

        /// <summary>
        /// Indica si se ha establecido un catálogo de texturas.
        /// </summary>
        public override bool TieneCatalogoTexturas
        {
            get
            {
                return albumMaestro.TieneCatalogoTexturas;
            }
        }

        /// <summary>
        /// El catálogo de texturas (si se ha establecido alguno).
        /// </summary>
        public override CatalogoTexturas CatalogoTexturas
        {
            get
            {
                return albumMaestro.CatalogoTexturas;
            }
        }

        /// <summary>
        /// Establece el catálogo de texturas.
        /// </summary>
        /// <param name="catalogoTexturas">Catálogo de texturas.</param>
        public override void EstablecerCatalogoTexturas(CatalogoTexturas catalogoTexturas)
        {
            albumMaestro.EstablecerCatalogoTexturas(catalogoTexturas);
        }

        /// <summary>
        /// Indica si se ha establecido un catálogo de cliparts.
        /// </summary>
        public override bool TieneCatalogoCliparts
        {
            get
            {
                return albumMaestro.TieneCatalogoCliparts;
            }
        }

        /// <summary>
        /// El catálogo de cliparts (si se ha establecido alguno).
        /// </summary>
        public override CatalogoCliparts CatalogoCliparts
        {
            get
            {
                return albumMaestro.CatalogoCliparts;
            }
        }

        /// <summary>
        /// Establece el catálogo de cliparts.
        /// </summary>
        /// <param name="catalogoCliparts">Catálogo de cliparts.</param>
        public override void EstablecerCatalogoCliparts(CatalogoCliparts catalogoCliparts)
        {
            albumMaestro.EstablecerCatalogoCliparts(catalogoCliparts);
        }

        /// <summary>
        /// Indica si se ha establecido un catálogo de mascaras.
        /// </summary>
        public override bool TieneCatalogoMascaras
        {
            get
            {
                return albumMaestro.TieneCatalogoMascaras;
            }
        }

        /// <summary>
        /// El catálogo de mascaras (si se ha establecido alguno).
        /// </summary>
        public override CatalogoMascaras CatalogoMascaras
        {
            get
            {
                return albumMaestro.CatalogoMascaras;
            }
        }

        /// <summary>
        /// Establece el catálogo de mascaras.
        /// </summary>
        /// <param name="catalogoMascaras">Catálogo de mascaras.</param>
        public override void EstablecerCatalogoMascaras(CatalogoMascaras catalogoMascaras)
        {
            albumMaestro.EstablecerCatalogoMascaras(catalogoMascaras);
        }

        /// <summary>
        /// Obtiene la imagen asociada a la textura cuya clave se indica.
        /// </summary>
        /// <param name="claveTextura">Clave de la textura.</param>
        /// <returns>Imagen de la textura.</returns>
        public override ISuperficieRaster ObtenerImagenTextura(string claveTextura)
        {
            // The texture is looked up by its key in the master's resources. What happens with an
            // unknown key is decided by the master.
            return albumMaestro.ObtenerImagenTextura(claveTextura);
        }

        /// <summary>
        /// Obtiene la imagen asociada al clipart cuya clave se indica.
        /// </summary>
        /// <param name="claveImagen">Clave del clipart.</param>
        /// <returns>Imagen del clipart.</returns>
        public override ISuperficieRaster ObtenerImagenClipart(string claveImagen)
        {
            return albumMaestro.ObtenerImagenClipart(claveImagen);
        }

        /// <summary>
        /// Obtiene la imagen asociada a la mascara cuya clave se indica.
        /// </summary>
        /// <param name="claveImagen">Clave de la mascara.</param>
        /// <returns>Imagen de la mascara.</returns>
        public override ISuperficieRaster ObtenerImagenMascara(string claveImagen)
        {
            return albumMaestro.ObtenerImagenMascara(claveImagen);
        }

        /// <summary>
        /// Obtiene la imagen asociada a la imagen incrustanda cuya clave se indica.
        /// </summary>
        /// <param name="claveImagen">Clave de la imagen incrustada.</param>
        /// <returns>Imagen de la imagen incrustada.</returns>
        public override ISuperficieRaster ObtenerImagenIncrustada(string claveImagen)
        {
            return albumMaestro.ObtenerImagenIncrustada(claveImagen);
        }

        /// <summary>
        /// Obtiene la imagen asociada a la imagen incrustanda indicada.
        /// </summary>
        /// <param name="claveImagen">Clave de la imagen incrustada.</param>
        /// <param name="recurso">Recurso.</param>
        /// <returns>Imagen de la imagen incrustada.</returns>
        public override ISuperficieRaster ObtenerImagenIncrustada(string claveImagen, RecursoIncrustado recurso)
        {
            // This overload also passes the embedded resource, so the master can read from it
            // directly instead of resolving the key.
            return albumMaestro.ObtenerImagenIncrustada(claveImagen, recurso);
        }

        /// <summary>
        /// Obtiene la imagen de la imagen de álbum indicada tal y como se pretende emplear 
        /// en la plantilla indicada en su versión grande y alta resolución.
        /// </summary>
        /// <param name="imagenAlbum">Imagen cuyos datos se solicitan.</param>
        /// <returns>La imagen.</returns>
        public override ISuperficieRaster ObtenerImagenPlantillaOriginal(ImagenAlbum imagenAlbum)
        {
            return albumMaestro.ObtenerImagenPlantillaOriginal(imagenAlbum);
        }

        /// <summary>
        /// Obtiene la imagen de la imagen de álbum indicada tal y como se pretende emplear 
        /// en la plantilla indicada en su versión en miniatura.
        /// </summary>
        /// <param name="imagenAlbum">Imagen cuyos datos se solicitan.</param>
        /// <returns>La imagen.</returns>
        public override ISuperficieRaster ObtenerImagenPlantillaMiniatura(ImagenAlbum imagenAlbum)
        {
            return albumMaestro.ObtenerImagenPlantillaMiniatura(imagenAlbum);
        }

        /// <summary>
        /// Exporta la imagen al archivo indicado.
        /// </summary>
        /// <param name="imagenAlbum">Imagen que se desea exportar.</param>
        /// <param name="ubicacionDestino">Archivo destino.</param>
        public override void ExportarImagenAlbum(ImagenAlbum imagenAlbum, string ubicacionDestino)
        {
            albumMaestro.ExportarImagenAlbum(imagenAlbum, ubicacionDestino);
        }

        /// <summary>
        /// Exporta la imagen al stream indicado.
        /// </summary>
        /// <param name="imagenAlbum">Imagen que se desea exportar.</param>
        /// <param name="streamDestino">Stream destino.</param>
        public override void ExportarImagenAlbum(ImagenAlbum imagenAlbum, System.IO.Stream streamDestino)
        {
            albumMaestro.ExportarImagenAlbum(imagenAlbum, streamDestino);
        }

        /// <summary>
        /// Exporta la textura al archivo indicado.
        /// </summary>
        /// <param name="textura">Textura que se desea exportar.</param>
        /// <param name="ubicacionDestino">Archivo destino.</param>
        public override void ExportarTextura(TexturaIncrustada textura, string ubicacionDestino)
        {
            albumMaestro.ExportarTextura(textura, ubicacionDestino);
        }

        /// <summary>
        /// Exporta la textura al stream indicado.
        /// </summary>
        /// <param name="textura">Textura que se desea exportar.</param>
        /// <param name="streamDestino">Stream destino.</param>
        public override void ExportarTextura(TexturaIncrustada textura, System.IO.Stream streamDestino)
        {
            albumMaestro.ExportarTextura(textura, streamDestino);
        }

        /// <summary>
        /// Elimina la textura indicada del albúm.
        /// </summary>
        /// <param name="textura">Textura a eliminar.</param>
        public override void EliminarTextura(TexturaIncrustada textura)
        {
            // The texture is removed from the master's shared collection of embedded resources.
            albumMaestro.EliminarTextura(textura);
        }

        /// <summary>
        /// Indica si la clave de la imagen indicada está siendo utilizada en algún contexto.
        /// </summary>
        /// <param name="clave">Clave de la imagen.</param>
        /// <returns>True o false en consecuencia.</returns>
        public override bool UtilizaImagen(string clave)
        {
            // Verifica módulos temáticos.
            if (CatalogoTemas.UtilizaImagen(clave))
            {
                // This model's themed modules are checked first and its own templates next. Only
                // then is the master asked, so the master is reached only when nothing local uses
                // the key.
                return true;
            }

            // Verifica plantillas.
            foreach (PlantillaAlbum plantilla in Plantillas)
            {
                // The loop stops at the first template that uses the key. Later templates are
                // never inspected once a match is found.
                if (plantilla.UtilizaImagen(clave))
                {
                    return true;
                }
            }

            // Verifica maestro.
            return albumMaestro.UtilizaImagen(clave);
        }

        /// <summary>
        /// Elimina la imagen indicada del álbum por completo.
        /// </summary>
        /// <param name="imagenAlbum">Imagen a eliminar.</param>
        public override void EliminarImagen(ImagenAlbum imagenAlbum)
        {
            // Removal is applied to the master's shared collection, so the image disappears for
            // every model and for the master.
            albumMaestro.EliminarImagen(imagenAlbum);
        }

        /// <summary>
        /// Elimina los recursos indicados de la colección del álbum si este no la utiliza.
        /// </summary>
        public override void EliminarRecursos(object[] recursos)
        {
            // Unused resources are judged and removed on the master's side. A resource used by
            // this model alone may still be kept or dropped according to the master's own check.
            albumMaestro.EliminarRecursos(recursos);
        }

        /// <summary>
        /// Elimina el recurso indicado de la colección del álbum si este no la utiliza.
        /// </summary>
        public override void EliminarRecurso(object recurso)
        {
            albumMaestro.EliminarRecurso(recurso);
        }

        /// <summary>
        /// Descarta las imágenes no utilizadas.
        /// </summary>
        public override void DescartarImagenesNoUtilizadas()
        {
            // Discarding acts on the master's shared image set, not only on images this model has
            // touched.
            albumMaestro.DescartarImagenesNoUtilizadas();
        }

        /// <summary>
        /// Obtiene los recursos no utilizados por el álbum.
        /// </summary>
        /// <returns>Array de recursos no utilizados.</returns>
        public override object[] ObtenerRecursosNoUtilizados()
        {
            // The list comes from the master, so it reflects usage as the master sees it rather
            // than this model's own templates.
            return albumMaestro.ObtenerRecursosNoUtilizados();
        }

        /// <summary>
        /// Devuelve la información de estado del álbum.
        /// </summary>
        /// <returns>Información de estado del álbum.</returns>
        public override EstadoAlbum ObtenerEstado()
        {
            // The state snapshot is the master's. A model contributes no state of its own here.
            return albumMaestro.ObtenerEstado();
        }

        /// <summary>
        /// Aplica los márgenes de recorte a las dimensiones de all contenido para que 
        /// incluyan dichos márgenes.
        /// </summary>
        public override void AplicarMargenesDeRecorte()
        {
            // Applied on the master, so the crop margins change the contents of the master and of
            // all its models.
            albumMaestro.AplicarMargenesDeRecorte();
        }

        /// <summary>
        /// Establece el tamaño del papel a la medida especificada.
        /// </summary>
        /// <param name="tamañoPapel">Tamaño del papel en milímetros.</param>
        /// <param name="paginasPorHoja">Páginas por hoja.</param>
        /// <param name="margenesPagina"> Margenes entre páginas.</param>
        public override void EstablecerTamañoPapel(SizeF tamañoPapel, int paginasPorHoja, Fenvavik.Util.Margenes margenesPagina)
        {
            // The sizes are in millimetres, as the parameter documentation states, and they are
            // set on the master for every model at once.
            albumMaestro.EstablecerTamañoPapel(tamañoPapel, paginasPorHoja, margenesPagina);
        }

        public override void EscalarHojas(SizeF tamañoForroMm, SizeF tamañoTapaMm, SizeF tamañoContratapaMm, SizeF tamañoHojasMm)
        {
            // All four sizes are in millimetres, as their names state. The scaling runs on the
            // master, so every model is resized together.
            albumMaestro.EscalarHojas(tamañoForroMm, tamañoTapaMm, tamañoContratapaMm, tamañoHojasMm);
        }
    }
}
