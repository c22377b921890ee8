using System;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Imagenes;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Proporciona acceso a los datos y funcionalidad de un modelo de álbum.
	/// </summary>
	/// <remarks>
	/// La mayoría de los álbumes pertenecen a un modelo de álbum. Un modelo de álbum define las características comunes de
	/// potenciales numeroras copias de un álbum. El modelo contiene las definiciones de las plantillas y los temas
	/// para la composición y la definición predeterminada de la imagen de miniatura. Algunas propiedades se heredan del modelo por
	/// álbumes que pertenecen a un modelo concreto.
	/// </remarks>
	public sealed class ModeloAlbum
	{
		/// <summary>
		/// Clave que hace referencia a los álbumes predeterminados.
		/// </summary>
		public static readonly string Predeterminado = "default";
		
		/// <summary>
		/// Clave que hace referencia a los álbumes de usuario.
		/// </summary>
		public static readonly string DeUsuario = "User";

		/// <summary>
		/// Constructor específico para el modelo predeterminado.
		/// </summary>
		private ModeloAlbum(AlbumMaestro albumMaestro)
		{
			if(null == albumMaestro)
				throw new ArgumentNullException("albumMaestro");

			// The default model has a fixed key and title, no code, and is always available;
			// RecuperarEstado and the Disponible setter keep these values fixed.
			this.clave = ModeloAlbum.Predeterminado;
			this.titulo = LiteralesAlbum.ModeloPredeterminado;
			this.codigo = string.Empty;
			this.descripcion = LiteralesAlbum.ModeloPredeterminado;
			this.miniatura = new ImagenDiseño();
			this.esPredeterminado = true;
			this.disponible = true;
			
			this.albumMaestro = albumMaestro;
		}

		/// <summary>
		/// Constructor basado en una clave.
		/// </summary>
		public ModeloAlbum(AlbumMaestro albumMaestro, int id, string clave)
		{
			if(null == albumMaestro)
				throw new ArgumentNullException("albumMaestro");
			if(null == clave)
				throw new ArgumentNullException("clave");

			this.id = id;
			this.clave = clave;
			this.titulo = string.Empty;
			this.codigo = string.Empty;
			this.descripcion = string.Empty;
			this.miniatura = new ImagenDiseño();
			this.disponible = true;
			
			this.albumMaestro = albumMaestro;
		}

		/// <summary>
		/// Constructor basado en un estado persistente.
		/// </summary>
		public ModeloAlbum(AlbumMaestro albumMaestro, EstadoModeloAlbum estado)
		{
			if(null == albumMaestro)
				throw new ArgumentNullException("albumMaestro");
			if(null == estado)
				throw new ArgumentNullException("estado");

			// miniatura must exist before RecuperarEstado, which calls Establecer on it rather
			// than replacing it.
			this.miniatura = new ImagenDiseño();
			this.albumMaestro = albumMaestro;
			// esPredeterminado is still false here, so id, key and availability are taken from the
			// state.
			RecuperarEstado(estado);
		}

		/// <summary>
		/// Constructor basado en otro modelo de álbum.
		/// </summary>
		public ModeloAlbum(AlbumMaestro albumMaestro, int id, string clave, ModeloAlbum otro)
		{
			if(null == albumMaestro)
				throw new ArgumentNullException("albumMaestro");
			if(null == clave)
				throw new ArgumentNullException("clave");

			this.id = id;
			this.clave = clave;
			// otro is dereferenced without a null check, so a null otro raises
			// NullReferenceException instead of ArgumentNullException.
			this.titulo = otro.titulo;
			this.codigo = otro.codigo;
			this.descripcion = otro.descripcion;
			// The thumbnail is duplicated so that later changes to one model's thumbnail do not
			// affect the other.
			this.miniatura = otro.miniatura.Duplicar();
			this.disponible = otro.disponible;
			
			this.albumMaestro = albumMaestro;
		}

		/// <summary>
		/// Crea el modelo de álbum predeterminado.
		/// </summary>
		public static ModeloAlbum CrearPredeterminado(AlbumMaestro albumMaestro)
		{
			return new ModeloAlbum(albumMaestro);
		}

		/// <summary>
		/// Define el estado del modelo de álbum.
		/// </summary>
		/// <param name="estado">El estado a establecer.</param>
		public void RecuperarEstado(EstadoModeloAlbum estado)
		{
			if(null == estado)
				throw new ArgumentNullException("estado");
			
			this.titulo = estado.titulo;
			this.descripcion = estado.descripcion;
			this.codigo = estado.codigo;
			// Title, description, code and thumbnail come from the state for every model,
			// including the default.
			this.miniatura.Establecer(estado.miniatura);

			// Only non-default models take id, key and availability from the state; the default
			// one resets to id 0, key Predeterminado and available, whatever the state holds.
			if(!esPredeterminado)
			{
				this.id = estado.id;
				this.clave = estado.clave;
				this.disponible = estado.disponible;
			}
			else
			{
				this.id = 0;
				this.clave = Predeterminado;
				this.disponible = true;
			}
		}

		/// <summary>
		/// Crea una instantánea del estado actual.
		/// </summary>
		/// <returns>Un objeto que representa el estado actual.</returns>
		public EstadoModeloAlbum ObtenerEstado()
		{
			EstadoModeloAlbum estado = new EstadoModeloAlbum();
			estado.id = id;
			estado.clave = clave;
			estado.titulo = titulo;
			estado.descripcion = descripcion;
			estado.codigo = codigo;
			// Only the thumbnail key is stored, not the image itself.
			estado.miniatura = miniatura.Clave;
			estado.disponible = disponible;

			return estado;
		}

		/// <summary>
		/// Obtiene el identificador numérico único que el modelo de álbum tiene en el contexto del álbum maestro.
		/// </summary>
		public int Id { get { return id; } }

		/// <summary>
		/// Obtiene la clave que identifica a este modelo de álbum.
		/// </summary>
		public string Clave { get { return clave; } }

		/// <summary>
		/// Indica si este modelo de álbum tiene datos adicionales entre los que figura por ejemplo un layout o el catálogo de temas.
		/// </summary>
		public bool TieneModelo { get { return null != albumModelo; } }

		/// <summary>
		/// Obtiene la referencia al modelo de álbum por el que se compone este álbum.
		/// </summary>
		public AlbumModelo AlbumModelo { get { return albumModelo; } }

		/// <summary>
		/// Obtiene o establece el título del modelo.
		/// </summary>
		public string Titulo
		{
			get { return titulo; }
			set
			{
				// Null is rejected; an empty string is accepted.
				if(null == value) throw new ArgumentNullException("Titulo");
				titulo = value;
			}
		}

		/// <summary>
		/// Obtiene o establece la descripción del modelo.
		/// </summary>
		public string Descripcion
		{
			get { return descripcion; }
			set
			{
				if(null == value) throw new ArgumentNullException("Descripcion");
				descripcion = value;
			}
		}

		/// <summary>
		/// Obtiene o establece el código o sigla del modelo.
		/// </summary>
		public string Codigo
		{
			get { return codigo; }
			set
			{
				if(null == value) throw new ArgumentNullException("Codigo");
				codigo = value;
			}
		}

		/// <summary>
		/// Obtiene o establece la disponibilidad del modelo para su uso en nuevos álbumes.
		/// </summary>
		public bool Disponible
		{
			get { return disponible; }
			// Assignments to the default model are silently ignored, so it always stays available.
			set	{ if(!esPredeterminado) disponible = value; }
		}

		/// <summary>
		/// Indica si este modelo de álbum representa el modelo de álbum predeterminado del sistema.
		/// </summary>
		public bool EsPredeterminado { get { return esPredeterminado; } }

		/// <summary>
		/// Obtiene la imagen de diseño que representan las miniaturas en el sistema.
		/// </summary>
		public ImagenDiseño Miniatura { get { return miniatura; } }

		/// <summary>
		/// Obtiene la clave de la imagen que se utilizara como miniatura para el modelo de álbum
		/// </summary>
		public string ClaveImagenMiniatura { get { return miniatura.Clave; } }

		/// <summary>
		/// Obtiene un booleano indicando si existe la imagen de la miniatura del modelo
		/// </summary>
		public bool TieneMiniatura
		{
			get
			{
				// Asks the master album's image manager whether an image exists under the
				// thumbnail key.
				GestorImagenesAlbum gestor = albumMaestro.GestorImagenes;
				return gestor.ExisteImagen(this.ClaveImagenMiniatura);
			}
		}

		/// <summary>
		/// Obtiene un objeto Imagen con la miniatura del modelo de álbum
		/// </summary>
		public ISuperficieRaster ObtenerImagenMiniatura()
		{
			GestorImagenesAlbum gestor = albumMaestro.GestorImagenes;
			return gestor.ObtenerImagenDiseño(this.miniatura, UsoImagenAlbum.Miniatura, 0.0f);
		}

		/// <summary>
		/// Determina si alguna de las imágenes de un modelo hacen uso de una imagen determinada.
		/// </summary>
		/// <param name="claveImagen">Clave de la imagen a comprobar.</param>
		/// <returns>Verdad si se utiliza la imagen, falso en caso contrario.</returns>
		public bool UtilizaImagen(string claveImagen)
		{
			if(null == claveImagen)
				throw new ArgumentNullException("claveImagen");

			// The thumbnail is checked before the default-model exit, so the default model still
			// reports use of its own thumbnail image.
			if(claveImagen == ClaveImagenMiniatura)
				return true;

			// El modelo predeterminado no tiene datos de diseño
			if(EsPredeterminado)
				return false;

			// Si no hay álbum no hay diseño
			if(!TieneModelo)
				return false;

			// Themes are checked first, then each template; the first match returns.
			if(this.albumModelo.CatalogoTemas.UtilizaImagen(claveImagen))
				return true;

			foreach(PlantillaAlbum plantilla in albumModelo.Plantillas)
			{
				if(plantilla.UtilizaImagen(claveImagen))
					return true;
			}
			
			return false;
		}

		/// <summary>
		/// Elimina una imagen de los datos relacionados con el modelo de álbum.
		/// </summary>
		/// <remarks>
		/// Si cualquiera de los datos de diseño hacían referencia a la imagen eliminada, esta puede ser sustituida de forma
		/// automática por una imagen desconocida o por una imagen en blanco dependiendo de qué parte del diseño lo referencie.
		/// </remarks>
		/// <param name="claveImagen">Clave de la imagen a comprobar.</param>
		public void QuitarImagen(string claveImagen)
		{
			if(null == claveImagen)
				throw new ArgumentNullException("claveImagen");

			// El modelo predeterminado no tiene datos de diseño
			if(EsPredeterminado)
				return;

			// Si no hay álbum no hay diseño
			if(!TieneModelo)
				return;

			// Only templates are cleared; the theme catalog and the thumbnail keep their
			// references to the image.
			foreach(PlantillaAlbum plantilla in albumModelo.Plantillas)
			{
				plantilla.QuitarImagen(claveImagen);
			}
		}

		/// <summary>
		/// Obtiene un álbum perteneciente a este modelo.
		/// </summary>
		/// <remarks>
		/// El álbum devuelto será el álbum maestro si el modelo es el predeterminado o bien se creará un álbum modelo
		/// si el modelo no tiene uno asociado todavía.
		/// </remarks>
		/// <returns>Una referencia al álbum.</returns>
		public Album ObtenerAlbum()
		{
			if(EsPredeterminado)
				return albumMaestro;

			// For a non-default model this creates a blank model the first time it is called, so
			// it never returns null.
			return ObtenerOCrearModelo();
		}

		/// <summary>
		/// Obtiene un álbum modelo perteneciente a este modelo inicializando su contenido.
		/// </summary>
		/// <returns>Referencia al modelo de álbum ahora disponible.</returns>
		internal AlbumModelo IncializarModelo()
		{
			if(this.EsPredeterminado)
				throw new System.InvalidOperationException("Cannot create model for default album.");
			if(null != this.albumModelo)
				throw new System.InvalidOperationException("The model already exists.");
			
			// Recuperar el álbum modelo asociado
			this.albumModelo = this.albumMaestro.RecuperarAlbumModelo(this.clave);
			return this.albumModelo;
		}

		/// <summary>
		/// Crea y establece un álbum modelo en blanco desocupado perteneciente a este modelo. El modelo no debe tener ya uno asignado y
		/// no debe ser el modelo predeterminado.
		/// </summary>
		/// <param name="nroDeHojas">El número de hojas que ha de tener el álbum modelo.</param>
		/// <returns>Referencia al modelo de álbum ahora disponible.</returns>
		public AlbumModelo CrearModelo(int nroDeHojas)
		{
			if(this.EsPredeterminado)
				throw new System.InvalidOperationException("Cannot create model for default album.");
			if(null != this.albumModelo)
				throw new System.InvalidOperationException("The model already exists.");
			
			// Callers must check TieneModelo first; a second call throws instead of replacing the
			// existing model.
			this.albumModelo = this.albumMaestro.CrearAlbumModelo(this.clave, nroDeHojas);
			return this.albumModelo;
		}

		/// <summary>
		/// Crea y establece un álbum modelo basado en los contenidos de otro dado para este modelo. Este modelo no debe tener ya uno asignado y
		/// no debe ser el modelo predeterminado.
		/// </summary>
		/// <param name="copiarAlbum">Referencia al álbum original a copiar, puede ser cualquier álbum pero para consistencia
		/// debe ser un álbum basado en este mismo modelo.</param>
		/// <returns>Referencia al modelo de álbum ahora disponible.</returns>
		public AlbumModelo CrearModelo(Album copiarAlbum)
		{
			if(null == copiarAlbum)
				throw new ArgumentNullException("copiarAlbum");
			if(this.EsPredeterminado)
				throw new System.InvalidOperationException("Cannot create model for default album.");
			if(null != this.albumModelo)
				throw new System.InvalidOperationException("The model already exists.");

			this.albumModelo = this.albumMaestro.CrearAlbumModelo(this.clave, copiarAlbum);
			return this.albumModelo;
		}

		/// <summary>
		/// Obtiene un álbum modelo perteneciente a este modelo o si no hay uno creando un álbum modelo en blanco desocupado.
		/// </summary>
		/// <remarks>Este método no puede usarse cuando el modelo es el predeterminado.</remarks>
		/// <returns>Referencia al modelo de álbum ahora disponible.</returns>
		public AlbumModelo ObtenerOCrearModelo()
		{
			if(this.EsPredeterminado)
				throw new System.InvalidOperationException("Cannot create model for default album.");
			if(null == this.albumModelo)
			{
				// Calcular el número de hojas a crear
				int nroHojasNormales = this.albumMaestro.Plantillas.ContarHojasNormales();
				// Crear el modelo con esas hojas vacías
				this.albumModelo = this.albumMaestro.CrearAlbumModelo(this.clave, nroHojasNormales);
			}
			return this.albumModelo;
		}

		private AlbumMaestro albumMaestro = null;
		private AlbumModelo albumModelo = null;
		private int id = 0;
		private string clave = string.Empty;
		private ImagenDiseño miniatura = null;
		private string titulo = string.Empty;
		private string descripcion = string.Empty;
		private string codigo = string.Empty;
		private bool disponible = false;
		private bool esPredeterminado = false;
    }
}
