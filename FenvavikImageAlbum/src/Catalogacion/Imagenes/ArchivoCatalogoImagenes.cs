using System;
using System.Drawing;
using System.IO;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Foto del catálogo: su ficha, si está seleccionada para el álbum y su estado de lectura; una
	/// vez catalogada en el MediaManager, su referencia allí (Id, Uid).
	/// </summary>
	public sealed class ArchivoCatalogoImagenes : Fenvavik.MediaManager.IMediaItemReference
	{
		private InfoPicture infoPicture;
		private bool seleccionado;
		private bool almacenado;
		private ArchivoPedido archivoPedido = new ArchivoPedido();
		private Fenvavik.Util.Imagenes.AjusteImagen ajuste = new Fenvavik.Util.Imagenes.AjusteImagen();
		private int cuentaUso;
		private bool marcadoComoError;
		private bool errorLectura;
		private bool originalDisponible = true;
		private bool screenDisponible = true;
		private bool stampDisponible = true;
		private uint idMedia;
		private string uidMedia;

		public ArchivoCatalogoImagenes(InfoPicture infoPicture)
		{
			if (infoPicture == null)
			{
				throw new ArgumentNullException("infoPicture");
			}
			this.infoPicture = infoPicture;
		}

		public InfoPicture InfoPicture
		{
			get { return infoPicture; }
		}

		/// <summary>Clave con que los marcos se refieren a la foto.</summary>
		public string Clave
		{
			get
			{
				if (infoPicture.UId != null && infoPicture.UId.Length > 0) return infoPicture.UId;
				return (infoPicture.Key != null && infoPicture.Key.Length > 0) ? infoPicture.Key : infoPicture.Original;
			}
		}

		/// <summary>Ubicación del archivo original de la foto.</summary>
		public string UbicacionOriginal
		{
			get { return (infoPicture.Original != null && infoPicture.Original.Length > 0) ? infoPicture.Original : infoPicture.OriginalPath; }
		}

		/// <summary>La foto de pantalla; la original si no tiene copia reducida.</summary>
		public string UbicacionScreen
		{
			get { return (infoPicture.Screen != null && infoPicture.Screen.Length > 0) ? infoPicture.Screen : UbicacionOriginal; }
		}

		/// <summary>La miniatura; la original si no tiene copia reducida.</summary>
		public string UbicacionStamp
		{
			get { return (infoPicture.Stamp != null && infoPicture.Stamp.Length > 0) ? infoPicture.Stamp : UbicacionOriginal; }
		}

		/// <summary>
		/// La foto de pantalla está en el disco (y la importación de la foto, DescargaMediaManager,
		/// no dijo lo contrario).
		/// </summary>
		public bool ScreenDisponible
		{
			get { return screenDisponible && File.Exists(UbicacionScreen); }
			set { screenDisponible = value; }
		}

		public bool StampDisponible
		{
			get { return stampDisponible && File.Exists(UbicacionStamp); }
			set { stampDisponible = value; }
		}

		/// <summary>La foto está guardada en la carpeta del catálogo.</summary>
		public bool Almacenado
		{
			get { return almacenado; }
			set { almacenado = value; }
		}

		/// <summary>Archivo de la foto en el pedido.</summary>
		public ArchivoPedido ArchivoPedido
		{
			get { return archivoPedido; }
		}

		public bool Seleccionado
		{
			get { return seleccionado; }
			set { seleccionado = value; }
		}

		public DateTime FechaArchivo
		{
			get { return infoPicture.Date; }
		}

		public Size TamañoPx
		{
			get { return new Size(infoPicture.Width, infoPicture.Height); }
		}

		public bool EsApaisada
		{
			get { return infoPicture.Width > infoPicture.Height; }
		}

		/// <summary>La foto no se puede leer, o no se pudo traer su original (marcada como error).</summary>
		public bool ExisteErrorLectura
		{
			get { return infoPicture.IsCorrupt || errorLectura || marcadoComoError; }
			set { errorLectura = value; }
		}

		/// <summary>La foto quedó marcada como error al traer su original.</summary>
		public bool EstoyMarcadoComoError
		{
			get { return marcadoComoError; }
			set { marcadoComoError = value; }
		}

		/// <summary>Nombre del archivo de la foto tal como lo trajo el cliente.</summary>
		public string NombreExterno
		{
			get { return Path.GetFileName((infoPicture.OriginalPath != null && infoPicture.OriginalPath.Length > 0) ? infoPicture.OriginalPath : UbicacionOriginal); }
		}

		/// <summary>Operaciones de ajuste (color, ojos rojos, mejoras) que se aplican a la foto.</summary>
		public Fenvavik.Util.Imagenes.AjusteImagen Ajuste
		{
			get { return ajuste; }
		}

		/// <summary>Marcos y papeles de la composición que muestran la foto (ComposicionAlbum.ActualizarCuentaDeUsoImagenes).</summary>
		public int CuentaUso
		{
			get { return cuentaUso; }
			set { cuentaUso = value; }
		}

		public bool OriginalDisponible
		{
			get { return originalDisponible && File.Exists(UbicacionOriginal); }
			set { originalDisponible = value; }
		}

		uint Fenvavik.MediaManager.IMediaItemReference.Id
		{
			get { return idMedia; }
			set { idMedia = value; }
		}

		string Fenvavik.MediaManager.IMediaItemReference.Uid
		{
			get { return uidMedia; }
			set { uidMedia = value; }
		}

		/// <summary>La foto se puede usar en un marco.</summary>
		public bool EsValido
		{
			get { return !infoPicture.IsCorrupt && infoPicture.IsUsable; }
		}

		public bool EsUtilizable
		{
			get { return EsValido; }
		}
	}
}
