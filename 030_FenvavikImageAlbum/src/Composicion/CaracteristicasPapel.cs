using System.Drawing;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Papel que el usuario elige para una hoja, con el tema en que la ve: un color o una textura
	/// (la clave del catálogo de texturas).
	/// </summary>
	public sealed class CaracteristicasPapel
	{
		private TemaAlbum tema;
		private Color color = Color.White;
		private string textura = string.Empty;

		public CaracteristicasPapel(TemaAlbum tema, Color color)
		{
			this.tema = tema;
			this.color = color;
		}

		public CaracteristicasPapel(TemaAlbum tema, string textura)
		{
			this.tema = tema;
			this.textura = (textura == null) ? string.Empty : textura;
		}

		/// <summary>Tema de la hoja al elegir el papel; null para el de las figuras.</summary>
		public TemaAlbum Tema
		{
			get { return tema; }
		}

		public Color Color
		{
			get { return color; }
		}

		/// <summary>Clave de la textura; vacía en un papel de color.</summary>
		public string Textura
		{
			get { return textura; }
		}

		public bool TieneTextura
		{
			get { return textura.Length > 0; }
		}

		/// <summary>Pone el papel en la hoja, salvo que su fondo esté bloqueado.</summary>
		public void Aplicar(PaginaComposicionBase hoja)
		{
			if (hoja.EsFondoBloqueado)
			{
				return;
			}
			if (TieneTextura)
			{
				hoja.EstablecerTexturaPapel(textura);
			}
			else
			{
				hoja.EstablecerColorPapel(color);
			}
		}
	}
}
