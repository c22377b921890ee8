using System;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	/// <summary>
	/// Estado guardado de un rango de hojas: sus dos extremos.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "RangoHojas")]
	public sealed class EstadoRangoHojas
	{
		public EstadoRangoHojas()
		{
		}

		public EstadoRangoHojas(int hojasMinimo, int hojasMaximo)
		{
			this.hojasMinimo = hojasMinimo;
			this.hojasMaximo = hojasMaximo;
		}

		[XmlAttribute]
		public int hojasMinimo;

		[XmlAttribute]
		public int hojasMaximo;
	}
}
