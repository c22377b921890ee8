/*
 * Sets up the per-user local database and startup data. A registry version stamp decides whether
 * the installed catalog, material and work folders are copied into the user profile again. The
 * database file is then opened with up to three connection attempts, migrated, and reopened from
 * the installer copy if the migration fails. LoadDatabase fixes the order: GetReintstallDatabase
 * runs first because it both decides and rewrites the stamp, then the copies run, then
 * LoadBDConnection and MigrateDB. The catalog and material copies run as delegates inside
 * IDeskProgressForm, and the FileManager event handlers hop to the splash control's thread before
 * touching the form. Laboratory data, the common and toolbar appearances, and the product folders
 * are loaded separately into shared fields such as bd, myLaboratory and oFoldersList.
 */
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

using fenvavik.Catalog;
using fenvavik.CommonControls;
using fenvavik.iDesk.Common;
using fenvavik.utils.Database;
using fenvavik.OrderModel;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;



using fenvavik.iDesk.Common.Constants;


using fenvavik.UpdaterWebServices.UpdaterWebServices;

namespace fenvavik.iDesk
{
	public partial class WorkFlowNew			
	{
        #region Components

        private bool GetReintstallDatabase()
        {
            bool reinstall = false;

            try
            {
                TraceLogInit("GetReintstallDatabase", "Comparando versiones de base de datos");

                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                // The key sits under the current user's hive and is built from oConfig.Application
                // and oConfig.RegAppName. CreateSubKey opens the key if it exists and creates it
                // if not, so even the first run gets a key to write to.
                string keyPath = "Software\\Fenvavik\\" + oConfig.Application + "\\" + oConfig.RegAppName;
                RegistryKey appKey = Registry.CurrentUser.CreateSubKey(keyPath);

                if (appKey != null)
                {
                    object installedValue = appKey.GetValue("InstallerVersion");

                    // A missing value means nothing was stamped before, as on a first run for this
                    // user, so every copy step is forced.
                    if (installedValue == null)
                    {
                        TraceLogInit("GetReintstallDatabase", "current version = 0 -> se fuerza instalacion BBDD");
                        reinstall = true;
                    }
                    else
                    {
                        Version installedVersion = null;
                        // A value that Version cannot parse leaves installedVersion null, and the
                        // next branch then treats it exactly like a missing value.
                        try
                        {
                            installedVersion = new Version(installedValue.ToString());
                        }
                        catch
                        {
                        }

                        if (installedVersion == null)
                        {
                            TraceLogInit("GetReintstallDatabase", "current version = 0 -> se fuerza instalacion BBDD");
                            reinstall = true;
                        }
                        else if (installedVersion.CompareTo(currentVersion) < 0)
                        {
                            TraceLogInit("GetReintstallDatabase", "Versiones distintas {0}<{1} -> se fuerza instalacion BBDD", installedVersion, currentVersion);
                            reinstall = true;
                        }
                    }

                    if (!reinstall)
                        TraceLogInit("GetReintstallDatabase", "Version instalada y actual son iguales NO se fuerza instalacion BBDD");

                    // The stamp is written on every pass through this branch, and this happens
                    // before LoadDatabase runs the copies. A second start with the same assembly
                    // version therefore returns false, whatever those copies did on the first
                    // start.
                    appKey.SetValue("InstallerVersion", currentVersion.ToString());
                }
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "GetReintstallDatabase");
            }

            return reinstall;
        }
        
        /// <summary>
        /// Runs only on reinstall. It starts the external importer executable and then polls until
        /// that process exits or 30 minutes pass. The method does not check the importer's exit
        /// code.
        /// </summary>
        private void CopyWorkFolderToUser(bool reinstall)
        {
            try
            {
                if (!reinstall)
                    return;

                if (oSplashControl != null)
                    oSplashControl.setText(translator.Literal("MSGLoadingImportingProfile"));

                TraceLog("CopyWorkFolderToUser", "Copiando la carpeta WORK FOLDER al perfil");

                ProcessStartInfo startInfo = new ProcessStartInfo();
                // Desktop Version
                startInfo.FileName = iDeskConstants.GetFenvavikOrderImporterPath();

                // The base path and the application name are wrapped in double quotes so that
                // spaces survive argument splitting. The trailing "0" is passed unquoted as the
                // third argument.
                startInfo.Arguments = "\"" + Utils.GetAssemblyBasePath() + "\" \"" + applicationName + "\" " + "0";
                Process process = Process.Start(startInfo);
                int startTime = System.Environment.TickCount;
                // TickCount counts milliseconds, so 30 * 60000 = 1,800,000 ms, which is 30
                // minutes.
                int timeout = (30 * 60000);

                // Wait for the process to finish
                while (!process.HasExited)
                {
                    // The subtraction runs in unchecked int arithmetic, so the elapsed time stays
                    // correct even when TickCount wraps past int.MaxValue, as long as the wait
                    // lasts under about 24.8 days.
                    int procTime = System.Environment.TickCount - startTime;

                    // On timeout the loop only stops waiting. The importer process is left running
                    // and no error is raised.
                    if (procTime > timeout)
                        break;
                }
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "GetReintstallDatabase");
            }
        }

        /// <summary>
        /// Copies the installed album material into the profile through the progress form, which
        /// runs RunCopyMaterialToUser.
        /// </summary>
        private void CopyMaterialToUser(bool reinstall)
        {
            try
            {
                // The copy is skipped only when the destination already exists and this is not a
                // reinstall. A missing material folder is therefore copied even when the version
                // stamp is current.
                if (Directory.Exists(iDeskConstants.GetAlbumMaterialPath()) && !reinstall)
                    return;

                if (oSplashControl != null)
                    oSplashControl.setText(translator.Literal("MSGLoadingImportingCatalog"));

                if (oSplashControl != null)
                    oSplashControl.Control.Cursor = Cursors.WaitCursor;

                // These static flags configure the next Start call: a title and a message are
                // shown and there is no cancel button, so the copy cannot be aborted by the user.
                IDeskProgressForm.ShowTitle = true;
                IDeskProgressForm.ShowMessage = true;
                IDeskProgressForm.ShowCancelButton = false;
                IDeskProgressForm.Start(oSplashControl.Control, translator.Literal("cancel"), "", translator.Literal("EsperePorFavor"),
                    new ProgressProcess(this.RunCopyMaterialToUser));

                if (oSplashControl != null)
                    oSplashControl.Control.Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "CopyMaterialToUser");
            }
        }

        /// <summary>
        /// Progress-form worker for the material copy. It builds a FileManager with the IfNewer
        /// overwrite policy, normal attributes in the destination and no renaming. It wires the
        /// four copy events to the handlers below, which drive the progress bar and the log, and
        /// then copies the whole tree.
        /// </summary>
        private void RunCopyMaterialToUser()
        {
            bool bOk = false;

            try
            {
                TraceLogInit("CopyMaterialToUser", "Se va a copiar el material instalado al perfil de usuario");
                
                fenvavik.utils.FileManagement.FileManager m_oFileManager = new fenvavik.utils.FileManagement.FileManager();
                m_oFileManager.FileOverwritePolicy = fenvavik.utils.FileManagement.OverwritePolicy.IfNewer;
                m_oFileManager.AttributesPolicy = fenvavik.utils.FileManagement.FileAttributesPolicy.NormalInDestination;
                m_oFileManager.RenamingPolicy = fenvavik.utils.FileManagement.RenamePolicy.DoNotRename;
                
                // iDesk copy progress
                m_oFileManager.CopyEnd += new fenvavik.utils.FileManagement.OnCopyEndEvent(this.OnFileManager_CopyEnd);
                m_oFileManager.CopyStart += new fenvavik.utils.FileManagement.OnCopyStartEvent(this.OnFileManager_CopyStart);
                m_oFileManager.CopyProgress += new fenvavik.utils.FileManagement.OnCopyProgressEvent(this.OnFileManager_CopyProgress);
                m_oFileManager.CopyLog += new fenvavik.utils.FileManagement.OnCopyLogEvent(this.OnFileManager_CopyLog);
                
                string sourceFolder = iDeskConstants.GetAlbumInstalledMaterialPath();
                string destFolder = iDeskConstants.GetAlbumMaterialPath();

                //Copiar las carpetas de material en AppData
                if (!Directory.Exists(destFolder))
                    Directory.CreateDirectory(destFolder);

                // A missing source is not an error: nothing is copied and bOk still becomes true.
                if (Directory.Exists(sourceFolder))
                    m_oFileManager.CopyTree(sourceFolder, destFolder);

                bOk = true;

                TraceLogInit("RunCopyMaterialToUser", "Material copiado OK");
                }
                catch (Exception oEx)
                {
                    TraceException(oEx, "RunCopyMaterialToUser");
                }
                finally
                {
                    // Stop runs in finally so the progress form always closes. It receives false
                    // only when an exception was thrown before bOk was set.
                    IDeskProgressForm.Stop(bOk);
                }
            }

            /// <summary>
            /// Copies the installed catalog into the profile only on reinstall and only when
            /// oConfig.UseWebService is true. In every other case it returns without touching the
            /// splash control or the progress form.
            /// </summary>
            private void CopyCatalogToUser(bool reinstall)
            {
                try
                {
                    if (!reinstall)
                        return;

                    if (!oConfig.UseWebService)
                        return;

                    if (oSplashControl != null)
                        oSplashControl.setText(translator.Literal("MSGLoadingImportingCatalog"));

                    if (oSplashControl != null)
                        oSplashControl.Control.Cursor = Cursors.WaitCursor;

                    IDeskProgressForm.ShowTitle = true;
                    IDeskProgressForm.ShowMessage = true;
                    IDeskProgressForm.ShowCancelButton = false;

                    // Same progress-form setup as the material copy, but this one runs
                    // RunCopyCatalogToUser as the worker.
                    IDeskProgressForm.Start(oSplashControl.Control, translator.Literal("cancel"), "", translator.Literal("EsperePorFavor"),
                        new ProgressProcess(this.RunCopyCatalogToUser));

                    if (oSplashControl != null)
                        oSplashControl.Control.Cursor = Cursors.Default;
                }
                catch (Exception oEx)
                {
                    TraceException(oEx, "CopyCatalogToUser");
                }
            }

            /// <summary>
            /// Progress-form worker for the catalog copy. It uses the same FileManager policies and
            /// event wiring as RunCopyMaterialToUser. It does not create the destination itself, so
            /// it relies on CopyTree for that.
            /// </summary>
            private void RunCopyCatalogToUser()
            {
                bool bOk = false;
                
                try
                {
                    TraceLogInit("RunCopyCatalogToUser", "Se va a copiar el catalogo instalado al perfil de usuario");

                    fenvavik.utils.FileManagement.FileManager fileManager = new fenvavik.utils.FileManagement.FileManager();
                    fileManager.FileOverwritePolicy = fenvavik.utils.FileManagement.OverwritePolicy.IfNewer;
                    fileManager.AttributesPolicy = fenvavik.utils.FileManagement.FileAttributesPolicy.NormalInDestination;
                    fileManager.RenamingPolicy = fenvavik.utils.FileManagement.RenamePolicy.DoNotRename;

                    fileManager.CopyEnd += new fenvavik.utils.FileManagement.OnCopyEndEvent(this.OnFileManager_CopyEnd);
                    fileManager.CopyStart += new fenvavik.utils.FileManagement.OnCopyStartEvent(this.OnFileManager_CopyStart);
                    fileManager.CopyProgress += new fenvavik.utils.FileManagement.OnCopyProgressEvent(this.OnFileManager_CopyProgress);
                    fileManager.CopyLog += new fenvavik.utils.FileManagement.OnCopyLogEvent(this.OnFileManager_CopyLog);

                    // GetCatalogoPath(false) gives the installed catalog folder and
                    // GetCatalogoPath(true) gives the profile copy. If the source is missing, the
                    // copy is skipped and still reported as a success.
                    string sourceFolder = iDeskConstants.GetCatalogoPath(false);
                    string destFolder = iDeskConstants.GetCatalogoPath(true);
                    if (Directory.Exists(sourceFolder))
                        fileManager.CopyTree(sourceFolder, destFolder);
                    
                    bOk = true;

                    TraceLogInit("RunCopyCatalogToUser", "Catalogo copiado OK");
                }
                catch (Exception oEx)
                {
                    TraceException(oEx, "RunCopyCatalogToUser");
                }
                finally
                {
                    IDeskProgressForm.Stop(bOk);
                }
            }

        #region FileManager

        /// <summary>
        /// Copy events may arrive on a thread other than the splash control's. When InvokeRequired
        /// is true, the handler calls itself again through Control.Invoke, which blocks until the
        /// UI thread has run the else branch. The progress value therefore always reaches
        /// IDeskProgressForm on the control's thread.
        /// </summary>
        private void OnFileManager_CopyProgress(int percent) 
        {
            try
            {
                // When oSplashControl is null the else branch runs directly on the calling thread.
                if (oSplashControl != null && oSplashControl.Control.InvokeRequired)
                {
                    oSplashControl.Control.Invoke(new fenvavik.utils.FileManagement.OnCopyProgressEvent(this.OnFileManager_CopyProgress), new object[] { percent });
                }
                else
                {
                    TraceLog("OnFileManager_CopyProgress", "Progreso copia: {0}", percent);
                    IDeskProgressForm.Progress = percent;
                }
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "OnFileManager_CopyProgress");
            }
        }

        /// <summary>
        /// Same marshalling pattern as the progress handler; it only writes one log line for each
        /// copied file.
        /// </summary>
        private void OnFileManager_CopyLog(string origin, string destiny) 
        {
            try
            {
                if (oSplashControl != null && oSplashControl.Control.InvokeRequired)
                {
                    oSplashControl.Control.Invoke(new fenvavik.utils.FileManagement.OnCopyLogEvent(this.OnFileManager_CopyLog), new object[] { origin, destiny });
                }
                else
                {
                    TraceLog("OnFileManager_CopyLog", "Copiando -> Origen: {0} Destino: {1}", origin, destiny);
                }
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "OnFileManager_CopyLog");
            }
        }

        /// <summary>
        /// Marks the start of a tree copy in the log, using the same thread hop as the other
        /// handlers.
        /// </summary>
        private void OnFileManager_CopyStart(string source, string destiny)
        {
            try
            {
                if (oSplashControl != null && oSplashControl.Control.InvokeRequired)
                {
                    oSplashControl.Control.Invoke(new fenvavik.utils.FileManagement.OnCopyStartEvent(this.OnFileManager_CopyStart), new object[] { source, destiny });
                }
                else
                {
                    TraceLog("OnFileManager_CopyStart", "****** INICIO copia -> Origen: {0} Destino: {1}", source, destiny);
                }
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "OnFileManager_CopyStart");
            }
        }

        /// <summary>
        /// Marks the end of a tree copy in the log, using the same thread hop as the other
        /// handlers.
        /// </summary>
        private void OnFileManager_CopyEnd(string source, string destiny)
        {
            try
            {
                if (oSplashControl != null && oSplashControl.Control.InvokeRequired)
                {
                    oSplashControl.Control.Invoke(new fenvavik.utils.FileManagement.OnCopyEndEvent(this.OnFileManager_CopyEnd), new object[] { source, destiny });
                }
                else
                {
                    TraceLog("OnFileManager_CopyEnd", "****** FIN copia -> Origen: {0} Destino: {1}", source, destiny);
                }
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "OnFileManager_CopyEnd");
            }
        }


        #endregion

        private bool LoadDatabase()
        {
                // The reinstall decision is made once, and the same flag is passed to all four
                // copy steps and to the first database load.
                bool reinstallDataBase = GetReintstallDatabase();
                CopyCatalogToUser(reinstallDataBase);
                CopyMaterialToUser(reinstallDataBase);
                CopyWorkFolderToUser(reinstallDataBase);

                // PatchDINA5 runs after the other copies, so any work folder it copies is applied
                // on top of what the importer produced.
                PatchDINA5(reinstallDataBase);

                // On reinstall, true forces the installer database over the profile copy.
                // Otherwise the existing profile file is kept if it is present.
                if (!LoadBDConnection(reinstallDataBase))
                    return false;

                //A partir de este punto ya se ha cargado la base de datos local.

                bool dbMigrateOK = true;

                // Se actualiza script BBDD.
                bool ok = MigrateDB(bd, false, out dbMigrateOK);

                // Se recarga bd desde carpeta Installer solo si no se ha actualizado BBDD correctamente
                if (!ok || !dbMigrateOK)
                {
                    // When a migration fails, the open connection is closed first, so that the
                    // profile file can be overwritten by the installer copy in the reload below.
                    CloseBDConnection();

                    if (!LoadBDConnection(true))
                        return false;

                    // The second MigrateDB call passes true and runs against the fresh installer
                    // database. If this also fails, startup stops.
                    if (!MigrateDB(bd, true, out dbMigrateOK))
                        return false;
                }

                // The order manager is bound to whichever bd survived the steps above, so it must
                // be created after any reload.
                dbOrderManager = new fenvavik.iDesk.iDeskSendOrderManager.DBOrderManager(bd);

            return true;
        }

        /// <summary>
        /// Se actualiza para DINA5 . Se copia el work folder
        /// </summary>
        private void PatchDINA5(bool reinstall)
        {
            try
            {
                // Runs only on reinstall. It copies a work folder from an older per-user layout
                // into the current work folder path.
                if (!reinstall)
                    return;

                if (oSplashControl != null)
                    oSplashControl.setText(translator.Literal("MSGLoadingImportingCatalog"));

                RegistryKey oIdeskApp = Registry.CurrentUser.CreateSubKey("Software\\Fenvavik\\" + oConfig.Application);
                // The application name is read from the AppName value. When that value is empty,
                // oConfig.Application is used instead, and when both are empty the method returns
                // without copying.
                string sAppNameRegPath = (string)oIdeskApp.GetValue("AppName");

                if (sAppNameRegPath == null || sAppNameRegPath == String.Empty)
                {
                    if (oConfig != null)
                        sAppNameRegPath = oConfig.Application;
                }

                if (sAppNameRegPath == null || sAppNameRegPath == String.Empty)
                    return;

                TraceLogInit("PatchDINA5", "Se va a copiar work folder");

                fenvavik.utils.FileManagement.FileManager oFileManager = new fenvavik.utils.FileManagement.FileManager();
                oFileManager.FileOverwritePolicy = fenvavik.utils.FileManagement.OverwritePolicy.IfNewer;
                oFileManager.AttributesPolicy = fenvavik.utils.FileManagement.FileAttributesPolicy.NormalInDestination;
                oFileManager.RenamingPolicy = fenvavik.utils.FileManagement.RenamePolicy.DoNotRename;

                //Antigua Workfolder en instalación DINA5 directo
                string applicationAppData = Utils.GetLoggedUserAppData();
                // Without a logged-user AppData path the old source cannot be built, so the method
                // returns.
                if (applicationAppData == null || applicationAppData == String.Empty)
                    return;
                // The source is built as <AppData>\Fenvavik\IDesk\<AppName>\Data\WorkFolder.
                // AppName comes from the registry, or from oConfig.Application when the registry
                // value is empty.
                string path = Path.Combine(applicationAppData, "Fenvavik\\IDesk");
                string sourceFolder = Path.Combine(path, sAppNameRegPath);
                sourceFolder = Path.Combine(sourceFolder, "Data\\WorkFolder");

                //Nueva Workfolder en instalación DINA5 directo
                string destFolder = iDeskConstants.GetWorkFolderPath();
                TraceLogInit("PatchDINA5", "Origen: {0} Destino: {1}", sourceFolder, destFolder);

                if (destFolder == null || destFolder == string.Empty)
                    return;

                // Both paths are lowercased and stripped of trailing backslashes before comparing.
                // For example, "C:\A\WorkFolder\" and "c:\a\workfolder" become equal, so a folder
                // is never copied onto itself.
                sourceFolder = sourceFolder.ToLower().TrimEnd('\\');
                destFolder = destFolder.ToLower().TrimEnd('\\');

                // The copy uses the lowercased paths. This works because Windows paths are
                // case-insensitive.
                if (sourceFolder != destFolder && Directory.Exists(sourceFolder))
                    oFileManager.CopyTree(sourceFolder, destFolder);

                TraceLogInit("PatchDINA5", "Work folder copiado OK");
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "PatchDINA5");
            }
        }

        // Obtiene la ruta del fichero .EDB
        private string GetDataBaseFilePath(bool forceinstalled)
        {
            //Copiamos la BD local a la carpeta %AppData% (si no existe) y registramos el MDAC
            TraceLog("LoadBDConnection", "Copiando BD a perfil local %AppData%. forceinstalled: {0}", forceinstalled);

            //AppData
            string AppDatadatabaseFilePath = System.IO.Path.Combine(iDeskConstants.GetDBFolderPath(), oConfig.DataBaseFile);

            // The profile copy is replaced when it is missing or when forceinstalled is true.
            // File.Copy with overwrite set to true discards the user's existing file in the forced
            // case.
            try
            {
                if (!File.Exists(AppDatadatabaseFilePath) || forceinstalled)
                {
                    //ProgramFiles
                    string sourceFilename = Path.Combine(iDeskConstants.GetDBInstallerFolderPath(), oConfig.DataBaseFile);
                    TraceLogInit("LoadBDConnection", "No existe la BD en el perfil local %AppData% :{0} Se copia desde la carpeta de instalación: {1}", AppDatadatabaseFilePath, sourceFilename);

                    if (File.Exists(sourceFilename))
                    {
                        File.Copy(sourceFilename, AppDatadatabaseFilePath, true);

                        TraceLogInit("LoadBDConnection", "Se ha copiado correctamente la BD desde %ProgramFiles% a %AppData%");
                    }
                    else if (!File.Exists(AppDatadatabaseFilePath))
                    {
                        // Sin BD instalada: se crea la BD vacía con el esquema de Data\DB\iDesk.sql
                        AccessDatabase.CreateDatabase(AppDatadatabaseFilePath, Path.Combine(iDeskConstants.GetDBInstallerFolderPath(), "DB\\iDesk.sql"));
                    }

                    TraceLog("GetDataBaseFilePath", "Se va a registrar MDAC");
                    // MDAC registration runs whenever this branch is taken, even when no file was
                    // copied or created.
                    RegisterMDAC.Register();
                }
                else
                {
                    TraceLog("LoadBDConnection", "No se copia a perfil local, no es necesario");
                }
            }
            catch (Exception oEx)
            {
                // Failures are logged but not rethrown. The path is returned anyway, so callers
                // must check that the file exists.
                TraceException(oEx, "LoadBDConnection", false, "No se ha podido copiar la BD desde %ProgramFiles% a %AppData%");
            }
            return AppDatadatabaseFilePath;
        }

        /// <summary>
        /// Returns true only when a connection was opened into the shared bd field. It also sets
        /// the shared databaseFilePath field.
        /// </summary>
        private bool LoadBDConnection(bool forceinstalled)
        {     
            bool loadbdok = false;
            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingDatabase"));

            databaseFilePath = GetDataBaseFilePath(forceinstalled);

            TraceLogInit("LoadBDConnection", "Cargando base de datos {0}", databaseFilePath);

            try
            {
                // A missing file, for example after a failed copy, is reported to the user and the
                // method returns false.
                if (!File.Exists(databaseFilePath))
                {
                    TraceError("LoadBDConnection", translator.Literal("MSGNoExistNeedBD", databaseFilePath));
                    ShowUserErrorMessage(translator.Literal("MSGNoExistNeedBD", databaseFilePath), translator.Literal("MSGReinstallApp"));
                }
                else
                {
                    try
                    {
                        // The first attempt uses the file as it is. If any attempt fails, the
                        // installer copy is forced over it and the load is tried once more. A
                        // second failure falls through to the outer catch below.
                        TryLoadDatabase(ref bd, databaseFilePath);
                        TraceLogInit("LoadBDConnection", "Base de datos se ha cargado correctamente");
                        loadbdok = true;
                    }
                    catch
                    {
                        databaseFilePath = GetDataBaseFilePath(true);
                        TryLoadDatabase(ref bd, databaseFilePath);
                        TraceLogInit("LoadBDConnection", "Base de datos se ha cargado correctamente");
                        loadbdok = true;
                    }
                }
            }
            catch (Exception oEx)
            {
                // The error dialog offers two named components, each paired with a URL from the
                // parallel arrays passed below. The download URL gets the current culture's
                // two-letter language code appended.
                TraceException(oEx, "LoadBDConnection", false);

                // Este error se puede producir porque el MDAC no esta actualizado a una versión aceptable.
                string mdacComponent = "MDAC28";
                string windowsupdate = "WindowsUpdate";

                string message = String.Format(translator.Literal("MSGErrorOpenDBExtended"),
                    mdacComponent,
                    windowsupdate,
                    "\r\n");

                string mdacUrl = "http://www.microsoft.com/downloads/details.aspx?familyid=6C050FE3-C795-4B7D-B037-185D0506396C&displaylang=" + Application.CurrentCulture.TwoLetterISOLanguageName;
                string windowsupdateUrl = "http://windowsupdate.microsoft.com/";

                ShowUserErrorMessage(
                    translator.Literal("MSGErrorOpenDB"),
                    "",
                    oEx,
                    message,
                    new string[] { mdacComponent, windowsupdate },
                    new string[] { mdacUrl, windowsupdateUrl }
                    );
            }
            return loadbdok;
        }

        /// <summary>
        /// Tries to open the file with three passwords in turn: the configured one, or a default
        /// when oConfig is null or the setting is empty; then the default; then a legacy password.
        /// If the third attempt fails, its exception propagates to the caller.
        /// </summary>
        private void TryLoadDatabase(ref AccessDatabase database, string databaseFilePath)
        {
            TraceLogInit("TryLoadDatabase", "Cargando la base de datos...");
            string dbpass = (oConfig != null && oConfig.DataBasePassword != null && oConfig.DataBasePassword != "" ? oConfig.DataBasePassword : "<db-password>");
            string databaseConnectionString = "Data Source=" + databaseFilePath + ";" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:Database Password=" + dbpass;
            try
            {
                database = new AccessDatabase(databaseConnectionString);
            }
            catch
            {
                try
                {
                    databaseConnectionString = "Data Source=" + databaseFilePath + ";" +
                        "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:Database Password=" + "<db-password>";
                    database = new AccessDatabase(databaseConnectionString);
                }
                catch
                {
                    databaseConnectionString = "Data Source=" + databaseFilePath + ";" +
                        "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:Database Password=<legacy-db-password>";
                    database = new AccessDatabase(databaseConnectionString);
                }
            }
            TraceLogInit("TryLoadDatabase", "Base de datos se ha cargado correctamente");
        }

		/// <summary>
		/// Reads every folder structure from bd and sets each one's LangCode to the uppercased
		/// configured language. It applies the language codes from the XML file and then passes the
		/// folders and product lists to the catalog navigator and the more-products controller.
		/// </summary>
		private void LoadSelectProductData()
		{
            PRBDManager.FolderStructs.FolderStructControl oFolderStructControl = new PRBDManager.FolderStructs.FolderStructControl(bd);
            string sPath = iDeskConstants.GetSelectProductAppearancePath();

			try 
			{
                oFoldersList = oFolderStructControl.findAllFolderStructs();

                string sLancodesPath = iDeskConstants.GetFolderLancodesPath();
                DataSet dsLangCodes = new DataSet();
                // If the language-code file is missing, dsLangCodes stays an empty DataSet, and
                // LoadLangCodes still runs for every folder.
                if (File.Exists(sLancodesPath))
                    dsLangCodes.ReadXml(sLancodesPath);

                foreach(FolderStruct oFolder in oFoldersList)
                {
                    oFolder.LangCode = oConfig.Language.ToUpper();
                    LoadLangCodes(dsLangCodes, oFolder);
                }
				
				// Null product lists become zero-length arrays, so both setColecciones calls
				// always receive non-null arrays.
				if(oCompList == null)
				{
					oCompList = new Composition[0];
				}
				if(oGiftList == null)
				{
					oGiftList = new Gift[0];
				}
				if(oAlbumList == null)
				{
					oAlbumList = new Album[0];
                }

                oCatalogNavigatorControl.setColecciones(oFoldersList, oAlbumList, oCompList, oGiftList, bInternet);
                //Print
                oMoreProductsController.setColecciones(oFoldersList, oAlbumList, oCompList, oGiftList, myPrints, bInternet);
			}
			catch(Exception oEx)
			{
                TraceException(oEx, "LoadSelectProductData", false);
				// Any failure is logged and then rethrown, wrapped in a message built around the
				// selection-appearance path.
				throw new Exception(translator.Literal("MSGNoLoadPersonalView", sPath), oEx);
			}
		}


        /// <summary>
        /// Fills four localized captions on the object that was passed in and returns that same
        /// instance.
        /// </summary>
        private WebCatalogManagerLocalization LoadWebCatalogLanguage(WebCatalogManagerLocalization oWebCatalogManagerLocalization)
        {
            oWebCatalogManagerLocalization.LocaleDescargando = translator.Literal("Descargando");
            oWebCatalogManagerLocalization.LocaleDownloadProgressText = translator.Literal("DownloadProgressText");
            oWebCatalogManagerLocalization.LocaleFormCaptionText = translator.Literal("FormCaptionText");
            oWebCatalogManagerLocalization.LocaleBtnCancel = translator.Literal("BtnCancel");

            return oWebCatalogManagerLocalization;
        }

		/// <summary>
		/// Carga la apariencia que es común a todas las ventanas y usercontrols
		/// </summary>
		private void LoadCommonAppearance()
        {
            // Failures are only logged; the caller gets no result or exception, so startup goes on
            // after a failed appearance load.
            try
            {
                TraceLogInit("LoadCommonAppearance", "Cargando apariencia común desde el fichero {0}", iDeskConstants.GetCommonAppearancePath());
                if (oSplashControl != null)
                    oSplashControl.setText(translator.Literal("MSGLoadingCommonAppearance"));

                AppearanceManager.LoadDeskCommonAppearance(iDeskConstants.GetCommonAppearancePath());
            }
            catch (Exception oEx)
            {
                TraceException(oEx, "LoadCommonAppearance");
            }
		}

        /// <summary>
        /// Carga el IDeskToolbarAppearance
        /// </summary>
        private bool LoadIDeskToolbar()
        {
            // Loads the toolbar appearance into oIDeskToolbarAppearance. Returns false after
            // telling the user to reinstall when loading or casting fails.
            TraceLogInit("LoadIDeskToolbar", "Cargando vista: IDeskToolbarAppearance");

            string errormsg;

            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingViews", iDeskConstants.GetIDeskToolbarAppearancePath()));

            try
            {
                oIDeskToolbarAppearance = (iDeskToolbarAppearance)AppearanceManager.LoadAppearance(iDeskConstants.GetIDeskToolbarAppearancePath(), typeof(iDeskToolbarAppearance));
            }
            catch (Exception ex)
            {
                errormsg = translator.Literal("MSGNoLoadPersonalView", iDeskConstants.GetIDeskToolbarAppearancePath());
                TraceException(ex, "LoadIDeskToolbar", false, errormsg);
                ShowUserErrorMessage(errormsg, translator.Literal("MSGReinstallApp"), ex);
                return false;
            }

            return true;
        }

		private void LoadControl(Control ctrl)
		{
			// The control fills the whole client area of myForm.
			ctrl.Dock = DockStyle.Fill;
			ctrl.Location = new Point(0,0);
			myForm.Controls.Add(ctrl);
        }

        /// <summary>
        /// Loads myLaboratory. When web services are in use and bInternet is true, it fetches the
        /// data remotely and stores it in bd. Otherwise it reads it from bd. Every failure shows a
        /// message and returns false.
        /// </summary>
        private bool LoadLaboratoryData()
        {
            TraceLogInit("LoadLaboratoryData", "Leyendo información de laboratorio");
            if (oSplashControl != null)
                oSplashControl.setText(translator.Literal("MSGLoadingData", "Laboratory"));

            // Se comprueba la conexión con las caches, si no, se leen los datos desde la BD local.
            if (oConfig.UseWebService && bInternet)
            {
                try
                {
                    TraceLogInit("LoadLaboratoryData", "Obteniendo información de laboratorio del RemoteManager");
                    ManagementWebServices.ManagementWebServices oManagementWebServices = new ManagementWebServices.ManagementWebServices(oWSconfig.ManagementServicesUrl, oWSconfig.WSTimeOut, userConfig.UseProxyServer, userConfig.ProxyServerAddress, userConfig.ProxyServerPort, userConfig.ProxyUser, userConfig.ProxyPassword);
                    // A DealerId that cannot be converted to an unsigned 32-bit value throws
                    // inside this try, and the user then sees one of the connection messages
                    // below.
                    myLaboratory = oManagementWebServices.getLaboratoryInfoByDealerID(Convert.ToUInt32(oConfig.DealerId));
                }
                catch (Exception oEx)
                {
                    TraceException(oEx, "LoadLaboratoryData", false);
                    // The message depends on the cause. With no internet the user sees the
                    // first-start message, and with internet the user sees the management-service
                    // error.
                    if (!internetavailable)
                        ShowUserConnectionMessage(translator.Literal("MSGNoInternetFirstStart"));
                    else
                        ShowUserConnectionMessage(translator.Literal("MSGErrorManagementServiceFunctionServ"));
                    return false;
                }

                try
                {
                    TraceLogInit("LoadLaboratoryData", "Guardado laboratorio en la base de datos");
                    // The remote result is saved locally so that a later start without a
                    // connection can use the else branch.
                    fenvavik.OrderManager.DealerManager.saveLaboratory(myLaboratory, bd);
                    TraceLogInit("LoadLaboratoryData", "Se ha guardado la configuración de laboratorio en la base de datos");
                }
                catch (Exception oEx)
                {
                    TraceException(oEx, "LoadLaboratoryData", false, translator.Literal("MSGNoLoadData", "Laboratory"));
                    ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Laboratory"), translator.Literal("MSGReinstallApp"), oEx);
                    return false;
                }
            }
            else
            {
                try
                {
                    TraceLogInit("LoadLaboratoryData", "Leyendo configuración de laboratorio desde la base de datos");
                    fenvavik.ODBDManager.Laboratories.LaboratoryControl labControl = new fenvavik.ODBDManager.Laboratories.LaboratoryControl(bd);
                    myLaboratory = labControl.findLaboratoryByDealerID(oConfig.DealerId);
                    if (myLaboratory == null)
                    {
                        TraceError("LoadLaboratoryData", "No se han podido leer los datos de laboratorio de la base de datos");
                        // The condition reduces to UseWebService and (no internet or no remote
                        // manager). For example, with internet available and
                        // remotemanageravailable false, the first-start message is shown instead
                        // of the reinstall message.
                        if ((oConfig.UseWebService) && (!internetavailable || (internetavailable && !remotemanageravailable)))
                            ShowUserConnectionMessage(translator.Literal("MSGNoInternetFirstStart"));
                        else
                            ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Laboratory"), translator.Literal("MSGReinstallApp"));
                        return false;
                    }
                }
                catch (Exception oEx)
                {
                    TraceException(oEx, "LoadLaboratoryData", false, translator.Literal("MSGNoLoadData", "Laboratory"));
                    if ((oConfig.UseWebService) && (!internetavailable || (internetavailable && !remotemanageravailable)))
                        ShowUserConnectionMessage(translator.Literal("MSGNoInternetFirstStart"));
                    else
                        ShowUserErrorMessage(translator.Literal("MSGNoLoadData", "Laboratory"), translator.Literal("MSGReinstallApp"), oEx);
                    return false;
                }
            }

            // A null LaboratoryCryptWord is replaced with an empty string on successful loads.
            if (myLaboratory != null && myLaboratory.LaboratoryCryptWord == null)
                myLaboratory.LaboratoryCryptWord = "";

            return true;
        }
#endregion
    }
}
