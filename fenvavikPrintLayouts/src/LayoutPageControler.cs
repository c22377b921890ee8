/*
 * Builds and inspects print sheet layouts held in LayoutPage objects. Clone deep-copies a page,
 * cloning each image rectangle and layout line through their own controllers. The three CreatePage
 * methods start from such a clone and drop its lines. They swap width and height when the page is
 * not vertical, subtract the bleed on both sides, then place one rectangle, two, or a grid of
 * equal ones, optionally centred. Around each rectangle they add cut lines built from the source
 * page's first Dot line. The remaining methods count slots, work out how many sheets a set of
 * images needs, filter lines by type and check that every rectangle lies inside the page; failures
 * inside their try blocks come back as null, zero or false instead of exceptions.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Drawing.Text;
using System.Drawing;

namespace fenvavik.PrintLayouts
{
	#region LayoutPageControler
	/// <summary>
	/// Holds no fields: every method works only on its arguments and on fresh controllers it
	/// creates, so any instance behaves the same.
	/// </summary>
	public class LayoutPageControler
	{
		public LayoutPageControler()
		{
		}

		#region Funciones Publicas

		/// <summary>
		/// Realizar un clon de la pagina mandada.
		/// </summary>
		/// <param name="lPageOriginal">LayoutPage original.</param>
		/// <returns>La pagina clonada.</returns>
		public LayoutPage Clone(LayoutPage lPageOriginal)
		{
			// The item controllers are used so the copy gets its own rectangles and lines instead
			// of sharing the original's objects.
			ImageRectangleControler irc = new ImageRectangleControler();
			LayoutLineControler llc = new LayoutLineControler();
			LayoutPage lPage = new LayoutPage();
			// A null original makes the first property read throw, which the catch turns into a
			// null result.
			try
			{
				lPage.LayoutColor = lPageOriginal.LayoutColor;
				lPage.LayoutFondo = lPageOriginal.LayoutFondo;
				lPage.LayoutPageDPIs = lPageOriginal.LayoutPageDPIs;
				lPage.LayoutPageHeight = lPageOriginal.LayoutPageHeight;
				lPage.LayoutPageID = lPageOriginal.LayoutPageID;
				lPage.LayoutPageName = lPageOriginal.LayoutPageName;
				lPage.LayoutPageWidth = lPageOriginal.LayoutPageWidth;
				lPage.LayoutPageSangriaHeight = lPageOriginal.LayoutPageSangriaHeight;
				lPage.LayoutPageSangriaWidth = lPageOriginal.LayoutPageSangriaWidth;
				lPage.LayoutSeparationWidth = lPageOriginal.LayoutSeparationWidth;
				lPage.LayoutSeparationHeight = lPageOriginal.LayoutSeparationHeight;
				lPage.LayoutCenter = lPageOriginal.LayoutCenter;
				lPage.LayoutColumnas = lPageOriginal.LayoutColumnas;
				lPage.LayoutFilas = lPageOriginal.LayoutFilas;
				lPage.LayoutPrintLineCut = lPageOriginal.LayoutPrintLineCut;
				lPage.LayoutPrintLineDouble = lPageOriginal.LayoutPrintLineDouble;
				lPage.LayoutPageVerticalOrintacion = lPageOriginal.LayoutPageVerticalOrintacion;

				if (lPageOriginal.LayoutImageRectangles != null)
				{
					if (lPageOriginal.LayoutImageRectangles.Count > 0)
					{
						// AddImageRectangle rejects null, so any rectangle the controller fails to
						// clone is silently left out rather than stored as null.
						foreach(ImageRectangle ir in lPageOriginal.LayoutImageRectangles)
							lPage.AddImageRectangle(irc.Clone(ir));
					}
				}
				if (lPageOriginal.LayoutLines != null)
				{
					if (lPageOriginal.LayoutLines.Count > 0)
					{
						foreach(LayoutLine ll in lPageOriginal.LayoutLines)
							lPage.AddLayoutLine(llc.Clone(ll));
					}
				}

				// Any exception, including a list element of the wrong type in the foreach casts,
				// yields null instead of a partial copy.
				return lPage;
			}
			catch(Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Modificar el Color del LayoutPage.
		/// </summary>
		/// <param name="lPage">La Pagina</param>
		/// <param name="c">El Color</param>
		public void ModifyColor(LayoutPage lPage,System.Drawing.Color c)
		{
			// Only the margin colour of each rectangle changes; the page's own LayoutColor string
			// is left as it was, and a null page throws.
			if (lPage.LayoutImageRectangles == null)
				return;
			else
			if (lPage.LayoutImageRectangles.Count < 1)
				return;

			foreach (ImageRectangle ir in lPage.LayoutImageRectangles)
				ir.ColorMargin = c;
		}
		/// <summary>
		/// Crear una sola Pagina con un solo Rectangulo.
		/// </summary>
		/// <param name="lPage">La Pagina.</param>
		/// <param name="szRectangle">El tama絪 del Rectnagulo.</param>
		/// <returns>El Layout Modificado.</returns>
		public LayoutPage CreatePageUnique(LayoutPage lPage,Size szRectangle)
		{
			// Placeholder; it is replaced by the clone inside the try.
			LayoutPage lPageReturn = new LayoutPage();
			ImageRectangle ir = new ImageRectangle();
			SizeF szArea = new Size(0,0);
			SizeF szArea2 = new Size(0,0);

			// The fresh page has zero width and height, so these sizes are recomputed from the
			// clone after the orientation swap.
			SizeF szPaper = lPageReturn.LayoutSize;
			SizeF szPreImpresionArea = szPaper;
			szPreImpresionArea = szPaper;
			// Read before the try, so a null lPage throws here instead of returning null. The
			// bleed is taken unswapped even when the page is turned.
			SizeF szSangria = lPage.LayoutSangria;
			bool bCenter = lPage.LayoutCenter;
			string strColor = lPage.LayoutColor;
			LayoutLine llDestination;
			LayoutLine[] llArray = null;
			LayoutLineControler llc = new LayoutLineControler();
			LayoutPageControler lPageControler = new LayoutPageControler();
			ArrayList alLines = null;

			try
			{   
				// Clonamos la pagina Original.
				lPageReturn = lPageControler.Clone(lPage);
				
				//Eliminar todas las lineas del Clon
				lPageReturn.RemoveAllLayoutLine();
				
				//Invertir la pagina para Caso Landscape
				if (!lPageReturn.LayoutPageVerticalOrintacion)
				{
					// The dimensions come from the original, because the clone already holds the
					// same values and swapping them in place would need a temporary.
					lPageReturn.LayoutPageHeight = lPage.LayoutPageWidth;
					lPageReturn.LayoutPageWidth = lPage.LayoutPageHeight;
				}

				szPaper = lPageReturn.LayoutSize;
				szPreImpresionArea = szPaper;
				
				if (szSangria.Width > 0)
				{
					// Bleed applies on both sides, e.g. a 210 mm wide page with 5 mm bleed leaves
					// 200 mm.
					szPreImpresionArea.Width = szPreImpresionArea.Width - (szSangria.Width * 2);
				}
				if (szSangria.Height > 0)
				{
					szPreImpresionArea.Height = szPreImpresionArea.Height - (szSangria.Height * 2);
				}

				// Without centring szArea2 stays zero and the rectangle sits at the bleed corner.
				// With it, e.g. 200 mm area and a 150 mm rectangle gives (200-150)/2 = 25 mm, so X
				// = 5 + 25 = 30.
				if(bCenter)
				{
					szArea2.Width = (szPreImpresionArea.Width-szRectangle.Width) / 2;
					szArea2.Height = (szPreImpresionArea.Height-szRectangle.Height) / 2;
				}

				ir.Number = 0;
				ir.CoordinateX = szSangria.Width + szArea2.Width;
				ir.CoordinateY = szSangria.Height + szArea2.Height;
				ir.CoordinateX2 = ir.CoordinateX + szRectangle.Width;
				ir.CoordinateY2 = ir.CoordinateY + szRectangle.Height;

				lPageReturn.AddImageRectangle(ir);
				
				// Clone already copied this colour, so this only reapplies it when it is not
				// empty.
				if (strColor != "")
					lPageReturn.LayoutColor = strColor;

				//Preparar Lineas de corte
				alLines = lPageControler.GetLayoutLine(lPage,LayoutLine.TypeLayoutLine.Dot);
				if (alLines != null)
				{
					// Only the first Dot line is used, as the template for the cut lines placed at
					// this rectangle's origin and size.
					llDestination = (LayoutLine)alLines[0];
					llArray = llc.CreateLayoutLines(llDestination,new SizeF(ir.CoordinateX,ir.CoordinateY),new SizeF(ir.Width,ir.Height));
					lPageReturn.AddLayoutLine(llArray);
				}

				// Rows and columns are overwritten to describe the new 1 by 1 grid instead of the
				// original's counts.
				lPageReturn.LayoutFilas = 1;
				lPageReturn.LayoutColumnas = 1;

				return lPageReturn;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Crear una Pagina con dos Rectangulos.
		/// </summary>
		/// <param name="lPage">La Pagina.</param>
		/// <param name="szRectangle">El tama絪 del Rectangulo.</param>
		/// <returns>El Layout Modificado.</returns>
		public LayoutPage CreatePageTwo(LayoutPage lPage,Size szRectangle)
		{
			LayoutPage lPageReturn = new LayoutPage();
			ImageRectangle ir = new ImageRectangle();
			SizeF szArea = new SizeF(0,0);
			SizeF szArea2 = new SizeF(0,0);
			SizeF szPaper = lPage.LayoutSize;
			SizeF szSangria = lPage.LayoutSangria;
			SizeF szSeparation = lPage.LayoutSeparation;
			bool bCenter = lPage.LayoutCenter;
			string strColor = lPage.LayoutColor;
			float fX2 = 0;
			LayoutPageControler lPageControler =new LayoutPageControler();
			ArrayList alLines = new ArrayList();
			LayoutLine[] llArray = null;
			LayoutLine llDestination = null;
			LayoutLineControler llc = new LayoutLineControler();

			try
			{   
				lPageReturn = lPageControler.Clone(lPage);
				//Eliminar todas las lineas del Clon
				lPageReturn.RemoveAllLayoutLine();

				//Invertir la pagina para Caso Landscape
				if (!lPageReturn.LayoutPageVerticalOrintacion)
				{
					lPageReturn.LayoutPageHeight = lPage.LayoutPageWidth;
					lPageReturn.LayoutPageWidth = lPage.LayoutPageHeight;
				}

				szPaper = lPageReturn.LayoutSize;

				//Buscar las Lineas de cortes en el Layout en caso de que las tenga.
				alLines = lPageControler.GetLayoutLine(lPage,LayoutLine.TypeLayoutLine.Dot);
				if (alLines != null)
					llDestination = (LayoutLine)alLines[0];

				//Realizar la Pagina:
				szArea = szPaper;
				if (szSangria.Width > 0)
					szArea.Width -= szSangria.Width * 2;
				if (szSangria.Height > 0)
					szArea.Height -= szSangria.Height * 2;

				if (bCenter)
				{
					// Centres the pair plus the gap between them, e.g. 200 mm area, 80 mm
					// rectangles and a 10 mm gap give (200-170)/2 = 15. The vertical offset also
					// subtracts one gap height although there is a single row.
					szArea2.Width = (szArea.Width - (szRectangle.Width * 2 + szSeparation.Width) ) / 2;
					szArea2.Height = (szArea.Height - (szRectangle.Height + szSeparation.Height)) / 2;
				}

				ir.CoordinateX = szSangria.Width + szArea2.Width;
				ir.CoordinateY = szSangria.Height + szArea2.Height;
				ir.CoordinateX2 = ir.CoordinateX + szRectangle.Width;
				ir.CoordinateY2 = ir.CoordinateY + szRectangle.Height;
				// Kept so the second rectangle can start one separation to the right of the first
				// one's right edge.
				fX2 = ir.CoordinateX2;
				ir.Number = 0;
				lPageReturn.AddImageRectangle(ir);

				if (llDestination !=null)
				{
					llArray = llc.CreateLayoutLines(llDestination,new SizeF(ir.CoordinateX,ir.CoordinateY),new SizeF(ir.Width,ir.Height));
					lPageReturn.AddLayoutLine(llArray);
				}

				ir = new ImageRectangle();
				// Same Y as the first rectangle, so both share one row. Continuing the example, X
				// = 5 + 15 + 80 + 10 = 110.
				ir.CoordinateX = szSeparation.Width + fX2;
				ir.CoordinateY = szSangria.Height + szArea2.Height;
				ir.CoordinateX2 = ir.CoordinateX + szRectangle.Width;
				ir.CoordinateY2 = ir.CoordinateY + szRectangle.Height;
				ir.Number = 1;
				lPageReturn.AddImageRectangle(ir);

				if (llDestination !=null)
				{
					llArray = llc.CreateLayoutLines(llDestination,new SizeF(ir.CoordinateX,ir.CoordinateY),new SizeF(ir.Width,ir.Height));
					lPageReturn.AddLayoutLine(llArray);
				}

				lPageReturn.LayoutFilas = 1;
				lPageReturn.LayoutColumnas = 2;

				return lPageReturn;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Crear una Pagina con Multiples Rectangulos.
		/// </summary>
		/// <param name="lPage">La Pagina original.</param>
		/// <param name="szRectangle">El tama絪 del Rectangulo.</param>
		/// <returns>El LayoutPage generado.</returns>
		public LayoutPage CreatePageMulti(LayoutPage lPage,Size szRectangle)
		{
			LayoutPage lPageReturn = new LayoutPage();
			ImageRectangle ir = new ImageRectangle();
			SizeF szArea = new Size(0,0);
			SizeF szArea2 = new Size(0,0);
			int XX = 0,
				Y = 0,
				X2 = 0,
				Y2 = 0;
			float BaseX = 0, 
					BaseY = 0,
			    tempPunto = 0, tempAlto = 0;
			int ID = 0;
			bool bSalir =false;
			SizeF szPaper = lPage.LayoutSize;
			SizeF szSangria = lPage.LayoutSangria;
			SizeF szSeparation = lPage.LayoutSeparation;
			bool bCenter = lPage.LayoutCenter;
			string strColor = lPage.LayoutColor;
			LayoutPageControler lPageControler =new LayoutPageControler();
			ArrayList alLines = new ArrayList();
			LayoutLine[] llArray = null;
			LayoutLine llDestination = null;
			LayoutLineControler llc = new LayoutLineControler();

			try
			{   
				lPageReturn = lPageControler.Clone(lPage);
				//Eliminar todas las lineas del Clon
				lPageReturn.RemoveAllLayoutLine();

				//Invertir la pagina para Caso Landscape
				if (!lPageReturn.LayoutPageVerticalOrintacion)
				{
					lPageReturn.LayoutPageHeight = lPage.LayoutPageWidth;
					lPageReturn.LayoutPageWidth = lPage.LayoutPageHeight;
				}

				szPaper = lPageReturn.LayoutSize;

				//Buscar las Lineas de cortes en el Layout en caso de que las tenga.
				alLines = lPageControler.GetLayoutLine(lPage,LayoutLine.TypeLayoutLine.Dot);
				if (alLines != null)
					llDestination = (LayoutLine)alLines[0];

				//Realizar la Pagina:
				szArea = szPaper;
				if (szSangria.Width > 0)
					szArea.Width -= szSangria.Width * 2;
				if (szSangria.Height > 0)
					szArea.Height -= szSangria.Height * 2;

				// Returns null when not even one rectangle fits inside the area left after the
				// bleed.
				if (szArea.Height < szRectangle.Height || szArea.Width < szRectangle.Width)
					return null;

				// Convert.ToInt32 rounds to nearest with midpoint to even, not down: 1.9 gives 2
				// and 2.5 gives 2.
				Y = Convert.ToInt32(szArea.Height / szRectangle.Height);
				XX = Convert.ToInt32(szArea.Width / szRectangle.Width);

				X2 = XX;
				Y2 = Y;

				// Finds the first column count whose rectangles plus gaps exceed the area and
				// keeps one less. E.g. area 200, rectangle 65 and gap 10: 200/65 rounds to 3; at
				// xx = 3, 195 + 20 = 215 > 200, so X2 = 2. A zero gap skips this and keeps the
				// rounded count.
				if (szSeparation.Width > 0)
				{
					bSalir = false;
					if (XX > 1)
					{
						for (int xx=1;xx <= XX && !bSalir;xx ++)
						{
							if (((xx * szRectangle.Width) + ((xx-1) * szSeparation.Width)) > szArea.Width)
							{
								bSalir = true;
								X2 = xx-1;
							}
						}
					}
				}
				// Same trimming as for columns, applied to rows with the vertical separation.
				if (szSeparation.Height > 0)
				{
					bSalir = false;
					if (Y > 1)
					{
						for (int y=1;y <= Y && !bSalir;y ++)
						{
							if(((y * szRectangle.Height) + ((y-1) * szSeparation.Height)) > szArea.Height)
							{
								bSalir = true;
								Y2 = y-1;
							}
						}
					}
				}
				
				if (bCenter)
				{
					// Offset that centres the whole grid, e.g. (200 - (2*65 + 1*10)) / 2 = 30 mm
					// on each side.
					szArea2.Width = (szArea.Width - (X2 * szRectangle.Width + (X2-1)*szSeparation.Width) ) / 2;
					szArea2.Height = (szArea.Height - (Y2 * szRectangle.Height + (Y2-1)*szSeparation.Height)) / 2;
				}

				BaseX = szSangria.Width + szArea2.Width;
				BaseY = szSangria.Height + szArea2.Height;
				ID = 0;
				tempPunto = BaseX;
				tempAlto = BaseY;
				
				// Rows are outer and columns inner, so Number runs left to right then top to
				// bottom from 0 to X2*Y2-1.
				for (int y = 0; y < Y2; y++)
				{
					for (int x = 0; x < X2; x++)
					{
						ir = new ImageRectangle();
						ir.Number = ID;
						ir.CoordinateX = tempPunto;
						ir.CoordinateY = tempAlto;
						ir.CoordinateX2 = tempPunto + szRectangle.Width;
						ir.CoordinateY2 = tempAlto + szRectangle.Height;
						lPageReturn.AddImageRectangle(ir);

						if (llDestination !=null)
						{
							llArray = llc.CreateLayoutLines(llDestination,new SizeF(ir.CoordinateX,ir.CoordinateY),new SizeF(ir.Width,ir.Height));
							lPageReturn.AddLayoutLine(llArray);
						}

						ID++;
						tempPunto = tempPunto + szRectangle.Width + szSeparation.Width;
					}

					tempAlto = tempAlto + szRectangle.Height + szSeparation.Height;
					// Each new row starts again at the left edge of the grid.
					tempPunto = BaseX;
				}

				// The grid size actually placed is stored, which can differ from the original
				// page's counts.
				lPageReturn.LayoutFilas = Y2;
				lPageReturn.LayoutColumnas = X2;

				return lPageReturn;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Totaliza los rectangulos del paquete.
		/// </summary>
		/// <param name="lLayoutPage">El Paquete(Pagina) a totalizar.</param>
		/// <returns>Total de Rectangulos del Paquete</returns>
		public int TotalImageRectangle(LayoutPage lLayoutPage)
		{
			int i = 0;

			try
			{
				// A null page, a null list and an empty list all give zero.
				if (lLayoutPage == null)
					return i;
				else
				if (lLayoutPage.LayoutImageRectangles == null)
					return i;
				else
				if (lLayoutPage.LayoutImageRectangles.Count < 1)
					return i;

				return lLayoutPage.LayoutImageRectangles.Count;
			}
			catch
			{
				return i;
			}
		}
		/// <summary>
		/// Total de Paginas por Layout.
		/// </summary>
		/// <returns>Total de Paginas.</returns>
		public int TotalPageXImage(LayoutPage lLayoutPage, int TotalImagenes)
		{
			int iTempTotal = 0;			//Total Paginas del Layout
			int iTempTotalPaq = 0;	//Total de Paquetes por Layout
			try
			{
				if (lLayoutPage == null)
					return iTempTotal;
				else
				if (lLayoutPage.LayoutImageRectangles == null)
					return iTempTotal;

				iTempTotalPaq = lLayoutPage.LayoutImageRectangles.Count;
				if (iTempTotalPaq < 1)
					return iTempTotal;

				// Integer ceiling division: 10 images on a 4-slot sheet gives 10/4 = 2, and 2*4 <
				// 10, so 3 sheets. A page with no slots gives 0 instead of dividing by zero.
				iTempTotal = TotalImagenes / iTempTotalPaq;
				if (iTempTotal * iTempTotalPaq < TotalImagenes)
					iTempTotal ++;

				return iTempTotal;
			}
			catch
			{
				return iTempTotal;
			}
		}
		/// <summary>
		/// Retorna la Linea de un Tipo Establecido de LayoutPage.
		/// </summary>
		/// <param name="lPage">El Layout</param>
		/// <param name="tipo">LayoutLine.TypeLayoutLine</param>
		/// <returns>ArrayList con una o mas LayoutLines.</returns>
		public ArrayList GetLayoutLine(LayoutPage lPage,LayoutLine.TypeLayoutLine tipo)
		{
			// A null lPage throws, since nothing here catches it.
			ArrayList al = new ArrayList();
			LayoutLineControler llc  = new LayoutLineControler();
			
			if (lPage.LayoutLines == null)
				return null;
			else
			if (lPage.LayoutLines.Count < 1)
				return null;
			
			foreach(LayoutLine ll in lPage.LayoutLines)
			{
				// Matching lines are cloned, so callers can move or change them without touching
				// the page's own lines.
				if (ll.LayoutLineType == tipo)
					al.Add(llc.Clone(ll));
			}

			// No match returns null, not an empty list; callers check for null and then read
			// element 0.
			if (al.Count < 1)
				return null;

			return al;
		}
		/// <summary>
		/// Validar un Layout.
		/// </summary>
		/// <param name="lPage">LayoutPage para Validacion</param>
		/// <returns>True contiene un LayoutPage Valido, False no Contiene un LayoutPage valido.</returns>
		public bool Valid(LayoutPage lPage)
		{
			float fPageWidth = 0;
			float fPageHeight = 0;
			bool bReturn = true;
			
			try
			{
				if (lPage == null)
					return false;

				fPageWidth = lPage.LayoutPageWidth;
				fPageHeight = lPage.LayoutPageHeight;

				// Width or height under 1 mm counts as invalid, as does a page with no rectangles.
				if (fPageWidth < 1)
					return false;
				else
				if (fPageHeight < 1)
					return false;
				
				int iTotalRectangles = lPage.TotalImageRectangle;
				if (iTotalRectangles == 0)
					return false;
				
				//Rectangulos Find
				ImageRectangle irTemporal;
				for (int ir = 0; ir < iTotalRectangles && bReturn; ir ++)
				{
					// An element that is not an ImageRectangle throws on the cast, and the catch
					// reports the page as invalid.
					irTemporal = (ImageRectangle)lPage.LayoutImageRectangles[ir];

					// Slots must start at zero or above. The right and bottom edges are checked
					// against the page width and height.
					if (irTemporal.CoordinateX < 0)
						return false;
					else
					if (irTemporal.CoordinateY < 0)
						return false;

					// Limits are the page's stored width and height, so for pages built above they
					// are the values after any landscape swap.
					if (irTemporal.CoordinateX2 > fPageWidth)
						return false;
					if (irTemporal.CoordinateY2 > fPageHeight)
						return false;
				}

				return bReturn;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion
	}
	#endregion
}
