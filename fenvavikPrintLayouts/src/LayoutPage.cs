using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections;

namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Tama簾s de Pliego Simplificados.
	/// </summary>
	public enum LayoutSize
	{
		FREE,
		A_0_Wide,
		A_0,
		A_1_Wide,
		A_1,
		A_2_Wide,
		A_2,
		A_3_Wide,
		A_3_WidePlus,
		A_3_PlusPlus,
		A_3,
		A_4_Wide,
		A_4,
		A_5_Wide,
		A_5,
		Letter,
		Legal,
		// Los nombres del diseño de PluginModels
		A4 = A_4,
		A3 = A_3,
		SuperA3 = A_3_PlusPlus,
		Custom = FREE,
	}
	/// <summary>
	/// Descripcion del Tipo de Layout
	/// </summary>
	public enum TypeLayout
	{
		Librito,
		Copias,
		Percent,
		Revista,
		Unico,
		Z,
		Manual,
		Composer,
		// Los del diseño de PluginModels: copias en el pliego, una imagen por pliego, librito
		Laboratorio = Copias,
		Completo = Unico,
		Firma = Librito
	}
	#region LayoutPage
	/// <summary>
	/// La Clase que almacena los datos del pliego de impresion.
	/// </summary>
	[XmlRootAttribute("LayoutPage",Namespace="",IsNullable=true)]
	public class LayoutPage
	{
		#region Propiedades

		/// <summary>
		/// Holds ImageRectangle objects. It is created empty in the constructor, but XML
		/// deserialization or the setter can replace it with null.
		/// </summary>
		private ArrayList aImageRectangles;			//Rectan庵los de Imagenes.
		private string strPageName;						//Nombre de la Pagina.	
		private float fWidth;									//Ancho en milimetros
		private float fHeight;								//Alto en mm
		private int iDPI;											//DPI del layout. por defecto 300
		private int iID;											//Id del Layout
		private string strFondo;							//Fondos del Layout
		private float fSangriaWidth;					//Sangria del area de impresion
		private float fSangriaHeight;					//Sangria del area de impresion
		private float fSeparationWidth;				//Separacion del area de impresion en el eje X
		private float fSeparationHeight;			//Separacion del area de impresion en el eje Y
		private bool bPrintLineCut = false;		//La impresion de una linea de corte.
		private bool bPrintLineDouble = false;//Si se imprime una linea de pegado.
		private ArrayList aLayoutLine;				//Las lineas de corte
		/// <summary>
		/// Kept as a colour name string so it can be written to XML. It starts as "White" until it
		/// is set.
		/// </summary>
		private string strColor = "White";		//Color del pliego https://msdn.microsoft.com/en-us/library/system.drawing.color(v=vs.110).aspx		

		private bool bCenter = true;					//Centrar el area de impresion.
		private int iCantidadHorizontal = 0;	//Cantidad de Paginas en Horizontal.
		private int iCantidadVertical = 0;		//Cantidad de Paginas en Vertical.

		/// <summary>
		/// Decides which stored dimension is the width. The page builders swap LayoutPageWidth and
		/// LayoutPageHeight on their clone when this is false.
		/// </summary>
		private bool bVertical = true;				//True Layout_Page_Width es el ancho y Layout_Page_Height el alto

		#endregion

		#region Propiedades

		/// <summary>
		/// Indica si la orientacion del
		/// Pliego es vertical (True)
		/// o horizontal(False).
		/// </summary>
		[XmlElementAttribute("LayoutPageVerticalOrintacion")]
		public bool LayoutPageVerticalOrintacion
		{
			get{return this.bVertical;}
			set{this.bVertical = value;}
		}

		/// <summary>
		/// Nombre de la Pagina.
		/// </summary>
		[XmlElementAttribute("LayoutPageName")]
		public string LayoutPageName
		{
			get{return this.strPageName;}
			set{this.strPageName = value;}
		}
		/// <summary>
		/// Imprimir o no la linea de Corte.
		/// </summary>
		[XmlElementAttribute("LayoutPrintLineCut")]
		public bool LayoutPrintLineCut
		{
			get{return this.bPrintLineCut;}
			set{this.bPrintLineCut = value;}
		}
		/// <summary>
		/// Imprimir o no la linea de encolado.
		/// </summary>
		[XmlElementAttribute("LayoutPrintLineDouble")]
		public bool LayoutPrintLineDouble
		{
			get{return this.bPrintLineDouble;}
			set{this.bPrintLineDouble = value;}
		}
		/// <summary>
		/// ID del layout.
		/// </summary>
		[XmlElementAttribute("LayoutPageID")]
		public int LayoutPageID
		{
			get{return this.iID;}
			set{this.iID = value;}
		}
		/// <summary>
		/// Ancho del Pliego en mm.
		/// </summary>
		[XmlElementAttribute("LayoutPageWidth")]
		public float LayoutPageWidth
		{
			get{return this.fWidth;}
			set{this.fWidth = value;}
		}
		/// <summary>
		/// Alto del Pliego en mm.
		/// </summary>
		[XmlElementAttribute("LayoutPageHeight")]
		public float LayoutPageHeight
		{
			get{return this.fHeight;}
			set{this.fHeight = value;}
		}
		/// <summary>
		/// Resulucion en DPI.
		/// </summary>
		[XmlElementAttribute("LayoutPageDPIs")]
		public int LayoutPageDPIs
		{
			get{return this.iDPI;}
			set{this.iDPI = value;}
		}
		/// <summary>
		/// Secuencia de Rectangulos de Imagenes.
		/// </summary>
		[XmlArrayAttribute("ImageRectangles"), XmlArrayItemAttribute("ImageRectangle",typeof(ImageRectangle))]
		public ArrayList LayoutImageRectangles
		{
			get{return this.aImageRectangles;}
			set{this.aImageRectangles = value;}
		}
		/// <summary>
		/// Secuencia de las Lineas de Corte.
		/// </summary>
		[XmlArrayAttribute("LayoutLines"), XmlArrayItemAttribute("LayoutLine",typeof(LayoutLine))]
		public ArrayList LayoutLines
		{
			get{return this.aLayoutLine;}
			set{this.aLayoutLine = value;}
		}
		/// <summary>
		/// El archivo de imagen de fondo del Layout.
		/// </summary>
		[XmlElementAttribute("LayoutFondo")]
		public string LayoutFondo
		{
			get{return this.strFondo;}
			set{this.strFondo = value;}
		}
		/// <summary>
		/// El Color del Pliego.
		/// </summary>
		[XmlElementAttribute("LayoutColor")]
		public string LayoutColor
		{
			get{return this.strColor;}
			set{this.strColor   = value;}
		}
		/// <summary>
		/// Sangria del Pliego en ancho.
		/// </summary>
		[XmlElementAttribute("LayoutPageSangriaWidth")]
		public float LayoutPageSangriaWidth
		{
			get{return this.fSangriaWidth;}
			set{this.fSangriaWidth = value;}
		}
		/// <summary>
		/// Sangria del Pliego en alto.
		/// </summary>
		[XmlElementAttribute("LayoutPageSangriaHeight")]
		public float LayoutPageSangriaHeight
		{
			get{return this.fSangriaHeight;}
			set{this.fSangriaHeight = value;}
		}
		/// <summary>
		/// La separaci蚤 del Frame en Alto.
		/// </summary>
		[XmlElementAttribute("LayoutSeparationHeight")]
		public float LayoutSeparationHeight
		{
			get{return this.fSeparationHeight;}
			set{this.fSeparationHeight = value;}
		}
		/// <summary>
		/// La separaci蚤 del Frame en Ancho.
		/// </summary>
		[XmlElementAttribute("LayoutSeparationWidth")]
		public float LayoutSeparationWidth
		{
			get{return this.fSeparationWidth;}
			set{this.fSeparationWidth = value;}
		}
		/// <summary>
		/// Centrar el Pliego.
		/// </summary>
		[XmlElementAttribute("LayoutCenter")]
		public bool LayoutCenter
		{
			get{return this.bCenter;}
			set{this.bCenter = value;}
		}
		/// <summary>
		/// Cantidad de Paginas en Vertical.
		/// </summary>
		[XmlElementAttribute("LayoutFilas")]
		public int LayoutFilas
		{
			get{return this.iCantidadVertical;}
			set{this.iCantidadVertical = value;}
		}
		/// <summary>
		/// Cantidad de Paginas en Horizontal.
		/// </summary>
		[XmlElementAttribute("LayoutColumnas")]
		public int LayoutColumnas
		{
			get{return this.iCantidadHorizontal;}
			set{this.iCantidadHorizontal = value;}
		}
		/// <summary>
		/// El Tama絪/Dimensiones del Layout.
		/// </summary>
		public SizeF LayoutSize
		{
			// This is a new SizeF built from the two fields. Changing its Width or Height leaves
			// the page unchanged, so assign a whole SizeF back through the setter.
			get{return new SizeF(this.fWidth,this.fHeight);}
			set{this.fWidth=value.Width;this.fHeight=value.Height;}
		}
		/// <summary>
		/// Dimensiones de la separacion entre Paginas del layout.
		/// </summary>
		public SizeF LayoutSeparation
		{
			get{return new SizeF(this.fSeparationWidth,this.fSeparationHeight);}
			set{this.fSeparationHeight = value.Height;this.fSeparationWidth = value.Width;}
		}
		/// <summary>
		/// Dimensiones de la sangri del Layout.
		/// </summary>
		public SizeF LayoutSangria
		{
			get{return new SizeF(this.fSangriaWidth,this.fSangriaHeight);}
			set{this.fSangriaHeight = value.Height;this.fSangriaWidth = value.Width;}
		}
		/// <summary>
		/// La Cantidad de Rectangulos.
		/// </summary>
		public int TotalImageRectangle
		{
			get
			{
				int i = 0;
				// Returns 0 instead of throwing when the list was set to null.
				if (this.aImageRectangles != null)
					i = this.aImageRectangles.Count;
				return i;
			}
		}

		/// <summary>
		/// El Tama絪 del Layout en Pixel.
		/// </summary>
		public Size PixelSize
		{
			get
			{
				// Converts millimetres to inches (25.4 mm each) and then to pixels. For example,
				// 210 mm at 300 DPI gives 210/25.4*300 = 2480.3, which rounds to 2480. If iDPI is
				// 0, the result is 0 by 0.
				int iSizeWidth = Convert.ToInt32((this.fWidth/25.4)*this.iDPI);
				int iSizeHeight = Convert.ToInt32((this.fHeight/25.4)*this.iDPI);
				return new Size(iSizeWidth,iSizeHeight);
			}
		}

		#endregion

		#region Constructores

		/// <summary>
		/// Both lists start empty, so the Add and Remove methods can use them without a null check.
		/// The property setters can still replace them with null.
		/// </summary>
		public LayoutPage()
		{
			this.aImageRectangles = new ArrayList();
			this.aLayoutLine = new ArrayList();
		}

		#endregion

		#region Funciones Publicas Accionadoras

		/// <summary>
		/// A人dir un Rectangulo de Imagen al Pliego.
		/// </summary>
		/// <param name="imageRectangle">El ImageRectangle a agregar.</param>
		/// <returns>Retona si fue exitosa o no</returns>
		public bool AddImageRectangle(ImageRectangle imageRectangle)
		{
			if (imageRectangle ==null)
				return false;

			this.aImageRectangles.Add(imageRectangle);
			return true;
		}
		/// <summary>
		/// Eliminar un Rectangulo sobre la Pagina.
		/// </summary>
		/// <param name="imageRectangle">El ImageRectangle a eliminar.</param>
		/// <returns>Retona si fue exitosa o no</returns>
		public bool RemoveElement(ImageRectangle imageRectangle)
		{
			if (imageRectangle == null)
				return false;

			// Removing a rectangle that is not in the list does nothing. The method still returns
			// true.
			this.aImageRectangles.Remove(imageRectangle);
			return true;
		}
		/// <summary>
		/// Eliminar todos los Rectangulos sobre la Pagina.
		/// </summary>
		/// <returns>Retona si fue exitosa o no</returns>
		public bool RemoveAllElement()
		{
			this.aImageRectangles.Clear();
			return true;
		}
		public bool AddLayoutLine(LayoutLine lLine)
		{
			if (lLine == null)
				return false;

			this.aLayoutLine.Add(lLine);
			return true;
		}
		/// <summary>
		/// An empty array returns false. Null entries inside the array are still added, unlike the
		/// single-item overload.
		/// </summary>
		public bool AddLayoutLine(LayoutLine[] lLine)
		{
			if (lLine == null)
				return false;
			else
			if (lLine.Length < 1)
				return false;

			for (int i = 0;i < lLine.Length;i++)
				this.aLayoutLine.Add(lLine[i]);

			return true;
		}
		public bool RemoveLayoutLine(LayoutLine lLine)
		{
			if (lLine == null)
				return false;

			// Removing a line that is not in the list does nothing. The method still returns true.
			this.aLayoutLine.Remove(lLine);
			return true;
		}
		public bool RemoveAllLayoutLine()
		{
			this.aLayoutLine.Clear();
			return true;
		}

		#endregion

		#region Sobrecarga de Operadores
		public override string ToString()
		{
			// This can be null when no name has been set.
			return this.LayoutPageName;
		}
		#endregion
	}
	#endregion

	#region LayoutPageMarks
	/// <summary>
	/// Summary description for LayoutPageMarks.
	/// </summary>
	[XmlRootAttribute("LayoutPageMarks",Namespace="",IsNullable=true)]
	public class LayoutPageMarks
	{
		/// <summary>
		/// Holds no data. Its XmlRoot attribute fixes only the element name.
		/// </summary>
		public LayoutPageMarks()
		{
		}
	}
	#endregion
}
