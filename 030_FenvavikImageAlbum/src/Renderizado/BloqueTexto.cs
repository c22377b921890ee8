using System.Drawing;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Texto de un marco preparado para dibujarse: sus líneas y su alineación.
	/// </summary>
	public sealed class BloqueTexto
	{
		private string texto;
		private AlineacionTexto alineacion;

		public BloqueTexto(string texto, AlineacionTexto alineacion)
		{
			this.texto = (texto == null) ? string.Empty : texto.Replace("\r\n", "\n");
			this.alineacion = alineacion;
		}

		public string Texto
		{
			get { return texto; }
		}

		public string[] Lineas
		{
			get { return texto.Split('\n'); }
		}

		public AlineacionTexto Alineacion
		{
			get { return alineacion; }
		}

		/// <summary>Formato GDI+ que alinea las líneas en la caja, empezando por arriba.</summary>
		public StringFormat CrearStringFormat()
		{
			StringFormat formato = new StringFormat();
			formato.LineAlignment = StringAlignment.Near;
			switch (alineacion)
			{
				case AlineacionTexto.Centro:
					formato.Alignment = StringAlignment.Center;
					break;
				case AlineacionTexto.Derecha:
					formato.Alignment = StringAlignment.Far;
					break;
				default:
					formato.Alignment = StringAlignment.Near;
					break;
			}
			return formato;
		}
	}
}
