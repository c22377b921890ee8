using System;
using System.Xml;

namespace Fenvavik.ImageAlbum
{
	/// <summary>Qué se produce de un álbum de una sola hoja (regalos, composiciones).</summary>
	public enum TipoSalidaAlbum
	{
		FondoConFotos,
		FotosSinFondo,
		Regiones
	}

	/// <summary>
	/// Datos generales de un álbum: el nombre de su producto, qué se produce de él, su clase de
	/// plantilla y si es privado (guardado cifrado con la clave del laboratorio). Se lee sin abrir
	/// el álbum.
	/// </summary>
	public sealed class SumarioAlbum : IDisposable
	{
		private string nombreProducto;
		private TipoSalidaAlbum tipoSalida;
		private TipoPlantillaAlbum tipoPlantilla;
		private bool esPrivado;

		public SumarioAlbum(string nombreProducto, TipoSalidaAlbum tipoSalida)
			: this(nombreProducto, tipoSalida, TipoPlantillaAlbum.Libre, false)
		{
		}

		public SumarioAlbum(string nombreProducto, TipoSalidaAlbum tipoSalida, TipoPlantillaAlbum tipoPlantilla, bool esPrivado)
		{
			this.nombreProducto = (nombreProducto == null) ? string.Empty : nombreProducto;
			this.tipoSalida = tipoSalida;
			this.tipoPlantilla = tipoPlantilla;
			this.esPrivado = esPrivado;
		}

		public TipoPlantillaAlbum TipoPlantilla
		{
			get { return tipoPlantilla; }
		}

		public bool EsPrivado
		{
			get { return esPrivado; }
		}

		/// <summary>Copia del sumario con otra marca de privado.</summary>
		public SumarioAlbum ConPrivado(bool privado)
		{
			return new SumarioAlbum(nombreProducto, tipoSalida, tipoPlantilla, privado);
		}

		/// <summary>Escribe el sumario en los atributos del elemento del álbum.</summary>
		public void Escribir(XmlElement elemento)
		{
			elemento.SetAttribute("TipoSalida", tipoSalida.ToString());
			elemento.SetAttribute("TipoPlantilla", tipoPlantilla.ToString());
			elemento.SetAttribute("Privado", esPrivado ? "1" : "0");
		}

		/// <summary>Lee el sumario de los atributos del elemento del álbum (los que falten toman su valor por defecto).</summary>
		public static SumarioAlbum Leer(XmlElement elemento)
		{
			TipoSalidaAlbum salida = TipoSalidaAlbum.FondoConFotos;
			TipoPlantillaAlbum plantilla = TipoPlantillaAlbum.Libre;
			if (elemento.HasAttribute("TipoSalida"))
			{
				salida = (TipoSalidaAlbum)Enum.Parse(typeof(TipoSalidaAlbum), elemento.GetAttribute("TipoSalida"));
			}
			if (elemento.HasAttribute("TipoPlantilla"))
			{
				plantilla = (TipoPlantillaAlbum)Enum.Parse(typeof(TipoPlantillaAlbum), elemento.GetAttribute("TipoPlantilla"));
			}
			return new SumarioAlbum(elemento.GetAttribute("Clave"), salida, plantilla, elemento.GetAttribute("Privado") == "1");
		}

		public void Dispose()
		{
		}

		public string NombreProducto
		{
			get { return nombreProducto; }
		}

		public TipoSalidaAlbum TipoSalida
		{
			get { return tipoSalida; }
		}
	}
}
