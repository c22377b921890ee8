using System;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Lee y guarda álbumes de plantillas fuera del editor (sumario, álbum abierto con o sin la
	/// clave del laboratorio) sobre el gestor de almacenamiento de álbumes.
	/// </summary>
	public sealed class LectorAlbum : IDisposable
	{
		private readonly GestorAlmacenamientoAlbum gestor;
		private readonly AlmacenamientoAlbum almacenamiento;

		public LectorAlbum() : this(false)
		{
		}

		/// <param name="generarCompilado">El álbum se abre y se guarda como no editable, listo para producir.</param>
		public LectorAlbum(bool generarCompilado)
		{
			IContextoTraza traza = new ContextoTraza();
			gestor = new GestorAlmacenamientoAlbum(traza);
			almacenamiento = generarCompilado
				? (AlmacenamientoAlbum)new AlmacenamientoAlbumNoEditable(traza)
				: new AlmacenamientoAlbumEditable(traza);
		}

		public SumarioAlbum LeerSumarioAlbum(string ubicacion)
		{
			return gestor.LeerSumarioAlbum(almacenamiento, ubicacion);
		}

		public Album LeerAlbum(string ubicacion)
		{
			return LeerAlbum(ubicacion, null);
		}

		/// <summary>Abre el álbum; uno privado necesita la clave con que se guardó.</summary>
		public Album LeerAlbum(string ubicacion, string clave)
		{
			return gestor.RecuperarAlbum(almacenamiento, null, ubicacion, clave);
		}

		/// <summary>Guarda el álbum abierto, sin cifrar.</summary>
		public void GuardarSumarioAlbum(Album album, string ubicacion)
		{
			GuardarSumarioAlbum(album, ubicacion, null);
		}

		/// <summary>Guarda el álbum abierto; con clave queda privado.</summary>
		public void GuardarSumarioAlbum(Album album, string ubicacion, string clave)
		{
			gestor.AlmacenarAlbum(album, almacenamiento, ubicacion, clave);
		}

		public void Dispose()
		{
			almacenamiento.Dispose();
			gestor.Dispose();
		}
	}
}
