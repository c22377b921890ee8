/*
 * Handles the album editor's material palette and editor events. Double-clicks and colour picks in
 * the colour, texture, clipart, template and mask lists apply material to the selected composition
 * page, after checks for a selected page and its locks. Files from the iDesk material navigator
 * are imported through IDeskWaitForm: each Add method starts the wait form with the file list, and
 * the matching Run method reads that list back with GetParam(0). The Run methods for backgrounds
 * and cliparts copy images that fit the size limits into the catalog's own folder as numbered PNGs
 * and register them. They store the failure lists with SetResults before Stop, and ShowErrorToUser
 * reads them back by index. The manage-material button configures the navigator from the visible
 * tabs and permission flags, shows it, then rescans the catalog folders on disk for files not yet
 * registered.
 */
#region Using

using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Fenvavik.ImageAlbum;
using Fenvavik.Util.Catalogacion;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Composicion.Busquedas;
using iDeskAlbum.Presentacion.Dialogos;
using Infragistics.Win.UltraWinEditors;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Infragistics.Win.Misc;
using System.IO;
using System.Collections;
using Fenvavik;
using Fenvavik.Util.Imagenes;
using System.Drawing;
using System.Text;
using fenvavik.CommonControls;
using System.Threading;
using System.Windows.Forms;

#endregion // Using

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Vista para la edición de álbumes.
	/// </summary>
	public partial class VistaEditarAlbum : VistaEditarBase
	{
        #region Destructor

        /// <summary>
        /// Destructor
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Events are detached only on an explicit dispose, not from a finalizer.
            if (disposing) 
            {
                // Any exception while detaching is swallowed so that base.Dispose below always
                // runs and the view is still released.
                try
                {
                    DesacoplarEventos();
                }
                catch
                {
                }
            }
            base.Dispose(disposing);
        }
        
        #endregion Destructor

        #region Implementación

        #region Eventos controles
            
		/// <summary>
		/// Coloca un color de relleno en la página activa.
		/// </summary>
		private void paletaColor_AlBorrarFondo(object sender, System.EventArgs e) 
		{
			// Does nothing when no page is selected.
			if(!editorComposicion.ExistePaginaSeleccionada) 
				return;
			PaginaComposicionBase pagina = editorComposicion.ObtenerPaginaSeleccionada();
			// A locked background is left untouched.
			if(pagina.EsFondoBloqueado) 
				return;
			// Clearing the background means painting the page white rather than removing the fill.
			EstablecerColorFondoPapel(Color.White);
		}

		/// <summary>
		/// Coloca un color de relleno en la página activa. 
		/// </summary>
		private void paletaColor_AlSeleccionarColor(object sender, System.EventArgs e) 
		{
			// Unlike the erase handler, this path checks only that a page is selected before
			// passing the palette colour on.
			if(!editorComposicion.ExistePaginaSeleccionada) 
				return;
			EstablecerColorFondoPapel(botonPaletaColor.ColorSeleccionado);
		}

		/// <summary>
		/// Coloca una textura de relleno en la página activa. 
		/// </summary>
		private void listaFondos_DobleClickTextura(object sender, Fenvavik.ImageAlbum.Controles.ListaTexturas.ListaTexturasDobleClickTexturaEventArgs e) 
		{
			// The event can fire with nothing under the pointer; only a selected texture's key is
			// applied to the page background.
			if(!e.ExisteTexturaSeleccionada) 
				return;
			EstablecerTexturaFondoPapel(e.TexturaSeleccionada.Clave);
		}

		/// <summary>
		/// Coloca un clipart en la página activa.
		/// </summary>
		private void listaCliparts_DobleClickClipart(object sender, Fenvavik.ImageAlbum.Controles.ListaCliparts.ListaClipartsDobleClickClipartEventArgs e) 
		{
			// Three guards must all pass: a clipart was hit, a page is selected, and that page's
			// design is not locked.
			if(!e.ExisteClipartSeleccionada) 
				return;
			if(!editorComposicion.ExistePaginaSeleccionada) 
				return;
			PaginaComposicionBase pagina = editorComposicion.ObtenerPaginaSeleccionada();
			if(pagina.EsDiseñoBloqueado) 
				return;
			// The clipart is added by catalog key to the page model; Invalidate then repaints the
			// editor so it shows up.
			pagina.AgregarClipart(e.ClipartSeleccionada.Clave);
			editorComposicion.Invalidate();
		}
		
		/// <summary>
		/// Aplica una plantilla a la página activa.
		/// </summary>
		private void listaDiseños_DobleClickPlantilla(object sender, Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum.ListaPlantillasDobleClickPlantillaEventArgs e) 
		{
			// The template goes to the editor, which applies it to the selected page.
			if(!e.ExistePlantillaSeleccionada) 
				return;
			editorComposicion.AplicarPlantilla(e.PlantillaSeleccionada);
		}

        /// <summary>
        /// Selecciona una carpeta de mis cliparts
        /// </summary>
        private void comboCliparts_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // SelectedIndex below zero means nothing is selected, so there is no item to read
            // DataValue from.
            if (comboCliparts.SelectedIndex < 0)
                return;
            // The item's DataValue holds the catalog folder; the list then shows that folder's
            // cliparts.
            CarpetaCatalogoCliparts carpeta = comboCliparts.SelectedItem.DataValue as CarpetaCatalogoCliparts;
            listaCliparts.MostrarCarpeta(carpeta);
        }

        /// <summary>
        /// Pone el foco en la lista de cliparts
        /// </summary>
        private void comboCliparts_SelectionChanged(object sender, System.EventArgs e)
        {
            // Moving focus to the list after a pick lets the user browse the chosen folder
            // straight away.
            listaCliparts.Focus();
        }

        private void comboMascaras_SelectionChanged(object sender, EventArgs e)
        {
            listaMascaras.Focus();
        }

        /// <summary>
        /// Left empty, so committing a template folder changes nothing in the template list.
        /// </summary>
        private void comboDiseños_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void comboDiseños_SelectionChanged(object sender, EventArgs e)
        {
            listaDiseños.Focus();
        }

        private void comboMascaras_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same pattern as the clipart combo: skip an empty selection, then show the committed
            // mask folder.
            if (comboMascaras.SelectedIndex < 0)
                return;
            CarpetaCatalogoMascaras carpeta = comboMascaras.SelectedItem.DataValue as CarpetaCatalogoMascaras;
            listaMascaras.MostrarCarpeta(carpeta);
        }
        private void comboFondos_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboFondos.SelectedIndex < 0)
                return;
            // The DataValue of each background combo item is the texture catalog folder to show.
            CarpetaCatalogoTexturas carpeta = comboFondos.SelectedItem.DataValue as CarpetaCatalogoTexturas;
            listaFondos.MostrarCarpeta(carpeta);
        }

        private void listaMascaras_DobleClickMascara(object sender, Fenvavik.ImageAlbum.Controles.ListaMascaras.ListaMascarasDobleClickMascaraEventArgs e)
        {
            // Masks apply only to photo frames, so a photo frame must be selected and the page
            // design must not be locked.
            if (!e.ExisteMascaraSeleccionada)
                return;

            if (!editorComposicion.EsMarcoFotoSeleccionado)
                return;
            PaginaComposicionBase pagina = editorComposicion.ObtenerPaginaSeleccionada();
            if (pagina.EsDiseñoBloqueado)
                return;
            // The mask is passed by its ClaveMotivo and applied to every selected frame, not to
            // the page.
            editorComposicion.AplicarMascaraMarcosSel(e.MascaraSeleccionada.ClaveMotivo);
        }

        #endregion // Eventos controles

        #region Eventos iDesk
        /// <summary>
        /// The navigator's three add events each forward the file list to the matching import
        /// routine below.
        /// </summary>
        private void materialController_AddMyBackgrounds(object sender, fenvavik.iDesk.MaterialNavigator.AddMaterialEventArgs args)
        {
            AddBackgrounds(args.ImagesFilePaths); 
        }

        private void materialController_AddMyCliparts(object sender, fenvavik.iDesk.MaterialNavigator.AddMaterialEventArgs args)
        {
            AddCliparts(args.ImagesFilePaths);
        }

        private void materialController_AddMyImages(object sender, fenvavik.iDesk.MaterialNavigator.AddMaterialEventArgs args)
        {
            AddImages(args.ImagesFilePaths);
        }

        /// <summary>
        /// Imports photos into the image catalog behind the wait form; a failed import is not
        /// reported to the user from here.
        /// </summary>
        private void AddImages(ArrayList imagefiles)
        {
            try
            {
                // The wait cursor is set before Start and reset after it, so it covers the whole
                // import.
                this.Cursor = Cursors.WaitCursor;
                IDeskWaitForm.ShowTitle = true;
                IDeskWaitForm.ShowMessage = false;
                IDeskWaitForm.ShowCancelButton = false;
                // The file list passed as the last argument is what RunAddImages reads back
                // through GetParam(0).
                IDeskWaitForm.Start(this, "Cargando material", new WaitProcess(this.RunAddImages), imagefiles);
                this.Cursor = Cursors.Default;
                if (!IDeskWaitForm.ProcessResult)
                {
                    return;
                }
            }
            catch
            { }
        }

        private void RunAddImages()
        {
            bool resultado = true;
            try
            {
                // Every file goes to the image catalog in one AgregarArchivos call; any exception
                // marks the whole run as failed.
                ArrayList files = (ArrayList)IDeskWaitForm.GetParam(0);
                CatalogoImagenes catalogo = this.ObtenerCatalogoImagenes();
                catalogo.AgregarArchivos((string[])files.ToArray(typeof(string)));

            }
            catch
            {
                resultado = false;
            }
            finally
            {
                // Stop is in finally so the wait form always closes with a result, even after an
                // exception.
                IDeskWaitForm.Stop(resultado);
            }
        }

        /// <summary>
        /// Imports background images; a false process result shows the per-file failures gathered
        /// by RunAddBackgrounds.
        /// </summary>
        private void AddBackgrounds(ArrayList backgroundfiles)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                IDeskWaitForm.ShowTitle = true;
                IDeskWaitForm.ShowMessage = false;
                IDeskWaitForm.ShowCancelButton = false;
                IDeskWaitForm.Start(this, "Cargando material", new WaitProcess(this.RunAddBackgrounds), backgroundfiles);
                this.Cursor = Cursors.Default;
                if (!IDeskWaitForm.ProcessResult)
                {

                    // The size limits are passed in so the message can state the limit that was
                    // exceeded.
                    ShowErrorToUser(BACKGROUND_MAX_WIDTH, BACKGROUND_MAX_HEIGHT);
                    return;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same flow as AddBackgrounds with the clipart limits, but the wait form is anchored to
        /// Formulario rather than to this view.
        /// </summary>
        private void AddCliparts(ArrayList clipartsfiles)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                IDeskWaitForm.ShowTitle = true;
                IDeskWaitForm.ShowMessage = false;
                IDeskWaitForm.ShowCancelButton = false;
                IDeskWaitForm.Start(Formulario, "Cargando material", new WaitProcess(this.RunAddCliparts), clipartsfiles);
                this.Cursor = Cursors.Default;
                if (!IDeskWaitForm.ProcessResult)
                {

                    ShowErrorToUser(CLIPARTS_MAX_WIDTH, CLIPARTS_MAX_HEIGHT);
                    return;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Each file is handled in its own try block, so one bad file is recorded and the loop
        /// moves on to the next file.
        /// </summary>
        private void RunAddBackgrounds()
        {
            bool resultado = true;
            // Two failure lists are kept apart: files that could not be read or saved, and files
            // that were too large.
            ArrayList fallosImagenes = new ArrayList(); // Fallos en la carga de imágenes
            ArrayList fallosDimensiones = new ArrayList(); // Imágenes grandes
            try
            {
                ArrayList files = (ArrayList)IDeskWaitForm.GetParam(0);
                for (int n = 0; n < files.Count; n++)
                {
                    string backgroundfile = (string)files[n];
                    try
                    {
                        if (IDeskWaitForm.Cancelled)
                            break;

                        // Progress shows as position over total, for example "3 / 10" while the
                        // third of ten files is handled.
                        IDeskWaitForm.Message = string.Format("{0} / {1}", n + 1, files.Count);
                        Thread.Sleep(10);

                        iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
                        // The destination is the "my backgrounds" subfolder under the texture
                        // catalog's root location, created on first use.
                        string texturesDirFullPath = Path.Combine(modelo.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, carpetaMisFondos);
                        if (!Directory.Exists(texturesDirFullPath))
                            Directory.CreateDirectory(texturesDirFullPath);

                        // The numbered name is picked before the size check, but a file is written
                        // only if the image fits.
                        string uniqueName = GetUniqueName(texturesDirFullPath);

                        string destFile = Path.Combine(texturesDirFullPath, uniqueName);

                        // Opening the source as a Bitmap also validates it; an unreadable file
                        // throws and lands in fallosImagenes.
                        using (Bitmap imagenSource = new Bitmap(backgroundfile))
                        {
                            // Both sides must be strictly below the limits, so an image exactly as
                            // wide as BACKGROUND_MAX_WIDTH is rejected.
                            if (imagenSource.Width < BACKGROUND_MAX_WIDTH && imagenSource.Height < BACKGROUND_MAX_HEIGHT)
                            {
                                // The image is re-encoded as PNG whatever its source format, which
                                // matches the .png numbering of GetUniqueName.
                                UtilesImagenes.AlmacenarPng(imagenSource, destFile);

                                CarpetaCatalogoTexturas BackgroundsCarpetaCatalogo = modelo.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta(carpetaMisFondos);
                                // The file is registered in volume 0 under a path relative to the
                                // catalog root, for example "<carpetaMisFondos>\4.png", and then
                                // added to the texture catalog.
                                ArchivoCatalogo archivo = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(BackgroundsCarpetaCatalogo.CarpetaCatalogo, carpetaMisFondos + "\\" + uniqueName);
                                modelo.CatalogoTexturas.AgregarArchivo(archivo);
                            }
                            else
                            {
                                // An oversized image makes the whole run report false, even when
                                // other files were imported.
                                resultado = false;
                                fallosDimensiones.Add(backgroundfile);
                            }
                        }
                        Thread.Sleep(10);
                    }
                    catch
                    {
                        resultado = false;
                        fallosImagenes.Add(backgroundfile);
                    }
                }

            }
            catch
            {
                resultado = false;
            }
            finally
            {
                // SetResults stores the failure lists in order before Stop, and ShowErrorToUser
                // reads them back as index 0 and index 1.
                IDeskWaitForm.SetResults(fallosImagenes, fallosDimensiones);
                IDeskWaitForm.Stop(resultado);
            }
        }

        /// <summary>
        /// Mirrors RunAddBackgrounds for cliparts, using the clipart catalog, the clipart limits
        /// and carpetaMisCliparts.
        /// </summary>
        private void RunAddCliparts()
        {
            ArrayList fallosImagenes = new ArrayList(); // Fallos en la carga de imágenes
            ArrayList fallosDimensiones = new ArrayList(); // Imágenes grandes

            bool resultado = true;
            try
            {
                ArrayList files = (ArrayList)IDeskWaitForm.GetParam(0);
                for (int n = 0; n < files.Count; n++)
                {
                    string clipartfile = (string)files[n];
                    try
                    {
                        if (IDeskWaitForm.Cancelled)
                            break;

                        IDeskWaitForm.Message = string.Format("{0} / {1}", n + 1, files.Count);
                        Thread.Sleep(10);

                        iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
                        string clipartsDirFullPath = Path.Combine(modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion, carpetaMisCliparts );
                        if (!Directory.Exists(clipartsDirFullPath))
                            Directory.CreateDirectory(clipartsDirFullPath);

                        string uniqueName = GetUniqueName(clipartsDirFullPath);

                        string destFile = Path.Combine(clipartsDirFullPath, uniqueName);

                        using (Bitmap imagenSource = new Bitmap(clipartfile))
                        {
                            
                            // Both dimensions must be strictly below the clipart limits; otherwise
                            // the file goes to fallosDimensiones and nothing is written.
                            if (imagenSource.Width < CLIPARTS_MAX_WIDTH && imagenSource.Height < CLIPARTS_MAX_HEIGHT)
                            {
                                UtilesImagenes.AlmacenarPng(imagenSource, destFile);
                                CarpetaCatalogoCliparts ClipartsCarpetaCatalogo = modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta(carpetaMisCliparts);
                                // The relative path is the clipart subfolder plus the generated
                                // name, registered in volume 0 and then in the clipart catalog.
                                ArchivoCatalogo archivo = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(ClipartsCarpetaCatalogo.CarpetaCatalogo, carpetaMisCliparts + "\\" + uniqueName);
                                modelo.CatalogoCliparts.AgregarArchivo(archivo);
                            }
                            else
                            {
                                resultado = false;
                                fallosDimensiones.Add(clipartfile);
                            }
                        }
                        Thread.Sleep(10);
                    }
                    catch
                    {
                        resultado = false;
                        fallosImagenes.Add(clipartfile);
                    }
                }
            }
            catch
            {
                resultado = false;
            }
            finally
            {
                // Results are always published, even after an outer exception, so the caller's
                // GetResults calls find the lists.
                IDeskWaitForm.SetResults(fallosImagenes, fallosDimensiones);
                IDeskWaitForm.Stop(resultado);
            }
        }

        /// <summary>
        /// Up to two dialogs are shown, first for oversized images, then for unreadable ones; an
        /// empty or null list shows none.
        /// </summary>
        private void ShowErrorToUser(int maxWidth, int maxHeight)
        {
            ArrayList fallosImagenes = (ArrayList)IDeskWaitForm.GetResults(0);
            ArrayList fallosDimensiones = (ArrayList)IDeskWaitForm.GetResults(1);

            if (fallosDimensiones != null && fallosDimensiones.Count > 0)
            {
                using (Dialogos.DlgMensaje dialogo = new Dialogos.DlgMensaje())
                {
                    StringBuilder sb = new StringBuilder();
                    // The header gives the count and the limit, for example "3 imágenes exceden el
                    // tamaño máximo permitido WxH pixels."
                    sb.AppendFormat("{0} imágenes exceden el tamaño máximo permitido {1}x{2} pixels.\r\n", fallosDimensiones.Count, maxWidth, maxHeight);
                    for (int n = 0; n < fallosDimensiones.Count; n++)
                    {
                        // At most 15 file names are listed; with 20 failures, names 0 to 14 are
                        // joined by ", " and then " ..." is added.
                        if (n == 15)
                        {
                            sb.Append(" ...");
                            break;
                        }
                        sb.Append("\"");
                        // Only the file name is shown, without its folder.
                        sb.Append(Path.GetFileName((string)fallosDimensiones[n]));
                        sb.Append("\"");
                        if (n < fallosDimensiones.Count - 1)
                        {
                            sb.Append(", ");
                        }
                    }
                    dialogo.Mostrar((Formularios.Formulario)this.Formulario, sb.ToString(), Idiomas.LiteralesAplicacion.BotonAceptar);
                }
            }
            // The unreadable-file list is built the same way, with the same 15-name cap.
            if (fallosImagenes != null && fallosImagenes.Count > 0)
            {
                using (Dialogos.DlgMensaje dialogo = new Dialogos.DlgMensaje())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("{0} imágenes no se han podido cargar.\r\n", fallosImagenes.Count);
                    for (int n = 0; n < fallosImagenes.Count; n++)
                    {
                        if (n == 15)
                        {
                            sb.Append(" ...");
                            break;
                        }
                        sb.Append("\"");
                        sb.Append(Path.GetFileName((string)fallosImagenes[n]));
                        sb.Append("\"");
                        if (n < fallosImagenes.Count - 1)
                        {
                            sb.Append(", ");
                        }
                    }
                    dialogo.Mostrar((Formularios.Formulario)this.Formulario, sb.ToString(), Idiomas.LiteralesAplicacion.BotonAceptar);
                }
            }
        }

        /// <summary>
        /// Returns only the file name, not the full path. The search starts at the count of PNGs
        /// already in the folder plus one and counts up until a name is free.
        /// </summary>
        private string GetUniqueName(string carpeta)
        {
            string[] ficheros = Directory.GetFiles(carpeta, "*.png");
            // Example: with 1.png, 2.png and 4.png present, the count is 3, so 4.png is tried
            // first; it exists, so 5.png is returned.
            int index = ficheros.Length + 1;
            string name = index + ".png";
            string newname = Path.Combine(carpeta, name);
            while (File.Exists(newname))
            {
                index++;
                name = index + ".png";
                newname = Path.Combine(carpeta, name);
            }
            return name;
        }

        /// <summary>
        /// A material type can be added only when its tab exists in the palette and is visible; a
        /// missing tab gives false.
        /// </summary>
        private bool CanAddCliparts()
        {
            if (tcPaletaMaterial.Tabs.Exists("Cliparts"))
            {
                UltraTab tabCliparts = tcPaletaMaterial.Tabs["Cliparts"];
                if (tabCliparts != null)
                    return tabCliparts.Visible;
            }
            return false;
        }

        /// <summary>
        /// Same visibility check for the "Fondos" tab.
        /// </summary>
        private bool CanAddBackgrounds()
        {
            if (tcPaletaMaterial.Tabs.Exists("Fondos"))
            {
                Infragistics.Win.UltraWinTabControl.UltraTab tabFondos = tcPaletaMaterial.Tabs["Fondos"];
                if (tabFondos != null)
                    return tabFondos.Visible;
            }
            return false;
        }

        /// <summary>
        /// Same visibility check for the "Diseños" tab.
        /// </summary>
        private bool CanAddLayouts()
        {
            if (tcPaletaMaterial.Tabs.Exists("Diseños"))
            {
                Infragistics.Win.UltraWinTabControl.UltraTab tabLayouts = tcPaletaMaterial.Tabs["Diseños"];
                if (tabLayouts != null)
                    return tabLayouts.Visible;
            }
            return false;
        }

        private void OnButtonManageMaterial_Click(object sender, EventArgs e)
        {
            // The navigator controller is reached through the application controller; if it is
            // null the button does nothing.
            fenvavik.iDesk.iDeskMaterialNavigatorController controller = (this.ObtenerControlador() as iDeskAlbum.Operacion.ControladorIDeskAlbum).ObtenerDeskController().MaterialNavigatorController;
            if (controller != null)
            {
                // The navigator opens on the material type of the active tab.
                if (tcPaletaMaterial.ActiveTab.Key == "Imagenes")
                    controller.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.Photos;
                if (tcPaletaMaterial.ActiveTab.Key == "Cliparts")
                {
                    // Cliparts and masks share the "Cliparts" tab, so the expanded panel decides;
                    // when both are expanded, cliparts win.
                    if (expanderCliparts.Expanded)
                        controller.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.Cliparts;
                    else if (expanderMascaras.Expanded)
                        controller.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.Masks;
                }
                if (tcPaletaMaterial.ActiveTab.Key == "Fondos")
                    controller.CurrentUIMaterialType = fenvavik.iDesk.UIMaterialType.Backgrounds;

                // Two sets of flags are set: CanAdd allows downloading a material type, CanUserAdd
                // allows adding the user's own files.
                controller.CanAddImages = false;
                controller.CanAddCliparts = CanAddCliparts() && canDonwloadMaterial;
                // Masks have no tab of their own, so their availability follows the Cliparts tab.
                controller.CanAddMasks = CanAddCliparts() && canDonwloadMaterial;
                controller.CanAddLayouts = CanAddLayouts() && canDonwloadMaterial;
                controller.CanAddBackgrounds = CanAddBackgrounds() && canDonwloadMaterial;

                controller.CanUserAddImages = false;
                // Users may add their own files only for cliparts and backgrounds; images, masks
                // and layouts are always refused here.
                controller.CanUserAddCliparts = CanAddCliparts() && canUserAddCliparts && canDonwloadMaterial;
                controller.CanUserAddMasks = false;
                controller.CanUserAddLayouts = false;
                controller.CanUserAddBackgrounds = CanAddBackgrounds() && canUserAddBackgrounds && canDonwloadMaterial;

                controller.Show();
                // After Show returns, the catalogs are rescanned so files the navigator put on
                // disk show up in the lists.
                ScanNewCliparts();
                ScanNewBackgrounds();
                ScanNewMasks();
            }
        }

        /// <summary>
        /// Registers clipart files that are on disk under the catalog root but not yet in the
        /// catalog.
        /// </summary>
        private void ScanNewCliparts()
        {
            // The shown folder is remembered and the list cleared with null, so the list is not
            // displaying a folder while the catalog changes.
            CarpetaCatalogoCliparts actualCarpetaSeleccionada = listaCliparts.CarpetaSeleccionada;
            listaCliparts.MostrarCarpeta(null);
            iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
            string carpeta = "";
            // Any failure reading the root location leaves carpeta empty, and the scan below is
            // skipped.
            try
            {
                if (modelo != null && modelo.CatalogoCliparts != null && modelo.CatalogoCliparts.CarpetaRaiz != null)
                {
                    carpeta = modelo.CatalogoCliparts.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
                }
            }
            catch
            {
            }
            if (carpeta != "")
            { 
                // Only the direct subfolders of the root are scanned; files lying in the root
                // itself are not looked at.
                string[] directorios = Directory.GetDirectories(carpeta);
                foreach (var curentdirectory in directorios)
                {
                    string[] files = Directory.GetFiles(curentdirectory);
                    // A subfolder is walked only when its file count differs from the count
                    // reported by volume 0.
                    if (files.Length != modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
                    {
                        string curentdirectoryname = Path.GetFileName(curentdirectory);
                        foreach (var strfile in files)
                        {
                            // Keys are relative to the root, for example "MisCliparts\7.png" for
                            // root\MisCliparts\7.png, the same form used when importing.
                            string strfileshort = curentdirectoryname + "\\" + Path.GetFileName(strfile);
                            ArchivoCatalogo archivoCliparts = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(strfileshort);
                            if (archivoCliparts == null)
                            {
                                // A missing file is added only when the root has a catalog folder
                                // with the subfolder's name; files in other folders are ignored.
                                CarpetaCatalogoCliparts carpetaCliparts = modelo.CatalogoCliparts.CarpetaRaiz.BuscarCarpeta(curentdirectoryname);
                                if (carpetaCliparts != null)
                                {
                                    ArchivoCatalogo archivo = modelo.CatalogoCliparts.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpetaCliparts.CarpetaCatalogo, strfileshort);
                                    modelo.CatalogoCliparts.AgregarArchivo(archivo);
                                }
                            }

                        }
                    }
                }
                // The previously shown folder is shown again, which also lists any files just
                // registered.
                if (actualCarpetaSeleccionada != null)
                {
                    listaCliparts.MostrarCarpeta(actualCarpetaSeleccionada);
                }
            }
        }

        /// <summary>
        /// Same scan as ScanNewCliparts, applied to the texture catalog and the background list.
        /// </summary>
        private void ScanNewBackgrounds()
        {
            CarpetaCatalogoTexturas actualCarpetaSeleccionada = listaFondos.CarpetaSeleccionada;
            listaFondos.MostrarCarpeta(null);
            iDeskAlbum.Operacion.Modelo modelo = this.ObtenerModelo();
            string carpeta = "";
            try
            {
                if (modelo != null && modelo.CatalogoTexturas != null && modelo.CatalogoTexturas.CarpetaRaiz != null)
                {
                    carpeta = modelo.CatalogoTexturas.CarpetaRaiz.CarpetaCatalogo.Info.Ubicacion;
                }
            }
            catch
            {
            }
            // A root location must be found before the scan runs; it works from volume 0 of the
            // texture catalog.
            if (carpeta != "")
            {
                string[] directorios = Directory.GetDirectories(carpeta);
                foreach (var curentdirectory in directorios)
                {
                    string[] files = Directory.GetFiles(curentdirectory);
                    if (files.Length != modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).Cuenta)
                    {
                        string curentdirectoryname = Path.GetFileName(curentdirectory);
                        foreach (var strfile in files)
                        {
                            string strfileshort = curentdirectoryname + "\\" + Path.GetFileName(strfile);
                            ArchivoCatalogo archivoTexturas = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).BuscarArchivo(strfileshort);
                            if (archivoTexturas == null)
                            {
                                CarpetaCatalogoTexturas carpetaTexturas = modelo.CatalogoTexturas.CarpetaRaiz.BuscarCarpeta(curentdirectoryname);
                                if (carpetaTexturas != null)
                                {
                                    ArchivoCatalogo archivo = modelo.CatalogoTexturas.CatalogoArchivos.ObtenerVolumen(0).AgregarArchivo(carpetaTexturas.CarpetaCatalogo, strfileshort);
                                    modelo.CatalogoTexturas.AgregarArchivo(archivo);
                                }
                            }

                        }
                    }
                }
                // The background list gets back the folder it was showing before the scan.
                if (actualCarpetaSeleccionada != null)
                {
                    listaFondos.MostrarCarpeta(actualCarpetaSeleccionada);
                }
            }
        }

        #endregion
                        

        /// <summary>
		/// Hace operaciones de ordenación de las fotos del álbum seleccionado de acuerdo
		/// a un criterio de ordenación.
		/// </summary>
		private void ctrlOrdenarLista1_SortList(object sender, iDeskAlbum.Controles.OrdenarLista.SortListEventArgs e) 
		{
			// The photos are sorted first, then the chosen order is saved in the model so it is
			// kept with the album. Any error is swallowed.
			try 
			{
				TipoOrdenacionFotos ordenacion = e.GetTipoOrdenacionFotos();
				OrdenarFotos(ordenacion);
				if(this.ObtenerModelo() != null) 
				{
					this.ObtenerModelo().TipoOrdenacion = ordenacion;
				}
			} 
			catch{}
		}

		/// <summary>
		/// Atiende el evento que indica que la selección de páginas ha cambiado en pantalla.
		/// Realiza las actualizaciones en pantalla necesarias.
		/// </summary>
		private void listaHojas_SeleccionModificada(object sender, Fenvavik.ImageAlbum.Controles.ListaHojasAlbum.ListaHojasSeleccionModificadaEventArgs e) 
		{
			// With no sheet selected, only command states are refreshed.
			if(e.ExisteHojaSeleccionada) 
			{
				// After a reorganisation the selected page is dropped before moving to the new
				// sheet.
				if(e.SeHaReorganizado) 
				{
					DescartarPaginaSeleccionada();
				}
				IrAHoja(e.HojaSeleccionada);
			}
			// Commands are re-enabled on every selection change, whether or not a sheet is
			// selected.
			HabilitarComandos();
		}

		/// <summary>
		/// Atiende al evento de pulsar un boton en la barra de herramientas. Inicia una operación que aplicará
		/// un cambio en el álbum.
		/// </summary>
		private void ultraButton_Click(object sender, System.EventArgs e) 
		{
			// The button itself is passed to DiferirComando, which defers the command instead of
			// running it inside the click.
			this.Comandos.DiferirComando(sender );
		}

		/// <summary>
		/// Establece una foto en la página actualmente seleccionada.
		/// </summary>
		private void listaFotos_DobleClickFoto(object sender, Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.ListaFotosDobleClickFotoEventArgs e) 
		{
			// Double-clicking a photo queues the assign-photo command, which works on the current
			// selections.
			this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.ASIGNAR_FOTO);
		}

		/// <summary>
		/// Se vacía la foto seleccionada cuando se ha seleccionado una nueva foto en el
		/// envolvente de la galería.
		/// </summary>
		private void listaFotos_SeleccionModificada(object sender, Fenvavik.ImageAlbum.Controles.ListaFotosAlbum.ListaFotosSeleccionEventArgs e) 
		{
			// A new gallery selection clears the stored photo search before commands are
			// re-enabled.
			busquedaFotos = null;
			HabilitarComandos();
		}

		/// <summary>
		/// Selecciona una capa del motivo.
		/// </summary>
		private void comboCapas_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e) 
		{
			// While CargandoDatos is set, layer changes are ignored, so filling the combo in code
			// does not queue commands.
			if(this.CargandoDatos) 
				return;
			ValueListItem item = (ValueListItem)comboCapas.SelectedItem;
			if(item == null) 
				return;
			// The item's DataValue is compared with the known layer names; any other value queues
			// no command.
			string capa = item.DataValue.ToString();
			if(CapasConocidas.Fotos == capa) 
			{
				this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.CAPA_FOTOS);
			} 
			else if(CapasConocidas.Papel == capa) 
			{
				this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.CAPA_FONDO);
			} 
			else if(CapasConocidas.Decoración == capa) 
			{
				this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.CAPA_CLIPART);
			}
		}

		/// <summary>
		/// Atiende al evento de selección de un color en la paleta de color popup.
		/// </summary>
		private void paletaColorBordes_AlSeleccionarColor(object sender, EventArgs e) 
		{
			// The colour goes to the borders of every selected frame, then the popup closes.
			editorComposicion.EstablecerColorBordeMarcosSel(paletaColorBordes.ColorSeleccionado);
			this.popupPaletaColor.ClosePopup();
		}    
        
        /// <summary>
        /// Atiende a la modificación del tamaño de la vista.
        /// </summary>      
        private void VistaEditarAlbum_SizeChanged(object sender, System.EventArgs e)
        {
            // Forzar zoom todo si está chequeado
            if (this.editorComposicion != null)
            {
                // Zoom-to-fit is reapplied only when "VER_TODO" is the chosen view; any zoom error
                // is ignored so resizing goes on.
                try 
                {
                    if (TieneZoomTodo())
                        this.editorComposicion.ZoomTodo();
                } 
                catch {}
            }
    
            // The sheet list refresh is deferred rather than done during the resize.
            this.Comandos.DiferirComando(iDeskAlbum.Operacion.IdComando.INVALIDAR_LISTA_HOJAS);

            // Both expanders in the Cliparts tab are passed to ExpandMasks after every resize.
            ExpandMasks(expanderCliparts);
            ExpandMasks(expanderMascaras);
        }

        /// <summary>
        /// Determina si está chequeado el botón Ver Todo del combo zoom
        /// </summary>
        private bool TieneZoomTodo() 
		{
			// True only when the selected item's DataValue is the string "VER_TODO"; no selection
			// or a value of another type gives false.
			if(this.comboVer.SelectedItem != null) 
			{
				if(this.comboVer.SelectedItem.DataValue is string) 
				{
					string data = (string)this.comboVer.SelectedItem.DataValue;
					if(data == "VER_TODO") 
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion // Implementación
    }
}
