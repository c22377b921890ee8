using System;
using System.Drawing;
using System.IO;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Lee los datos de las fotos que entran en el catálogo o en un álbum.
	/// </summary>
	public interface IGestorImportacionAlbum
	{
		/// <summary>Rellena tamaño, fecha y estado de la ficha; falso si la imagen no se puede leer.</summary>
		bool LeerInfoImagen(string ubicacion, InfoPicture info);
	}

	/// <summary>
	/// Importación de fotos con los códecs de System.Drawing; la carpeta de códecs se guarda para
	/// los formatos que los necesiten.
	/// </summary>
	public sealed class GestorImportacionAlbum : EmisorTraza, IGestorImportacionAlbum
	{
		private string carpetaCodecs;

		public GestorImportacionAlbum(IContextoTraza traza, string carpetaCodecs) : base(traza)
		{
			this.carpetaCodecs = carpetaCodecs;
		}

		public string CarpetaCodecs
		{
			get { return carpetaCodecs; }
		}

		public bool LeerInfoImagen(string ubicacion, InfoPicture info)
		{
			info.OriginalPath = ubicacion;
			info.Original = ubicacion;
			info.OriginalExtension = Path.GetExtension(ubicacion).ToLower();
			try
			{
				FileInfo archivo = new FileInfo(ubicacion);
				info.Size = archivo.Length;
				info.Date = archivo.LastWriteTime;
				using (FileStream stream = archivo.OpenRead())
				using (Image imagen = Image.FromStream(stream, false, false))
				{
					info.Width = imagen.Width;
					info.Height = imagen.Height;
				}
				info.MPixels = info.Width * info.Height;
				info.IsCorrupt = false;
				info.IsPhoto = true;
				info.IsUsable = true;
				return true;
			}
			catch (Exception ex)
			{
				Traza.RegistrarErrorF(AmbitoTraza.Fichero, "Cannot read image [{0}] {1}", ubicacion, ex.Message);
				info.IsCorrupt = true;
				info.IsPhoto = false;
				info.IsUsable = false;
				return false;
			}
		}
	}
}
