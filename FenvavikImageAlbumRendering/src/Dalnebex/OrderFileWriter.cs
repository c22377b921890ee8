using System;
using System.Xml;
using System.Globalization;
using System.Drawing;
namespace Fenvavik.ImageAlbum.Rendering.Dalnebex
{
	/// <summary>
	/// Genera el fichero necesario para la importación en Dalnebex.
	/// </summary>
	public sealed class OrderFileWriter
	{
		/// <summary>
		/// Holds an XmlWriter owned by the caller. Cerrar only drops the reference and never closes
		/// or flushes it.
		/// </summary>
		private XmlWriter xmlWriter;
		private ProductoDalnebex productoDalnebex;
		private CultureInfo cultureInfo=CultureInfo.InvariantCulture;
		public OrderFileWriter()
		{
		}
		/// <summary>
		/// Must be called before any write method, since every writer method uses xmlWriter without
		/// a null check.
		/// </summary>
		public void Abrir(XmlWriter xmlWriter)
		{
			this.xmlWriter=xmlWriter;
		}
		public void Cerrar()
		{
			this.xmlWriter=null;
			this.productoDalnebex=null;
		}
		public void FinalizarDocumento()
		{
			this.xmlWriter.WriteEndDocument();
		}
		public void ComenzarDocumento()
		{
			this.xmlWriter.WriteStartDocument();
		}
		/// <summary>
		/// Escribe campos relativos a un SVG del pedido.
		/// </summary>
		/// <param name="esTapa">Verdadero = Tapa. Falso = hoja normal.</param>
		/// <param name="tamañoHojaMm">Tamaño de la hoja representada por el SVF.</param>
		/// <param name="nombreArchivoSvg">Nombre del archivo SVG.</param>
		public void AgregarPage(int idHoja, bool esTapa, SizeF tamañoHojaMm, string nombreArchivoSvg)
		{
			this.xmlWriter.WriteStartElement("page");
			if (esTapa)
			{
				this.xmlWriter.WriteAttributeString("pageType", "cover");
			}
			else
			{
				this.xmlWriter.WriteAttributeString("pageType", "double");
			}
			// El ancho del SVG en décimas de milímetro.
			float width=tamañoHojaMm.Width*10.0f;
			this.xmlWriter.WriteAttributeString("pageWidth", width.ToString(this.cultureInfo));
			// El alto del SVG en décimas de milímetro.
			float height=tamañoHojaMm.Height*10.0f;
			this.xmlWriter.WriteAttributeString("pageHeight", height.ToString(this.cultureInfo));
			this.xmlWriter.WriteAttributeString("pageID", idHoja.ToString(this.cultureInfo));
			this.xmlWriter.WriteStartElement("extsvg");
			this.xmlWriter.WriteAttributeString("href", nombreArchivoSvg);
			this.xmlWriter.WriteEndElement();
			this.xmlWriter.WriteEndElement();
		}
		/// <summary>
		/// Escribe información relativa a un producto Dalnebex.
		/// </summary>
		/// <param name="productoDalnebex">Referencia al producto.</param>
		public void ComenzarBook(ProductoDalnebex productoDalnebex)
		{
			if (productoDalnebex==null)
			{
				throw new ArgumentNullException("productoDalnebex");
			}
			this.productoDalnebex=productoDalnebex;
			this.xmlWriter.WriteStartElement("book");
			this.xmlWriter.WriteAttributeString("clientVersion", "1.00.00");
			this.xmlWriter.WriteAttributeString("id", productoDalnebex.Id);
			this.xmlWriter.WriteAttributeString("nrPages", productoDalnebex.NumeroDePaginas.ToString(this.cultureInfo));
			this.xmlWriter.WriteStartElement("pages");
		}
		public void FinalizarBook()
		{
			this.xmlWriter.WriteEndElement();
			this.xmlWriter.WriteEndElement();
			this.productoDalnebex=null;
		}
	}
}
