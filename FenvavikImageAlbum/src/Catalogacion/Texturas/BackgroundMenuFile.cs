using System.Drawing;
using System.IO;
using System.Xml;

namespace Fenvavik.ImageAlbum.Catalogacion.Texturas
{
	/// <summary>
	/// Menú de fondos de la carpeta de texturas: los colores lisos que la paleta ofrece, como
	/// &lt;BackgroundMenu&gt;&lt;Color&gt;#RRGGBB&lt;/Color&gt;...&lt;/BackgroundMenu&gt;.
	/// </summary>
	public sealed class BackgroundMenuFile
	{
		public const string NombreArchivo = "BackgroundMenu.xml";

		private Color[] colores = new Color[0];

		public Color[] Colores
		{
			get { return colores; }
		}

		/// <summary>El menú del archivo; vacío si no existe.</summary>
		public static BackgroundMenuFile Leer(string ubicacion)
		{
			BackgroundMenuFile menu = new BackgroundMenuFile();
			if (!File.Exists(ubicacion))
			{
				return menu;
			}
			XmlDocument documento = new XmlDocument();
			documento.Load(ubicacion);
			XmlNodeList nodos = documento.SelectNodes("/BackgroundMenu/Color");
			menu.colores = new Color[nodos.Count];
			for (int i = 0; i < nodos.Count; i++)
			{
				menu.colores[i] = ColorTranslator.FromHtml(nodos[i].InnerText.Trim());
			}
			return menu;
		}
	}
}
