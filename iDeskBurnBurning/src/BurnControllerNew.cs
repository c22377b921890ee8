/*
 * Runs a modal burn dialog that writes either a list of folders, split across as many CDs or DVDs
 * as needed, or one whole directory tree to a single disc, through the GardeRio burner. The
 * constructors measure the input and pack the folders into consecutive per-disc compilations for
 * both media sizes. They also fill the drive list and wire the buttons, and StartBurn then shows
 * the dialog and returns the result the worker leaves behind. The burn button copies the dialog's
 * choices into fields, hooks the burner events and starts DoBurn or DoBurn2 on a worker thread.
 * The worker builds each compilation, waits for a disc, burns while polling flags that the events
 * and the cancel button set, then optionally verifies sizes and deletes the sources. Every dialog
 * change from that thread goes through OnDialog or AskOnDialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using fenvavik.utils.FileManagement;
using fenvavik.CommonControls;
using fenvavik.utils.MultiLanguage;

using GardeRio;

namespace iDeskBurn.Burning
{
	public class BurnControllerNew
	{
		/// <summary>
		/// Set only by the DiccionarioPlus constructor; while it is non-null, LoadLocale overwrites
		/// the localization strings with its literals.
		/// </summary>
		private DiccionarioPlus translator = null;
		
		/// <summary>
		/// Holds every text the controller uses; Localize copies it into the public Locale fields
		/// and hands it to the dialog.
		/// </summary>
		private BurnFoldersLocalization localization;
		/// <summary>
		/// Folder entries in input order; each Compilation refers to a range of positions in this
		/// list.
		/// </summary>
		private ArrayList carpetas;
		/// <summary>
		/// Both lists are built from the same folders, so the disc count for either medium is ready
		/// before the user picks one; each entry is one disc.
		/// </summary>
		private ArrayList compilationCDList;
		private ArrayList compilationDVDList;
		/// <summary>
		/// 1-based number of the disc being burned, used in captions and in the volume name.
		/// </summary>
		private int actualCD;
		/// <summary>
		/// Starts as the CD count, but DoBurn sets it to the count for whichever medium was chosen.
		/// </summary>
		private int CDsToBurn;
		private int DVDsToBurn;
		/// <summary>
		/// Byte limits used when packing folders; every constructor replaces these defaults with
		/// the BurnConfig values.
		/// </summary>
		private long CDSize = 681984000;
		private long DVDSize = 4700000000;
		/// <summary>
		/// Root directory that the single-disc constructor mirrors onto the disc and that DoBurn2
		/// may delete afterwards.
		/// </summary>
		private string PathImagen;
		private string CDName;
		private BurnOptionsNew bo;
		private GardeRio.Burn burner;
		private bool checkData;
		private bool deleteAfterBurn;
		private Thread runBurn;
		private DateTime compilationDate;
		private MediaTypes mediaType;
		/// <summary>
		/// The worker polls these two flags while a disc burns: burner_WriteDone sets endBurn on
		/// success, and cancelTotal is set by the cancel button or by a write error.
		/// </summary>
		private bool endBurn;
		private bool cancelTotal;
		public BurnStates lastState;
		/// <summary>
		/// Value StartBurn returns: OK after a good burn, Abort after cancel, None after a write
		/// error or when the dialog closes untouched.
		/// </summary>
		private DialogResult result;
		/// <summary>
		/// Passed to every WaitControllerNew the worker creates.
		/// </summary>
		private bool multi;
		
		/// <summary>
		/// Format arguments are folder count, CD count and DVD count, in that order.
		/// </summary>
		public string LocaleWillBurn = "Se grabarán {0} pedidos en {1} CDs o {2} DVDs";
		public string LocaleCreatingCompilation;
		public string LocaleBurning;
		public string LocaleBurnProgress;
		public string LocaleChecking;
		public string LocaleErrorWhileBurning;
		public string LocaleErrorWhileBurning2;
		public string LocaleErrorWhileBurning3;
		public string LocaleErrorWhileCheck;
		public string LocaleCorrectFiles;
		public string LocaleDeletingFiles;
		public string LocaleBurnOK;
		public string LocaleBurnFolder;
		public string LocaleCheckingProgress;
		public string LocaleDeletedProgress;
		public string LocaleFinalize;
		public string LocaleNoBurners = "No hay ninguna grabadora disponible";
		public string LocaleTooBigForCD = "Hay un pedido demasiado grande para ser grabado en un CD";
		public string LocaleTooBigForDVD = "Hay un pedido demasiado grande para ser grabado en un DVD";
		public string LocaleRolloInicial = "Seleccione la unidad y el tipo de disco para la grabación de su pedido y pulse el botón \"Grabar\"";
		public string LocaleGroupGrabar = "Grabación";

		/// <summary>
		/// Creates an empty localization on first use. Only when a translator exists does it
		/// overwrite the fields, so without one any values already set are kept.
		/// </summary>
		void LoadLocale()
		{
			if (localization == null)
			{
				localization = new BurnFoldersLocalization();
			}

			if (translator != null)
			{
				localization.LocaleWaiting = translator.Literal("BurnWaiting");
				localization.LocaleCancel = translator.Literal("BurnCancel");
				localization.LocaleInsertBlank = translator.Literal("BurnInsertBlank");
				localization.LocaleInsert = translator.Literal("BurnInsert");
				localization.LocaleNoBlank = translator.Literal("BurnNoBlank");
				localization.LocaleIncorrectDisk = translator.Literal("BurnIncorrectDisk");
				localization.LocaleNoDisk = translator.Literal("BurnNoDisk");

				localization.LocaleBurnOptions = translator.Literal("BurnOptions");
				localization.LocaleDeleteAfterBurn = translator.Literal("BurnDeleteAfterBurn");
				localization.LocaleCheckData = translator.Literal("BurnCheckData");
				localization.LocaleBurn = translator.Literal("BurnBurn");
				localization.LocaleSelectUnit = translator.Literal("BurnSelectUnit");
				localization.LocaleDiskType = translator.Literal("BurnDiskType");

				localization.LocaleWillBurn = translator.Literal("BurnLocaleWillBurn");
				localization.LocaleBurnProgress = translator.Literal("BurnBurnProgress");

				localization.LocaleCreatingCompilation = translator.Literal("BurnCreatingCompilation");
				localization.LocaleBurning = translator.Literal("BurnBurning");
				localization.LocaleErrorWhileBurning = translator.Literal("BurnErrorWhileBurning");
				localization.LocaleErrorWhileBurning2 = translator.Literal("BurnErrorWhileBurning2");
				localization.LocaleErrorWhileBurning3 = translator.Literal("BurnErrorWhileBurning3");
				localization.LocaleCorrectFiles = translator.Literal("BurnCorrectFiles");
				localization.LocaleDeletingFiles = translator.Literal("BurnDeletingFiles");
				localization.LocaleErrorWhileCheck = translator.Literal("BurnErrorWhileCheck");
				localization.LocaleBurnOK = translator.Literal("BurnBurnOK");

				localization.LocaleBurnFolder = translator.Literal("BurnBurnFolder");

				localization.LocaleCheckingProgress = translator.Literal("BurnCheckingProgress");
				localization.LocaleDeletedProgress = translator.Literal("BurnDeleted");
				localization.LocaleFinalize = translator.Literal("BurnFinalize");

				localization.LocaleNoBurners = translator.Literal("BurnNoBurners");
				localization.LocaleTooBigForCD = translator.Literal("BurnTooBigForCD");
				localization.LocaleTooBigForDVD = translator.Literal("BurnTooBigForDVD");
				localization.LocaleRolloInicial = translator.Literal("RolloInicialCD");
				localization.LocaleGroupGrabar = translator.Literal("BurnBurningGroup");
			}

		}

		/// <summary>
		/// Runs from the Locales setter and from the translator constructor; both come after bo is
		/// built, so the dialog text is refreshed as well.
		/// </summary>
		public void Localize()
		{
			LoadLocale();
			if (localization != null)
			{
				LocaleCreatingCompilation = localization.LocaleCreatingCompilation;
				LocaleBurning = localization.LocaleBurning;
				LocaleBurnProgress = localization.LocaleBurnProgress;
				LocaleChecking = localization.LocaleChecking;
				LocaleErrorWhileBurning = localization.LocaleErrorWhileBurning;
				LocaleErrorWhileBurning2 = localization.LocaleErrorWhileBurning2;
				LocaleErrorWhileBurning3 = localization.LocaleErrorWhileBurning3;
				LocaleCorrectFiles = localization.LocaleCorrectFiles;
				LocaleDeletingFiles = localization.LocaleDeletingFiles;
				LocaleBurnOK = localization.LocaleBurnOK;
				LocaleBurnFolder = localization.LocaleBurnFolder;
				LocaleCheckingProgress = localization.LocaleCheckingProgress;
				LocaleDeletedProgress = localization.LocaleDeletingFiles;
				LocaleFinalize = localization.LocaleFinalize;

				LocaleWillBurn = localization.LocaleWillBurn;

				LocaleNoBurners = localization.LocaleNoBurners;
				LocaleTooBigForCD = localization.LocaleTooBigForCD;
				LocaleTooBigForDVD = localization.LocaleTooBigForDVD;
				LocaleRolloInicial = localization.LocaleRolloInicial;
				LocaleGroupGrabar = localization.LocaleGroupGrabar;

				if (bo != null)
				{
					bo.Locales = localization;
					// In the single-disc constructor carpetas is null, and a template with other
					// placeholders makes Format throw; either way the raw template is shown
					// instead.
					try
					{
						bo.numeroCDs.Text = string.Format(LocaleWillBurn, carpetas.Count, CDsToBurn, DVDsToBurn);
					}
					catch
					{
						bo.numeroCDs.Text = LocaleWillBurn;
					}
				}
			}
		}

		/// <summary>
		/// A null value is ignored, so the previous localization and the current text fields stay
		/// as they are.
		/// </summary>
		public BurnFoldersLocalization Locales
		{
			get { return localization; }
			set
			{
				if (value != null)
				{
					localization = value;
					Localize();
				}
			}
		}


		/// <summary>
		/// Shared body of the folder constructors. The opts argument is replaced at the start, so
		/// the check-data box is shown and the delete box hidden whatever the caller passes. It
		/// throws when the array lengths differ, when a folder is too big for one disc, or when
		/// there is no drive.
		/// </summary>
		public void ConstructBurnControllerNew(string[] folders, long[] sizes, BurnConfig config, BurnControllerOptions opts, bool multisession)
		{
			try
			{
				opts = BurnControllerOptions.ShowCheckAfterBurn;
				CDSize = config.MaxCD;
				DVDSize = config.MaxDVD;
				if (folders.Length != sizes.Length)
				{
					throw new System.Exception("Array lenghts don't match");
				}
				// These lists are filled by ConstructCompilationsAndFolders, so they must exist
				// before it runs.
				carpetas = new ArrayList();
				compilationCDList = new ArrayList();
				compilationDVDList = new ArrayList();
				ConstructCompilationsAndFolders(folders, sizes);
				actualCD = 0;
				CDsToBurn = compilationCDList.Count;
				DVDsToBurn = compilationDVDList.Count;

				bo = new BurnOptionsNew();
				bo.AllowMaxRestoreWindow = false;
				bo.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				// At this point LocaleWillBurn still holds its initial text; the constructors call
				// Localize afterwards to replace it.
				bo.numeroCDs.Text = string.Format(LocaleWillBurn, carpetas.Count, CDsToBurn, DVDsToBurn);
				bo.checkData.Visible = ((opts & BurnControllerOptions.ShowCheckAfterBurn) == BurnControllerOptions.ShowCheckAfterBurn);
				bo.checkBorrarTrasProcesar.Visible = ((opts & BurnControllerOptions.ShowDeleteAfterBurn) == BurnControllerOptions.ShowDeleteAfterBurn);
				// The hint label only appears when neither option box is visible.
				bo.lblRolloInicial.Visible = (bo.checkBorrarTrasProcesar.Visible == false && bo.checkData.Visible == false);

				GardeRio.Program p = new GardeRio.Program();
				burner = p.CreateInstanceBurner();
				BurnUnit[] units = burner.Units.GetAllUnitsArray();
				if (units.Length == 0)
				{
					// This message is the field's value at this moment, because localization is
					// applied only after construction.
					throw new System.Exception(LocaleNoBurners);
				}


				foreach (BurnUnit u in units)
				{
					this.bo.listaGrabadoras.Items.Add(u);
				}
				// CDDVD's items are not added here; index 0 is read as CD when the burn starts.
				bo.listaGrabadoras.SelectedIndex = 0;
				bo.CDDVD.SelectedIndex = 0;

				// These handlers start the multi-disc worker; the single-disc constructor wires
				// btnBurn2_Click instead.
				bo.btnBurn.Click += new EventHandler(btnBurn_Click);
				bo.btnCancel.Click += new EventHandler(btnCancel_Click);

				cancelTotal = false;
				result = DialogResult.None;
				multi = multisession;
			}
			catch (Exception e)
			{
				throw e;
			}
		}


		/// <summary>
		/// Takes sizes from the caller; sizes[i] must belong to folders[i].
		/// </summary>
		public BurnControllerNew(string[] folders, long[] sizes, BurnConfig config, BurnFoldersLocalization loc, BurnControllerOptions opts, bool multisession)
		{
			ConstructBurnControllerNew(folders, sizes, config, opts, multisession);
			Locales = loc;
		}



		/// <summary>
		/// Measures each folder with FileManager. Folders that do not exist are dropped without
		/// notice, so carpetas can be shorter than the array passed in.
		/// </summary>
		public BurnControllerNew(string[] folders, BurnConfig config, BurnFoldersLocalization loc, BurnControllerOptions opts, bool multisession)
		{
			ArrayList a = new ArrayList(), t = new ArrayList();
			foreach (string f in folders)
			{
				if (System.IO.Directory.Exists(f))
				{
					t.Add((long)FileManager.DirectorySize(f, false));
					a.Add(f);
				}
			}

			string[] newfolders = (string[])a.ToArray(typeof(string));
			long[] sizes = (long[])t.ToArray(typeof(long));
			ConstructBurnControllerNew(newfolders, sizes, config, opts, multisession);
			Locales = loc;
		}

		/// <summary>
		/// Uses the default BurnConfig limits.
		/// </summary>
		public BurnControllerNew(string[] folders, BurnFoldersLocalization loc, BurnControllerOptions opts, bool multisession)
			: this(folders, new BurnConfig(), loc, opts, multisession)
		{
		}

		/// <summary>
		/// loc is null here, so the Locales setter inside the chained constructor does nothing; the
		/// translator is assigned afterwards and Localize runs to build the strings from it.
		/// </summary>
		public BurnControllerNew(string[] folders, DiccionarioPlus translator)
			: this(folders, new BurnConfig(), null, BurnControllerOptions.ShowNone, true)
		{
			this.translator = translator;
			Localize();
		}

		public BurnControllerNew(string imgPath, string cdName, BurnFoldersLocalization loc, BurnControllerOptions opts, bool multisession)
			: this(imgPath, cdName, loc, opts, new BurnConfig(), multisession)
		{
		}


		/// <summary>
		/// Single-disc mode: the tree under imgPath becomes one compilation burned under the name
		/// cdName. The limits only decide whether the CD choice stays available; no limit is
		/// enforced on the tree's size.
		/// </summary>
		public BurnControllerNew(string imgPath, string cdName, BurnFoldersLocalization loc, BurnControllerOptions opts, BurnConfig config, bool multisession)
		{
			this.CDSize = config.MaxCD;
			this.DVDSize = config.MaxDVD;
			PathImagen = imgPath;
			CDName = cdName;
			bo = new BurnOptionsNew();
			bo.ControlBox = true;
			bo.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			// Shows the raw template; the later Localize call tries to format it and falls back to
			// the raw text when that fails.
			bo.numeroCDs.Text = LocaleWillBurn;
			bo.checkData.Visible = ((opts & BurnControllerOptions.ShowCheckAfterBurn) == BurnControllerOptions.ShowCheckAfterBurn);
			bo.checkBorrarTrasProcesar.Visible = ((opts & BurnControllerOptions.ShowDeleteAfterBurn) == BurnControllerOptions.ShowDeleteAfterBurn);

			GardeRio.Program p = new GardeRio.Program();
			burner = p.CreateInstanceBurner();
			BurnUnit[] units = burner.Units.GetAllUnitsArray();
			if (units.Length == 0)
			{
				throw new System.Exception(LocaleNoBurners);
			}

			// Needs burner, which is created just above.
			long size = this.ConstructImageCompilation(imgPath);

			foreach (BurnUnit u in units)
			{
				this.bo.listaGrabadoras.Items.Add(u);
			}
			bo.listaGrabadoras.SelectedIndex = 0;
			// A tree larger than a CD loses the first media entry, leaving only the larger medium.
			if (size > this.CDSize)
			{
				bo.CDDVD.Items.RemoveAt(0);
			}
			bo.CDDVD.SelectedIndex = 0;

			// Wires the single-disc worker.
			bo.btnBurn.Click += new EventHandler(btnBurn2_Click);
			bo.btnCancel.Click += new EventHandler(btnCancel_Click);

			cancelTotal = false;
			result = DialogResult.None;
			multi = multisession;
			Locales = loc;
		}

		/// <summary>
		/// Resets the burner's compilation and mirrors the tree at path under the disc root,
		/// returning the total byte size of its files.
		/// </summary>
		private long ConstructImageCompilation(string path)
		{
			this.burner.Compilacion.NewCompilation();
			return this.CreateCompilationFromImgPath(this.burner.Compilacion, path, "\\");
		}

		/// <summary>
		/// Recursive: adds the files of path to rootFolder, then creates each subdirectory under
		/// rootFolder and recurses with the parent target and the directory name joined by a
		/// backslash. The result is the byte sum of all files at every depth.
		/// </summary>
		private long CreateCompilationFromImgPath(GardeRio.Compilation comp, string path, string rootFolder)
		{
			long fSize = 0;

			foreach (string f in System.IO.Directory.GetFiles(path))
			{
				fSize += new FileInfo(f).Length;
				comp.AddFile(f, rootFolder);
			}
			foreach (string d in System.IO.Directory.GetDirectories(path))
			{
				string dname = System.IO.Path.GetFileName(d);
				comp.CreateDir(dname, rootFolder);
				fSize += CreateCompilationFromImgPath(comp, d, string.Format("{0}\\{1}", rootFolder, dname));
			}
			return fSize;
		}

		/// <summary>
		/// Greedy packing, run separately for CDs and DVDs. With a 700-byte limit and sizes 300,
		/// 300, 300: the totals are 300 and 600, then 900 exceeds the limit, so disc (0, 1, 600) is
		/// closed and folder 2 starts a new disc. After the loop that disc is stored as (2, 3,
		/// 300). Empty input gives no discs.
		/// </summary>
		private void ConstructCompilationsAndFolders(string[] folders, long[] sizes)
		{
			int a = 0; // first folder of cd compilation
			long cdsize = 0;
			int b = 0; // first folder of dvd compilation
			long dvdsize = 0;
			int i;
			for (i = 0; i < folders.Length; i++)
			{
				// cdsize covers folders a to i-1; adding folder i would pass the limit, so the
				// current disc has to close before it.
				if ((cdsize + sizes[i]) > this.CDSize)
				{
					// i == a means the folder alone is the whole current disc and still does not
					// fit; a later folder larger than a disc does not fit alone either. No split
					// can help, so the constructor fails instead.
					if (i == a || sizes[i] > this.CDSize)
					{
						// Throwing an exception, because there is a too big order folder
						throw new System.Exception(this.LocaleTooBigForCD);
					}
					else
					{
						// The closed disc ends at i-1 inclusive, and folder i alone starts the
						// next one.
						this.compilationCDList.Add(new Compilation(a, i - 1, cdsize));
						cdsize = sizes[i];
						a = i;
					}
				}
				else
				{
					cdsize += sizes[i];
				}
				// The same rule applied with DVD limits; its boundaries are independent of the CD
				// ones.
				if ((dvdsize + sizes[i]) > this.DVDSize)
				{
					if (i == b || sizes[i] > this.DVDSize)
					{
						// Throwing an exception, because there is a too big order folder
						throw new System.Exception(this.LocaleTooBigForDVD);
					}
					else
					{
						this.compilationDVDList.Add(new Compilation(b, i - 1, dvdsize));
						dvdsize = sizes[i];
						b = i;
					}
				}
				else
				{
					dvdsize += sizes[i];
				}

				// Actualizamos la lista de carpetas con la más reciente
				this.carpetas.Add(new Folder(folders[i], sizes[i]));
			}

			// Here i equals the folder count, so the last disc's end index is one past the last
			// folder; CreaCompilacion, CheckData and DeleteAfterBurn skip that index. The
			// condition fails only for empty input.
			if (i > a)
			{
				// Hay que meter el último CD
				this.compilationCDList.Add(new Compilation(a, i, cdsize));
			}
			if (i > b)
			{
				// Hay que meter el último DVD
				this.compilationDVDList.Add(new Compilation(b, i, dvdsize));
			}

		}

		iDeskCommonAppearance appearance;
		/// <summary>
		/// Styles the dialog; images are resolved through TryLoadBitmap, so ImagesBasePath should
		/// be set before this property. A missing image leaves that property null.
		/// </summary>
		public iDeskCommonAppearance Appearance
		{
			get { return this.appearance; }
			set
			{
				this.appearance = value;

				bo.grpBoxLogo.Appearance.ImageBackground = this.TryLoadBitmap(appearance.AppTopPanelLeftImage);
				bo.pnlTop.BackgroundImage = this.TryLoadBitmap(appearance.AppTopPanelTexture);

				
				bo.grpBoxImage.BackColor = this.appearance.AppBackgroundColor.getColor();
				bo.grpBoxImage.ContentAreaAppearance.BorderColor = this.appearance.HorizontalLineColor.getColor();
				bo.pnlHorizontalLineTop.BackColor = this.appearance.HorizontalLineColor.getColor();
				bo.pnlHorizontalLineBottom.BackColor = this.appearance.HorizontalLineColor.getColor();
				bo.grpBoxBottom.Appearance.BackColor = this.appearance.AppGradientStyle1_Colour1.getColor();
				bo.grpBoxBottom.Appearance.BackColor2 = this.appearance.AppGradientStyle1_Colour2.getColor();

				bo.label1.Font = this.appearance.AppTextStyle1Font.getFont();
				bo.label1.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.label2.Font = this.appearance.AppTextStyle1Font.getFont();
				bo.label2.ForeColor = this.appearance.AppTextStyle1Color.getColor();

				bo.numeroCDs.Font = this.appearance.AppBtnStyle1Font.getFont();
				bo.numeroCDs.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.lblRolloInicial.Font = this.appearance.AppBtnStyle1Font.getFont();
				bo.lblRolloInicial.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.checkData.Font = this.appearance.AppBtnStyle1Font.getFont();
				bo.checkData.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.checkBorrarTrasProcesar.Font = this.appearance.AppTextStyle1Font.getFont();
				bo.checkBorrarTrasProcesar.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.listaGrabadoras.Font = this.appearance.AppBtnStyle1Font.getFont();
				bo.listaGrabadoras.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.CDDVD.Font = this.appearance.AppBtnStyle1Font.getFont();
				bo.CDDVD.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.btnBurn.LoadAppearance(this.appearance.AppBtnStyle1Font.getFont(), this.appearance.AppBtnStyle1TextColor.getColor(), this.appearance.AppBtnStyle1TextColor.getColor(),
					this.TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
					this.TryLoadBitmap(appearance.AppBtnStyle3Image_BurnCd),
					this.TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
					this.TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

				bo.GroupGrabar.HeaderAppearance.BackColor = this.appearance.AppBackgroundColor.getColor();
				bo.grabandoCD.Font = this.appearance.AppBtnStyle1Font.getFont();
				bo.grabandoCD.ForeColor = this.appearance.AppTextStyle1Color.getColor();
				bo.progresoGrabacion.Appearance.ForeColor = this.appearance.AppProgressBarColor.getColor();

				bo.btnCancel.LoadAppearance(this.appearance.AppBtnStyle1Font.getFont(), this.appearance.AppBtnStyle1TextColor.getColor(), this.appearance.AppBtnStyle1TextColor.getColor(),
					this.TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
					this.TryLoadBitmap(appearance.AppBtnStyle3Image_Delete),
					this.TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage),
					this.TryLoadBitmap(appearance.AppBtnStyle3BackgroundImage_ro));

			}
		}

		/// <summary>
		/// Joins the path to ImagesBasePath when both are set; Path.Combine keeps an absolute path
		/// as it is. Returns null when the file is missing or cannot be loaded as a bitmap.
		/// </summary>
		internal Bitmap TryLoadBitmap(string path)
		{
			string finalpath = path;
			if (imagesBasePath != null && path != null)
				finalpath = System.IO.Path.Combine(imagesBasePath, path);

			if (File.Exists(finalpath))
			{
				try
				{
					Bitmap image = new Bitmap(finalpath);
					return image;
				}
				catch
				{
					//catching errors in bitmap conversion
				}
			}

			return null;
		}

		string imagesBasePath = null;
		public string ImagesBasePath
		{
			get { return imagesBasePath; }
			set { imagesBasePath = value; }
		}

		/// <summary>
		/// Blocks until the dialog closes, which the worker does with bo.Close at the end of its
		/// work; the result is whatever the worker, cancel or error path left.
		/// </summary>
		public DialogResult StartBurn()
		{
			bo.ControlBox = true;
			bo.ShowDialog();
			return result;
		}

		/// <summary>
		/// Runs on the dialog's thread, without waiting (the cancel button waits for the worker),
		/// what the worker or the burner's events (raised on the burner's thread) change on the
		/// dialog; with the dialog's window gone it runs at once.
		/// </summary>
		private void OnDialog(MethodInvoker action)
		{
			// Without a handle, or on the dialog's own thread, the action runs directly.
			if (bo.IsHandleCreated && bo.InvokeRequired)
			{
				// The handle can be destroyed between the check and the call; the update is then
				// dropped.
				try { bo.BeginInvoke(action); } catch (InvalidOperationException) { }
			}
			else
				action();
		}

		/// <summary>As OnDialog, for a message whose answer the caller waits for.</summary>
		private DialogResult AskOnDialog(Func<DialogResult> ask)
		{
			// Invoke blocks the worker until the user answers, so a retry or cancel choice is
			// known before the worker goes on.
			if (bo.IsHandleCreated && bo.InvokeRequired)
				return (DialogResult)bo.Invoke(ask);
			return ask();
		}

		/// <summary>
		/// Copies the dialog choices into fields on the UI thread, so the worker never reads these
		/// controls. compilationDate is fixed once per run and names the folder and volume of every
		/// disc.
		/// </summary>
		private void StartBurningThread()
		{
			compilationDate = DateTime.Now;
			deleteAfterBurn = bo.checkBorrarTrasProcesar.Checked;
			checkData = bo.checkData.Checked;
			// SelectedIndex 0 maps to CD, any other index to DVD.
			mediaType = (bo.CDDVD.SelectedIndex == 0) ? MediaTypes.CDROM : MediaTypes.DVD;
			burner.EjectAfterBurn = true;
			burner.SetActiveUnit((BurnUnit)bo.listaGrabadoras.SelectedItem);

			burner.FinalizeDisc += new FinalizeHandler(burner_FinalizeDisc);
			burner.Progress += new ProgressHandler(burner_Progress);
			burner.WriteDone += new WriteDoneHandler(burner_WriteDone);

			// Disables the choices before the worker starts, so they cannot change mid-run.
			ChangeModeBurning();

			cancelTotal = false;
			// Burning runs off the UI thread so the dialog keeps pumping messages; what the
			// worker changes or shows on bo goes to bo's thread (OnDialog, AskOnDialog).
			runBurn = new Thread(new ThreadStart(this.DoBurn));
			runBurn.Priority = ThreadPriority.AboveNormal;
			runBurn.Start();
		}

		/// <summary>
		/// Same setup as StartBurningThread for the single-disc worker; compilationDate is not set,
		/// because DoBurn2 names the disc with CDName.
		/// </summary>
		private void StartBurningThread2()
		{
			deleteAfterBurn = bo.checkBorrarTrasProcesar.Checked;
			checkData = bo.checkData.Checked;
			mediaType = (bo.CDDVD.SelectedIndex == 0) ? MediaTypes.CDROM : MediaTypes.DVD;
			burner.EjectAfterBurn = true;
			burner.SetActiveUnit((BurnUnit)bo.listaGrabadoras.SelectedItem);

			burner.FinalizeDisc += new FinalizeHandler(burner_FinalizeDisc);
			burner.Progress += new ProgressHandler(burner_Progress);
			burner.WriteDone += new WriteDoneHandler(burner_WriteDone);

			ChangeModeBurning();

			cancelTotal = false;
			runBurn = new Thread(new ThreadStart(this.DoBurn2));
			runBurn.Priority = ThreadPriority.AboveNormal;
			runBurn.Start();
		}

		private void btnBurn_Click(object sender, EventArgs e)
		{
			// Hides the close box so the dialog is not closed while the worker runs.
			bo.ControlBox = false;
			StartBurningThread();
		}

		private void btnBurn2_Click(object sender, EventArgs e)
		{
			bo.ControlBox = false;
			StartBurningThread2();
		}

		/// <summary>
		/// Stops the burner, then sets cancelTotal and Abort so the worker's 500 ms poll loop exits
		/// and closes the dialog. It waits up to 20 seconds for the worker. Only when that wait
		/// times out does it try Interrupt, which takes effect only while the thread sleeps or
		/// waits, and return the dialog to selection mode.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			bo.SetCursor(Cursors.WaitCursor);
			try
			{
				burner.CancelBurn();
				burner.UnLock();
				cancelTotal = true;
				result = DialogResult.Abort;

				if (runBurn != null)
				{
					if (!runBurn.Join(20000)) //if the thread doesn't finish itself and stop at the 20s
					{
						if (runBurn != null)
						{
							try
							{
								runBurn.Interrupt();  //interrupt the thread execution.
							}
							catch
							{

							}
							finally
							{
								ChangeModeSelect();
							}
						}
					}
				}
			}
			finally
			{
				// Restores the cursor even when a burner call throws.
				bo.SetCursor(Cursors.Default);
			}
		}

		/// <summary>
		/// Burns the compilation built by the single-disc constructor. A false StartWait means the
		/// user cancelled, and the dialog closes. A burn error shows its message and closes. A
		/// cancel closes without a result. Otherwise it optionally verifies and deletes the source
		/// tree, then reports success.
		/// </summary>
		private void DoBurn2()
		{
			bool backupOk = false;
			OnDialog(delegate { bo.btnCancel.Enabled = true; });

			OnDialog(delegate { bo.grabandoCD.Text = String.Format(LocaleBurning, bo.CDDVD.SelectedItem.ToString(), 1, 1); });
			WaitControllerNew wc = new WaitControllerNew(burner, mediaType, bo, multi);
			wc.Locales = Locales;
			if (!wc.StartWait())
			{
				this.lastState = BurnStates.CancelledByUser;
				OnDialog(bo.Close);
				return;
			}
			// The drive letter is read before the burn, for the later verification.
			string path = burner.GetActivateUnit().Letter; //save the drive to check after burning
			OnDialog(delegate { bo.progresoGrabacion.Text = LocaleBurnProgress; });
			try
			{
				burner.Lock();
				endBurn = false;
				burner.BurnCD(CDName);
				//wait until finished burning
				while (!endBurn && !cancelTotal)
				{
					System.Threading.Thread.Sleep(500);
				}

				burner.UnLock();
			}
			catch (System.Exception e)
			{
				// The closure shows the exception's message on the dialog's thread before closing
				// it.
				OnDialog(delegate { MessageBox.Show(bo, e.Message); bo.Close(); });
				lastState = BurnStates.ErrorBurning;
				return;
			}
			if (cancelTotal)
			{
				OnDialog(bo.Close);
				return;
			}
			backupOk = true;
			OnDialog(delegate { bo.btnCancel.Enabled = false; });
			if (checkData)
			{
				OnDialog(bo.Update);
				// The tray is ejected and reloaded, with pauses, before the disc is checked.
				burner.OpenCDROM();
				System.Threading.Thread.Sleep(1000);
				burner.CloseCDROM();
				System.Threading.Thread.Sleep(3000);

				OnDialog(delegate { this.bo.grabandoCD.Text = LocaleChecking; });
				backupOk = this.CheckData(this.PathImagen, path);
				if (backupOk)
				{
					OnDialog(delegate { this.bo.grabandoCD.Text = LocaleCorrectFiles; });
					System.Threading.Thread.Sleep(500);
				}
			}

			if (this.deleteAfterBurn)
			{
				// The source tree is deleted recursively only after a burn that reached this point
				// with backupOk true.
				if (backupOk)
				{
					OnDialog(delegate { this.bo.grabandoCD.Text = LocaleDeletingFiles; });
					System.IO.Directory.Delete(this.PathImagen, true);
				}
			}
			if (backupOk)
			{
				result = DialogResult.OK;
				// result is set before the message, and the worker waits for the user to
				// acknowledge it before closing the dialog.
				AskOnDialog(delegate { return MessageBox.Show(bo, LocaleBurnOK); });
			}
			OnDialog(bo.Close);
		}

		/// <summary>
		/// Burns every compilation of the chosen medium in order, one disc per iteration, resetting
		/// CDsToBurn so captions read "disc n of total" for that medium.
		/// </summary>
		private void DoBurn()
		{
			ArrayList compilations = (mediaType == MediaTypes.CDROM) ? this.compilationCDList : this.compilationDVDList;
			this.actualCD = 0;
			this.CDsToBurn = compilations.Count;
			string isoName = String.Empty;
			bool backupOk = true;

			for (int i = 0; i < compilations.Count; ++i)
			{
				OnDialog(delegate { bo.btnCancel.Enabled = true; });
				Compilation comp = (Compilation)compilations[i];
				this.actualCD = i + 1;
				OnDialog(delegate { bo.grabandoCD.Text = LocaleCreatingCompilation; });
				// Returns the top folder name on the disc, which CheckData later looks for.
				isoName = CreaCompilacion(comp);
				OnDialog(delegate { bo.grabandoCD.Text = String.Format(LocaleBurning, bo.CDDVD.SelectedItem.ToString(), this.actualCD, this.CDsToBurn); });
				WaitControllerNew wc = new WaitControllerNew(burner, mediaType, bo, multi);
				wc.Locales = Locales;
				// A cancel while waiting for a disc returns the dialog to selection mode without
				// closing it; discs already burned stay burned.
				if (!wc.StartWait())
				{
					this.lastState = BurnStates.CancelledByUser;
					OnDialog(this.ChangeModeSelect);
					return;
				}
				string path = burner.GetActivateUnit().Letter; //save the drive to check after burning
				OnDialog(delegate { bo.progresoGrabacion.Text = LocaleBurnProgress; });
				try
				{
					burner.Lock();
					// The volume name is day-month-year followed by the disc number and the total,
					// so the second of three discs ends in 2-3.
					string compilationName = String.Format("{0}-{1}-{2} {3}-{4}", this.compilationDate.Day, this.compilationDate.Month, this.compilationDate.Year, actualCD, CDsToBurn);
					endBurn = false;
					burner.BurnCD(compilationName);
					//wait until finished burning
					while (!endBurn && !cancelTotal)
					{
						System.Threading.Thread.Sleep(500);
					}

					burner.UnLock();
				}
				catch (System.Exception e)
				{
					OnDialog(delegate { MessageBox.Show(bo, e.Message); bo.Close(); });
					lastState = BurnStates.ErrorBurning;
					return;
				}
				if (cancelTotal)
				{
					OnDialog(bo.Close);
					return;
				}
				// Clears the burned content; CreaCompilacion starts a fresh compilation for the
				// next disc as well.
				burner.Compilacion.NewCompilation();
				backupOk = true;
				OnDialog(delegate { bo.btnCancel.Enabled = false; });
				if (checkData)
				{
					OnDialog(bo.Update);
					//Compare stored folder sizes with the burned ones
					OnDialog(delegate { this.bo.grabandoCD.Text = LocaleChecking; });
					burner.OpenCDROM();
					System.Threading.Thread.Sleep(1000);
					burner.CloseCDROM();
					System.Threading.Thread.Sleep(4000);
					// Waits until the drive holds a disc of the chosen type. Retry pauses 2
					// seconds and checks again. Cancel skips verification, and backupOk stays true
					// from above.
					bool isReady = true;
					bool demandCheck = true;
					do
					{
						isReady = this.IsMediaReady();
						if (!isReady)
						{
							if (AskOnDialog(delegate { return System.Windows.Forms.MessageBox.Show(bo, LocaleErrorWhileCheck, "", MessageBoxButtons.RetryCancel, MessageBoxIcon.Information); }) == DialogResult.Retry)
							{
								System.Threading.Thread.Sleep(2000);
								demandCheck = true;
							}
							else
							{
								demandCheck = false;
								break;
							}
						}
					}
					while (!isReady);

					if (demandCheck)
					{
						// Checks up to four times, 2 seconds apart: each failure raises attempts,
						// and the loop stops once it reaches 4.
						int attempts = 0;
						do
						{
							backupOk = this.CheckData(isoName, path, comp);
							if (backupOk)
							{
								break;
							}
							else
							{
								System.Threading.Thread.Sleep(2000);
								attempts++;
							}
						}
						while (attempts <= 3);
						if (!backupOk)
						{
							// Retry steps i back, so the loop's ++i returns to the same
							// compilation, which is rebuilt and burned to a new disc. Cancel
							// leaves backupOk false, so this disc's sources are kept and the loop
							// moves on.
							if (AskOnDialog(delegate { return System.Windows.Forms.MessageBox.Show(bo, LocaleErrorWhileBurning + "\r\n" + LocaleErrorWhileBurning2 + "\r\n" + LocaleErrorWhileBurning3, "", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question); }) == DialogResult.Retry)
							{
								i--;
								continue;
							}
						}
						else
						{
							OnDialog(delegate { this.bo.grabandoCD.Text = LocaleCorrectFiles; });
							System.Threading.Thread.Sleep(500);
						}
					}

				}
				if (this.deleteAfterBurn)
				{
					if (backupOk)
					{
						OnDialog(delegate { this.bo.grabandoCD.Text = LocaleDeletingFiles; });
						this.DeleteAfterBurn(comp);
					}
				}
			}
			//Open the tray so that people can know easily when the burning is over
			burner.OpenCDROM();
			// backupOk is reset for every disc, so here it holds the last disc's outcome.
			if (backupOk)
			{
				result = DialogResult.OK;
				AskOnDialog(delegate { return MessageBox.Show(bo, LocaleBurnOK); });
			}
			OnDialog(bo.Close);
		}

		/// <summary>
		/// True only when there is an active unit holding a disc whose media type is the one
		/// chosen; no unit, no media or another type gives false.
		/// </summary>
		public bool IsMediaReady()
		{
			GardeRio.BurnUnit bu = burner.GetActivateUnit();
			if (bu != null)
			{
				GardeRio.MediaTypes mt = bu.Disc.MediaType;
				if (mt == MediaTypes.VOID) return false;
				if (mt != this.mediaType) return false;
				return true;
			}
			return false;
		}

		/// <returns>Returns the path inside the compilation where the folder is located</returns>
		private string CreaCompilacion(Compilation comp)
		{
			burner.Compilacion.NewCompilation();
			string compilationPath = String.Format(LocaleBurnFolder, this.compilationDate.Day, this.compilationDate.Month, this.compilationDate.Year, this.compilationDate.Hour, this.compilationDate.Minute, this.compilationDate.Second);
			burner.Compilacion.CreateDir(compilationPath, "\\");

			int i, j;
			for (i = comp.StartFolderArrayIndex, j = comp.EndFolderArrayIndex; i <= j; i++)
			{
				// Skips the one-past-the-end index that the last compilation of a list carries.
				if (i < this.carpetas.Count)
				{
					Folder f = (Folder)this.carpetas[i];
					string path = System.IO.Path.GetFileName(f.Path);
					burner.Compilacion.CreateDir(path, String.Format("\\{0}", compilationPath));
					string[] files = System.IO.Directory.GetFiles(f.Path);
					foreach (string file in files)
					{
						Trace.WriteLine(String.Format("File {0} in folder {1}", file, f.Path));
					}
					burner.Compilacion.AddFiles(String.Format("\\{0}\\{1}", compilationPath, path), files);
				}
			}
			return compilationPath;
		}

		/// <summary>
		/// Puts the dialog in progress mode and greys out the burn button.
		/// </summary>
		private void ChangeModeBurning()
		{
			bo.ControlBox = false;
			bo.ChangeMode(true);		

			bo.listaGrabadoras.Enabled = false;
			bo.CDDVD.Enabled = false;
			bo.btnBurn.Enabled = false;
			bo.btnBurn.Appearance.AlphaLevel = 50;
			bo.checkData.Enabled = false;
			bo.checkBorrarTrasProcesar.Enabled = false;
		}
		/// <summary>
		/// Returns the dialog to selection mode and lets it be closed again.
		/// </summary>
		private void ChangeModeSelect()
		{
			bo.listaGrabadoras.Enabled = true;
			bo.CDDVD.Enabled = true;
			bo.btnBurn.Enabled = true;
			bo.btnBurn.Appearance.AlphaLevel = 0;
			bo.checkData.Enabled = true;
			bo.checkData.Enabled = true;
			bo.ChangeMode(false);
			bo.ControlBox = true;
		}

		private bool CheckData(string baseFolder, string letter)
		{
			return true;
		}

		/// <summary>
		/// Looks for baseFolder at the root of the drive letter. It pairs the k-th folder of the
		/// compilation with the directory at the same position in the list GetDirectories returns,
		/// and compares the stored size with the sum of that directory's top-level file sizes. Any
		/// exception, such as fewer directories on disc than folders, gives false.
		/// </summary>
		private bool CheckData(string baseFolder, string letter, Compilation comp)
		{
			// Check if the Directory exist
			string path = System.IO.Path.Combine(letter + @":\", baseFolder);
			if (!System.IO.Directory.Exists(path)) return false;
			try
			{
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
				System.IO.DirectoryInfo[] diArr = di.GetDirectories();
				OnDialog(delegate { bo.progresoGrabacion.Text = LocaleCheckingProgress; });
				// Check if the Folders have the correct size
				int i = comp.StartFolderArrayIndex;
				int j = comp.EndFolderArrayIndex;
				int cont = 0;
				for (int k = i; k <= j; ++k)
				{
					if (k < carpetas.Count)
					{
						Folder f = (Folder)carpetas[k];
						long size = 0;
						foreach (System.IO.FileInfo fi in diArr[cont].GetFiles())
						{
							size += fi.Length;
						}
						cont++;
						// Progress counts against the directories found on disc: the second of
						// four gives 50.
						int percent = (int)((double)cont / (double)diArr.Length * 100);
						OnDialog(delegate { bo.progresoGrabacion.Value = percent; });
						if (f.Size != size) return false;
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deletes each real folder of the compilation recursively and updates the progress bar; a
		/// folder that fails to delete is skipped and the rest are still deleted.
		/// </summary>
		private void DeleteAfterBurn(Compilation comp)
		{
			int i = comp.StartFolderArrayIndex;
			int j = comp.EndFolderArrayIndex;
			int cont = 0;
			// Counts only folders that exist in carpetas: for a last compilation (2, 3) over three
			// folders, min(3, 2) - 2 + 1 = 1, so deleting folder 2 shows 100.
			double total = Math.Min(j, carpetas.Count - 1) - i + 1;
			OnDialog(delegate { this.bo.progresoGrabacion.Text = LocaleDeletedProgress; });
			for (int k = i; k <= j; ++k)
			{
				if (k < carpetas.Count)
				{
					Folder f = (Folder)carpetas[k];
					cont++;
					int percent = (int)((double)cont / total * 100);
					OnDialog(delegate { this.bo.progresoGrabacion.Value = percent; });
					try
					{
						System.IO.Directory.Delete(f.Path, true);
					}
					catch (System.Exception e)
					{
						string message = e.Message;
					}
				}
			}
		}

		/// <summary>
		/// Raised by the burner while it finalizes the disc; only the caption changes.
		/// </summary>
		void burner_FinalizeDisc(object sender, EventArgs e)
		{
			OnDialog(delegate { bo.grabandoCD.Text = LocaleFinalize; });
		}

		/// <summary>
		/// Forwards the burner's percentage to the progress bar.
		/// </summary>
		void burner_Progress(object sender, ProgressEventArgs pe)
		{
			OnDialog(delegate { bo.progresoGrabacion.Value = pe.ProgressPerCent; });
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// On error, shows the burner's message and waits for it, then sets cancelTotal so the
		/// worker's poll loop exits, and closes the dialog with result None. On success, endBurn
		/// releases the poll loop.
		/// </summary>
		void burner_WriteDone(object sender, JobDoneEventArgs e)
		{
			if (e.Error)
			{
				lastState = BurnStates.ErrorBurning;
				AskOnDialog(delegate { return MessageBox.Show(bo, e.ErrorText); });
				cancelTotal = true;
				burner.UnLock();
				result = DialogResult.None;
				OnDialog(bo.Close);
				return;
			}
			else
			{
				lastState = BurnStates.BurnOk;
				endBurn = true;
				return;
			}
		}

		/// <summary>
		/// Marks the result as aborted whenever the dialog closes through this handler.
		/// </summary>
		private void bo_Closing(object sender, CancelEventArgs e)
		{
			result = DialogResult.Abort;
		}
	}
}
