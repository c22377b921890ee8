using System;
using System.Collections;
using System.Globalization;
using System.Xml;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Rangos de hojas normales que admite un álbum (los que se venden), de menor a mayor, y las
	/// páginas que tiene cada hoja. En el álbum se guardan como
	/// &lt;RangoHojas Minimo="10" Maximo="20" Predeterminado="1" /&gt;.
	/// </summary>
	public sealed class ConfiguracionHojasAlbum
	{
		private ArrayList rangos = new ArrayList();
		private RangoHojas rangoPredeterminado;
		private int paginasPorHoja = 2;

		public IList Rangos
		{
			get { return ArrayList.ReadOnly(rangos); }
		}

		public int CuentaRangos
		{
			get { return rangos.Count; }
		}

		/// <summary>El rango que se ofrece primero; null si el álbum no marca ninguno.</summary>
		public RangoHojas RangoPredeterminado
		{
			get { return rangoPredeterminado; }
		}

		public int PaginasPorHoja
		{
			get { return paginasPorHoja; }
		}

		public void AgregarRango(RangoHojas rango, bool predeterminado)
		{
			rangos.Add(rango);
			rangos.Sort();
			if (predeterminado)
			{
				rangoPredeterminado = rango;
			}
		}

		/// <summary>El rango que contiene ese número de hojas.</summary>
		public bool ObtenerRangoDesdeHojas(int hojas, out RangoHojas rango)
		{
			foreach (RangoHojas candidato in rangos)
			{
				if (candidato.Contiene(hojas))
				{
					rango = candidato;
					return true;
				}
			}
			rango = null;
			return false;
		}

		/// <summary>Algún rango llega a más hojas que las dadas.</summary>
		public bool EsPosibleAgregarHojas(int hojas)
		{
			foreach (RangoHojas rango in rangos)
			{
				if (rango.HojasMaximo > hojas) return true;
			}
			return false;
		}

		/// <summary>Algún rango se queda en menos hojas que las dadas.</summary>
		public bool EsPosibleQuitarHojas(int hojas)
		{
			foreach (RangoHojas rango in rangos)
			{
				if (rango.HojasMaximo < hojas) return true;
			}
			return false;
		}

		/// <summary>Hojas que hay que agregar (positivo) o quitar (negativo) para llegar al máximo del rango.</summary>
		public int DeterminarDiferenciaHojas(int hojas, RangoHojas rango)
		{
			if (rango == null) throw new ArgumentNullException("rango");
			return rango.HojasMaximo - hojas;
		}

		internal void Escribir(XmlElement elemAlbum)
		{
			elemAlbum.SetAttribute("PaginasPorHoja", paginasPorHoja.ToString(CultureInfo.InvariantCulture));
			foreach (RangoHojas rango in rangos)
			{
				XmlElement elemento = elemAlbum.OwnerDocument.CreateElement("RangoHojas");
				elemento.SetAttribute("Minimo", rango.HojasMinimo.ToString(CultureInfo.InvariantCulture));
				elemento.SetAttribute("Maximo", rango.HojasMaximo.ToString(CultureInfo.InvariantCulture));
				if (rango == rangoPredeterminado)
				{
					elemento.SetAttribute("Predeterminado", "1");
				}
				elemAlbum.AppendChild(elemento);
			}
		}

		internal static ConfiguracionHojasAlbum Leer(XmlElement elemAlbum)
		{
			ConfiguracionHojasAlbum configuracion = new ConfiguracionHojasAlbum();
			if (elemAlbum.HasAttribute("PaginasPorHoja"))
			{
				configuracion.paginasPorHoja = int.Parse(elemAlbum.GetAttribute("PaginasPorHoja"), CultureInfo.InvariantCulture);
			}
			foreach (XmlNode nodo in elemAlbum.ChildNodes)
			{
				XmlElement elemento = nodo as XmlElement;
				if (elemento != null && elemento.Name == "RangoHojas")
				{
					configuracion.AgregarRango(new RangoHojas(
						int.Parse(elemento.GetAttribute("Minimo"), CultureInfo.InvariantCulture),
						int.Parse(elemento.GetAttribute("Maximo"), CultureInfo.InvariantCulture)),
						elemento.GetAttribute("Predeterminado") == "1");
				}
			}
			return configuracion;
		}
	}
}
