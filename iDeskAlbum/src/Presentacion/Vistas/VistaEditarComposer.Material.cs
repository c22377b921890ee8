/*
 * Runs the composer view's material palette. Double-clicks in the texture, clipart and layout
 * lists apply the chosen item to the composition editor, and the combos switch which catalogue
 * folder a list shows. The manage-material button configures and shows the material navigator,
 * then rescans the catalogue folders on disk for unregistered files. Importing images, backgrounds
 * or cliparts goes through IDeskWaitForm: an Add method starts it with the file list as parameter
 * 0, and the matching Run method reads that list, stores results and calls Stop. Once Start
 * returns, the Add method reads ProcessResult and, on failure, ShowErrorToUser reads result lists
 * 0 and 1.
 */
namespace iDeskAlbum.Presentacion.Vistas
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;

	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;

	using Fenvavik.Aplicacion.Presentacion;
	using Fenvavik.ImageAlbum.Catalogacion;
	using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
	using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
	using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
	using Fenvavik.ImageAlbum.Catalogacion.Texturas;
	using Fenvavik.ImageAlbum.Composicion;
	using Fenvavik.ImageAlbum.Controles;
	using Fenvavik.ImageAlbum.Controles.EditorComposicion;
	using Fenvavik.ImageAlbum.Controles.ListaCliparts;
	using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
	using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
	using Fenvavik.ImageAlbum.Controles.ListaTexturas;
	using Fenvavik.Util.Catalogacion;
	using Fenvavik.Util.Imagenes;
	using fenvavik.CommonControls;
	using fenvavik.iDesk.MaterialNavigator;
	using iDeskAlbum.Idiomas;
	using iDeskAlbum.Operacion;

	public partial class VistaEditarComposer : VistaEditarComposerBase
	{
		/// <summary>
		/// Refits the whole composition to the new view size; any exception from ZoomTodo is
		/// swallowed so a resize never throws.
		/// </summary>
		private void VistaEditarComposer_SizeChanged(object sender, System.EventArgs e)
		{
			if (editorComposicion != null) {
				try {
					editorComposicion.ZoomTodo();
				} catch {
				}
			}
		}

		// Material	

		private void listaFondos_DobleClickTextura(object sender, ListaTexturasDobleClickTexturaEventArgs e)
		{
			// Nothing is selected, so there is no key to apply; otherwise the texture's catalogue
			// key becomes the paper background.
			if (!e.ExisteTexturaSeleccionada)
				return;
			//
			EstablecerTexturaFondoPapel(((ItemCatalogoMaterial)e.TexturaSeleccionada).Clave);
		}

		/// <summary>
		/// Adds the double-clicked clipart to the selected page; nothing happens if there is no
		/// selected page or the page's composition has EsModoAjusteSimultaneo set.
		/// </summary>
		private void listaCliparts_DobleClickClipart(object sender, ListaClipartsDobleClickClipartEventArgs e)
		{
			if (!e.ExisteClipartSeleccionada)
				return;
			// añadir clipart
			if (!editorComposicion.ExistePaginaSeleccionada)
				return;
			PaginaComposicionBase pagina = editorComposicion.ObtenerPaginaSeleccionada();
			if (!pagina.Composicion.EsModoAjusteSimultaneo){
				pagina.AgregarClipartDeUsuario(((ItemCatalogoMaterial)e.ClipartSeleccionada).Clave);		
				// Refit and repaint so the new clipart is visible at once.
				editorComposicion.ZoomAFotos();
				editorComposicion.Invalidate();				
			}
		}

		/// <summary>
		/// Applies the chosen template and then jumps to the first page by calling the
		/// PAGINA_PRIMERA handler directly with null sender and args.
		/// </summary>
		private void listaDiseños_DobleClickPlantilla(object sender, ListaPlantillasDobleClickPlantillaEventArgs e)
		{
			if (!e.ExistePlantillaSeleccionada)
				return;
			//
			editorComposicion.AplicarPlantilla(e.PlantillaSeleccionada);	
			PAGINA_PRIMERA(null, null);
		}

		/// <summary>
		/// A negative index means no item is chosen. The DataValue cast uses 'as', so a value that
		/// is not a clipart folder reaches MostrarCarpeta as null.
		/// </summary>
		private void comboCliparts_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(this.comboCliparts.SelectedIndex < 0)
				return;
			// mostrar la carpeta
			CarpetaCatalogoCliparts carpeta = this.comboCliparts.SelectedItem.DataValue as CarpetaCatalogoCliparts;
			listaCliparts.MostrarCarpeta(carpeta);
		}

		private void comboCliparts_SelectionChanged(object sender, System.EventArgs e)
		{
			listaCliparts.Focus();
		}

		private void comboDiseños_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		private void comboDiseños_SelectionChanged(object sender, System.EventArgs e)
		{
			listaDiseños.Focus();
		}

		/// <summary>
		/// Same as the clipart combo, but focus moves to the list here rather than in
		/// SelectionChanged.
		/// </summary>
		private void comboFondos_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(this.comboFondos.SelectedIndex < 0)
				return;
			// mostrar la carpeta
			CarpetaCatalogoTexturas carpeta = this.comboFondos.SelectedItem.DataValue as CarpetaCatalogoTexturas;
			listaFondos.MostrarCarpeta(carpeta);
			listaFondos.Focus();
		}

		/// <summary>
		/// True only when the palette has a tab keyed "Cliparts" and that tab is visible; a missing
		/// tab gives false. The two methods below do the same for "Fondos" and "Diseños".
		/// </summary>
		private bool CanAddCliparts()
		{
			if(tcPaletaMaterial.Tabs.Exists("Cliparts"))
			{
				UltraTab tabCliparts = tcPaletaMaterial.Tabs["Cliparts"];
				if(tabCliparts != null)
					return tabCliparts.Visible;
			}
			//
			return false;
		}

		private bool CanAddBackgrounds()
		{
			if(tcPaletaMaterial.Tabs.Exists("Fondos"))
			{
				UltraTab tabBkgs = tcPaletaMaterial.Tabs["Fondos"];
				if(tabBkgs != null)
					return tabBkgs.Visible;
			}
			//
			return false;
		}

		private bool CanAddLayouts()
		{
			if(tcPaletaMaterial.Tabs.Exists("Diseños"))
			{
				UltraTab tabLayouts = tcPaletaMaterial.Tabs["Diseños"];
				if(tabLayouts != null)
					return tabLayouts.Visible;
			}
			//
			return false;
		}

		void OnButtonManageMaterial_Click(object sender, System.EventArgs e)
		{
			// The controller is cast to ControladorIDeskComposer; any other controller type throws
			// InvalidCastException here.
			ControladorIDeskComposer cid = (ControladorIDeskComposer)ObtenerControlador();		
			fenvavik.iDesk.iDeskMaterialNavigatorController materialController = cid.ObtenerDeskController().MaterialNavigatorController;
			if (materialController == null)
				return;

			// Maps the active tab key to the navigator's material type; for "Diseños" or any other
			// key the navigator keeps its current type.
			if (this.tcPaletaMaterial.ActiveTab.Key == "Imagenes")
				materialController.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.Images;
			if (this.tcPaletaMaterial.ActiveTab.Key == "Cliparts")
				materialController.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.Cliparts;
			if (this.tcPaletaMaterial.ActiveTab.Key == "Fondos")
				materialController.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.Textures;

			// Each permission needs the matching palette tab to be visible and
			// canDonwloadMaterial; masks follow the clipart tab. The user-add flags also need
			// canUserAddCliparts or canUserAddBackgrounds, and images, user masks and user layouts
			// are always off.
			materialController.CanAddImages = false;
			materialController.CanAddCliparts = CanAddCliparts() && canDonwloadMaterial;
			materialController.CanAddMasks = CanAddCliparts() && canDonwloadMaterial;
			materialController.CanAddLayouts = CanAddLayouts() && canDonwloadMaterial;
			materialController.CanAddBackgrounds = CanAddBackgrounds() && canDonwloadMaterial;
			materialController.CanUserAddImages = false;
			materialController.CanUserAddCliparts = CanAddCliparts() && canUserAddCliparts && canDonwloadMaterial;
			materialController.CanUserAddMasks = false;
			materialController.CanUserAddLayouts = false;
			materialController.CanUserAddBackgrounds = CanAddBackgrounds() && canUserAddBackgrounds && canDonwloadMaterial;
			materialController.Show();

			// Registers files now on disk in the clipart, texture and mask folders but missing
			// from their catalogues, so the lists match the folders.
			ScanNewCliparts();
			ScanNewBackgrounds();
			ScanNewMasks();
		}

		/// <summary>
		/// Navigator events pass their path list straight to the matching import routine.
		/// </summary>
		void materialController_AddMyBackgrounds(object sender, AddMaterialEventArgs args)
		{
			AddBackgrounds(args.ImagesFilePaths);
		}

		void materialController_AddMyCliparts(object sender, AddMaterialEventArgs args)
		{
			AddCliparts(args.ImagesFilePaths);
		}

		void materialController_AddMyImages(object sender, AddMaterialEventArgs args)
		{
			AddImages(args.ImagesFilePaths);
		}

		/// <summary>
		/// Shows a wait cursor and runs RunAddImages under the wait form, with the file list as
		/// parameter 0; thumbnail spacing is then reset from EstiloPresentacion.
		/// </summary>
		void AddImages(System.Collections.ArrayList imagefiles)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				IDeskWaitForm.ShowTitle = true;
				IDeskWaitForm.ShowMessage = false;
				IDeskWaitForm.ShowCancelButton = false;

				IDeskWaitForm.Start(this, "Cargando material", new WaitProcess(RunAddImages), imagefiles);
				
				this.Cursor = Cursors.Default;
					
				listaFotos.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingImagenes.Width, EstiloPresentacion.MiniaturasSpacingImagenes.Height);

				// Not OK
				//
				if (!IDeskWaitForm.ProcessResult)
					return;
			} catch {
			}
		}

		/// <summary>
		/// Passes the whole list to the image catalogue in one AgregarArchivos call, so a single
		/// exception marks the entire import as failed. Stop sits in finally, so the wait form is
		/// always released.
		/// </summary>
		void RunAddImages()
		{
			bool processResult = true;
			try {
				// Chequeo OK... cargar
				//
				ArrayList filepaths = (ArrayList)IDeskWaitForm.GetParam(0);
				CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
				catalogoImagenes.AgregarArchivos((string[])filepaths.ToArray(typeof(string)));
			} catch {
				processResult = false;
			} finally {

				// OK
				//
				IDeskWaitForm.Stop(processResult);
			}
		}

		/// <summary>
		/// Runs RunAddBackgrounds under the wait form; on failure it reports oversized and
		/// unreadable files using the background size limits.
		/// </summary>
		void AddBackgrounds(System.Collections.ArrayList backgroundfiles)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				IDeskWaitForm.ShowTitle = true;
				IDeskWaitForm.ShowMessage = false;
				IDeskWaitForm.ShowCancelButton = false;

				IDeskWaitForm.Start(this, "Cargando material", new WaitProcess(RunAddBackgrounds), backgroundfiles);

				this.Cursor = Cursors.Default;
                                
				// Not OK
				//
				if (!IDeskWaitForm.ProcessResult)
				{
					ShowErrorToUser(BACKGROUND_MAX_WIDTH, BACKGROUND_MAX_HEIGHT);
					return;
				}
			} catch {
			}
		}

		/// <summary>
		/// Same flow as AddBackgrounds, but the wait form is owned by this.Formulario and the
		/// clipart size limits are reported.
		/// </summary>
		void AddCliparts(System.Collections.ArrayList clipartsfiles)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				IDeskWaitForm.ShowTitle = true;
				IDeskWaitForm.ShowMessage = false;
				IDeskWaitForm.ShowCancelButton = false;

				IDeskWaitForm.Start(this.Formulario, "Cargando material", new WaitProcess(RunAddCliparts), clipartsfiles);

				this.Cursor = Cursors.Default;

				// Not OK
				//
				if (!IDeskWaitForm.ProcessResult)
				{
					ShowErrorToUser(CLIPARTS_MAX_WIDTH, CLIPARTS_MAX_HEIGHT);
					return;
				}
			} catch {
			}
		}

		/// <summary>
		/// Imports each file into the carpetaMisFondos folder under the texture catalogue root,
		/// registering it as a texture. A failed file is recorded and the loop moves on to the next
		/// one. Each step updates the message, e.g. the third of ten files shows "3 / 10".
		/// </summary>
		void RunAddBackgrounds()
		{
			bool processResult = true;
			ArrayList exceptionFilePaths = new ArrayList();
			ArrayList notValidLargeFilePaths = new ArrayList();

			try {
				// Chequeo OK... cargar
				//
				ArrayList filepaths = (ArrayList)IDeskWaitForm.GetParam(0);
				for (int i = 0; i < filepaths.Count; i++)
				{
					string filepath = (string)filepaths[i];

					try {
						// Cancel is checked before each file, so files already imported stay in
						// the catalogue.
						if (IDeskWaitForm.Cancelled)
							break;
						IDeskWaitForm.Message = string.Format("{0} / {1}", (i + 1), filepaths.Count);
						System.Threading.Thread.Sleep(10);
						
						Modelo modelo = ObtenerModelo();							
						// The target folder is rebuilt for each file and created if it is absent.
						String backgroundpath = Path.Combine(modelo.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, carpetaMisFondos);
						if (!Directory.Exists(backgroundpath))
							Directory.CreateDirectory(backgroundpath);
						
						// The numbered name is picked before the image is opened; an oversized
						// image writes no file, so the next file can reuse that name.
						string savename = this.GetUniqueName(backgroundpath);
						string savepath = System.IO.Path.Combine(backgroundpath, savename); 

						// The using block disposes the bitmap, releasing the source file, even
						// when the size check fails.
						using (Bitmap image = new Bitmap(filepath)) {
							// Both limits are strict: an image exactly BACKGROUND_MAX_WIDTH wide
							// is rejected.
							if (image.Width < BACKGROUND_MAX_WIDTH && image.Height < BACKGROUND_MAX_HEIGHT) {
								UtilesImagenes.AlmacenarPng(image, savepath);

								// Almacenar en CatalogoTexturas Mis Fondos
								//

								CarpetaCatalogoTexturas carpeta = (CarpetaCatalogoTexturas)modelo.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta(carpetaMisFondos);		
								// The catalogue key is the relative path "folder\name", the same
								// form the ScanNew methods look up, so a later scan will not add
								// the file twice.
								ArchivoCatalogo archivo = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, carpetaMisFondos + @"\" + savename);		
								modelo.CatalogoTexturas.AgregarArchivo(archivo);
							} 
							else 
							{
								// Too large: the whole run is marked failed, but the remaining
								// files are still processed.
								processResult = false;
								notValidLargeFilePaths.Add(filepath);
							}
						}

						System.Threading.Thread.Sleep(10);
					} catch {
						// Any load, save or register error for this file lands here; the path goes
						// to the list shown as not loaded.
						processResult = false;
						exceptionFilePaths.Add(filepath);
					}
				}
			} catch {
				processResult = false;
			} finally {
				// Results must be stored before Stop: index 0 holds files that threw and index 1
				// holds oversized files, matching ShowErrorToUser.
				IDeskWaitForm.SetResults(exceptionFilePaths, notValidLargeFilePaths);
				// OK
				//
				IDeskWaitForm.Stop(processResult);
			}
		}

		/// <summary>
		/// Mirrors RunAddBackgrounds for the clipart catalogue, using carpetaMisCliparts and the
		/// CLIPARTS size limits.
		/// </summary>
		void RunAddCliparts()
		{
			ArrayList exceptionFilePaths = new ArrayList();
			ArrayList notValidLargeFilePaths = new ArrayList();

			bool processResult = true;

			try {
				// Chequeo OK... cargar
				//
				ArrayList filepaths = (ArrayList)IDeskWaitForm.GetParam(0);
				for (int i = 0; i < filepaths.Count; i++)
				{
					string filepath = (string)filepaths[i];

					try {
						if (IDeskWaitForm.Cancelled)
							break;						
						IDeskWaitForm.Message = string.Format("{0} / {1}", (i + 1), filepaths.Count);
						System.Threading.Thread.Sleep(10);
						Modelo modelo = ObtenerModelo();							
						String cliparts = Path.Combine(modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, carpetaMisCliparts);													
						if (!Directory.Exists(cliparts))
							Directory.CreateDirectory(cliparts);
						
						string savename = this.GetUniqueName(cliparts);
						string savepath = System.IO.Path.Combine(cliparts, savename); 

						using (Bitmap image = new Bitmap(filepath)) {
							if (image.Width < CLIPARTS_MAX_WIDTH && image.Height < CLIPARTS_MAX_HEIGHT) {
								UtilesImagenes.AlmacenarPng(image, savepath);

								// Almacenar en CatalogoCliparts Mis Cliparts
								//

								CarpetaCatalogoCliparts carpeta = (CarpetaCatalogoCliparts)modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta(carpetaMisCliparts);		
								ArchivoCatalogo archivo = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpeta.CarpetaCatalogo, carpetaMisCliparts + @"\" + savename);		
								modelo.CatalogoCliparts.AgregarArchivo(archivo);
							}
							else 
							{
								processResult = false;
								notValidLargeFilePaths.Add(filepath);
							}
						}

						System.Threading.Thread.Sleep(10);
					} catch {
						processResult = false;
						exceptionFilePaths.Add(filepath);
					}
				}
			} catch {
				processResult = false;
			} finally {
				IDeskWaitForm.SetResults(exceptionFilePaths, notValidLargeFilePaths);
				//
				IDeskWaitForm.Stop(processResult);
			}
		}

		void ScanNewCliparts()
		{
			// The shown folder is saved and the list cleared while the catalogue changes; it is
			// restored only if a root path is found.
			CarpetaCatalogoCliparts carpetaSeleccionada = this.listaCliparts.CarpetaSeleccionada;
			this.listaCliparts.MostrarCarpeta(null);
			Modelo modelo = ObtenerModelo();
			string catalogueRootPath = "";
			// Any missing model, catalogue or root folder, or an exception while reading it,
			// leaves the path empty and skips the scan.
			try {
				if (modelo != null && modelo.CatalogoCliparts != null && modelo.CatalogoCliparts.CarpetaRaiz != null)
					catalogueRootPath = modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
			} catch {
			}
			if (catalogueRootPath != "") {
				string[] carpetas = Directory.GetDirectories(catalogueRootPath);
				foreach (string carpeta in carpetas){
					string[] files = Directory.GetFiles(carpeta);				
					// A subfolder is skipped when its file count equals the total count of volume
					// 0, e.g. 5 files on disk and 5 registered across all folders.
					if (files.Length != modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).Cuenta){
						string carpetaNombre = Path.GetFileName(carpeta);					
						foreach (string file in files){
							// Builds the relative key "folder\file" used when files are
							// registered, so files already in the catalogue are found and skipped.
							string compoundFile = carpetaNombre + @"\" + Path.GetFileName(file);
							ArchivoCatalogo archivoExistente = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(compoundFile);
							if (archivoExistente == null){								
								// Files in a subfolder with no matching catalogue folder are
								// ignored.
								CarpetaCatalogoCliparts _carpeta = (CarpetaCatalogoCliparts)modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta(carpetaNombre);									
								if (_carpeta != null){
                                    ArchivoCatalogo archivo = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(_carpeta.CarpetaCatalogo, compoundFile);		
									modelo.CatalogoCliparts.AgregarArchivo(archivo);
								}
							}
						}
					}
				}								
				if (carpetaSeleccionada != null)
					this.listaCliparts.MostrarCarpeta(carpetaSeleccionada);
			}
		}

		/// <summary>
		/// Same scan as ScanNewCliparts, applied to the texture catalogue and the backgrounds list.
		/// </summary>
		void ScanNewBackgrounds()
		{
			CarpetaCatalogoTexturas carpetaSeleccionada = this.listaFondos.CarpetaSeleccionada;
			this.listaFondos.MostrarCarpeta(null);
			Modelo modelo = ObtenerModelo();
			string catalogueRootPath = "";
			try {
				if (modelo != null && modelo.CatalogoTexturas != null && modelo.CatalogoTexturas.CarpetaRaiz != null)
					catalogueRootPath = modelo.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
			} catch {
			}
			if (catalogueRootPath != "") {
				string[] carpetas = Directory.GetDirectories(catalogueRootPath);
				foreach (string carpeta in carpetas){
					string[] files = Directory.GetFiles(carpeta);				
					if (files.Length != modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).Cuenta){
						string carpetaNombre = Path.GetFileName(carpeta);					
						foreach (string file in files){
							string compoundFile = carpetaNombre + @"\" + Path.GetFileName(file);
							ArchivoCatalogo archivoExistente = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(compoundFile);
							if (archivoExistente == null){								
								CarpetaCatalogoTexturas _carpeta = modelo.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta(carpetaNombre);									
								if (_carpeta != null){
									ArchivoCatalogo archivo = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(_carpeta.CarpetaCatalogo, compoundFile);		
									modelo.CatalogoTexturas.AgregarArchivo(archivo);
								}
							}
						}
					}
				}				
				
				if (carpetaSeleccionada != null)
					this.listaFondos.MostrarCarpeta(carpetaSeleccionada);
			}
		}

		/// <summary>
		/// Same scan for the mask catalogue; no list shows masks here, so there is no folder to
		/// save or restore.
		/// </summary>
		void ScanNewMasks()
		{
			Modelo modelo = ObtenerModelo();
			string catalogueRootPath = "";
			try {
				if (modelo != null && modelo.CatalogoMascaras != null && modelo.CatalogoMascaras.CarpetaRaiz != null)
					catalogueRootPath = modelo.CatalogoMascaras.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
			} catch {
			}
			if (catalogueRootPath != "") {
				string[] carpetas = Directory.GetDirectories(catalogueRootPath);
				foreach (string carpeta in carpetas){
					string[] files = Directory.GetFiles(carpeta);				
					if (files.Length != modelo.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).Cuenta){
						string carpetaNombre = Path.GetFileName(carpeta);					
						foreach (string file in files){
							string compoundFile = carpetaNombre + @"\" + Path.GetFileName(file);
							ArchivoCatalogo archivoExistente = modelo.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(compoundFile);
							if (archivoExistente == null){								
								CarpetaCatalogoMascaras _carpeta = modelo.CatalogoMascaras.CarpetaRaiz.BuscarCarpeta(carpetaNombre);									
								if (_carpeta != null){
									ArchivoCatalogo archivo = modelo.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(_carpeta.CarpetaCatalogo, compoundFile);		
									modelo.CatalogoMascaras.AgregarArchivo(archivo);
								}
							}
						}
					}
				}				
			}
		}

		/// <summary>
		/// Shows up to two dialogs, oversized files first and then files that failed to load; a
		/// null or empty list shows nothing. Each lists at most 15 quoted names, e.g. 20 oversized
		/// files give a header with 20, fifteen names joined by ", " and then " ...".
		/// </summary>
		void ShowErrorToUser(int maxWidth, int maxHeight)
		{
			ArrayList exceptionFilePaths = (ArrayList)IDeskWaitForm.GetResults(0);
			ArrayList notValidLargeFilePaths = (ArrayList)IDeskWaitForm.GetResults(1);

			if (notValidLargeFilePaths != null && notValidLargeFilePaths.Count > 0) {
				using (iDeskAlbum.Presentacion.Dialogos.DlgMensaje dialog = new iDeskAlbum.Presentacion.Dialogos.DlgMensaje()) {
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.AppendFormat("{0} imágenes exceden el tamaño máximo permitido {1}x{2} pixels.\r\n", notValidLargeFilePaths.Count, maxWidth, maxHeight);
					for (int i = 0; i < notValidLargeFilePaths.Count; i++){
						if (i == 15){
							sb.Append(" ...");
							break;
						}
						sb.Append("\"");								
						sb.Append(System.IO.Path.GetFileName((string)notValidLargeFilePaths[i]));
						sb.Append("\"");
						if (i < notValidLargeFilePaths.Count - 1)
							sb.Append(", ");
					}
					dialog.Mostrar((iDeskAlbum.Presentacion.Formularios.Formulario)this.Formulario, sb.ToString(), LiteralesAplicacion.BotonAceptar);
				}
			}

			if (exceptionFilePaths != null && exceptionFilePaths.Count > 0) {
				using (var dialog = new iDeskAlbum.Presentacion.Dialogos.DlgMensaje()) {
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.AppendFormat("{0} imágenes no se han podido cargar.\r\n", exceptionFilePaths.Count);
					for (int i = 0; i < exceptionFilePaths.Count; i++){
						if (i == 15){
							sb.Append(" ...");
							break;
						}
						sb.Append("\"");
						sb.Append(System.IO.Path.GetFileName((string)exceptionFilePaths[i]));
						sb.Append("\"");
						if (i < exceptionFilePaths.Count - 1)
							sb.Append(", ");
					}
					dialog.Mostrar((iDeskAlbum.Presentacion.Formularios.Formulario)this.Formulario, sb.ToString(), LiteralesAplicacion.BotonAceptar);
				}
			}
		}

		/// <summary>
		/// Picks the first free "N.png" in the folder, starting at one more than the number of PNG
		/// files there. With 1.png and 3.png present, the count is 2, so 3.png is tried, found
		/// taken, and 4.png is returned.
		/// </summary>
		private string GetUniqueName(string carpeta) {
			string[] files = Directory.GetFiles(carpeta, "*.png");
			int count = files.Length + 1;
			string savename = count.ToString() + ".png";
			string savepath = System.IO.Path.Combine(carpeta, savename); 
			while (File.Exists(savepath)) {
				count++;
				savename = count.ToString() + ".png";
				savepath = System.IO.Path.Combine(carpeta, savename); 
			}
			return savename;
		}

		/// <summary>
		/// Collapsing the right panel changes the editor's space, so the composition is refitted
		/// the same way as on resize.
		/// </summary>
		private void splitRightPanel_ClickCollapse(object sender, System.EventArgs e)
		{
			if (editorComposicion != null) {
				try {
					editorComposicion.ZoomTodo();
				} catch {
				}
			}
		}

		/// <summary>
		/// Only the active tab is wide (115) and captioned; every other tab shrinks to 48 with no
		/// text, so it shows no caption.
		/// </summary>
		private void tcPaletaMaterial_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			foreach(UltraTab tab in this.tcPaletaMaterial.Tabs)
			{
				if (tab.Active) {
					tab.FixedWidth = 115;
					tab.Text = GetTabText(tab);
				} else { 
					tab.FixedWidth = 48;
					tab.Text = "";
				}
			}
		}

		/// <summary>
		/// Maps known tab keys to localized captions; an unknown key is returned as its own
		/// caption.
		/// </summary>
		private string GetTabText(UltraTab tab)
		{
			switch (tab.Key)
			{
				case "Imagenes":
					return LiteralesAplicacion.Material_Imagenes;
				case "Cliparts":
					return LiteralesAplicacion.Material_Cliparts;
				case "Diseños":
					return LiteralesAplicacion.Material_Layouts;
				case "Fondos":
					return LiteralesAplicacion.Material_Texturas;
			}
			return tab.Key;
		}

		/// <summary>
		/// Thumbnail size follows the track bar value; everything is invalidated so existing
		/// thumbnails are redrawn at the new size.
		/// </summary>
		private void trackSize_ValueChanged(object sender, decimal value)
		{
			listaFotos.ActualizarTamañoMiniaturas(trackImageSize.Value);
			listaFotos.InvalidarTodo();
		}

		/// <summary>
		/// Steps the size up by LargeChange, clamped to the track bar range. For example, Value 50,
		/// LargeChange 20 and Maximum 60 give 70, which is set to 60.
		/// </summary>
		private void pbZoomMas_Click(object sender, System.EventArgs e)
		{
			int value = trackImageSize.Value + trackImageSize.LargeChange;
			if (value <= trackImageSize.Minimum)
			{
				trackImageSize.Value = trackImageSize.Minimum;
				return;
			}
			//
			if (value >= trackImageSize.Maximum)
			{
				trackImageSize.Value = trackImageSize.Maximum;
				return;
			}
			//
			trackImageSize.Value = value;
		}

		/// <summary>
		/// Same clamping as pbZoomMas_Click, but steps down; with Value 10, LargeChange 20 and
		/// Minimum 0 the result is 0.
		/// </summary>
		private void pbZoomMenos_Click(object sender, System.EventArgs e)
		{
			int value = trackImageSize.Value - trackImageSize.LargeChange;
			if (value <= trackImageSize.Minimum)
			{
				trackImageSize.Value = trackImageSize.Minimum;
				return;
			}
			//
			if (value >= trackImageSize.Maximum)
			{
				trackImageSize.Value = trackImageSize.Maximum;
				return;
			}
			//
			trackImageSize.Value = value;
		}

		/// <summary>
		/// Layout-size counterpart of pbZoomMenos_Click on trackLayoutSize, with the same clamping
		/// to Minimum and Maximum.
		/// </summary>
		private void pbZoomLayoutMenos_Click(object sender, EventArgs e)
		{
			int value = trackLayoutSize.Value - trackLayoutSize.LargeChange;
			if (value <= trackLayoutSize.Minimum) {
				trackLayoutSize.Value = trackLayoutSize.Minimum;
				return;
			}
			if (value >= trackLayoutSize.Maximum)
			{
				trackLayoutSize.Value = trackLayoutSize.Maximum;
				return;
			}
			trackLayoutSize.Value = value;
		}

		/// <summary>
		/// Layout-size counterpart of pbZoomMas_Click on trackLayoutSize.
		/// </summary>
		private void pbZoomLayoutMas_Click(object sender, EventArgs e)
		{
			int value = trackLayoutSize.Value + trackLayoutSize.LargeChange;
			if (value <= trackLayoutSize.Minimum)
			{
				trackLayoutSize.Value = trackLayoutSize.Minimum;
				return;
			}
			if (value >= trackLayoutSize.Maximum)
			{
				trackLayoutSize.Value = trackLayoutSize.Maximum;
				return;
			}
			trackLayoutSize.Value = value;
		}

		/// <summary>
		/// Resizes the layout thumbnails to the track bar value and repaints them all.
		/// </summary>
		private void trackSizeLayout_ValueChanged(object sender, decimal value)
		{
			listaDiseños.ActualizarTamañoMiniaturas(trackLayoutSize.Value);
			listaDiseños.InvalidarTodo();
		}
	}
}
