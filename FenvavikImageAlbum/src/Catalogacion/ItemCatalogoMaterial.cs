using System;

using Fenvavik.Util.Catalogacion;

namespace Fenvavik.ImageAlbum.Catalogacion
{
	/// <summary>
	/// Abstracción de un ítem de catálogo abierto.
	/// </summary>
	public abstract class ItemCatalogoMaterial
	{
		private ItemCatalogo itemCatalogo;	// Referencia al objeto catálogo original.

		// Objeto referido por el ítem y que para cada catálogo será de un tipo diferente (Material, Formato, FondoImagen, Mascara...).
		private object objeto;

		// Clave del ítem. Contiene la ruta de archivo a la imagen para ítems de catálogo archivo y la clave coincidente a la del Material
		// real para ítems de catálogo carpeta.
		protected int indice;
		/// <summary>
		/// Starts empty rather than null so Clave is never null even if a subclass never assigns
		/// it.
		/// </summary>
		protected string clave = String.Empty;

		/// <summary>
		/// Constructor que recibe el objeto de tipo <see cref="Fenvavik.Util.Catalogacion.ItemCatalogo"/> real.
		/// </summary>
		/// <param name="itemCatalogo">
		/// Objeto <see cref="Fenvavik.Util.Catalogacion.ItemCatalogo"/> de tipo archivo o carpeta que registra los valores de
		/// clave y nombre para el actual.
		/// </param>
		public ItemCatalogoMaterial(ItemCatalogo itemCatalogo, int indice)
		{
			// The original catalogue item is required because Nombre reads through it; a null here
			// would only surface later as a failure on first use of Nombre.
			if (null == itemCatalogo)
			{
				throw new ArgumentNullException("itemCatalogo");
			}

			this.itemCatalogo = itemCatalogo;
			this.indice = indice;
		}

		/// <summary>
		/// Determina si el ítem es de tipo archivo o no.
		/// </summary>
		public bool EsArchivo
		{
			get
			{
				// Always the negation of EsCarpeta, so subclasses define only that one flag.
				return !this.EsCarpeta;
			}
		}

		/// <summary>
		/// Determina si el ítem es de tipo carpeta o no.
		/// </summary>
		public abstract bool EsCarpeta
		{
			get;
		}

		/// <summary>
		/// Nombre del ítem tal como lo ve el usuario.
		/// </summary>
		public string Nombre
		{
			get
			{
				return this.ItemCatalogo.Nombre;
			}
		}

		/// <summary>
		/// Devuelve la clave del ítem de catálogo.
		/// </summary>
		public string Clave
		{
			get
			{
				return this.clave;
			}
		}

		/// <summary>
		/// Devuelve la posición que el ítem ocupa dentro del catálogo.
		/// </summary>
		public int Indice
		{
			get
			{
				return this.indice;
			}
		}

		/// <summary>
		/// Objeto <see cref="Fenvavik.Util.Catalogacion.ItemCatalogo"/> original que contiene la clave y nombre del actual.
		/// </summary>
		public ItemCatalogo ItemCatalogo
		{
			get
			{
				return this.itemCatalogo;
			}
		}
		/// <summary>
		/// Objeto de tipo material que referencia con la clave real.
		/// </summary>
		public object Objeto
		{
			get
			{
				return this.objeto;
			}
			set
			{
				// Objeto starts null and stays null until first assigned, but once set it can
				// never be cleared back to null.
				if (null == value)
				{
					throw new ArgumentNullException("Objeto");
				}

				this.objeto = value;
			}
		}
	}
}
