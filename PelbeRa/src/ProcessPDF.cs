/*
 * Turns one job of an order, read from a DataSet, into PDF files on disk. Each public entry point
 * clears the shared fields with Reset, binds the OrderData, Jobs, Frames and Frame_Job tables, and
 * then ObtenerCampos reads the job's order number, paper size and frame list with copy counts into
 * fields. ProcessJob draws each frame as full-page images, one page per copy, while ProcessJob2
 * passes the expanded image list to a layout controller and draws the resulting layout pages with
 * guillotine cut lines. Both paths save pages into numbered sub-files and then merge or rename
 * them into one final file. Progress and errors are reported through the events and LastException.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Xml.XPath;
using System.Security;
using fenvavik.utils.Image;
using fenvavik.PrintLayouts;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using O2S.Components.PDF4NET.Graphics.Shapes;
using PelbeRa.Configuracion;

namespace PelbeRa
{
	/// <summary>
	/// Summary description for ProcessPDF.
	/// </summary>
	public class ProcessPDF
	{
		#region Declaración de delegates
		/// <summary>
		/// Signatures of the events below; each event is raised only when it has a subscriber, so
		/// running with no handlers attached is silent.
		/// </summary>
		public delegate void OnErrorMessage(String Message);
		public delegate void OnMessageProgress(String Message);
		public delegate void OnPercentProgress(int percent);
		public delegate void OnEndProcess();
		public delegate void OnStartProcess();
		#endregion
		
		#region Eventos
		public event OnErrorMessage ONErrorMessage;
		public event OnMessageProgress ONMessageProgress;
		public event OnPercentProgress ONPercentProgress;
		public event OnEndProcess ONEndProcess;
		public event OnStartProcess ONStartProcess;
		#endregion
		/// <summary>
		/// Set by ProcessDataSet, Reset, ProcesarImagenes and ObtenerCampos when they catch an
		/// exception. Failing steps return before the closing Reset, so the value survives until
		/// the next ProcessJob call resets it.
		/// </summary>
		private Exception m_exc = null;
		/// <summary>
		/// Obtiene la última excepción producida
		/// </summary>
		public Exception LastException { get { return m_exc; } }

		#region Declaración de variables locales
		private PelbeRa.Configuracion.Config		m_Config		= null;
		private DataTable							m_dOrder		= null;
		private DataTable							m_dCustomer		= null;
		private DataTable							m_dJobs			= null;
		private DataTable							m_dFrame		= null;
		private DataTable							m_dDealer		= null;
		private DataTable							m_dFrameJob		= null;
		private int									m_iJobid		= 0;
		private int									m_iNumberJob	= 0;
		private String								strNumbreOrder	= "";
		private String								m_pathOrigen	= "";
		/// <summary>
		/// Filled by ObtenerCampos: one string[4] per Frame_Job row, holding ImageName, ImageID,
		/// copy count as text, and ProductAdjust.
		/// </summary>
		private System.Collections.ArrayList		m_Frame			= null;
		private fenvavik.utils.Image.Sheet			m_sheet			= null;
		private PelbeRa.Configuracion.ProductPDF	m_Product		= null;
		private PelbeRa.Configuracion.ProductPDF2	m_pdf2			= null;
		private int									m_iJobQuantity	= 0;
		private DataSet								m_DataSet		= null;
		
		private fenvavik.PrintLayouts.Layout			m_layout		= null;
		private string								FenvavikID		= ""; 
		
		/// <summary>
		/// Progress counters: iCountFrame is the total of copies over all frames, and iPos grows by
		/// one per page drawn. CalcularProgreso divides the two.
		/// </summary>
		private int									iCountFrame		= 0;
		private int									iPos			= 0;

		#endregion

		public ProcessPDF()
		{
		}

		#region Constructores
		/// <summary>
		/// Procesa un trabajo completo, de principio a fin
		/// </summary>
		/// <param name="jobID">ID de los trabajos (internos)</param>
		/// <param name="pPDF">Parámetros de creación del PDF</param>
		/// <param name="dataset">Datos del pedido</param>
		/// <param name="lay">Maquetación de las páginas</param>
		public bool ProcessJob2(int jobID, PelbeRa.Configuracion.ProductPDF2 pPDF, DataSet dataset, fenvavik.PrintLayouts.Layout lay)
		{
			// Stays true unless an exception escapes a step; a step that reports failure returns
			// false directly instead.
			bool bRepsuesta = true;
			try{ 
				// Reset must run before the new values are bound, because it clears the tables,
				// the sheet, the frame list and the counters that the earlier job left behind.
				if (Reset())
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok Reset1");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al Reset1");
					return false;
				}
				// A table missing from the DataSet is stored as null here rather than failing; the
				// failure appears later, when ObtenerCampos reads it.
				if (ProcessDataSet(dataset,jobID))
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ProcessDataSet");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al ProcessDataSet");
					return false;
				}

				// Reset does not clear m_layout or m_pdf2, so these are assigned on each call;
				// m_pdf2 also controls printing in ProcesarImagenes.
				m_layout			= lay;
				m_pdf2				= pPDF;
				if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ObtenerConfiguración");
				
				// ObtenerCampos fills m_sheet, m_Frame and iCountFrame, which CrearPDF needs, so
				// it must run first.
				if (ObtenerCampos(jobID))
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ObtenerCampos");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al ObtenerCampos");
					return false;
				}
				// Layout-based output: builds pages from the layout and writes them under
				// m_pdf2.RutaDestino.
				if (CrearPDF())
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ProcesarImagenese");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al CrearPDF");
					return false;
				}
				// The closing Reset drops the DataSet and the per-job state so that no references
				// stay alive after a successful run.
				if (Reset())
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok Reset1");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al Reset 2");
					return false;
				}
			}
			catch(Exception exc)
			{
				if (ONErrorMessage!=null)			ONErrorMessage("ProcessJob error  " + exc.Message );
				bRepsuesta = false;
			}
			return bRepsuesta;
		}

		/// <summary>
		/// Procesa un trabajo completo, de principio a fin
		/// </summary>
		/// <param name="jobID">ID de los trabajos (internos)</param>
		/// <param name="config">Configuración del PDF</param>
		public bool ProcessJob(int jobID,PelbeRa.Configuracion.Config config, DataSet dataset)
		{
			bool bRepsuesta = true;
			try{ 
				if (Reset())
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok Reset1");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al Reset1");
					return false;
				}
				if (ProcessDataSet(dataset,jobID))
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ProcessDataSet");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al ProcessDataSet");
					return false;
				}

				// Set only after the first Reset, which nulls m_Config; ProcesarImagenes needs it
				// for srtPathDestino.
				m_Config					= config;
				if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ObtenerConfiguración");
				
				if (ObtenerCampos(jobID))
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ObtenerCampos");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al ObtenerCampos");
					return false;
				}
				// Direct image output: pages are sized from the rendered sheet and written under
				// m_Config.srtPathDestino.
				if (ProcesarImagenes())
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok ProcesarImagenese");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al ProcesarImagenes");
					return false;
				}
				if (Reset())
				{
					if (ONMessageProgress!=null)	ONMessageProgress("ProcessJob ok Reset1");
				}
				else 
				{
					if (ONErrorMessage!=null)		ONErrorMessage("ProcessJob error al Reset 2");
					return false;
				}
			}
			catch(Exception exc)
			{
				if (ONErrorMessage!=null)			ONErrorMessage("ProcessJob error  " + exc.Message );
				bRepsuesta = false;
			}
			return bRepsuesta;
		}
		#endregion

		#region Funciones de creacion de PDF
		/// <summary>
		/// Crear PDF
		/// </summary>
		/// <returns></returns>
		private bool CrearPDF()
		{
			bool				bRetorno		= true;
			LayoutControler		cLayoutContrler = new LayoutControler();
			string[]			aPath			= null;
			System.Drawing.Size		size		= new System.Drawing.Size();

			try
			{
				// Paper size is truncated to whole units, so for example 152.4 × 101.6 becomes 152
				// × 101.
				size.Width						= (int)m_sheet.PaperWidth;
				size.Height						= (int)m_sheet.PaperHeight;
				// One path per printed copy, so the layout controller places the same image once
				// for each copy requested.
				aPath							= ObtenerListaPath();
				// The returned layout replaces the one given to ProcessJob2 and is what MakePDF
				// draws.
				m_layout						= cLayoutContrler.MakeLayout(m_layout,aPath,size,m_iJobQuantity);
				
				// MakePDF reports its own detailed error. This message only marks that the step
				// failed, and the method still returns normally with false.
				if (!MakePDF(m_layout,m_pdf2))
				{
					if (ONErrorMessage!=null)		ONErrorMessage("CrearPDF a enviar a MakePDF");
					bRetorno = false;
				}
			}
			catch(Exception exc)
			{
				if (ONErrorMessage!=null)		ONErrorMessage("CrearPDF " + exc.Message );
				bRetorno = false;
			}
			return bRetorno;
		}
		#endregion

		#region Procesar DataSet
		

		/// <summary>
		/// Only binds tables and needs no particular content; joID is not used here.
		/// </summary>
		private bool ProcessDataSet(DataSet dataSet, int joID) 
		{	
			bool bResult = true;
			try
			{
				m_DataSet				= dataSet;
				m_dOrder				= dataSet.Tables["OrderData"];
				if (ONMessageProgress!=null)	ONMessageProgress("ProcessDataSet obtenido OrderData");
				m_dJobs					= dataSet.Tables["Jobs"];
				if (ONMessageProgress!=null)	ONMessageProgress("ProcessDataSet obtenido Jobs");
				m_dFrame				= dataSet.Tables["Frames"];
				if (ONMessageProgress!=null)	ONMessageProgress("ProcessDataSet obtenido Frames");
				m_dFrameJob				= dataSet.Tables["Frame_Job"];
				if (ONMessageProgress!=null)	ONMessageProgress("ProcessDataSet obtenido Frames_Job");
			}
			catch(Exception exc)
			{
				if (ONErrorMessage!=null)		ONErrorMessage("ProcessDataSet " + exc.Message );
				m_exc				= exc;
				bResult				= false;
			}
			return bResult;
		}

		#endregion
		
		#region inicializar
		/// <summary>
		/// Clears all per-job fields and counters except m_layout, m_pdf2 and m_Product; it is
		/// called at both ends of each job.
		/// </summary>
		private bool Reset()
		{
			bool bResult		= true;
			try
			{
				m_DataSet				= null;
				m_dOrder				= null;
				m_dJobs					= null;
				m_dFrameJob				= null;
				m_dFrame				= null;
				m_Config				= null;
				m_iJobid				= 0;
				m_iNumberJob			= 0;
				m_Frame					= null;
				m_exc					= null;
				m_pathOrigen			= "";
				FenvavikID				= "";
				iCountFrame				= 0;
				iPos					= 0;
				m_sheet					= null;
				
				if (ONMessageProgress!=null)	ONMessageProgress("Reset ok");
			}
			catch(Exception exc)
			{
				if (ONErrorMessage!=null)		ONErrorMessage("Reset " + exc.Message );
				m_exc					= exc;
				bResult					= false;
			}
			return bResult;
		}
		#endregion
		
		#region Calculo de progreso
		/// <summary>
		/// Converts iPos/iCountFrame to a percentage, for example 3 of 12 gives 25. Until both are
		/// positive it reports 0, and any error in a handler is swallowed.
		/// </summary>
		private void CalcularProgreso ()
		{
			float fProgreso = 0;
			try
			{
			if (iPos>0 && iCountFrame>0)
				fProgreso = (float)((float)iPos/(float)iCountFrame)*100;
				if (ONPercentProgress!=null)	ONPercentProgress((int)fProgreso);
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region creacion PDF de Imagenes 
		/// <summary>
		/// Procesar imagenes
		/// </summary>
		/// <returns></returns>
		private bool ProcesarImagenes()
		{
			bool						bResultado	= false;
			fenvavik.utils.Image.Sheet	m_sheetPDF	= new fenvavik.utils.Image.Sheet();
			String						strPath		= "";
			String						result		= "";
			String						pathImagen	= "";
			String[]					arrayReturn	= null;
			fenvavik.utils.Image.QuadaLorRender		m_render	= new fenvavik.utils.Image.QuadaLorRender();
			fenvavik.utils.Image.QuadaLorRender.ImageToPaperAdjust m_adjust; 
			System.Drawing.Bitmap		bmpImagen	= null;
			int							iCopia		= 1;
			PDFDocument					pdfDoc		= null;
			PDFPage						p			= null;
			String						strAdjust	= "";
			string						strDir		= "";
			int							iCountLastPDf = 0;
			int							iCountPDFJob = 0;
			int							iTDPDF		= 0;
			PDFDocument					pdfFinal	= null;
			string 						strJobPDFPath = "";
			string[]					multiFile	= null;
			bool 						doPrint		= false;
			string						pdfOutPut 	= "";

			try
			{
				// Default adjust; each frame below overrides it from its ProductAdjust value.
				m_adjust				= QuadaLorRender.ImageToPaperAdjust.Uniform;
				
				strPath					= m_pathOrigen;

				//Descargamos antes las imágenes simples
				if (m_Frame!=null && m_Frame.Count>0)
				{
						// Output folder is destination\order_jobnumber; for order A12 and job 3
						// that is …\A12_3, and the final file is A12_3Copia Final.pdf inside it.
						Directory.CreateDirectory(m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob);
						result			= "Creada carpeta " + m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob;
						if (ONMessageProgress!=null)	ONMessageProgress("ProcesarImagenes  " + result );
					
					strDir				= m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob;
					strJobPDFPath = m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob;

					// Millimetre units, so page widths and heights below are taken as mm.
					pdfDoc					= new PDFDocument();
					pdfDoc.PageLogicalUnit	= new PDFMMLogicalUnit();
					for(int i	= 0; i<m_Frame.Count;i++)
					{
						// Field 1 is the ImageID, used as the file name under the order's IOFPath.
						arrayReturn		= (string[])m_Frame[i];
						pathImagen		= strPath+"\\"+arrayReturn[1];
 
						strAdjust		= arrayReturn[3];
						
						// FREE gives Horizontal, BESTFIT gives Uniform, and any other value,
						// including an empty one, gives Mosaic.
						if (strAdjust == "FREE")
							if(m_sheet.PaperHeight>m_sheet.PaperWidth)
								m_adjust		= QuadaLorRender.ImageToPaperAdjust.Horizontal;
							else m_adjust		= QuadaLorRender.ImageToPaperAdjust.Horizontal;
						else
							if (strAdjust == "BESTFIT")
							m_adjust		= QuadaLorRender.ImageToPaperAdjust.Uniform;
						else 
							m_adjust		= QuadaLorRender.ImageToPaperAdjust.Mosaic;
						
						// m_sheetPDF is filled (out) with the rendered sheet size, and each
						// page below takes its width and height from it.
						bmpImagen				= m_render.BitmapRenderGdiPlus(pathImagen,Color.White,m_sheet,m_adjust,out m_sheetPDF);
						// Parsed after rendering; a non-numeric value throws and ends the whole
						// method with false.
						iCopia			= Convert.ToInt32(arrayReturn[2]);

						result			= "Obtenida renderización de imagen " + pathImagen + " total de copias " + iCopia.ToString() + " con ajuste " + strAdjust;
						if (ONMessageProgress!=null)	ONMessageProgress("ProcesarImagenes  " + result );

						// The bitmap is rendered once per frame and drawn on a new full-size page
						// for each copy, with JPEG quality 85.
						for(int j	= 0; j<iCopia;j++)
						{
								p		= pdfDoc.AddPage();
								p.Width	= (float)m_sheetPDF.PaperWidth;
								p.Height= (float)m_sheetPDF.PaperHeight;
								p.Canvas.DrawImage(bmpImagen,0 ,0,p.Width,p.Height,0,KeepAspectRatio.None,85,1,ImageCompression.JPEG);
								result			= "Agregada imagen " + arrayReturn[1] + " copia de la imagen Nº " + (j+1).ToString();
								if (ONMessageProgress!=null)	ONMessageProgress("ProcesarImagenes  " + result );
							
							iPos ++;
							CalcularProgreso();
							
							iCountLastPDf ++;

							// Pages are flushed to sub<N>.pdf after every 6th page (count above
							// 5), so 14 pages give sub0 and sub1 with 6 each and sub2 with 2.
							if (iCountLastPDf > 5)
							{
								pdfDoc.SaveToFile(strDir+"\\sub"+iTDPDF+".pdf");																
								pdfDoc.Dispose();								
								pdfDoc=	new PDFDocument();								
								pdfDoc.PageLogicalUnit	= new PDFMMLogicalUnit();
								iTDPDF ++;
								iCountLastPDf = 0;								
							}

						}
						// Released after its copies are drawn, so only one rendered bitmap is held
						// at a time.
						bmpImagen.Dispose();
								bmpImagen	= null;
	
						result		= "Se agrego " + iCopia.ToString() + " copias de la imagen " + arrayReturn[1];
						if (ONMessageProgress!=null)	ONMessageProgress("ProcesarImagenes  " + result );
						iCountPDFJob = m_Frame.Count-(i+1);
							
						result		= "Quedan por copiar " + iCountPDFJob.ToString() + " imagenes para terminar PDF";
						if (ONMessageProgress!=null)	ONMessageProgress("ProcesarImagenes  " + result );
					}
					
					// Saves the partial last batch; if the page count was an exact multiple of 6,
					// that batch is already on disk and nothing is left.
					if (iCountLastPDf>0)
					{
						pdfDoc.SaveToFile(strDir+"\\sub"+iTDPDF+".pdf");
						pdfDoc.Dispose();
						pdfDoc = null;
						iTDPDF ++;
					}
					m_render				= null;

					// Rebuilds the sub-file names from the counter, in the same order they were
					// written, so the merge keeps the page order.
					multiFile = new string[iTDPDF];

					for(int i	= 0; i<iTDPDF;i++)						
						multiFile[i] = strDir+"\\sub"+i+".pdf";
					
					
					// With one part, sub0.pdf is moved to the final name. File.Move throws if that
					// name already exists, so a final file left by an earlier run is deleted first.
					if (multiFile.Length>1)
					{
						// The sub-files are merged into the final file and then deleted, leaving
						// only the final PDF in the folder.
						pdfFinal = 	O2S.Components.PDF4NET.PDFFile.PDFFile.MergeFiles(multiFile);						
							pdfFinal.SaveToFile(m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf");
						
						for (int i =0;i<iTDPDF;i++)							
							File.Delete(multiFile[i]);
						
						pdfFinal.Dispose();
						pdfFinal = null;
						multiFile = null;
						doPrint = true;
						pdfOutPut =	m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf";
					}
					else
					{					
							// With no pages at all there is no sub0.pdf, so the move throws and
							// the catch returns false.
							if(File.Exists(m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf"))
								File.Delete(m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf");
							File.Move(strDir+"\\sub0.pdf",m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf");
							doPrint = true;
							pdfOutPut =	m_Config.srtPathDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf";
					}
							
					if(doPrint)
					{
						// Printing needs ProductPDF2 settings, which only ProcessJob2 assigns and
						// Reset does not clear. It also needs a printer name and a TipoMetodo
						// other than Guardar. The job quantity is passed as the copy count.
						if (m_pdf2 != null && m_pdf2.NombreImpresora != "" && m_pdf2.TipoMetodo != Configuracion.TipoTrabajo.Guardar)
						{
							Imprimir(pdfOutPut,m_pdf2.NombreImpresora,this.m_iJobQuantity);
												
						}
					}
				}

				// Also reached when m_Frame is empty; then nothing is written but the method still
				// reports success.
				bResultado		= true;
				result			= "Creado PDF en ruta " + m_Config.srtPathDestino+"\\" + strNumbreOrder + "_" + m_iNumberJob + "\\" + strNumbreOrder + "_" + m_iNumberJob + "\\" + strNumbreOrder + "_" + m_iNumberJob + ".pdf";
				if (ONMessageProgress!=null)	ONMessageProgress("ProcesarImagenes  " + result );
				pdfDoc = null;
				


			}				
			catch(Exception exc)
			{
				if (ONErrorMessage!=null)		ONErrorMessage("ProcesarImagenes error " + exc.Message );
				m_exc						= exc;
				bResultado					= false;
			}
			return bResultado;
		}
		private void Imprimir(string strOrigen,string Impresora,int CantidadCopias)
		{
		}
		#endregion		
		
		#region Métodos
		
		/// <summary>
		/// Obtenemos lista de todas las imágenes
		/// </summary>
		/// <returns></returns>
		private String[] ObtenerListaPath()
		{
			String[]				aRetorno			= null;

			// Sized to the total copy count from ObtenerCampos, which is the same sum as the
			// copies iterated below.
			aRetorno			= new string[iCountFrame];
			string[]				aReturn				= null;
			int						iCopia				= 0;
			int						iCountPDFJob		= 0;
			// Añadimos las copias de imágenes simples
			for(int i	= 0; i<m_Frame.Count;i++)
			{
				aReturn			= (string[])m_Frame[i];
				iCopia			= Convert.ToInt32(aReturn[2]);

				for(int j	= 0; j<iCopia;j++)
				{
						// Each frame's path is repeated once per copy; frames A×2 and B×1 give [A,
						// A, B].
						aRetorno[iCountPDFJob]	= Path.Combine(this.m_pathOrigen, aReturn[1]);
						iCountPDFJob ++;
				}
			}
			return aRetorno;
		}
		#endregion

		#region Creación PDF
		/// <summary>
		/// Draws every layout page with its background, images and cut lines, then batches pages
		/// into sub-files and produces one final PDF. The result is true only if that final file
		/// was written.
		/// </summary>
		private bool MakePDF(fenvavik.PrintLayouts.Layout lay, PelbeRa.Configuracion.ProductPDF2 pDF2)
		{
			bool						bRetorno		= false;
			fenvavik.utils.Image.Sheet	m_sheetPDF		= new fenvavik.utils.Image.Sheet();
			fenvavik.utils.Image.QuadaLorRender		m_render		= new fenvavik.utils.Image.QuadaLorRender();
			fenvavik.utils.Image.QuadaLorRender.ImageToPaperAdjust		m_adjust		= QuadaLorRender.ImageToPaperAdjust.Mosaic;

			System.Drawing.Bitmap		bmpImagen		= null;
			PDFDocument					pdfDoc			= null;
			PDFPage						p				= null;

			int							iCountLastPDf	= 0;
			int							iTDPDF			= 0;
			string						strDir			= "";
			PDFDocument					pdfFinal		= null;
			string[]					multiFile		= null;
			LayoutPage					lp				= null;
			PDFBrush 					brush			= new PDFBrush(new PDFColor(0,0,0));
			System.Collections.ArrayList    lineCut   = null;
			fenvavik.PrintLayouts.LayoutPageControler cLPgControler	= new LayoutPageControler();

			try				
			{
				pdfDoc					= new PDFDocument();
				pdfDoc.PageLogicalUnit	= new PDFMMLogicalUnit();

				// The DPI is taken from the ProductPDF2 settings before rendering, so every image
				// is rendered at that resolution.
				m_sheet.Dpi				= m_pdf2.DPI;

				// Same folder naming as ProcesarImagenes, but rooted at RutaDestino.
				strDir	=	m_pdf2.RutaDestino+"\\"+strNumbreOrder+"_"+m_iNumberJob;
				Directory.CreateDirectory(strDir);
				
				foreach(LayoutPage page in lay.LayoutPages)
				{
					p					= pdfDoc.AddPage();
					p.Width				= page.LayoutPageWidth;
					p.Height			= page.LayoutPageHeight;
					p.Orientation		= PageOrientation.Automatic;

					// The page background is filled first with the named LayoutColor, so the
					// images and lines drawn later sit on top of it.
					brush				= new PDFBrush(new PDFColor(Color.FromName(page.LayoutColor)));

					p.Canvas.DrawRectangle2(null,brush,0,0,p.Width,p.Height,0);
					foreach(ImageRectangle imgRect in page.LayoutImageRectangles)
					{
						try
						{							
							// Rectangles with no image path are left empty and show the
							// background.
							if (imgRect.ImagePath!=null && imgRect.ImagePath!="")
							{
							bmpImagen				= m_render.BitmapRenderGdiPlus(imgRect.ImagePath,imgRect.ColorMargin,m_sheet,m_adjust, out m_sheetPDF);
							// The rectangle's own position and size are used, without keeping the
							// aspect ratio; compression level and type come from the settings.
							p.Canvas.DrawImage(bmpImagen,imgRect.CoordinateX ,imgRect.CoordinateY,imgRect.Width,imgRect.Height,0,KeepAspectRatio.None,pDF2.LevelCompresion,1,pDF2.TipoCompresion);
							bmpImagen.Dispose();
							bmpImagen = null;
							}
						}
						catch (Exception exc)
						{
							// One failing image aborts the whole PDF: pages not yet saved are not
							// written and no final file is made.
							if(ONErrorMessage != null)					ONErrorMessage("MakePDF al agragar imagen " + exc.Message + exc.StackTrace );
							return false;
						}
					}
					// Only guillotine-type lines are drawn on the page.
					lineCut = cLPgControler.GetLayoutLine(page,LayoutLine.TypeLayoutLine.Guillotine);
					this.CreateLineCut(p,lineCut);
					
					iPos ++;
					CalcularProgreso();
					
					iCountLastPDf ++;

					// A sub-file is written after Paginacion+1 pages; with Paginacion 10, each
					// sub-file holds 11 pages.
					if (iCountLastPDf > m_pdf2.Paginacion)
					{
						pdfDoc.SaveToFile(strDir+"\\sub"+iTDPDF+".pdf");																
						pdfDoc.Dispose();								
						pdfDoc	=	new PDFDocument();								
						pdfDoc.PageLogicalUnit	= new PDFMMLogicalUnit();
						iTDPDF ++;
						iCountLastPDf = 0;								
					}
				}
			    // Flushes the remaining pages, as in ProcesarImagenes.
			    if (iCountLastPDf>0)
				{
					pdfDoc.SaveToFile(strDir+"\\sub"+iTDPDF+".pdf");
					pdfDoc.Dispose();
					pdfDoc = null;
					iTDPDF ++;
				}
				m_render				= null;
				multiFile = new string[iTDPDF];

				for(int i	= 0; i<iTDPDF;i++)						
					multiFile[i] = strDir+"\\sub"+i+".pdf";	

				// Several sub-files are merged into one; a single sub-file is renamed, after
				// deleting any earlier final file with that name.
				if (multiFile.Length>1)
				{
					pdfFinal = 	O2S.Components.PDF4NET.PDFFile.PDFFile.MergeFiles(multiFile);																
					pdfFinal.SaveToFile(strDir+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf");
					for (int i =0;i<iTDPDF;i++)							
						File.Delete(multiFile[i]);						
					pdfFinal.Dispose();
					pdfFinal = null;
					multiFile = null;
					bRetorno = true;
				}
				else
				{					
					if(File.Exists(strDir+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf"))
						File.Delete(strDir+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf");
					File.Move(strDir+"\\sub0.pdf",strDir+"\\"+strNumbreOrder+"_"+m_iNumberJob+"Copia Final.pdf");
					bRetorno = true;
				}
				return bRetorno;
			}
			catch(Exception exc)
			{
				if(ONErrorMessage != null)					ONErrorMessage("MakePDF " + exc.Message + exc.StackTrace );
				return false;
			}
		}
		#endregion
		
		#region Obtener campos 
		/// <summary>
		/// Reads the order and the JobID row into fields and builds m_Frame. The result is true
		/// only if at least one Frame_Job row matches.
		/// </summary>
		private bool ObtenerCampos(int JobID)
		{
			bool					bResult		= false; 
			System.Collections.ArrayList    aRetorno	= null;
			DataRow[]				arrDataRow	= null;
			DataRow					dr			= null;
			int						iCopias		= 0;
			string					strAjuste	= "";

			System.Drawing.Color			clBorderColor = new System.Drawing.Color();
			try 
			{
				m_iJobid				= JobID;
				// Order data comes from the first OrderData row; a DBNull in these columns makes
				// the cast throw and ends with false.
				strNumbreOrder			= (String)m_dOrder.Rows[0]["DealerOrderNumber"];
				// Select returns an empty array when no Jobs row has this JobID, so indexing [0]
				// throws and the method returns false.
				m_iNumberJob			= int.Parse(m_dJobs.Select("JobID="+JobID)[0]["JobNumber"].ToString());
				m_pathOrigen			= (string)m_dOrder.Rows[0]["IOFPath"];
				FenvavikID				= m_dJobs.Select("JobID="+JobID)[0]["LocalProductCode"].ToString();

				// The job quantity is taken from the Jobs row selected by JobID.
				m_iJobQuantity			= Convert.ToInt32(m_dJobs.Select("JobID="+JobID)[0]["JobQuantity"]);
				m_sheet					= new fenvavik.utils.Image.Sheet();
				// BorderColor is stored as an ARGB integer.
				clBorderColor			= System.Drawing.Color.FromArgb(Convert.ToInt32(m_dJobs.Select("JobID="+JobID)[0]["BorderColor"]));
				m_sheet.BorderColor				= clBorderColor;
				m_sheet.BorderWidth				= Convert.ToInt32(m_dJobs.Select("JobID="+JobID)[0]["BorderWidth"]);
				m_sheet.PaperHeight				= Convert.ToDouble(m_dJobs.Select("JobID="+JobID)[0]["PrintHeight"]);
				m_sheet.PaperWidth				= Convert.ToDouble(m_dJobs.Select("JobID="+JobID)[0]["PrintWidth"]);
				
				// Imágenes que van en la impresión
				arrDataRow				= m_dFrameJob.Select("JobInternalID="+JobID);

				// DataTable.Select returns an empty array when nothing matches, so the Count check
				// below is what decides the result.
				if (arrDataRow!=null)
				{
					aRetorno			= new System.Collections.ArrayList();
					string[]			aReturn			= null;
					
					for(int i=0; i< arrDataRow.Length; i++)
					{
						// The picture is the one this job's own frame row names.
						dr				= arrDataRow[i];
						// Index layout read by ProcesarImagenes and ObtenerListaPath: 0 name, 1 ID
						// used as the file name, 2 copies, 3 adjust.
						aReturn			= new string[4];
						iCopias			= int.Parse(arrDataRow[i]["PrintsRequested"].ToString());
						strAjuste		= (String)arrDataRow[i]["ProductAdjust"];
						
						aReturn[0]		= (string)dr["ImageName"];
						aReturn[1]		= (string)dr["ImageID"];
						aReturn[2]		= iCopias.ToString();
						aReturn[3]		= strAjuste; 
						aRetorno.Add(aReturn);
						// Summed on top of the 0 set by Reset; rows with 2 and 3 prints give 5.
						iCountFrame		= iCountFrame + iCopias;
					}
				}
				// No matching frames leaves m_Frame null and the result false, which stops
				// ProcessJob before any output.
				if (aRetorno!=null && aRetorno.Count>0)
				{
					m_Frame				= aRetorno;
					bResult				= true;
				}
			}
			catch(Exception exc)
			{
				if (ONErrorMessage!=null)			ONErrorMessage("ObtenerCampos error " + exc.Message );
				bResult						= false;
				m_exc						= exc;
			}
			return bResult;
		}

		#endregion

		#region CreatePDFLine
		/// <summary>
		/// Draws the visible cut lines as dotted lines clipped to the page. It returns false only
		/// for a null list or an outer error; a failing line is skipped.
		/// </summary>
		private bool CreateLineCut(O2S.Components.PDF4NET.PDFPage pdfpage, System.Collections.ArrayList aListaCut) 
		{
			PDFPen pen						= new PDFPen();
			float XpointIni,YpointIni;
			float XpointEnd,YpointEnd;

			try 
			{
				if(aListaCut == null)		return false; 
				foreach(LayoutLine aLL in aListaCut)
				{
					// Errors are caught per line, so one bad line (for example an unreadable
					// value) does not stop the rest.
					try
					{
						// Gestion para impresión de la línea de corte
						if(aLL.LayoutLinePrint)
						{
							// The same pen is reused and reconfigured for each line.
							pen.Color					= new PDFColor(System.Drawing.Color.FromName(aLL.LayoutLineColor));
							pen.Width					= aLL.LayoutLineGrosor;
							pen.DashStyle 				= DashStyle.Dot; 
					
							XpointIni					= aLL.LayoutLineCoordinateX;
							YpointIni					= aLL.LayoutLineCoordinateY;
							XpointEnd					= aLL.LayoutLineCoordinateX2;
							YpointEnd					= aLL.LayoutLineCoordinateY2;

							// Each end is clamped into the page box; a line from (-5,10) to
							// (250,10) on a 210-wide page becomes (0,10) to (210,10).
							if (XpointIni < 0 ) XpointIni = 0;
							if (YpointIni <0 ) YpointIni = 0;
							if (YpointEnd < 0 ) YpointEnd = 0;
							if (XpointEnd < 0 ) XpointEnd = 0; 
							
							if (XpointIni>pdfpage.Width) XpointIni = pdfpage.Width;
							if (XpointEnd>pdfpage.Width) XpointEnd = pdfpage.Width;
							if (YpointIni>pdfpage.Height) YpointIni = pdfpage.Height;
							if (YpointEnd>pdfpage.Height) YpointEnd = pdfpage.Height;							
							
							pdfpage.Canvas.DrawLine(pen, XpointIni,YpointIni,XpointEnd,YpointEnd);
						}
					}
					catch(Exception)
					{
					}						
				}
				return true; 
			} 
			catch(Exception) 
			{ 
				return false; 
			} 			
		}
				#endregion
       
	 }
}
