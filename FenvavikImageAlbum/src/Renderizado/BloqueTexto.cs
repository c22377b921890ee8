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
			// Solo cuenta el byte bajo; sin alineación el texto se centra.
			AlineacionTexto horizontal = alineacion & (AlineacionTexto)0xFF;
			if ((horizontal & AlineacionTexto.Centrar) != 0 || horizontal == AlineacionTexto.Ninguno)
			{
				formato.Alignment = StringAlignment.Center;
			}
			else if ((horizontal & AlineacionTexto.Derecha) != 0)
			{
				formato.Alignment = StringAlignment.Far;
			}
			else
			{
				formato.Alignment = StringAlignment.Near;
			}
			return formato;
		}
	}
}
