/*
 * Builds the image catalog for an album, composition, gift or print job, and holds the workflow
 * steps the order screens call around it. ConstructCatalog walks the selected paths and can
 * generate thumbnails on the way. It hands each path to ConstructSinglePrintCatalog in print mode,
 * or to ConstructSingleAlbumCatalog otherwise. The album path fills ORIGINAL, SCREEN and STAMP
 * folders, asks MustResampleImage whether ResampleImage should shrink the source to the product
 * size, and otherwise copies the image or turns a TIFF into JPG through ConvertAnyImageToJPG.
 * Failed images are reported in one message and removed from the caller's path and bitmap arrays
 * by reference. The Run* methods call web services or order updates and always end with
 * IDeskWaitForm.Stop and a success flag, while the other helpers save, dispose or leave an album
 * and inspect job states in myOrder.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Text;

using fenvavik.utils;
using fenvavik.utils.Image;

using fenvavik.CommonControls;
using fenvavik.ProductModel.Products;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDeskConfig;
using fenvavik.OrderModel;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using fenvavik.ThumbDBLib;

using Leadtools;

namespace fenvavik.iDesk
{
    public partial class WorkFlowNew
    {
        #region Generación Catálogo
        // Construye el catálogo que se envía a DClase desde una lista de imágenes, y si se ha pedido genera las miniaturas
        private InfoPicture[] ConstructCatalog(ref string[] SelectedPaths, ref Bitmap[] SelectedBitmaps, bool createbitmaps)
        {
            // Any exception below is traced and turns the whole result into null, and the finally
            // block closes the progress window whether the method succeeds or fails.
            try
            {
                // Print jobs get their own prepare text and all other modules get the generic copy
                // text; the bar starts at zero and is shown before any folder work.
                if(mySelection != ModuleSelection.PRINT)
                {
                    oMessageBoxProgressBar.ShowProgress(null, translator.Literal("MSGPrepareToCopyImages"), true);
                }
                else
                {
                    oMessageBoxProgressBar.ShowProgress(null, translator.Literal("MSGPrepareToCopyImages_Prints"), true);
                }
                oMessageBoxProgressBar.Progress = 0;
                oMessageBoxProgressBar.ShowWindow();

                // catalogBaseFolder is a field reset on every call; print mode never assigns it,
                // so the catalog.xml check below then uses a bare relative file name.
                catalogBaseFolder = String.Empty;
                String originalFolder = String.Empty;
                String screenFolder = String.Empty;
                String stampFolder = String.Empty;
                String stampCollage = String.Empty;

                // The product pixel size stays 0x0 and the render mode stays JPEG unless one of
                // the album, composition or gift branches below fills them in.
                Size tamanyoProducto = new Size(0, 0);
                JobRenderMode rendermode = JobRenderMode.JPEG;

                string sDealerFolder = System.IO.Path.Combine(iDeskConstants.GetWorkFolderPath(), myOrder.DealerOrderNumber);

                // Only this module builds a folder tree. The branches are tried in the order
                // album, composition, gift, and the first whose control has a work path and whose
                // product is loaded wins.
                if (mySelection == ModuleSelection.ALBUMCOMPOSERGIFT)
                {


                    if (oAlbumControl.WorkPath != "" && myAlbum != null)
                    {
                        // An empty pathToLoadAlbum means a new album: a folder named with a
                        // yyMMddHHmmss timestamp is made under the work path and the edit job id
                        // is cleared; otherwise the existing album folder is reused as both base
                        // and save path.
                        if (pathToLoadAlbum == "")
                        {
                            catalogBaseFolder = oAlbumControl.WorkPath + "\\" + (DateTime.Now).ToString("yyMMddHHmmss");
                            oAlbumControl.SavePath = catalogBaseFolder;
                            oAlbumControl.EditJobId = "";
                        }
                        else
                        {
                            catalogBaseFolder = pathToLoadAlbum;
                            oAlbumControl.SavePath = pathToLoadAlbum;
                        }
                        // Divides the product size by 25.4 and multiplies by the minimum DPI,
                        // truncating the result; for example 300 x 200 at 300 DPI gives 3543 x
                        // 2362 pixels.
                        tamanyoProducto = new Size((int)((myAlbum.Width / 25.4) * myAlbum.MinDPI), (int)((myAlbum.Height / 25.4) * myAlbum.MinDPI));
                        rendermode = myAlbum.RenderModeType;
                    }
                    else if (oCompControl.WorkPath != "" && myComposition != null)
                    {
                        catalogBaseFolder = oCompControl.WorkPath + "\\" + (DateTime.Now).ToString("yyMMddHHmmss");
                        tamanyoProducto = new Size((int)((myComposition.Width / 25.4) * myComposition.MinDPI), (int)((myComposition.Height / 25.4) * myComposition.MinDPI));
                        rendermode = myComposition.RenderModeType;
                    }
                    else if (oGiftControl.WorkPath != "" && myGift != null)
                    {
                        catalogBaseFolder = oGiftControl.WorkPath + "\\" + (DateTime.Now).ToString("yyMMddHHmmss");
                        tamanyoProducto = new Size((int)((myGift.Width / 25.4) * myGift.MinDPI), (int)((myGift.Height / 25.4) * myGift.MinDPI));
                        rendermode = myGift.RenderModeType;
                    }


                    // If no branch matched, catalogBaseFolder is still empty, CreateDirectory
                    // throws, and the outer catch returns a null catalog.
                    if (!Directory.Exists(catalogBaseFolder))
                    {
                        Directory.CreateDirectory(catalogBaseFolder);
                    }

                    // ORIGINAL and STAMP are created if absent and otherwise left with their
                    // existing files.
                    originalFolder = Path.Combine(catalogBaseFolder, "ORIGINAL");
                    if (!Directory.Exists(originalFolder))
                    {
                        Directory.CreateDirectory(originalFolder);
                    }

                    screenFolder = Path.Combine(catalogBaseFolder, "SCREEN");
                    if (!Directory.Exists(screenFolder))
                    {
                        Directory.CreateDirectory(screenFolder);
                    }
                    else
                    {
                        // An existing SCREEN folder is emptied only when a composition or gift is
                        // loaded, so a reloaded album keeps its earlier screen images.
                        if (oCompControl.WorkPath != "" && myComposition != null)
                        {
                            foreach (string screenfileName in Directory.GetFiles(screenFolder))
                            {
                                File.Delete(screenfileName);
                            }
                        }
                        else
                            if (oGiftControl.WorkPath != "" && myGift != null)
                            {
                                foreach (string screenfileName in Directory.GetFiles(screenFolder))
                                {
                                    File.Delete(screenfileName);
                                }
                            }
                    }

                    stampFolder = Path.Combine(catalogBaseFolder, "STAMP");
                    if (!Directory.Exists(stampFolder))
                    {
                        Directory.CreateDirectory(stampFolder);
                    }
                }

                // Ficheros temporales
                ArrayList alphotoslist = new ArrayList();
                // Failed source paths, and the bitmaps of images whose catalog entry could not be
                // built, are gathered here and handled after the loop.
                ArrayList alfailedsourceInputList = new ArrayList();
                ArrayList badbitmaps = new ArrayList();

                // Numbering continues after an existing catalog.xml through GetNextImage. In print
                // mode it follows the file count of the order's IOF folder plus one, so 4 files
                // give 5. In any other case it starts at 0.
                int image = 0;
                if (File.Exists(Path.Combine(catalogBaseFolder, "catalog.xml")))
                {
                    image = GetNextImage(Path.Combine(catalogBaseFolder, "catalog.xml"));
                }
                else if (mySelection == ModuleSelection.PRINT)
                {
                    printCount = Directory.GetFiles(myOrder.IOFPath).Length + 1;
                    image = printCount;
                }

                // SelectedPaths and SelectedBitmaps are parallel arrays read by index i; with
                // createbitmaps the caller's bitmap array must be at least as long as the path
                // array, since each slot is filled from GetImageThumbnail.
                for (int i = 0; i < SelectedPaths.Length; i++)
                {
                    if (createbitmaps)
                    {
                        string strsel = SelectedPaths[i];
                        SelectedBitmaps[i] = GetImageThumbnail(strsel);
                    }

                    InfoPicture infopicture = null;
                    // *** Construye catálogo ***
                    if (mySelection != ModuleSelection.PRINT)
                    {
                        oMessageBoxProgressBar.Text = translator.Literal("MSGCopyImage", Path.GetFileName(SelectedPaths[i]));
                    }
                    else
                    {
                        oMessageBoxProgressBar.Text = translator.Literal("MSGPrepareToCopyImages_Prints");
                    }
                    // Print entries get the loop index i as their Id and use the running number
                    // only for the send-folder name; album entries use the running number for both
                    // the file names and the Id.
                    if (mySelection == ModuleSelection.PRINT)
                    {
                        string tmppath = SelectedPaths[i];
                        infopicture = ConstructSinglePrintCatalog(ref tmppath, image, i, true);
                        SelectedPaths[i] = tmppath;
                    }
                    else
                    {
                        infopicture = ConstructSingleAlbumCatalog(SelectedPaths[i], image, originalFolder, screenFolder, stampFolder, tamanyoProducto, rendermode);
                    }

                    // A null entry means the single-image builder hit an exception or, for print,
                    // a failed TIFF conversion.
                    if (infopicture != null)
                    {
                        // When album images are copied, the thumbnail bitmap is saved as PNG to
                        // the entry's Stamp path. If that save throws, the path counts as failed
                        // and the entry is dropped, but its bitmap is not queued for disposal.
                        if (COPY_ALBUM_IMAGES && mySelection != ModuleSelection.PRINT)
                        {
                            bool copied = true;
                            try
                            {
                                // Guarda la miniatura
                                ImageProcessing.SaveBitmapAsPng(SelectedBitmaps[i], infopicture.Stamp);
                            }
                            catch
                            {
                                alfailedsourceInputList.Add(SelectedPaths[i]);
                                copied = false;
                            }
                            if (!copied)
                            {
                                continue;
                            }
                            alphotoslist.Add(infopicture); // Si ha ido bien añadimos al catalogo
                        }
                        else
                        {
                            alphotoslist.Add(infopicture); // Si ha ido bien añadimos al catalogo
                        }
                    }
                    else
                    {
                        // Si ha fallado añadimos la imagen a la lista de erroneas
                        badbitmaps.Add(SelectedBitmaps[i]);
                        alfailedsourceInputList.Add(SelectedPaths[i]);
                        // Skipping the rest of the loop also skips the progress update and
                        // image++, so the next good picture reuses this number and the numbers of
                        // added entries stay consecutive.
                        continue;
                    }

                    // Actualiza barra de progreso
                    if (mySelection != ModuleSelection.PRINT)
                    {
                        // The bar only reaches 90 inside the loop, using integer division: with 3
                        // images, i = 0 gives 90 / 3 = 30 and i = 2 gives 90.
                        oMessageBoxProgressBar.Progress = Convert.ToInt32(((i + 1) * 90) / SelectedPaths.Length);
                    }
                    Application.DoEvents();
                    image++;
                }
                // In print mode the bar stays at 0 and closing is left to the finally block.
                if (mySelection != ModuleSelection.PRINT)
                {
                    oMessageBoxProgressBar.Progress = 100;
                    oMessageBoxProgressBar.CloseProgress();
                    Application.DoEvents();
                }
                // All failed paths are listed one per line between two translated texts in a
                // single high-warning message.
                if (alfailedsourceInputList.Count > 0)
                {
                    StringBuilder sbLog = new StringBuilder();
                    sbLog.Append(translator.Literal("SelectImage_Error1"));
                    sbLog.Append("\r\n");
                    foreach (string errorpath in alfailedsourceInputList)
                    {
                        sbLog.Append(errorpath);
                        sbLog.Append("\r\n");
                    }
                    sbLog.Append(translator.Literal("SelectImage_Error2"));
                    oMessageBoxControl.ShowMessage(myForm, sbLog.ToString(), MessageType.HIGHWARNING, translator.Literal("accept"));
                }
                // Trimming runs only when at least one entry could not be built. The bad bitmaps
                // are removed and disposed, and every failed path, including those whose thumbnail
                // save failed, is removed from SelectedPaths. Both arrays are then replaced for
                // the caller. Remove drops only the first equal item.
                if (badbitmaps.Count > 0)
                {
                    ArrayList bitmaplist = new ArrayList(SelectedBitmaps);
                    foreach (Bitmap tmpbmp in badbitmaps)
                    {
                        bitmaplist.Remove(tmpbmp);
                    }
                    for (int i = badbitmaps.Count - 1; i >= 0; i--)
                    {
                        ((Bitmap)badbitmaps[i]).Dispose();
                    }
                    SelectedBitmaps = (Bitmap[])bitmaplist.ToArray(typeof(Bitmap));

                    ArrayList picturelist = new ArrayList(SelectedPaths);
                    foreach (string errorpath in alfailedsourceInputList)
                    {
                        picturelist.Remove(errorpath);
                    }

                    SelectedPaths = (string[])picturelist.ToArray(typeof(string));
                }
                // The array holds only the added entries in selection order; it can be empty, and
                // is null only after an exception.
                InfoPicture[] catalog = (InfoPicture[])alphotoslist.ToArray(typeof(InfoPicture));
                return catalog;
            }
            catch (Exception ex)
            {
                TraceException(ex, "ConstructCatalog");
                return null;
            }
            finally
            {   // Cierra el splash progressbar
                oMessageBoxProgressBar.CloseProgress();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Looks for a Windows Thumbs.db cache in the source file's folder and saves that file's
        /// cached thumbnail as PNG. Returns false when there is no cache, no thumbnail for the
        /// name, or any error, which is only traced.
        /// </summary>
        private bool CreateStampFromThumbsDb(string sourceFile, string destFile)
        {
            bool success = false;
            try
            {
                string tDbFile = Path.Combine(Path.GetDirectoryName(sourceFile), "Thumbs.db");
                if (File.Exists(tDbFile))
                {
                    ThumbDB tdb = new ThumbDB(tDbFile);
                    // The thumbnail is looked up by the bare file name, so only the cache of the
                    // file's own folder is used.
                    using (Image img = tdb.GetThumbnailImage(Path.GetFileName(sourceFile)))
                    {
                        if (img != null)
                        {
                            img.Save(destFile, System.Drawing.Imaging.ImageFormat.Png);
                            success = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceException(ex, "CreateStampFromThumbsDb",
                    "No se ha podido extraer imagen {0} de Thumbs.db", sourceFile);
            }
            return success;
        }



        /// <summary>
        /// Only .tif and .tiff sources are handled. For them, converted becomes true and destinFile
        /// switches to a .jpg extension before any attempt, so callers see the new name even when
        /// both attempts fail. The return value is true only if a JPG was written. Other extensions
        /// leave both flags false and destinFile unchanged.
        /// </summary>
        private bool ConvertAnyImageToJPG(string sourceFile, ref string destinFile, out bool converted)
        {
            bool btif2jpg = false;
            converted = false;

            // Convierte a JPG *no lo hace fenvavik.Bitmap si el TIFF es bBitpPer != 16,
            string sExt = Path.GetExtension(sourceFile).ToLower();
            if (sExt == ".tif" || sExt == ".tiff")
            {
                converted = true;
                destinFile = Path.ChangeExtension(destinFile, ".jpg");
                // GDI+ is tried first. If loading or saving throws, Leadtools loads the file and
                // saves it as JPEG, keeping its bits per pixel, and a second failure is swallowed
                // so the method just returns false.
                try
                {
                    // Intenta convertir con el .net de Microsoft
                    using (Bitmap bm = new Bitmap(sourceFile))
                    {
                        bm.Save(destinFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                        btif2jpg = true;
                    }
                }
                catch
                {
                    // Si no puede copiar la imagen usa las librerias leadtools
                    try
                    {
                        using (IRasterImage rstrImage = imgProc.LoadImage(sourceFile))
                        {
                            imgProc.SaveAsJpeg(rstrImage, destinFile, 2, rstrImage.BitsPerPixel);
                            btif2jpg = true;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return btif2jpg;
        }


        /// <summary>
        /// ConstructSingleCatalog constructs a single image cataloag in the specifyied folders passed by parameter
        /// </summary>
        /// <param name="selectedpaths">Origen path of the image to construct the catalog</param>
        /// <param name="image">Image number index</param>
        /// <param name="originalFolder">Destination Origial image folder path</param>
        /// <param name="screenFolder">Destination Screen image folder path</param>
        /// <param name="stampFolder">Destination Stamp image folder path</param>
        /// <returns>The informationpic representing the image</returns>
        private InfoPicture ConstructSingleAlbumCatalog(string selectedpaths, int image, string originalFolder, string screenFolder, 
                                          string stampFolder, Size tamanyoProducto, JobRenderMode rendermode)
        {
            // Any exception, such as a missing source in FileInfo or a failed copy, makes the
            // method return null, so ConstructCatalog counts the image as failed.
            try
            {
                // Extensión
                string exten = ".jpg";
                // Nombre Origen
                string imaginen = Path.Combine(originalFolder, String.Format("imx{0:D8}{1}", image, exten));
                // Nombre Pantalla
                string baseParcialFilename = String.Format("imx{0:D8}{1}_{2}", image, "", DateTime.Now.Ticks.ToString("X8"));
                // Original names are imx plus the number padded to eight digits, so image 12 gives
                // imx00000012.jpg. Screen and stamp names add an underscore and the current tick
                // count in hex, so reruns for the same number get new SCREEN and STAMP names.
                string imaginep = Path.Combine(screenFolder, baseParcialFilename + ".jpg");
                // Nombre Armadura
                string imagena = Path.Combine(stampFolder, baseParcialFilename + ".png");

                // Conserva la extensión original solo en PNG, el resto de las extensiones las pasa a jpg
                if (Path.GetExtension(selectedpaths).ToLower() == ".png")
                {
                    // The PNG extension is picked after the ORIGINAL path was built with .jpg, so
                    // it only changes OriginalExtension while the file name keeps .jpg.
                    exten = Path.GetExtension(selectedpaths).ToLower();
                }

                // Elimina el original si existe
                try
                {
                    // An existing original with the same number is removed first; a failed delete
                    // is ignored, and the later copy overwrites in any case.
                    if (File.Exists(imaginen))
                    {
                        File.Delete(imaginen);
                    }
                }
                catch
                {
                }

                // Rellena la estructura del catálogo
                InfoPicture infopicture = new InfoPicture();
                infopicture.Id = image;
                infopicture.Date = imgProc.ObtainDate(selectedpaths);
                string fileformat = null;
                // GetImageInfo writes Width and Height straight into the entry's fields by ref.
                // When it fails the picture is still returned, but flagged corrupt, downloaded,
                // non-photo and unusable.
                if (imgProc.GetImageInfo(selectedpaths, ref infopicture.Width, ref infopicture.Height, ref fileformat))
                {
                    infopicture.IsCorrupt = false;
                    infopicture.IsDownloaded = false;
                    infopicture.IsPhoto = true;
                    infopicture.IsUsable = true;
                }
                else
                {
                    infopicture.IsCorrupt = true;
                    infopicture.IsDownloaded = true;
                    infopicture.IsPhoto = false;
                    infopicture.IsUsable = false;
                }
                // Key and Original both point at the ORIGINAL file while OriginalPath keeps the
                // source; MPixels is the raw pixel count, so 6000 x 4000 gives 24000000.
                infopicture.Key = imaginen;
                infopicture.MediaNum = 1;
                infopicture.MPixels = infopicture.Height * infopicture.Width;
                infopicture.OriginalPath = selectedpaths;
                infopicture.OriginalExtension = exten;
                infopicture.Original = imaginen;
                infopicture.Screen = imaginep;
                infopicture.Stamp = imagena;
                // The size is read from the source file, and a missing source throws here, so the
                // picture counts as failed.
                infopicture.Size = new FileInfo(selectedpaths).Length;

                // Large images are resampled into the ORIGINAL path. Otherwise a TIFF is converted
                // to JPG there, and any other format is copied only when COPY_ALBUM_IMAGES is set.
                // Attributes are then reset to Normal, so a read-only source does not give a
                // read-only copy.
                if (MustResampleImage(infopicture, rendermode))
                {
                    ResampleImage(infopicture, selectedpaths, tamanyoProducto, rendermode);
                }
                else
                {
                    bool converted = false;
                    ConvertAnyImageToJPG(selectedpaths, ref imaginen, out converted);
                    if (!converted && COPY_ALBUM_IMAGES)
                    {
                        // Copia el original solo si no se ha convertido y si esta activado el COPY_ALBUM_IMAGES
                        // COPY_ALBUM_IMAGES pasa a activado cuando se cambia el formato de la caratula
                        File.Copy(selectedpaths, infopicture.Original, true);
                        File.SetAttributes(infopicture.Original, FileAttributes.Normal);
                    }
                }
                return infopicture;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Works out a target length for the longest side and has imgProc.GenerateThumbnail write
        /// the result to the entry's Original path. Defaults are 16 MP and a 20% margin. SVG render
        /// modes use the SVG settings when available and fall back to the JPG settings; other modes
        /// use the JPG settings when present.
        /// </summary>
        private void ResampleImage(InfoPicture infopicture, string sourceFile, Size tamanyoProducto, JobRenderMode rendermode)
        {
            string destFile = infopicture.Original;
            double ONE_MP = 1000000;
            double maxMpOutput = 16 * ONE_MP;
            // origpxwidth holds the product's area in pixels, height times width, so 3543 x 2362
            // gives about 8.37 million.
            double origpxwidth = tamanyoProducto.Height * tamanyoProducto.Width;
            double margin = 0.2;

            // SVG5 and SVGFILE share one settings branch; every other render mode goes to the JPG
            // settings.
            if (rendermode == JobRenderMode.SVG5 || rendermode == JobRenderMode.SVGFILE)
            {
                if (ResamplingSVGSettingAvailable)
                {
                    // MaxMP is multiplied into pixels and ProductPercent divided by 100, so a
                    // percent of 25 becomes a margin of 0.25.
                    maxMpOutput = ((double)softwareConfig.IDesk.ImagesResampling.RenderSVG.MaxMP) * ONE_MP;
                    margin = (double)softwareConfig.IDesk.ImagesResampling.RenderSVG.ProductPercent / 100;
                }
                else if (ResamplingJPGSettingAvailable)
                {
                    // Si no existe SVG, leemos la de JPG
                    maxMpOutput = ((double)softwareConfig.IDesk.ImagesResampling.RenderJPG.MaxMP) * ONE_MP;
                    margin = (double)softwareConfig.IDesk.ImagesResampling.RenderJPG.ProductPercent / 100;
                }
            }
            else if(ResamplingJPGSettingAvailable)
            {
                maxMpOutput = ((double)softwareConfig.IDesk.ImagesResampling.RenderJPG.MaxMP) * ONE_MP;
                margin = (double)softwareConfig.IDesk.ImagesResampling.RenderJPG.ProductPercent / 100;
            }

            // Calcula la resolución de la miniatura
            int pixeldimension = 1;
            // Products above the budget less the margin, 12.8 MP with the defaults, get a size
            // from the image's own aspect ratio. A 6000 x 4000 image has ratio 1.5, side =
            // sqrt(16000000 / 1.5) ≈ 3265.99 and width ≈ 4898.98, so the longest side becomes 4898
            // after truncation.
            if (origpxwidth > maxMpOutput - (maxMpOutput * margin))
            {
                // Onepagealbum

                // Ajusta por área
                double ratio = (double)infopicture.Width / (double)infopicture.Height;
                double side = Math.Sqrt(maxMpOutput / ratio);
                double newalbumwidth = side * ratio;
                pixeldimension = (int)Math.Max(newalbumwidth, side);
            }
            else
            {
                // Album normalito

                // Ajusta por ancho o por alto
                pixeldimension = (int)(Math.Max(tamanyoProducto.Width, tamanyoProducto.Height) * (1 + margin)); // Añadimos el margen
            }

            // Convierte si es tif
            bool converted = false;
            // A TIFF is first written to the destination as JPG, and that JPG becomes the
            // resampling input; non-TIFF sources are read directly from their original location.
            bool converExists = ConvertAnyImageToJPG(sourceFile, ref destFile, out converted);
            if (converted && converExists)
            {
                sourceFile = destFile;
            }

            // Se redimensiona siempre, aunque sea más grande la imagen, ya que lo hacemos con Frameman
            imgProc.GenerateThumbnail(sourceFile, destFile, pixeldimension);
        }

        /// <summary>
        /// Returns true when resampling is enabled for the render mode and the picture has more
        /// megapixels than the configured minimum; print mode never resamples. Defaults are enabled
        /// and 10 MP, with the same SVG-then-JPG settings fallback as ResampleImage.
        /// </summary>
        private bool MustResampleImage(InfoPicture infopicture, JobRenderMode rendermode)
        {
            // Si es imprimir no redimensiona
            if (mySelection == ModuleSelection.PRINT)
            {
                return false;
            }

            // Recoge parámetros
            // Comprueba que todavía hace falta
            bool activateResampling = true;
            double minmp = 10.0;
            if (rendermode == JobRenderMode.SVG5 || rendermode == JobRenderMode.SVGFILE)
            {
                if (ResamplingSVGSettingAvailable)
                {
                    activateResampling = softwareConfig.IDesk.ImagesResampling.RenderSVG.Activate;
                    minmp = softwareConfig.IDesk.ImagesResampling.RenderSVG.MinMP;
                }
                else if (ResamplingJPGSettingAvailable)
                {
                    // Si no existe SVG, leemos la de JPG
                    activateResampling = softwareConfig.IDesk.ImagesResampling.RenderJPG.Activate;
                    minmp = softwareConfig.IDesk.ImagesResampling.RenderJPG.MinMP;
                }
            }
            else if (ResamplingJPGSettingAvailable)
            {
                activateResampling = softwareConfig.IDesk.ImagesResampling.RenderJPG.Activate;
                minmp = softwareConfig.IDesk.ImagesResampling.RenderJPG.MinMP;
            }

            if (!activateResampling)
            {
                return false;
            }

            double ONE_MP = 1000000;
            double imageMp = (double)infopicture.MPixels / ONE_MP;
            // The comparison is strict: 4000 x 2500 is exactly 10 MP and is not resampled with the
            // default minimum, while 6000 x 4000 at 24 MP is.
            bool DoRatioCompensation = imageMp > minmp;

            return DoRatioCompensation;
        }
        /// <summary>
        /// ConstructSinglePrintCatalog constructs a single image cataloag in the specifyied folders passed by parameter
        /// </summary>
        /// <param name="path">Origen path of the image to construct the catalog</param>
        /// <param name="image">Image number index</param>
        /// <param name="iId">Identifier of the image in the catalog</param>
        /// <param name="checkExtension">Converts TIFF images to JPG in a temporary folder</param>
        /// <returns>The informationpic representing the image</returns>
        private InfoPicture ConstructSinglePrintCatalog(ref string path, int image, int iId, bool checkExtension)
        {
            // Print entries are not copied anywhere. Original stays the source path unless a TIFF
            // is converted, and Key is the bare file name. Screen and Stamp both name an imx file
            // in the order's send folder, so image 5 of a .jpg gives imx00000005.jpg. Any
            // exception returns null.
            try
            {
                // Extensión
                string exten = Path.GetExtension(path);
                string filename = Path.GetFileName(path);
                // Nombre Armadura
                string imaginen = Path.Combine(Path.Combine(iDeskConstants.GetSendFolderPath(), myOrder.DealerOrderNumber), String.Format("imx{0:D8}{1}", image, exten));

                // Rellena la estructura del catálogo
                InfoPicture infopicture = new InfoPicture();
                infopicture.Date = imgProc.ObtainDate(path);
                infopicture.Id = iId;
                string fileformat = null;
                if (imgProc.GetImageInfo(path, ref infopicture.Width, ref infopicture.Height, ref fileformat))
                {
                    infopicture.IsCorrupt = false;
                    infopicture.IsDownloaded = false;
                    infopicture.IsPhoto = true;
                    infopicture.IsUsable = true;
                }
                else
                {
                    infopicture.IsCorrupt = true;
                    infopicture.IsDownloaded = true;
                    infopicture.IsPhoto = false;
                    infopicture.IsUsable = false;
                }
                infopicture.Key = filename;
                infopicture.MediaNum = 1;
                infopicture.MPixels = infopicture.Height * infopicture.Width;
                infopicture.OriginalPath = path;
                infopicture.OriginalExtension = exten;
                infopicture.Original = path;
                infopicture.Screen = imaginen;
                infopicture.Stamp = imaginen;
                infopicture.Size = new FileInfo(path).Length;

                // With checkExtension, a TIFF is converted into a new folder under the roaming
                // application data, named with a timestamp down to hundredths of a second. The
                // copy keeps the source file name with a .jpg extension.
                if (checkExtension)
                {
                    // Si es un Tif no es renderizable, convertimos a JPG copiándolo a una carpeta temporal
                    bool converted = false;
                    string jpgpath = path;
                    string tiffname = Path.GetFileName(path);
                    string tmpin = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                        System.IO.Path.DirectorySeparatorChar + "Fenvavik_temp" + System.IO.Path.DirectorySeparatorChar + "imxtemp_" +
                        System.DateTime.Now.ToString("yyMMddHHmmssff");
                    tmpin = Path.Combine(tmpin, tiffname);
                    string tmpfolder = Path.GetDirectoryName(tmpin);
                    if (!Directory.Exists(tmpfolder))
                    {
                        Directory.CreateDirectory(tmpfolder);
                    }
                    // Elimina no se si hay problemas con eliminarlo
                    if (File.Exists(tmpin))
                    {
                        try
                        {
                            File.Delete(tmpin);
                        }
                        catch
                        {
                        }
                    }
                    // A TIFF whose conversion fails returns null, so the image counts as failed. A
                    // non-TIFF leaves converted false and keeps the source as Original, and the
                    // newly created temp folder stays empty.
                    bool exists = ConvertAnyImageToJPG(jpgpath, ref tmpin, out converted);
                    if (converted)
                    {
                        if (exists)
                        {
                            infopicture.Original = tmpin;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                return infopicture;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Métodos WorkFlow
        // Envía Actualización pago a TPV
        private void RunUpdateCustomerBalance()
        {
            // The result stays false unless modifyCustomerBalance returns true. Failures are
            // traced with the customer login and order amount. The finally block always hands the
            // result to IDeskWaitForm.Stop, so the wait form is released either way.
            bool result = false;
            try
            {
                try
                {
                    TraceLog("RunUpdateCustomerBalance", "LLAMADA WS -> modifyCustomerBalance");
                    fenvavik.CustomerWebServices.CustomerWebServices cuswebservice = new fenvavik.CustomerWebServices.CustomerWebServices(oWSconfig.CustomerServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer,
                        userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    result = cuswebservice.modifyCustomerBalance(myOrder.Customer.CustomerLogin, myOrder.Customer.CustomerPassword, myOrder.OrderPriceAmount);
                    TraceLog("RunUpdateCustomerBalance", "Balance de cliente aceptado");
                }
                catch (Exception ex)
                {
                    result = false;
                    TraceException(ex, "RunUpdateCustomerBalance", false,
                        "No se ha podido comprobar el balance en el RM. Cliente {0}, Precio pedido {1}",
                        myOrder.Customer.CustomerLogin, myOrder.OrderPriceAmount);                    
                }
            }
            finally
            {
                // Cerramos el formulario de espera
                IDeskWaitForm.Stop(result);
            }
        }
       
        private void RunUpdateOrder()
        {
            // The order id is read from wait-form parameter 0 and must be a boxed int. A missing
            // parameter, one of another type, or an exception from UpdateOrder yields false in the
            // inner catch, so the outer catch sees almost nothing.
            bool result = false;
            try
            {
                try
                {
                    int orderid = (int)IDeskWaitForm.GetParam(0);
                    result = UpdateOrder(orderid);
                }
                catch
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                TraceException(ex, "RunUpdateOrder");                
            }
            finally
            {
                // Cerramos el formulario de espera
                Thread.Sleep(250);
                IDeskWaitForm.Stop(result);
            }
        }

        private void RunValidateCustomer()
        {
            // The cart's login and password are checked against this dealer's internal id; any
            // exception counts as an invalid customer, and the outcome is handed to the wait form.
            bool newEnabled = false;
            try
            {
                fenvavik.CustomerWebServices.CustomerWebServices cws = new fenvavik.CustomerWebServices.CustomerWebServices(oWSconfig.CustomerServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer,
                    userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);

                newEnabled = cws.isValidCustomer(oCartControl.Login, oCartControl.Password, myDealer.DealerInternalID);
            }
            catch (Exception ex)
            {
                TraceException(ex, "RunValidateCustomer", false);
                newEnabled = false;
            }
            finally
            {
                // Cerramos el formulario de espera
                IDeskWaitForm.Stop(newEnabled);
            }
        }

        private void RunGetCustomerInfo()
        {
            // The fetched customer replaces the cart order's customer. result becomes true
            // whenever the call returns without throwing, whatever value it returns.
            bool result = false;
            try
            {
                fenvavik.CustomerWebServices.CustomerWebServices cws = new fenvavik.CustomerWebServices.CustomerWebServices(oWSconfig.CustomerServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer,
                    userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);

                oCartControl.Order.Customer = cws.getCustomerInfoByLogin(oCartControl.Login);
                result = true;
            }
            catch (Exception ex)
            {
                TraceException(ex, "RunGetCustomerInfo", false);
                result = false;
            }
            finally
            {
                // Cerramos el formulario de espera
                IDeskWaitForm.Stop(result);
            }
        }
       
        /// <summary>
        /// Picks the first dealer payment method of type Contrareembolso or Protection, assigns it
        /// to the order when one exists, and locks the cart's payment combo on it. If the dealer
        /// has no such method, only the dealer assignment takes effect.
        /// </summary>
        private void ChangeModeToCD()
        {
            oCartControl.Dealer = myDealer;
            for (int i = 0; i < myDealer.PaymentMethodList.Length; i++)
            {
                PaymentMethod pm = myDealer.PaymentMethodList[i];
                if (pm.PaymentType == PaymentMethod.enumPaymentMethod.Contrareembolso || pm.PaymentType == PaymentMethod.enumPaymentMethod.Protection)
                {
                    if (myOrder != null)
                    {
                        myOrder.PaymentMethod = myDealer.PaymentMethodList[i];
                    }
                    oCartControl.SetComboPaymentMethodEnabled(false);

                    oCartControl.SetComboPaymentMethod(pm);
                    return;
                }
            }
        }       

        /// <summary>
        /// Este metodo sirve para obtener la descripcion del ultimo job guardado dentro de un pedido.
        /// </summary>
        /// <param name="jobid">Es el identificadro del job que buscamos, si es null o vacio o no se encuentra el descriptor buscamos el ultimo Job para recuperar la descripcion</param>
        /// <returns> la descripcion del Ultimo job del pedido.</returns>
        private string GetLastEditJobTitle(string jobid)
        {
            // Falls back in order: the title of the job whose JobID matches, then the last job's
            // title, then the envelope name, skipping empty titles. A non-numeric jobid makes
            // UInt64.Parse throw; that is swallowed before the last-job fallback, leaving the
            // envelope name.
            string jobtitle = myOrder.EnvelopeName;
            try
            {
                bool jobok = false;
                if (jobid != null && jobid != String.Empty)
                {
                    UInt64 jobidentifier = UInt64.Parse(jobid);
                    for (int i = 0; i < myOrder.JobList.Length; i++)
                    {
                        fenvavik.OrderModel.Job tempj = myOrder.JobList[i];
                        if (tempj.JobID == jobidentifier)
                        {
                            if (tempj.ProjectTitle != null && tempj.ProjectTitle != String.Empty)
                            {
                                jobok = true;
                                jobtitle = tempj.ProjectTitle;
                                break;
                            }
                        }
                    }
                }
                if (!jobok && myOrder.JobList.Length > 0)
                {
                    fenvavik.OrderModel.Job lastJob = myOrder.JobList[myOrder.JobList.Length - 1];
                    if (lastJob.ProjectTitle != null && lastJob.ProjectTitle != String.Empty)
                    {
                        jobtitle = lastJob.ProjectTitle;
                    }
                }
            }
            catch
            {
            }
            return jobtitle;
        }

        private void AlbumSaved(string jobid)
        {
            string jobTitle = GetLastEditJobTitle(jobid);
            // A new Order built from myOrder is what purgue2 processes and what gets the job title
            // as envelope name before being written.
            fenvavik.OrderModel.Order lastOrder = new fenvavik.OrderModel.Order(myOrder);
            fenvavik.OrderManager.OrderManager.purgue2(lastOrder);
            lastOrder.EnvelopeName = jobTitle;
            // With the FTP save configuration active, order.xml is written with the order's
            // CryptMask, otherwise without it; album.xml follows in both cases in the same
            // SavePath.
            if (softwareConfig.GetFTPConfig(CatalogSavingType.Save).Activate)
            {
                // Se deberia de encriptar propiedad del ordernumber para que no cuelguen los directorios
                ConfigManager.Save(Path.Combine(oAlbumControl.SavePath, "order.xml"), lastOrder.CryptMask, lastOrder);
            }
            else
            {
                ConfigManager.Save(Path.Combine(oAlbumControl.SavePath, "order.xml"), lastOrder);
            }

            // Salvamos paginas bien compuestas para que el band se actualice correctamente
            ConfigManager.Save(Path.Combine(oAlbumControl.SavePath, "album.xml"), myAlbum);
        }

        /// <summary>
        /// Works only when template encryption is on. The decrypted copy is deleted only if it has
        /// the .imx-tmp extension and its path contains the system temp path. Afterwards every
        /// loaded product gets the original template path back and the state is reset. An exception
        /// is swallowed and may skip that reset.
        /// </summary>
        private void DeleteTempTemplate()
        {
            try
            {
                if (softwareConfig.IDesk.EncryptTemplates)
                {
                    string tempdir = System.IO.Path.GetTempPath();
                    string tempdir1 = tempdir.TrimEnd('\\').ToLower();

                    if (File.Exists(pathToDecryptedTemplate))
                    {
                        // The field itself is trimmed and lower-cased, because IndexOf below
                        // compares case-sensitively against the lower-cased temp path.
                        pathToDecryptedTemplate = pathToDecryptedTemplate.TrimEnd('\\').ToLower();

                        if (Path.GetExtension(this.pathToDecryptedTemplate) == ".imx-tmp" &&
                            this.pathToDecryptedTemplate.IndexOf(tempdir1) != -1)
                        {
                            File.Delete(this.pathToDecryptedTemplate);
                        }
                    }

                    if (myAlbum != null && encriptedTemplate)
                    {
                        myAlbum.Path = pathToOriginalTemplate;
                    }
                    if (myComposition != null && encriptedTemplate)
                    {
                        myComposition.Path = pathToOriginalTemplate;
                    }
                    if (myGift != null && encriptedTemplate)
                    {
                        myGift.Path = pathToOriginalTemplate;
                    }
    
                    pathToDecryptedTemplate = "";
                    encriptedTemplate = false;
                }
            }
            catch { }            
        }

        /// <summary>
        /// If the album folder has no album.fenvavik-caf, the whole folder is deleted recursively,
        /// and so is its parent once that is left empty. Errors are swallowed.
        /// </summary>
        private void AlbumDisposed()
        {
            // Remueve carpeta si no hay album
            try
            {
                if (!File.Exists(oAlbumControl.SavePath + "\\album.fenvavik-caf"))
                {
                    Directory.Delete(oAlbumControl.SavePath, true);
                    string pathdir = Path.GetDirectoryName(oAlbumControl.SavePath);
                    // The parent is checked for both files and subfolders before a non-recursive
                    // delete, so other albums under the same work path are kept.
                    string[] f = Directory.GetFiles(pathdir);
                    string[] d = Directory.GetDirectories(pathdir);
                    if (f.Length == 0 && d.Length == 0)
                    {
                        Directory.Delete(pathdir);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns to the more-products view, editable and bound to the current order, then brings
        /// the main form back.
        /// </summary>
        private void AlbumFinished()
        {
            HideViews();            
            this.oMoreProductsController.ReadOnly = false;
            this.oMoreProductsController.Order = this.myOrder;
            ShowView(this.oMoreProductsController);
            ShowIDeskForm();
        }

        private void AlbumCancelledOrAborted()
        {
            HideViews();
            // With no order or no jobs, the catalog navigator is shown. With jobs, the
            // more-products view gets the order but is shown only if it was already the current
            // view; otherwise the navigator appears.
            if (this.myOrder == null || this.myOrder.JobList == null || this.myOrder.JobList.Length == 0)
            {
                this.ShowView(this.oCatalogNavigatorControl);
            }
            else
            {
                this.oMoreProductsController.ReadOnly = false;
                this.oMoreProductsController.Order = this.myOrder;
                if (this.currentview == this.oMoreProductsController)
                {
                    this.ShowView(this.oMoreProductsController);
                }
                else
                {
                    this.ShowView(this.oCatalogNavigatorControl);
                }
            }
            ShowIDeskForm();
        }

        
        // Controla que no se repitan imagenes con el mismo numero en un album
        private bool ExisteFotoEnCatalog(InfoPictureList list, string strModeFolder, string strName)
        {
            // strModeFolder picks which path of each entry is compared with strName by exact,
            // case-sensitive equality; an unknown mode leaves strFileName at its previous value,
            // which starts empty.
            string strFileName = "";

            foreach (InfoPicture infopicture in list.Items)
            {
                switch (strModeFolder)
                {
                    case "ORIGINAL":
                        strFileName = infopicture.Original;
                        break;
                    case "SCREEN":
                        strFileName = infopicture.Screen;
                        break;
                    case "STAMP":
                        strFileName = infopicture.Stamp;
                        break;
                }
                // On a match a message box shows both names joined together before the method
                // returns true.
                if (strFileName == strName)
                {                    
                    MessageBox.Show(strFileName + strName);
                    return true;
                }
            }
            return false;
        }

        // Indica si el carrito contiene trabajos pendientes
        private bool HasCartAPendingOrder()
        {
            // Returns true as soon as one job has a status other than 5 or 2; a null order, a null
            // job list or an empty list counts as nothing pending.
            if (myOrder == null)
            {
                return false;
            }
            if (myOrder.JobList == null)
            {
                return false;
            }
            if (myOrder.JobList.Length == 0)
            {
                return false;
            }
            foreach (fenvavik.OrderModel.Job job in myOrder.JobList)
            {
                if (job.StatusID != 5 && job.StatusID != 2)
                {
                    return true;
                }
            }
            return false;
        }

        private void VisibleLoadCart(bool visible)
        {
            // The go-back button is always hidden, and browsing orders is offered only when
            // loading a cart is not.
            oSelectModuleControl.VisibleGoBack = false;
            oSelectModuleControl.VisibleBrowseOrders = !visible;
            oSelectModuleControl.VisibleLoadCart = visible;
            oSelectFolderControl.VisibleLoadCart = visible;
            oCatalogNavigatorControl.VisibleLoadCart = visible;
        }

        // Devuelve la descripción de los trabajos erróneos del pedido
        private ArrayList GetWrongJobs()
        {
            // Collects jobs with status 2. Each is described by its project title, else its local
            // product description, else its zero-based position in JobList as text, so the third
            // job gives "2".
            ArrayList wrongJobs = new ArrayList();
            for (int i = 0; i < myOrder.JobList.Length; i++)
            {
                fenvavik.OrderModel.Job job = myOrder.JobList[i];
                if (job.StatusID == 2)
                {
                    if (job.ProjectTitle != null && job.ProjectTitle != String.Empty)
                    {
                        wrongJobs.Add(job.ProjectTitle);
                    }
                    else if (job.LocalProductCodeDescription != null && job.LocalProductCodeDescription != String.Empty)
                    {
                        wrongJobs.Add(job.LocalProductCodeDescription);
                    }
                    else
                    {
                        wrongJobs.Add(i.ToString());
                    }
                }
            }
            return wrongJobs;
        }


        #endregion
    }
}
