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
		private string papel = string.Empty;
		private TipoModoTrabajo modoTrabajo;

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

		/// <summary>Código del producto del álbum: su modelo.</summary>
		public string CodigoProducto
		{
			get { return nombreProducto; }
		}

		/// <summary>Papel del álbum como se muestra al cliente (p. ej. "200 x 100 mm").</summary>
		public string Papel
		{
			get { return papel; }
			set { papel = (value == null) ? string.Empty : value; }
		}

		public TipoModoTrabajo ModoTrabajo
		{
			get { return modoTrabajo; }
			set { modoTrabajo = value; }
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
			SumarioAlbum copia = new SumarioAlbum(nombreProducto, tipoSalida, tipoPlantilla, privado);
			copia.papel = papel;
			copia.modoTrabajo = modoTrabajo;
			return copia;
		}

		/// <summary>Escribe el sumario en los atributos del elemento del álbum.</summary>
		public void Escribir(XmlElement elemento)
		{
			elemento.SetAttribute("TipoSalida", tipoSalida.ToString());
			elemento.SetAttribute("TipoPlantilla", tipoPlantilla.ToString());
			elemento.SetAttribute("Privado", esPrivado ? "1" : "0");
			elemento.SetAttribute("ModoTrabajo", modoTrabajo.ToString());
			if (papel.Length > 0)
			{
				elemento.SetAttribute("Papel", papel);
			}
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
			SumarioAlbum sumario = new SumarioAlbum(elemento.GetAttribute("Clave"), salida, plantilla, elemento.GetAttribute("Privado") == "1");
			sumario.Papel = elemento.HasAttribute("Papel") ? elemento.GetAttribute("Papel")
				: (elemento.HasAttribute("AnchoPapel") ? elemento.GetAttribute("AnchoPapel") + " x " + elemento.GetAttribute("AltoPapel") + " mm" : string.Empty);
			if (elemento.HasAttribute("ModoTrabajo"))
			{
				sumario.ModoTrabajo = (TipoModoTrabajo)Enum.Parse(typeof(TipoModoTrabajo), elemento.GetAttribute("ModoTrabajo"));
			}
			return sumario;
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
