using System;
using System.Drawing;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Uso de una imagen en la aplicación Editor de Álbumes.
	/// </summary>
	public sealed class UsoImagenAlbum
	{
		/// <summary>
		/// Uso como miniatura.
		/// </summary>
		public static readonly UsoImagenAlbum	Miniatura = new UsoImagenAlbum(TipoUsoImagenAlbum.Miniatura);
		/// <summary>
		/// Uso por pantalla.
		/// </summary>
		public static readonly UsoImagenAlbum	Pantalla = new UsoImagenAlbum(TipoUsoImagenAlbum.Pantalla);
		/// <summary>
		/// Uso por impresión.
		/// </summary>
		public static readonly UsoImagenAlbum	Impresion = new UsoImagenAlbum(TipoUsoImagenAlbum.Impresion);

		/// <summary>
		/// Both fields are readonly, so the shared static instances cannot be altered.
		/// </summary>
		private readonly TipoUsoImagenAlbum	tipoUso;
		private readonly Size tamañoSalida;

		/// <summary>
		/// Constructor por defecto. <see cref="Tipo">Tipo</see> es <see cref="TipoUsoImagenAlbum.NoEstablecido">NoEstablecido</see>
		/// y no será posible obtener imágenes.
		/// </summary>
		public UsoImagenAlbum() : this(TipoUsoImagenAlbum.NoEstablecido, Size.Empty)
		{
		}

		/// <summary>
		/// Constructor de uso. <see cref="TieneTamañoSalida">TieneTamañoSalida</see> es false.
		/// </summary>
		/// <param name="tipoUso">Uso de la imagen.</param>
		public UsoImagenAlbum(TipoUsoImagenAlbum tipoUso) : this(tipoUso, Size.Empty)
		{
		}

		/// <summary>
		/// Constructor de uso y tamaño.
		/// </summary>
		/// <param name="tipoUso">Uso de la imagen.</param>
		/// <param name="tamañoSalida">Tamaño de salida de imagen y que debe estar en pixels de instancia.</param>
		public UsoImagenAlbum(TipoUsoImagenAlbum tipoUso, Size tamañoSalida)
		{
			this.tipoUso = tipoUso;
			this.tamañoSalida = tamañoSalida;
		}

		/// <summary>
		/// Tipo de uso.
		/// </summary>
		public TipoUsoImagenAlbum Tipo
		{
			get
			{
				return this.tipoUso;
			}
		}

		/// <summary>
		/// Indica si proporciona o no un tamaño de salida.
		/// </summary>
		public bool TieneTamañoSalida
		{
			get
			{
				// A zero or negative side counts as no output size, which makes OptimizarImagen
				// return the original.
				return this.tamañoSalida.Width > 0 && this.tamañoSalida.Height > 0;
			}
		}

		/// <summary>
		/// Tamaño de salida.
		/// </summary>
		public Size TamañoSalida
		{
			get
			{
				return this.tamañoSalida;
			}
		}

		/// <seealso cref="Object.ToString"/>
		public override string ToString()
		{
			// Example: "{Impresion;1200;960}".
			return "{" + this.tipoUso + ";" + this.tamañoSalida.Width + ";" + this.tamañoSalida.Height + "}";
		}

		/// <seealso cref="Object.GetHashCode"/>
		public override int GetHashCode()
		{
			// Built from the same fields Equals compares, so equal values give equal hashes.
			return ((int)this.tipoUso) ^ this.tamañoSalida.GetHashCode();
		}

		/// <seealso cref="Object.Equals"/>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is UsoImagenAlbum))
			{
				return false;
			}
			UsoImagenAlbum oso = (UsoImagenAlbum)obj;
			// Value equality: new UsoImagenAlbum(TipoUsoImagenAlbum.Miniatura) equals Miniatura,
			// since both carry Size.Empty.
			return this.tipoUso == oso.tipoUso && this.tamañoSalida == oso.tamañoSalida;
		}
	}
}
