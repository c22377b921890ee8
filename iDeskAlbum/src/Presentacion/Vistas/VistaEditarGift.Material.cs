/*
 * Handles the material palette of the gift editor view: tab switching, clipart and template
 * double-clicks, combo selections, the material manager button, and the thumbnail size sliders and
 * buttons. The manager button configures the material navigator controller from the visible tabs
 * and the download flags, and shows it. It then rescans the clipart, background and mask folders
 * on disk, adding to each catalogue any uncatalogued file that sits in a subfolder the catalogue
 * already knows. Adding images and cliparts goes through IDeskWaitForm. Each Add method starts the
 * wait form with a worker and the file list. The worker reads the list back with GetParam(0),
 * reports any collected file lists through SetResults, and always ends with Stop. The caller then
 * checks ProcessResult. User cliparts are saved as numbered PNG files in their own subfolder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Catalogacion;

using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;


using Fenvavik.ImageAlbum.Composicion;

using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Fenvavik.ImageAlbum.Controles.ListaCliparts;

using iDeskAlbum.Presentacion.Formularios;
using iDeskAlbum.Presentacion.Dialogos;
using iDeskAlbum.Operacion;

using iDeskAlbum.Idiomas;
using Fenvavik.IOF;
using Fenvavik.ImageAlbum.Productos;



using fenvavik;

namespace iDeskAlbum.Presentacion.Vistas
{
    /// <summary>
    /// Resumen de descripción de VistaEditarGift.
    /// </summary>
    public partial class VistaEditarGift : VistaEditarComposerBase
    {
        #region Eventos dispartados por los botones

        /// <summary>
        /// Only the active tab is widened to 115 and given its label. Every other tab shrinks to 48
        /// with empty text, so only the current tab shows a name.
        /// </summary>
        private void tcPaletaMaterial_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            foreach (UltraTab tab in tcPaletaMaterial.Tabs)
            {
                if (tab.Active)
                {
                    tab.FixedWidth = 115;
                    tab.Text = GetTabText(tab); 
                }
                else
                {
                    tab.FixedWidth = 48;
                    tab.Text = "";
                }
            }
        }

        #endregion

        #region Eventos de la vista

        #region Eventos de cliparts

        private void listaCliparts_DobleClickClipart(object sender, ListaClipartsDobleClickClipartEventArgs e)
        {
            // Ignored when no clipart is selected, when no page is selected, or when the page's
            // composition is in simultaneous adjust mode.
            if (!e.ExisteClipartSeleccionada) 
            {
                return;
            }
            if (!editorComposicion.ExistePaginaSeleccionada) 
            {
                return;
            }
            
            PaginaComposicionBase pagina = editorComposicion.ObtenerPaginaSeleccionada();

            if (pagina.Composicion.EsModoAjusteSimultaneo) 
            {
                return;
            }

            // The clipart is added by its catalogue key. The editor then zooms to the photos and
            // repaints.
            pagina.AgregarClipartDeUsuario(((ItemCatalogoMaterial)e.ClipartSeleccionada).Clave);
            editorComposicion.ZoomAFotos();
            editorComposicion.Invalidate();
        }

        #endregion Eventos de cliparts

        #region Eventos de plantillas

        private void listaDiseños_DobleClickPlantilla(object sender, ListaPlantillasDobleClickPlantillaEventArgs e)
        {
            if (!e.ExistePlantillaSeleccionada) 
            {
                return;
            }
            // After applying the template, the view moves to the first page by calling the
            // PAGINA_PRIMERA handler with null arguments.
            editorComposicion.AplicarPlantilla(e.PlantillaSeleccionada);
            this.PAGINA_PRIMERA(null, null);
        }

        #endregion Eventos de plantillas

        #region Eventos de comboCliparts

        private void comboCliparts_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A negative index means nothing is selected. Otherwise the item's DataValue is cast
            // with as, so a value that is not a clipart folder reaches MostrarCarpeta as null.
            if (this.comboCliparts.SelectedIndex < 0)
            {
                return;
            }
            CarpetaCatalogoCliparts carpeta = comboCliparts.SelectedItem.DataValue as CarpetaCatalogoCliparts;
            this.listaCliparts.MostrarCarpeta(carpeta);	
        }

        private void comboCliparts_SelectionChanged(object sender, EventArgs e)
        {
            this.listaCliparts.Focus();
        }

        #endregion Eventos de comboCliparts

        #region Eventos de comboDiseños

        private void comboDiseños_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void comboDiseños_SelectionChanged(object sender, EventArgs e)
        {
            this.listaCliparts.Focus();
        }

        #endregion Eventos de comboDiseños

        #endregion

        #region Métodos

        #region Métodos públicos

        #region Inicializacion Vista

        /// <summary>
        /// Each CanAdd helper returns true only if the palette has a tab with that key and the tab
        /// is visible; a missing tab counts as false. The manager button combines these results
        /// with the download flags.
        /// </summary>
        private bool CanAddCliparts()
        {
            if (this.tcPaletaMaterial.Tabs.Exists("Cliparts"))
            {
                UltraTab tab = this.tcPaletaMaterial.Tabs["Cliparts"];
                if (tab != null)
                {
                    return tab.Visible;
                }
            }
            return false;
        }

        private bool CanAddBackgrounds()
        {
            if (this.tcPaletaMaterial.Tabs.Exists("Fondos"))
            {
                UltraTab tab = this.tcPaletaMaterial.Tabs["Fondos"];
                if (tab != null)
                {
                    return tab.Visible;
                }
            }
            return false;
        }

        private bool CanAddLayouts()
        {
            if (tcPaletaMaterial.Tabs.Exists("Diseños"))
            {
                UltraTab tab = tcPaletaMaterial.Tabs["Diseños"];
                if (tab != null)
                {
                    return tab.Visible;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the localised label for the four known tab keys; any other key is shown as it
        /// is.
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
                default:
                    return tab.Key;
            }
        }

        private void OnButtonManageMaterial_Click(object sender, EventArgs e)
        {
            // The navigator controller is reached through the view's controller cast to
            // ControladorIDeskGift. If the navigator controller is null, the button does nothing.
            fenvavik.iDesk.iDeskMaterialNavigatorController controller = ((ControladorIDeskGift)ObtenerControlador()).ObtenerDeskController().MaterialNavigatorController;
            if (controller != null)
            {
                // Opens the navigator on the active tab's material type. For Diseños or any other
                // key, CurrentUIMaterialType keeps its previous value.
                if (tcPaletaMaterial.ActiveTab.Key == "Imagenes")
                {
                    controller.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.UiMtypeImages;
                }
                if (tcPaletaMaterial.ActiveTab.Key == "Cliparts")
                {
                    controller.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.UiMtypeCliparts;
                }
                if (tcPaletaMaterial.ActiveTab.Key == "Fondos")
                {
                    controller.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.UiMtypeBackgrounds;
                }

                // Images and masks can never be added from here. Cliparts, layouts and backgrounds
                // need both a visible tab and canDonwloadMaterial, and user cliparts additionally
                // need canUserAddCliparts. For example, a visible Cliparts tab with downloads
                // allowed but canUserAddCliparts false lets the user download cliparts but not add
                // their own.
                controller.CanAddImages = false;
                controller.CanAddCliparts = CanAddCliparts() && canDonwloadMaterial;
                controller.CanAddMasks = false;
                controller.CanAddLayouts = CanAddLayouts() && canDonwloadMaterial;
                controller.CanAddBackgrounds = CanAddBackgrounds() && canDonwloadMaterial;
                controller.CanUserAddImages = false;
                controller.CanUserAddCliparts = CanAddCliparts() && canUserAddCliparts && canDonwloadMaterial;
                controller.CanUserAddMasks = false;
                controller.CanUserAddLayouts = false;
                controller.CanUserAddBackgrounds = false;

                controller.Show();

                // The three rescans follow Show, so the catalogues pick up files present on disk
                // at that point.
                ScanNewCliparts();
                ScanNewBackgrounds();
                ScanNewMasks();
            }
        }

        /// <summary>
        /// Empties the clipart list before the catalogue can change. It shows the previous folder
        /// again afterwards, but only when a root path was found.
        /// </summary>
        private void ScanNewCliparts()
        {
            CarpetaCatalogoCliparts lastCfolder = this.listaCliparts.CarpetaSeleccionada;
            this.listaCliparts.MostrarCarpeta(null);

            Modelo model = ObtenerModelo();
            string rootFolderPath = "";

            try
            {
                // Any exception while resolving the root path is swallowed and leaves the path
                // empty, which skips the whole scan.
                if (model != null && model.CatalogoCliparts != null && model.CatalogoCliparts.CarpetaRaiz != null)
                {
                    rootFolderPath = model.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
                }
            }
            catch
            {
            }

            if (rootFolderPath != "")
            {
                string[] folders = Directory.GetDirectories(rootFolderPath);
                foreach (string folder in folders)
                {
                    string[] folderPhysicalFiles = Directory.GetFiles(folder);
                    // A subfolder is scanned only when its file count differs from the entry count
                    // of catalogue volume 0. For example, 12 files on disk against 12 entries
                    // skips the folder.
                    if (folderPhysicalFiles.Length != model.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
                    {
                        string folderName = Path.GetFileName(folder);
                        foreach(string pFile in folderPhysicalFiles)
                        {
                            // Catalogue names are relative to the root, written as folder name,
                            // backslash, file name, for example Flores\rosa.png.
                            string filename = folderName + "\\" + Path.GetFileName(pFile);
                            ArchivoCatalogo cataFile = model.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(filename);
                            if (cataFile == null)
                            {
                                // A missing file is added only if its subfolder already exists in
                                // the catalogue. It is added first to volume 0 and then to the
                                // clipart catalogue; files in unknown subfolders are skipped.
                                CarpetaCatalogoCliparts cataFolder = model.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta(folderName);
                                if (cataFolder != null)
                                {
                                    ArchivoCatalogo cataNewFile = model.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(cataFolder.CarpetaCatalogo, filename);
                                    model.CatalogoCliparts.AgregarArchivo(cataNewFile);
                                }   
                            }
                        }
                    }
                }
                
                if (lastCfolder != null)
                {
                    this.listaCliparts.MostrarCarpeta(lastCfolder);
                }
            }
        }

        /// <summary>
        /// Same scan as ScanNewCliparts, applied to the texture catalogue, without clearing or
        /// restoring any list.
        /// </summary>
        private void ScanNewBackgrounds()
        {
            Modelo model = ObtenerModelo();
            string rootFolderPath = "";

            try
            {
                if (model != null && model.CatalogoTexturas != null && model.CatalogoTexturas.CarpetaRaiz != null)
                {
                    rootFolderPath = model.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
                }
            }
            catch
            {
            }

            if (rootFolderPath != "")
            {
                string[] folders = Directory.GetDirectories(rootFolderPath);
                foreach (string folder in folders)
                {
                    string[] folderPhysicalFiles = Directory.GetFiles(folder);
                    if (folderPhysicalFiles.Length != model.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
                    {
                        string folderName = Path.GetFileName(folder);
                        foreach (string pFile in folderPhysicalFiles)
                        {
                            string filename = folderName + "\\" + Path.GetFileName(pFile);
                            ArchivoCatalogo cataFile = model.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(filename);
                            if (cataFile == null)
                            {
                                CarpetaCatalogoTexturas cataFolder = model.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta(folderName);
                                if (cataFolder != null)
                                {
                                    ArchivoCatalogo cataNewFile = model.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(cataFolder.CarpetaCatalogo, filename);
                                    model.CatalogoTexturas.AgregarArchivo(cataNewFile);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scan, applied to the mask catalogue.
        /// </summary>
        private void ScanNewMasks()
        {
            Modelo model = ObtenerModelo();
            string rootFolderPath = "";

            try
            {
                if (model != null && model.CatalogoMascaras != null && model.CatalogoMascaras.CarpetaRaiz != null)
                {
                    rootFolderPath = model.CatalogoMascaras.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
                }
            }
            catch
            {
            }

            if (rootFolderPath != "")
            {
                string[] folders = Directory.GetDirectories(rootFolderPath);
                foreach (string folder in folders)
                {
                    string[] folderPhysicalFiles = Directory.GetFiles(folder);
                    if (folderPhysicalFiles.Length != model.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
                    {
                        string folderName = Path.GetFileName(folder);
                        foreach (string pFile in folderPhysicalFiles)
                        {
                            string filename = folderName + "\\" + Path.GetFileName(pFile);
                            ArchivoCatalogo cataFile = model.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(filename);
                            if (cataFile == null)
                            {
                                CarpetaCatalogoMascaras cataFolder = model.CatalogoMascaras.CarpetaRaiz.BuscarCarpeta(folderName);
                                if (cataFolder != null)
                                {
                                    ArchivoCatalogo cataNewFile = model.CatalogoMascaras.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(cataFolder.CarpetaCatalogo, filename);
                                    model.CatalogoMascaras.AgregarArchivo(cataNewFile);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void materialController_AddMyBackgrounds(object sender, fenvavik.iDesk.MaterialNavigator.AddMaterialEventArgs args)
        {
        }

        /// <summary>
        /// Forwards the file paths chosen in the navigator to AddCliparts; the image event below
        /// does the same through AddImages.
        /// </summary>
        private void materialController_AddMyCliparts(object sender, fenvavik.iDesk.MaterialNavigator.AddMaterialEventArgs args)
        {
            AddCliparts(args.ImagesFilePaths);
        }

        private void materialController_AddMyImages(object sender, fenvavik.iDesk.MaterialNavigator.AddMaterialEventArgs args)
        {
            AddImages(args.ImagesFilePaths);
        }

        /// <summary>
        /// Runs RunAddImages under the wait form with the file list as its first parameter. It then
        /// restores the cursor and resets the photo list's thumbnail spacing. Exceptions are
        /// swallowed.
        /// </summary>
        private void AddImages(ArrayList imagefiles)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                fenvavik.CommonControls.IDeskWaitForm.ShowTitle = true;
                fenvavik.CommonControls.IDeskWaitForm.ShowMessage = false;
                fenvavik.CommonControls.IDeskWaitForm.ShowCancelButton = false;
                fenvavik.CommonControls.IDeskWaitForm.Start(this, "Cargando material", 
                    new fenvavik.CommonControls.WaitProcess(RunAddImages), imagefiles);
                
                this.Cursor = Cursors.Default;
                listaFotos.SetItemsSpacing(EstiloPresentacion.MiniaturasSpacingImagenes.Width, EstiloPresentacion.MiniaturasSpacingImagenes.Height);

                if (fenvavik.CommonControls.IDeskWaitForm.ProcessResult == false)
                {
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Worker for AddImages. It adds all files to the image catalogue in one call and reports
        /// success or failure through Stop in the finally block, so the wait form is stopped even
        /// after an error.
        /// </summary>
        private void RunAddImages()
        {
            bool retrCode = true;
            
            ArrayList failedFiles = new ArrayList();
            ArrayList largeFiles = new ArrayList();

            try
            {
                ArrayList archivos = (ArrayList)fenvavik.CommonControls.IDeskWaitForm.GetParam(0);
                CatalogoImagenes catalogoImagenes = ObtenerCatalogoImagenes();
                catalogoImagenes.AgregarArchivos((string[])archivos.ToArray(typeof(string)));
            }
            catch
            {
                retrCode = false;
            }
            finally
            {
                fenvavik.CommonControls.IDeskWaitForm.Stop(retrCode);
            }
        }

        /// <summary>
        /// Starts RunAddCliparts under a wait form owned by the view's Formulario. A false
        /// ProcessResult shows the failed and oversized files the worker collected.
        /// </summary>
        private void AddCliparts(ArrayList clipartsfiles)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                fenvavik.CommonControls.IDeskWaitForm.ShowTitle = true;
                fenvavik.CommonControls.IDeskWaitForm.ShowMessage = false;
                fenvavik.CommonControls.IDeskWaitForm.ShowCancelButton = false;
                fenvavik.CommonControls.IDeskWaitForm.Start(this.Formulario, "Cargando material", new fenvavik.CommonControls.WaitProcess(RunAddCliparts), clipartsfiles);

                this.Cursor = Cursors.Default;
                if (fenvavik.CommonControls.IDeskWaitForm.ProcessResult == false)
                {
                    ShowErrorToUser(this.CLIPARTS_MAX_WIDTH, this.CLIPARTS_MAX_HEIGHT);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Worker for AddCliparts, handling each file separately. A load or save error adds the
        /// file to failedFiles, and a bitmap over the size limits adds it to largeFiles. Either
        /// case clears retrCode, and the loop continues with the next file.
        /// </summary>
        private void RunAddCliparts()
        {
            ArrayList failedFiles = new ArrayList();
            ArrayList largeFiles = new ArrayList();

            bool retrCode = true;

            try
            {
                ArrayList archivos = (ArrayList)fenvavik.CommonControls.IDeskWaitForm.GetParam(0);
                for (int f = 0; f < archivos.Count; f++)
                {
                    string file = (string)archivos[f];
                    try
                    {
                        // Cancelling stops the loop but keeps the results gathered so far.
                        if (fenvavik.CommonControls.IDeskWaitForm.Cancelled)
                        {
                            break;
                        }

                        // Progress uses a 1-based position, for example 3 / 10 for the third of
                        // ten files.
                        fenvavik.CommonControls.IDeskWaitForm.Message = string.Format("{0} / {1}", f + 1, archivos.Count);
                        Thread.Sleep(10);

                        Modelo modelo = ObtenerModelo();
                        
                        // Generate target filename
                        string carpetaUserCliparts = Path.Combine(modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, this.carpetaMisCliparts);
                        // The user clipart subfolder under the clipart root is created on first
                        // use.
                        if (!Directory.Exists(carpetaUserCliparts))
                        {
                            Directory.CreateDirectory(carpetaUserCliparts);
                        }
                        
                        // The free name is computed for every file, but a PNG is written only if
                        // the bitmap passes the size check.
                        string targetFilename = GetUniqueName(carpetaUserCliparts);
                        
                        string targetPath = Path.Combine(carpetaUserCliparts, targetFilename);
                        
                        using (Bitmap clipart = new Bitmap(file))
                        {
                            // Both dimensions must be strictly below the limits, so a bitmap
                            // exactly CLIPARTS_MAX_WIDTH wide is rejected.
                            if (clipart.Width < CLIPARTS_MAX_WIDTH && clipart.Height < CLIPARTS_MAX_HEIGHT)
                            {
                                // Saved as PNG, then registered in volume 0 and in the clipart
                                // catalogue under the relative path folder\name.
                                UtilesImagenes.AlmacenarPng(clipart, targetPath);
                                CarpetaCatalogoCliparts cataFolder = modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta(carpetaMisCliparts);
                                ArchivoCatalogo cataNewFile = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(cataFolder.CarpetaCatalogo, carpetaMisCliparts + "\\" + targetFilename);
                                modelo.CatalogoCliparts.AgregarArchivo(cataNewFile); 
                            }
                            else
                            {
                                retrCode = false;
                                largeFiles.Add(file);
                            }
                        }
                        Thread.Sleep(10);
                    }
                    catch
                    {
                        retrCode = false;
                        failedFiles.Add(file);
                    }

                }
            }
            catch
            {
                retrCode = false;
            }
            finally
            {
                // Results are set before Stop so the caller can read failures with GetResults(0)
                // and oversized files with GetResults(1).
                fenvavik.CommonControls.IDeskWaitForm.SetResults(failedFiles, largeFiles);
                fenvavik.CommonControls.IDeskWaitForm.Stop(retrCode);
            }
        }

        private void ShowErrorToUser(int maxWidth, int maxHeight)
        {
            // The indices match SetResults in RunAddCliparts: 0 holds failed files and 1 holds
            // oversized files.
            ArrayList failedFiles = (ArrayList)fenvavik.CommonControls.IDeskWaitForm.GetResults(0);
            ArrayList largeFiles = (ArrayList)fenvavik.CommonControls.IDeskWaitForm.GetResults(1);
            if (largeFiles != null && largeFiles.Count > 0)
            {
                using (DlgMensaje dlg = new DlgMensaje())
                {
                    StringBuilder message = new StringBuilder();
                    message.AppendFormat("{0} imágenes exceden el tamaño máximo permitido {1}x{2} pixels.\r\n", largeFiles.Count, maxWidth, maxHeight);
                    for (int i = 0; i < largeFiles.Count; i++)
                    {

                        // At most 15 names are listed, followed by an ellipsis. With 20 oversized
                        // files, the message names the first 15 and ends with " ...".
                        if (i == 15)
                        {
                            message.Append(" ...");
                            break;
                        }
                        message.Append("\"");
                        message.Append(Path.GetFileName((string)largeFiles[i]));
                        message.Append("\"");
                        // A comma goes between names, never after the last one.
                        if (i < largeFiles.Count - 1)
                        {
                            message.Append(", ");
                        }

                    }

                    dlg.Mostrar((Formulario)this.Formulario, message.ToString(), LiteralesAplicacion.BotonAceptar);
                }
            }
            // Load failures get a second dialog, shown after the size dialog when both lists have
            // entries.
            if (failedFiles != null && failedFiles.Count > 0)
            {
                using (DlgMensaje dlg = new DlgMensaje())
                {
                    StringBuilder message = new StringBuilder();
                    message.AppendFormat("{0} imágenes no se han podido cargar.\r\n", failedFiles.Count);
                    for (int i = 0; i < failedFiles.Count; i++)
                    {
                        
                        if (i == 15)
                        {
                            message.Append(" ...");
                            break;
                        }
                        message.Append("\"");
                        message.Append(Path.GetFileName((string)failedFiles[i]));
                        message.Append("\"");
                        if (i < failedFiles.Count - 1)
                        {
                            message.Append(", ");
                        }
                    }

                    dlg.Mostrar((Formulario)this.Formulario, message.ToString(), LiteralesAplicacion.BotonAceptar);
                }
            }
        }

        /// <summary>
        /// Starts at one more than the number of existing PNG files and counts up until the name is
        /// free. With 1.png, 2.png and 4.png present, it tries 4.png, finds it taken, and returns
        /// 5.png.
        /// </summary>
        private string GetUniqueName(string carpeta)
        {
            string[] currentFiles = Directory.GetFiles(carpeta, "*.png");

            int curr = currentFiles.Length + 1;
            string nextFile = curr.ToString() + ".png";

            string nextPath = Path.Combine(carpeta, nextFile);

            while (System.IO.File.Exists(nextPath))
            {
                curr = curr + 1;
                nextFile = curr.ToString() + ".png";
                nextPath = Path.Combine(carpeta, nextFile);
            }

            return nextFile;
        }

        #endregion

        #endregion

        #endregion Métodos

        private void splitRightPanel_ClickCollapse(object sender, EventArgs e)
        {
            // Collapsing the right panel refits the editor with ZoomTodo; any error is ignored.
            if (this.editorComposicion != null)
            {
                try
                {
                    this.editorComposicion.ZoomTodo();
                }
                catch
                {
                }
            }
        }

        #region Trackbar helper methods

        private void trackSize_ValueChanged(object sender, decimal value)
        {
            // The slider value sets the photo thumbnail size, and all thumbnails are repainted.
            listaFotos.ActualizarTamañoMiniaturas(trackImageSize.Value);
            listaFotos.InvalidarTodo();
        }

        private void pbZoomMas_Click(object sender, EventArgs e)
        {
            // Steps the image slider up by LargeChange and clamps the result to its range. For
            // example, value 90 with LargeChange 20 and Maximum 100 sets 100.
            int dest = trackImageSize.Value + trackImageSize.LargeChange;
            if (dest <= trackImageSize.Minimum)
            {
                trackImageSize.Value = trackImageSize.Minimum;
                return;
            }
            if (dest >= trackImageSize.Maximum)
            {
                trackImageSize.Value = trackImageSize.Maximum;
                return;
            }
            trackImageSize.Value = dest;
        }

        private void pbZoomMenos_Click(object sender, EventArgs e)
        {
            // The same clamping applies going down. For example, value 15 with LargeChange 20
            // gives -5, so the value is set to a Minimum of 10.
            int dest = trackImageSize.Value - trackImageSize.LargeChange;
            if (dest <= trackImageSize.Minimum)
            {
                trackImageSize.Value = trackImageSize.Minimum;
                return;
            }
            if (dest >= trackImageSize.Maximum)
            {
                trackImageSize.Value = trackImageSize.Maximum;
                return;
            }
            trackImageSize.Value = dest;
        }

        private void pbZoomLayoutMenos_Click(object sender, EventArgs e)
        {
            // Layout slider counterpart of pbZoomMenos_Click, with the same clamping.
            int dest = trackLayoutSize.Value - trackLayoutSize.LargeChange;
            if (dest <= trackLayoutSize.Minimum)
            {
                trackLayoutSize.Value = trackLayoutSize.Minimum;
                return;
            }
            if (dest >= trackLayoutSize.Maximum)
            {
                trackLayoutSize.Value = trackLayoutSize.Maximum;
                return;
            }
            trackLayoutSize.Value = dest;
        }

        private void pbZoomLayoutMas_Click(object sender, EventArgs e)
        {
            // Layout slider counterpart of pbZoomMas_Click, with the same clamping.
            int dest = trackLayoutSize.Value + trackLayoutSize.LargeChange;
            if (dest <= trackLayoutSize.Minimum)
            {
                trackLayoutSize.Value = trackLayoutSize.Minimum;
                return;
            }
            if (dest >= trackLayoutSize.Maximum)
            {
                trackLayoutSize.Value = trackLayoutSize.Maximum;
                return;
            }
            trackLayoutSize.Value = dest;
        }

        private void trackSizeLayout_ValueChanged(object sender, decimal value)
        {
            // Layout thumbnails are resized to the slider value and repainted.
            listaDiseños.ActualizarTamañoMiniaturas(trackLayoutSize.Value);
            listaDiseños.InvalidarTodo();
        }
        #endregion 
    }
}
