using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
namespace fenvavik.PrintLayouts 
{
	/// <summary>
	/// Contenedor de imagenes de un LayoutPage.
	/// </summary>
	/// 
	public class ImageRectangle
	{
		private int iNumber;
		private float fCoordinateX;
		private float fCoordinateY;
		private float fCoordinateX2;
		private float fCoordinateY2;
		private string strImagePath;
		private bool bMayPromoImage;
		private string strPromoImagePath;
		private int iFrameID;
		private Color cColor;
		private float fMargin;
		
		public ImageRectangle()
		{
		}
		[System.Xml.Serialization.XmlElementAttribute("ImageRectangle Number")]
		public int Number
		{
			get{return this.iNumber;}
			set{this.iNumber = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("ImageRectangle CoordinateX")]
		public float CoordinateX
		{
			get{return this.fCoordinateX;}
			set{this.fCoordinateX = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("ImageRectangle CoordinateY")]
		public float CoordinateY
		{
			get{return this.fCoordinateY;}
			set{this.fCoordinateY = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("ImageRectangle CoordinateX2")]
		public float CoordinateX2
		{
			get{return this.fCoordinateX2;}
			set{this.fCoordinateX2 = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("ImageRectangle CoordinateY2")]
		public float CoordinateY2
		{
			get{return this.fCoordinateY2;}
			set{this.fCoordinateY2 = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("ImagePath")]
		public string ImagePath
		{
			get{return this.strImagePath;}
			set{this.strImagePath = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("PromoImagePath")]
		public string PromoImagePath
		{
			get{return this.strPromoImagePath;}
			set{this.strPromoImagePath = value;}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("MayPromo")]
		public bool MayPromo
		{
			get{return this.bMayPromoImage;}
			set{this.bMayPromoImage = value;}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("FrameID")]
		public int FrameID
		{
			get{return this.iFrameID;}
			set{this.iFrameID = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("MarginColor")]
		public System.Drawing.Color ColorMargin
		{
			get{return this.cColor;}
			set{this.cColor = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("MarginWidth")]
		public float Margin
		{
			get{return this.fMargin;}
			set{this.fMargin = value;}
		}
		
		/// <summary>
		/// Width and Height are derived from the two corners and have no setter, so XmlSerializer
		/// does not write them. Negative values mean X2 or Y2 lies before X or Y.
		/// </summary>
		public float Width
		{
			get{return this.fCoordinateX2-this.fCoordinateX;}
			
		} 
		
		public float Height
		{
			get{return this.fCoordinateY2-this.fCoordinateY;}
		}
		
		public SizeF ImageSize
		{
			get{return new SizeF(this.Width,this.Height);}
		}
		
		public override string ToString()
		{
			return this.Number.ToString();
		}
		
	}//fin clase
}
namespace fenvavik.PrintLayouts 
{
	/// <summary>
	/// Controla las funciones de duplicidad de un objeto tipo ImageRectangle.
	/// </summary>
	public class ImageRectangleControler
	{
		/// <summary>
		/// Constructor de la clase ImageRectangleControler.
		/// </summary>
		public ImageRectangleControler()
		{
		}
		/// <summary>
		/// Crea un ImageRectangle como copia de otro ImageRectangle.
		/// </summary>
		/// <param name="iRectangleOriginal">ImageRectangle a copiar.</param>
		/// <returns>ImageRectangle copiado.</returns>
		public ImageRectangle Clone(ImageRectangle iRectangleOriginal)
		{
			// Copies every stored field, including FrameID and the promo settings. Width, Height
			// and ImageSize need no copying because they are derived from the corners.
			ImageRectangle iRectCopy = new ImageRectangle();
			iRectCopy.ColorMargin = iRectangleOriginal.ColorMargin;
			iRectCopy.CoordinateX = iRectangleOriginal.CoordinateX;
			iRectCopy.CoordinateX2 = iRectangleOriginal.CoordinateX2;
			iRectCopy.CoordinateY = iRectangleOriginal.CoordinateY;
			iRectCopy.CoordinateY2 = iRectangleOriginal.CoordinateY2;
			iRectCopy.FrameID = iRectangleOriginal.FrameID;
			iRectCopy.ImagePath = iRectangleOriginal.ImagePath;
			iRectCopy.Margin = iRectangleOriginal.Margin;
			iRectCopy.MayPromo = iRectangleOriginal.MayPromo;
			iRectCopy.Number = iRectangleOriginal.Number;
			iRectCopy.PromoImagePath = iRectangleOriginal.PromoImagePath;
			return iRectCopy;
		}//fin Clone
	}//fin clase
}
namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Esta clases controla el comportamiento del objeto Layout.
	/// </summary>
	/// 
	public class LayoutControler
	{
		/// <summary>
		/// Constructor de la Clase.
		/// </summary>
		public LayoutControler()
		{
			
		}//fin constructor
		/// <summary>
		/// Crea un Layout copia de otro Layout pasdo como parametro.
		/// </summary>
		/// <param name="lOriginal">Layout a copiar.</param>
		/// <returns>Layout copiado.</returns>
		public Layout Clone(Layout lOriginal)
		{
			Layout l = new Layout();
			LayoutPageControler lpControler = new LayoutPageControler();
			
			l.LayoutName			= 	lOriginal.LayoutName;
			l.TipoLayOut			=	lOriginal.TipoLayOut;
			// Pages are cloned one by one, so the copy shares no page object with the original.
			if(lOriginal.LayoutPages != null && lOriginal.LayoutPages.Count >0)
			{
				foreach(LayoutPage lp in lOriginal.LayoutPages)
				{
					l.AddLayoutPage(lpControler.Clone(lp));
				}//fin foreach
			}//fin if
			return l;
		}//fin Clone
		/// <summary>
		/// Estructura la manera en que se guarda un Layout.
		/// </summary>
		/// <param name="lLayout">Layout a guardar.</param>
		/// <param name="strDestPath">Ruta donde se guarda el Layout.</param>
		/// <returns>True si se pudo guardar el Layout.</returns>
		public bool Save(Layout lLayout, string strDestPath)
		{
			try
			{
				// Any failure, such as a bad path, missing access or an object that cannot be
				// serialized, is reported only as false. The exception itself is lost.
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(Layout));
				TextWriter textWriter = new StreamWriter(strDestPath);
				xmlSerializer.Serialize(textWriter, lLayout);
				textWriter.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}//fin Save
		
		/// <summary>
		/// Carga un Layout.
		/// </summary>
		/// <param name="strSourceFilePath">Ruta de donde se lee el Layout.</param>
		/// <returns>Layout Cargado.</returns>
		public Layout Load(string strSourceFilePath)
		{
			// This initial object is never returned. On failure the result is null, not an empty
			// Layout.
			Layout lLayout = new Layout();
			try
			{
				
				FileStream aFile = null;
				aFile = new FileStream(strSourceFilePath, FileMode.Open);
				
				XmlSerializer mySerializer = new XmlSerializer(typeof(Layout));
				lLayout = (Layout)mySerializer.Deserialize(aFile);
				aFile.Close();
				
				return lLayout;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin Load
		/// <summary>
		/// Calcula el número de páginas que existen en el Layout.
		/// </summary>
		/// <param name="layout">Layout del que se quiere obtener el número de páginas.</param>
		/// <returns>Número de páginas que contiene el Layout.</returns>
		public int TotalLayPage(Layout layout)
		{
			try
			{
				// Returns -1 for a missing layout or page list, so callers can tell that apart
				// from a real count of 0.
				if(layout == null)
					return -1;
				if(layout.LayoutPages == null)
					return -1;
				return layout.LayoutPages.Count;
			}//fin try
			catch
			{
				return -1;
			}//fin catch
		}//fin TotalLayPage
		/// <summary>
		/// Calcula el número de imagenes en el Layout.
		/// </summary>
		/// <param name="layout">Layout del que se quiere obtener el número de imagenes.</param>
		/// <returns>Número de imagenes que contiene el Layout.</returns>
		public int TotalImageRectangle(Layout layout)
		{
			int iTotal = 0;
			LayoutPageControler lPageControler = new LayoutPageControler();
			try
			{
				if(layout == null)
					return iTotal;
				if(layout.LayoutPages == null)
					return iTotal;
				foreach(LayoutPage lp in layout.LayoutPages)
					iTotal += lPageControler.TotalImageRectangle(lp);
				return iTotal;
			}//fin try
			catch
			{
				return iTotal;
			}//fin catch
		}//fin TotalImageRectangle
		/// <summary>
		/// Crea un Layout con el número de Páginas correspondientes al número de imagenes.
		/// </summary>
		/// <param name="layout">Efecto del que se quiere construír un Layout.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <param name="szImg">Tamaño de la página.</param>
		/// <returns>Layout con el tamaño de página requerido.</returns>
		public Layout MakeLayout(Layout layout,string[] rutas, Size szImg, int jobQuantity)
		{
			Layout lay = null;
			LayoutControler lControler = new LayoutControler();
			// Manual layouts keep their own pages as they are. All other types are rebuilt from
			// their first page to fit the image count.
			if(layout.TipoLayOut != TypeLayout.Manual)
				lay = CreatePage(layout,szImg,rutas.Length, jobQuantity);
			else
				lay = lControler.Clone(layout);
			
			lay = PonerRutas(lay, rutas);
			return lay;
		}//fin MakeLayout
		/// <summary>
		/// Procedimiento para crear páginas en cualquier efecto.
		/// </summary>
		/// <param name="layout">Efecto sobre el cual se van a construír las páginas.</param>
		/// <param name="szImg">Tamaño que tendrán las páginas y las imagenes.</param>
		/// <param name="cantidad">Número de imagenes para construír el Layout.</param>
		/// <returns>Layout con el tamaño de página requidero.</returns>
		private Layout CreatePage(Layout layout,Size szImg,int cantidad, int jobQuantity)
		{
			Layout lay = null;
			LayoutPage lPage = new LayoutPage();
			int total = 0;
			LayoutControler lControler = new LayoutControler();
			LayoutPageControler LPControler = new LayoutPageControler();
			try
			{
				// The first page of the clone serves as the template for every generated page. It
				// is copied out before RemoveAllElement empties the list, so the template survives
				// the clear. An empty page list throws here, and the method returns null.
				lay = lControler.Clone(layout);
				if(lay.TipoLayOut != TypeLayout.Manual)
				{
					lPage = LPControler.Clone((LayoutPage)lay.LayoutPages[0]);
					lPage.LayoutPageID = 0;
					lPage.LayoutPageName = "0";
					lay.RemoveAllElement();
					// Chooses how the template is resized for the page size: Copias and Composer
					// use CreatePageMulti, Unico uses CreatePageUnique, and every other automatic
					// type uses CreatePageTwo.
					if(!(lay.TipoLayOut==TypeLayout.Unico || lay.TipoLayOut == TypeLayout.Copias || layout.TipoLayOut == TypeLayout.Composer))
						lPage = LPControler.CreatePageTwo(lPage,szImg);
					else if (lay.TipoLayOut == TypeLayout.Copias || layout.TipoLayOut == TypeLayout.Composer)
						lPage = LPControler.CreatePageMulti(lPage, szImg);
					else
						lPage = LPControler.CreatePageUnique(lPage,szImg);
					total = LPControler.TotalPageXImage(lPage,cantidad);

					// For Composer, the page count comes from the job quantity, not from the
					// number of images.
					if(lay.TipoLayOut == TypeLayout.Composer)
						total = jobQuantity;
					
					for(int i=0;i<total;i++)
					{
						// Each page is cloned from the one before it, so every page in the list is
						// a separate object. Setting a path on one page therefore never changes
						// another.
						lPage = LPControler.Clone(lPage);
						lPage.LayoutPageID = i;
						lPage.LayoutPageName = i.ToString();
						lay.AddLayoutPage(lPage);
					}//fin foreach
				}//fin if
				return lay;
			}//fin try
			catch(Exception e)
			{
				return null;
			}//fin catch
		}//fin CreatePage 
		/// <summary>
		/// Procedimiento que pone las rutas de las imagenes en el Layout que se manda a retornar.
		/// </summary>
		/// <param name="layout">Efecto al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Efecto con rutas de imagenes definidas.</returns>
		private Layout PonerRutas(Layout layout, string[] rutas)
		{
			Layout lay = null;
			try
			{
				// A type not listed here leaves lay as null, so null is returned.
				switch(layout.TipoLayOut)
				{
					case TypeLayout.Revista:
						lay = EfectoRevista(layout,rutas);
						break;
					case TypeLayout.Z:
						lay = EfectoZ(layout, rutas);
						break;
					case TypeLayout.Unico:
						lay = EfectoUnico(layout,rutas);
						break;
					case TypeLayout.Librito:
						lay = EfectoLibrito(layout,rutas);
						break;
					case TypeLayout.Percent:
						lay = EfectoPercent(layout,rutas);
						break;
					case TypeLayout.Copias:
						lay = EfectoCopias(layout,rutas);
						break;
					case TypeLayout.Manual:
						lay = EfectoFree(layout,rutas);
						break;
					case TypeLayout.Composer:
						// Composer uses only the first path. An empty array throws, and the catch
						// returns null.
						lay = EfectoComposer(layout,rutas[0]);
						break;
				}//fin switch
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin PonerRutas
		/// <summary>
		/// Método para Efecto tipo Composición.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las Rutas de las imagenes.</param>
		/// <param name="ruta">Ruta de imagen.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		private Layout EfectoComposer(Layout layout, string ruta)
		{
			Layout lay = null;
			LayoutControler lControler = new LayoutControler();
			LayoutPageControler lpControler = new LayoutPageControler();
			int iTotalPage = 0;
			int iResto = 0;
			int iTotalImgPage = 0;
			try
			{
				lay = lControler.Clone(layout);
				iTotalPage = lControler.TotalLayPage(lay);
				if(iTotalPage==0)
					return null;

				// Every frame on every page gets the same single path. The page count was set from
				// jobQuantity in CreatePage, so this yields one copy per job.
				iTotalImgPage = lpControler.TotalImageRectangle((LayoutPage)lay.LayoutPages[0]);
				for(int X = 0;X<iTotalPage;X++)
				{
					for(int Y = 0;Y< iTotalImgPage;Y++)
					{
						((ImageRectangle)((LayoutPage)lay.LayoutPages[X]).LayoutImageRectangles[Y]).ImagePath = ruta;
					}
				}
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin EfectoComposer
		/// <summary>
		/// Agrega rutas de imagenes a un Layout tipo Revista.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		private Layout EfectoRevista(Layout layout, string[] rutas)
		{
			bool bBoolean = true;
			int revista = 0;
			int z = 0;
			int layMeter = 0;
			string strIzqui = "";
			string strDere = "";
			Layout lay = null;
			LayoutControler lControler = new LayoutControler();
			try
			{
				
				lay = lControler.Clone(layout);
				layMeter = layout.LayoutPages.Count;
				z = rutas.Length-1;
				
				for(int i=0;i<layMeter;i++)
				{
					// Each page pairs one path from the front of the array with one from the back,
					// and the side that gets the back path alternates page by page. Example: with
					// 4 paths and 2 pages, page 0 gets frame 0 = path 3 and frame 1 = path 0, and
					// page 1 gets frame 1 = path 2 and frame 0 = path 1. Every page needs at least
					// two frames. Fewer paths than pages makes an index go out of range, and the
					// method then returns null.
					strDere = rutas[z];
					strIzqui = rutas[revista];
					
					((ImageRectangle)((LayoutPage)lay.LayoutPages[i])
						.LayoutImageRectangles[Convert.ToInt32(!bBoolean)])
						.ImagePath = strDere;
					((ImageRectangle)((LayoutPage)lay.LayoutPages[i])
						.LayoutImageRectangles[Convert.ToInt32(bBoolean)])
						.ImagePath = strIzqui;
					revista ++;
					z--;
					bBoolean = !bBoolean;
				}
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin EfectoRevista
		/// <summary>
		/// Agrega rutas de imagenes a un Layout tipo Unico.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		private Layout EfectoUnico(Layout layout, string[] rutas)
		{
			Layout lay;
			LayoutControler lControler = new LayoutControler();
			int total = 0;
			try
			{
				lay = lControler.Clone(layout);
				// This layout must have exactly one frame per path, and each path goes into frame
				// 0 of its own page. Any other count returns null.
				if(rutas.Length!=lControler.TotalImageRectangle(lay))
					return null;
				for(int i = 0;i<rutas.Length;i++)
				{
					((ImageRectangle)((LayoutPage)lay.LayoutPages[i])
						.LayoutImageRectangles[0])
						.ImagePath = rutas[i];
				}//fin for
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin EfectoUnico
		/// <summary>
		/// Agrega rutas de imagenes a un Layout tipo Percent.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		private Layout EfectoPercent(Layout layout, string[] rutas)
		{
			Layout lay;
			LayoutControler lControler = new LayoutControler();
			int total = 0;
			try
			{
				lay = lControler.Clone(layout);
				// The first half of the paths goes into frame 0 of pages 0, 1, 2 and so on. The
				// second half then goes into frame 1 of the same pages, starting again from page
				// 0. With an odd count, the second half gets the extra path: for 5 paths, frame 0
				// holds paths 0 and 1 and frame 1 holds paths 2, 3 and 4, so page 2 has frame 1
				// filled and frame 0 left as it was in the template.
				for(int i = 0;i<(rutas.Length/2);i++)
				{
					((ImageRectangle)((LayoutPage)lay.LayoutPages[total])
						.LayoutImageRectangles[0])
						.ImagePath = rutas[i];
					total++;
				}//fin for
				total = 0;
				for(int i = rutas.Length/2;i<rutas.Length;i++)
				{
					((ImageRectangle)((LayoutPage)lay.LayoutPages[total])
						.LayoutImageRectangles[1])
						.ImagePath = rutas[i];
					total++;
				}//fin for
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin EfectoPercent
		/// <summary>
		/// Agrega rutas de imagenes a un Layout tipo Librito.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		private Layout EfectoLibrito(Layout layout, string[] rutas)
		{
			Layout lay = null;
			LayoutControler lControler = new LayoutControler();
			int i = 0;
			int total;
			int posicion = 0;
			try
			{
				lay = lControler.Clone(layout);
				for(total = lControler.TotalLayPage(lay);i<total;i++)
				{
					// Paths are placed two per page in order. Once the paths run out, the
					// remaining frames keep whatever ImagePath the template carried, and this is
					// not an error.
					if(posicion < rutas.Length)
						((ImageRectangle)((LayoutPage)lay.LayoutPages[i])
							.LayoutImageRectangles[0])
							.ImagePath = rutas[posicion];
					posicion ++;
					if(posicion < rutas.Length)
						((ImageRectangle)((LayoutPage)lay.LayoutPages[i])
							.LayoutImageRectangles[1])
							.ImagePath = rutas[posicion];
					posicion ++;
				}
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin EfectoLibrito
		/// <summary>
		/// Agrega rutas de imagenes a un Layout tipo Copias.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		private Layout EfectoCopias(Layout layout, string[] rutas)
		{
			Layout lay = null;
			LayoutControler lControler = new LayoutControler();
			LayoutPageControler lpControler = new LayoutPageControler();
			int iTotalPage = 0;
			int iResto = 0;
			int iTotalImgPage = 0;
			try
			{
				lay = lControler.Clone(layout);
				iTotalPage = lControler.TotalLayPage(lay);
				if(iTotalPage==0)
					return null;

				// The frame count of page 0 is taken for every page, so all pages are assumed to
				// share the same frame set. Frames are filled page by page. Frames beyond the last
				// path keep their template path.
				iTotalImgPage = lpControler.TotalImageRectangle((LayoutPage)lay.LayoutPages[0]);
				for(int X = 0;X<iTotalPage;X++)
				{
					for(int Y = 0;Y< iTotalImgPage;Y++)
					{
						if(iResto < rutas.Length)
						{
							((ImageRectangle)((LayoutPage)lay.LayoutPages[X]).LayoutImageRectangles[Y]).ImagePath = rutas[iResto];
							iResto++;
						}
					}
				}
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin EfecktoCopias
		/// <summary>
		/// Agrega rutas de imagenes a un Layout tipo Z.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		private Layout EfectoZ(Layout layout, string[] rutas)
		{
			Layout lay;
			LayoutControler lControler = new LayoutControler();
			int total = 0;
			int i = 0;
			try
			{
				lay = lControler.Clone(layout);
				// Fills two pages for every four paths, in the order page t = [i, i+2] and page
				// t+1 = [i+3, i+1]. Example: with paths 0..3, page 0 holds 0 and 2, and page 1
				// holds 3 and 1. A path count that is not a multiple of four, or too few pages,
				// ends in an index error, and the method returns null.
				for(;i < rutas.Length ;)
				{
					((ImageRectangle)((LayoutPage)lay.LayoutPages[total])
						.LayoutImageRectangles[0])
						.ImagePath = rutas[i];
					((ImageRectangle)((LayoutPage)lay.LayoutPages[total])
						.LayoutImageRectangles[1])
						.ImagePath = rutas[i + 2];
					total++;
					((ImageRectangle)((LayoutPage)lay.LayoutPages[total])
						.LayoutImageRectangles[0])
						.ImagePath = rutas[i + 3];
					((ImageRectangle)((LayoutPage)lay.LayoutPages[total])
						.LayoutImageRectangles[1])
						.ImagePath = rutas[i + 1];
					total++;
					i +=4;
				}
				return lay;
			}
			catch
			{
				return null;
			}
		}//fin EfectoZ
		/// <summary>
		/// Calcula el tamaño de página de acuerdo al tipo de página que se maneje.
		/// </summary>
		/// <param name="layoutSize">LayoutSize requerido.</param>
		/// <returns>SizeF con el tamaño de página que tiene un Layout.</returns>
		public SizeF SizeLayout(LayoutSize layoutSize)
		{
			// The values follow ISO 216 sheet sizes in millimetres, portrait, width first. FREE is
			// 1 by 1, and any value not listed returns 0 by 0.
			SizeF Medida = new SizeF(0f,0f);
			switch(layoutSize)
			{
				case LayoutSize.A_0:
					Medida.Width	=	841;
					Medida.Height	=	1189;
					break;
				case LayoutSize.A_1:
					Medida.Width	=	597;
					Medida.Height	=	841;
					break;
				case LayoutSize.A_2:
					Medida.Width	=	420;
					Medida.Height	=	597;
					break;
				case LayoutSize.A_3:
					Medida.Width	=	297;
					Medida.Height	=	420;
					break;
				case LayoutSize.A_4:
					Medida.Width	=	210;
					Medida.Height	=	297;
					break;
				case LayoutSize.Letter:
					Medida.Width	=	216;
					Medida.Height	=	279;
					break;
				case LayoutSize.Legal:
					Medida.Width	=	216;
					Medida.Height	=	356;
					break;
				case LayoutSize.A_5:
					Medida.Width	=	148;
					Medida.Height	=	210;
					break;
				case LayoutSize.FREE:
					Medida.Width	=	1;
					Medida.Height	=	1;
					break;
				case LayoutSize.A_3_Wide:
					Medida.Width	=	304;
					Medida.Height	=	487;
					break;
				case LayoutSize.A_3_WidePlus:
					Medida.Width	=	311;
					Medida.Height	=	457;
					break;
				case LayoutSize.A_3_PlusPlus:
					Medida.Width	=	330;
					Medida.Height	=	483;
					break;
			}//fin switch
			return Medida;
		}//fin SizeLayout
		/// <summary>
		/// Permite saber el tamaño de página de una página.
		/// </summary>
		/// <param name="size">Tamaño de página.</param>
		/// <returns>LayoutSize con el tipo de página.</returns>
		public LayoutSize GetLayoutSize(SizeF size)
		{
			LayoutSize lSize = LayoutSize.FREE;
			// Matches on the whole-number part of the width only, so 297.9 is read as 297. Heights
			// are ignored, so a landscape A4 (width 297) is reported as A_3. Any unmatched width
			// gives FREE.
			switch((int)size.Width)
			{
				case 841:
					lSize = LayoutSize.A_0;
					break;
				case 597:
					lSize = LayoutSize.A_1;
					break;
				case 420:
					lSize = LayoutSize.A_2;
					break;
				case 297:
					lSize = LayoutSize.A_3;
					break;
				case 210:
					lSize = LayoutSize.A_4;
					break;
				case 148:
					lSize = LayoutSize.A_5;
					break;
				case 304:
					lSize = LayoutSize.A_3_Wide;
					break;
				case 311:
					lSize = LayoutSize.A_3_WidePlus;
					break;
				case 330:
					lSize = LayoutSize.A_3_PlusPlus;
					break;

			}//fin switch
			return lSize;
		}//fin GetLayoutSize
		/// <summary>
		/// Pone rutas de imagenes a un Layout tipo Free.
		/// </summary>
		/// <param name="layout">Layout al cual se le quieren poner las rutas de las imagenes.</param>
		/// <param name="rutas">Arreglo con las rutas de las imagenes.</param>
		/// <returns>Layout con rutas de imagenes definidas.</returns>
		public Layout EfectoFree(Layout layout, string[] rutas)
		{
			Layout lay = null;
			try
			{				
				return lay;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin EfectoFree

	}//fin clase
}
namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Esta clase administra la estructura del objeto Layout.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("Layout",Namespace="",
		IsNullable=true)]
	public class Layout
	{
		private string strLayoutName = "";
		private ArrayList aLayoutPages = null;
		private TypeLayout tLay = TypeLayout.Revista;
		/// <summary>
		/// Constructor de la clase Layout.
		/// </summary>
		public Layout()
		{
			this.aLayoutPages = new ArrayList();
		}//fin constructor
		[System.Xml.Serialization.XmlElementAttribute("Layout Name")]
		/// <summary>
		/// Get or Set el nombre del Layout.
		/// </summary>
		public string LayoutName
		{
			get{return this.strLayoutName;}
			set{this.strLayoutName = value;}
		}
		[System.Xml.Serialization.XmlArrayItemAttribute("LayoutPage", 
			typeof(LayoutPage))]
		[System.Xml.Serialization.XmlArrayAttribute("LayoutPages")]
		/// <summary>
		/// Get or Set la lista de las páginas que contiene un Layout.
		/// </summary>
		public ArrayList LayoutPages
		{
			get{return this.aLayoutPages;}
			// A null assignment is ignored, so the list set up in the constructor is never
			// replaced by null through this setter.
			set
			{
				if(value == null) return;
				this.aLayoutPages = value;
			}//fin set
		}//fin LayoutPages
		[System.Xml.Serialization.XmlElementAttribute("Layout Type")]
		/// <summary>
		/// Get or Set el tipo de Layout.
		/// </summary>
		public TypeLayout TipoLayOut
		{
			get{return this.tLay;}
			set{this.tLay = value;}
		}

		/// <summary>
		/// agrega un LayoutPage al ArrayList de LayoutPages
		/// </summary>
		/// <param name="layoutPage"></param>
		/// <returns></returns>
		public bool AddLayoutPage(LayoutPage layoutPage)
		{
			if( layoutPage == null ) return false;
				this.LayoutPages.Add( layoutPage );
			return true;
		}//fin AddLayoutPage
		/// <summary>
		/// Remueve un LayoutPage del ArrayList de LayoutPages.
		/// </summary>
		public int RemoveElement(LayoutPage layoutPage)
		{
			// Walks backwards so RemoveAt does not skip the item that shifts into the freed slot.
			// Pages are compared by reference, and every occurrence is removed. The return value
			// is always 1.
			for(int i = this.LayoutPages.Count - 1; i >= 0; i--)
			{
				if((object)this.LayoutPages[i] == (object)layoutPage)
					this.LayoutPages.RemoveAt(i);
			}//fin for
			return 1;
		}//fin RemoveElement
		/// <summary>
		/// Vacia el ArrayList de LayoutPages.
		/// </summary>
		/// <returns>True si se vacio.</returns>
		public bool RemoveAllElement()
		{
			this.LayoutPages.Clear();
			return true;
		}//fin RemoveAllElement
		/// <summary>
		/// Carga un Layout.
		/// </summary>
		/// <param name="strSourceFilePath">Ruta de donde se lee el Layout.</param>
		/// <returns>Layout Cargado.</returns>
		public static Layout Load(string strSourceFilePath)
		{
			try
			{
				Layout lla;
				FileStream aFile = null;
				aFile = new FileStream(strSourceFilePath, FileMode.Open);                     
				XmlSerializer mySerializer = new XmlSerializer(typeof(Layout));
				lla = (Layout)mySerializer.Deserialize(aFile);
				aFile.Close();
				return lla;
			}//fin try
			catch
			{
				return null;
			}//fin catch
		}//fin Load
		/// <summary>
		/// Estructura la manera en que se guarda un Layout.
		/// </summary>
		/// <param name="layout">Layout a guardar.</param>
		/// <param name="strDestPath">Ruta donde se guarda el Layout.</param>
		/// <returns>True si se guardo el Layout.</returns>
		public static bool Save(Layout layout, string strDestPath)
		{
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(Layout));
				TextWriter textWriter = new StreamWriter(strDestPath);
				xmlSerializer.Serialize(textWriter, layout);
				textWriter.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}//fin catch
		}//fin Save
		/// <summary>
		/// Obtiene el número de páginas que contiene el Layout.
		/// </summary>
		public int TotalLayoutPage
		{
			get
			{
				int itotalLayoutPage = 0;
				if(this.aLayoutPages != null)
					itotalLayoutPage += this.aLayoutPages.Count;
				return itotalLayoutPage;
			}
		}//fin TotalLayoutPage
		/// <summary>
		/// Get the number of ImageRectangles.
		/// </summary>
		public int TotalImageRectangle
		{
			get
			{
				int iTotal = 0;
				// Unlike the page count, this casts every entry to LayoutPage, so a list holding
				// any other type throws here.
				if(this.aLayoutPages != null && this.aLayoutPages.Count > 0)
				{
					for (int i=0; i<this.aLayoutPages.Count; i++)
						iTotal += ((LayoutPage)this.aLayoutPages[i]).TotalImageRectangle;
				}//fin if
				return iTotal;
			}//fin get
		}//fin TotalImageRectangle
		/// <summary>
		/// Determina el numero de LayoutPages necesarios según el numero
		/// de imagenes y los LayoutPages actuales
		/// </summary>
		/// <param name="imagenes">Número de imagenes</param>
		/// <returns>Número de LayoutPages necesarios</returns>		
		public int TotalPageNecesary(int imagenes)
		{
			// Uses the frame count of the first page as the frame count for every page. Example: 7
			// images at 3 per page gives 7/3 = 2 pages, and since 2×3 < 7 that becomes 3. Any
			// count up to one page's capacity, including 0, gives 1. An empty page list gives 0.
			// If the first page has no frames and more images are asked for, the division throws.
			int iTotalLayoutPageImages=0;
			int iPaginasTotales = 0;
			if(this.aLayoutPages!=null && this.aLayoutPages.Count > 0)
			{
				//total imagenes por pagina
				iTotalLayoutPageImages = ((LayoutPage)this.aLayoutPages[0]).TotalImageRectangle;
				//si el numero de imagenes es menor o igual regresamos solo una página con sus 
				//imagenes disponibles
				if(imagenes<=iTotalLayoutPageImages)
					return 1;
				//calculamos el numero de páginas necesarias
				iPaginasTotales = imagenes / iTotalLayoutPageImages;
				//si el producto de paginas por num Imagenes por página no es igual
				//al numero de imagenes necesitamos otra página más
				if((iPaginasTotales * iTotalLayoutPageImages) < imagenes)
					iPaginasTotales ++;
			}//fin if
			return iPaginasTotales;
		}//fin TotalPageNecesary
	}//fin clase
}
namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Datos de un Layout.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("LayoutData",Namespace="",IsNullable=true)]
	public class LayoutData
	{
		/// <summary>
		/// Constructor de la clase LayoutData.
		/// </summary>
		public LayoutData()
		{
		}//fin constructor
	}//fin clase
}
namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Esta clase controla el comportamiento del objeto LayoutData.
	/// </summary>
	public class LayoutDataControler
	{
		/// <summary>
		/// Constructor de la clase LayoutDataControler.
		/// </summary>
		public LayoutDataControler()
		{
		}//fin constructor
	}//fin clase
}
namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Esta clase administra el objeto LayoutLine.
	/// </summary>
	///   
	[System.Xml.Serialization.XmlRootAttribute("LayoutLine",Namespace="",IsNullable=true)]
	public class LayoutLine
	{
		#region Declaración de Variables
		private float		fCoordinateY;
		/// <summary>
		/// A new line defaults to an X of 1, a thickness of 1, black, dotted and printed.
		/// CreateLayoutLines reads X as the offset from the frame corner.
		/// </summary>
		private float		fCoodinateX		=	1;
		private float		fCoodinateX2;
		private float		fCoordinateY2;
		private int			iGrosor			=	1;
		private int			iID;
		private string		strColor		=	"Black";
		private TypeLayoutLine	mTipoLine	=	TypeLayoutLine.Dot;
		private bool		bPrint			=	true;		
		#endregion
		
		#region TypeLayoutLine
		/// <summary>
		/// Enum para el tipo de línea.
		/// </summary>
		public enum TypeLayoutLine
		{
			Dash,
			DasDot,
			Dot,
			Custom,
			Guillotine
		}//fin TypeLayoutLine
		#endregion
		/// <summary>
		/// Constructor de la clase LayoutLine.
		/// </summary>
		public LayoutLine()
		{
		}//fin constructor
		#region "Properties"
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineCoordinateX")]
		/// <summary>
		/// Get or Set la coordenada X de la Linea.
		/// </summary>
		public float LayoutLineCoordinateX
		{
			get{return(this.fCoodinateX);}
			set{this.fCoodinateX = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineCoordinateX2")]
		/// <summary>
		/// Get or Set la coordenada X2 de la Linea.
		/// </summary>
		public float LayoutLineCoordinateX2
		{
			get{return(this.fCoodinateX2);}
			set{this.fCoodinateX2 = value;}

		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineCoordinateY")]
		/// <summary>
		/// Get or Set la coordenada Y de la Linea.
		/// </summary>
		public float LayoutLineCoordinateY
		{
			get{return(this.fCoordinateY);}
			set{this.fCoordinateY = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineCoordinateY2")]
		/// <summary>
		/// Get or Set la coordenada Y2 de la Linea.
		/// </summary>
		public float LayoutLineCoordinateY2
		{
			get{return(this.fCoordinateY2);}
			set{this.fCoordinateY2 = value;}

		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineColor")]
		/// <summary>
		/// Get or Set el color de la Linea.
		/// </summary>
		public string LayoutLineColor
		{
			get{return(this.strColor);}
			set{this.strColor = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineGrosor")]
		/// <summary>
		/// Get or Set el grosor de la Linea.
		/// </summary>
		public int LayoutLineGrosor
		{
			get{return(this.iGrosor);}
			set{this.iGrosor = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineType")]
		/// <summary>
		/// Get or Set el tipo de la Linea.
		/// </summary>
		public LayoutLine.TypeLayoutLine LayoutLineType
		{
			get{return(this.mTipoLine);}
			set{this.mTipoLine = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLinePrint")]
		/// <summary>
		/// Get or Set si la Linea se va a imprimir.
		/// </summary>
		public bool LayoutLinePrint
		{
			get{return(this.bPrint);}
			set{this.bPrint = value;}
		}
		[System.Xml.Serialization.XmlElementAttribute("LayoutLineID")]
		/// <summary>
		/// Get or Set el número de línea.
		/// </summary>
		public int LayoutLineID
		{
			get{return(this.iID);}
			set{this.iID = value;}
		}
		#endregion
	}//fin clase
}
namespace fenvavik.PrintLayouts
{
	/// <summary>
	/// Esta clase controla el comportamiento del Objeto LayoutLine.
	/// </summary>
	public class LayoutLineControler
	{
		/// <summary>
		/// Constructor de la clase LayoutLineControler
		/// </summary>
		public LayoutLineControler()
		{
		}//fin constructor
		/// <summary>
		/// Crea una líinea copia de otra linea.
		/// </summary>
		/// <param name="lLine">Linea de la cual se la quiere la copia.</param>
		/// <returns>LayoutLine Copiado.</returns>
		public LayoutLine Clone(LayoutLine lLine)
		{
			LayoutLine line = new LayoutLine();
			try
			{
				line.LayoutLineColor			=	lLine.LayoutLineColor;
				line.LayoutLineGrosor			=	lLine.LayoutLineGrosor;
				line.LayoutLineType				=	lLine.LayoutLineType;
				line.LayoutLinePrint			=	lLine.LayoutLinePrint;
				line.LayoutLineCoordinateX		=	lLine.LayoutLineCoordinateX;
				line.LayoutLineCoordinateX2		=	lLine.LayoutLineCoordinateX2;
				line.LayoutLineCoordinateY		=	lLine.LayoutLineCoordinateY;
				line.LayoutLineCoordinateY2		=	lLine.LayoutLineCoordinateY2;
				line.LayoutLineID				=	lLine.LayoutLineID;
				return line;
			}//fin try
			catch(Exception e)
			{
				return null;
			}//fin catc
		}//fin Clone
		/// <summary>
		/// Crea arreglo de LayoutLines de acuerdo a una Linea Base y a medida de ImageRectngle.
		/// </summary>
		/// <param name="lLinea">Línea Base.</param>
		/// <param name="szPosition">Posición donde van las líneas.</param>
		/// <param name="szSize">Tamaño de ImageRectangle.</param>
		/// <returns>Arreglo de LayoutLines.</returns>
		public LayoutLine[] CreateLayoutLines(LayoutLine lLinea, SizeF szPosition, SizeF szSize)
		{
			// Builds the eight cut marks around one frame, two per corner: a vertical stroke and a
			// horizontal stroke. The base line is read as offsets and lengths rather than as a
			// line: its X and Y set how far each mark sits from the corner, and its X2 and Y2 set
			// how long the horizontal and vertical strokes are. szPosition is a SizeF used as the
			// top-left point of the frame. Example: with position (10,20), size (100,50) and base
			// X=2, Y=3, X2=5, Y2=4, mark 0 runs from (12,17) up to (12,13) and mark 1 runs from
			// (12,17) left to (7,17).
			LayoutLine[] layLines = new LayoutLine[8];
			LayoutLineControler lc = new LayoutLineControler();
			// Every mark starts as a clone of the base, so colour, thickness, type, print flag and
			// ID are the same on all eight. Only the coordinates are overwritten below. If lLinea
			// is null, Clone returns null and the first assignment below throws.
			for(int i = 0; i<8;i++)
				layLines[i] = lc.Clone(lLinea);
			
			//Esquina Superior Izquierda
			layLines[0].LayoutLineCoordinateX	=	szPosition.Width+lLinea.LayoutLineCoordinateX;
			layLines[0].LayoutLineCoordinateY	=	szPosition.Height-lLinea.LayoutLineCoordinateY;
			layLines[0].LayoutLineCoordinateX2	=	layLines[0].LayoutLineCoordinateX	;
			layLines[0].LayoutLineCoordinateY2	=	layLines[0].LayoutLineCoordinateY-lLinea.LayoutLineCoordinateY2;

			layLines[1].LayoutLineCoordinateX	=	szPosition.Width+lLinea.LayoutLineCoordinateX;
			layLines[1].LayoutLineCoordinateY	=	szPosition.Height-lLinea.LayoutLineCoordinateY;
			layLines[1].LayoutLineCoordinateX2	=	layLines[1].LayoutLineCoordinateX-lLinea.LayoutLineCoordinateX2;
			layLines[1].LayoutLineCoordinateY2	=	layLines[1].LayoutLineCoordinateY;
			//Esquina Superior Derecha
			layLines[2].LayoutLineCoordinateX	=	szPosition.Width-lLinea.LayoutLineCoordinateX+szSize.Width;
			layLines[2].LayoutLineCoordinateY	=	szPosition.Height-lLinea.LayoutLineCoordinateY;
			layLines[2].LayoutLineCoordinateX2	=	layLines[2].LayoutLineCoordinateX;
			layLines[2].LayoutLineCoordinateY2	=	layLines[2].LayoutLineCoordinateY-lLinea.LayoutLineCoordinateY2;

			layLines[3].LayoutLineCoordinateX	=	szPosition.Width+szSize.Width-lLinea.LayoutLineCoordinateX;
			layLines[3].LayoutLineCoordinateY	=	szPosition.Height-lLinea.LayoutLineCoordinateY;
			layLines[3].LayoutLineCoordinateX2	=	layLines[3].LayoutLineCoordinateX+lLinea.LayoutLineCoordinateX2;
			layLines[3].LayoutLineCoordinateY2	=	layLines[3].LayoutLineCoordinateY;
			//Esquina Inferior Izquierda
			layLines[4].LayoutLineCoordinateX	=	szPosition.Width+lLinea.LayoutLineCoordinateX;
			layLines[4].LayoutLineCoordinateY	=	szPosition.Height+lLinea.LayoutLineCoordinateY+szSize.Height;
			layLines[4].LayoutLineCoordinateX2	=	layLines[4].LayoutLineCoordinateX;
			layLines[4].LayoutLineCoordinateY2	=	layLines[4].LayoutLineCoordinateY+lLinea.LayoutLineCoordinateY2;

			layLines[5].LayoutLineCoordinateX	=	szPosition.Width+lLinea.LayoutLineCoordinateX;
			layLines[5].LayoutLineCoordinateY	=	szPosition.Height+lLinea.LayoutLineCoordinateY+szSize.Height;
			layLines[5].LayoutLineCoordinateX2	=	layLines[5].LayoutLineCoordinateX-lLinea.LayoutLineCoordinateX2;
			layLines[5].LayoutLineCoordinateY2	=	layLines[5].LayoutLineCoordinateY;
			//Esquina Inferior Derecha
			layLines[6].LayoutLineCoordinateX	=	szPosition.Width-lLinea.LayoutLineCoordinateX+szSize.Width;
			layLines[6].LayoutLineCoordinateY	=	szPosition.Height+lLinea.LayoutLineCoordinateY+szSize.Height;
			layLines[6].LayoutLineCoordinateX2	=	layLines[6].LayoutLineCoordinateX;
			layLines[6].LayoutLineCoordinateY2	=	layLines[6].LayoutLineCoordinateY+lLinea.LayoutLineCoordinateY2;

			layLines[7].LayoutLineCoordinateX	=	szPosition.Width-lLinea.LayoutLineCoordinateX+szSize.Width;
			layLines[7].LayoutLineCoordinateY	=	szPosition.Height+lLinea.LayoutLineCoordinateY+szSize.Height;
			layLines[7].LayoutLineCoordinateX2	=	layLines[7].LayoutLineCoordinateX+lLinea.LayoutLineCoordinateX2;
			layLines[7].LayoutLineCoordinateY2	=	layLines[7].LayoutLineCoordinateY;
			return layLines;
		}//fin
		
	}//fin clase
}
