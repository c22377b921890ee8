using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.ProfessionalAlbumModel;
using fenvavik.utils.Image;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.CommonUI;

namespace Fenvavik.Tests.Prints
{
	/// <summary>
	/// The print screen as WorkFlowNew builds it (LoadPrint, OpenPrints), on a shown form, with a
	/// price list of two sizes (one in two papers) and photos made on disk.
	/// </summary>
	sealed class PrintsScreen : IDisposable
	{
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "prints-" + Guid.NewGuid().ToString("N"));
		public readonly iDeskPrintControllerNew Control;
		public readonly Form Form = new Form { Size = new Size(1024, 768), StartPosition = FormStartPosition.Manual };
		public readonly Hashtable Prints = new Hashtable();
		public readonly DiccionarioPlus Translator;
		public readonly ImageProcessing ImgProc = new ImageProcessing();
		public readonly IDeskSoftwareConfig SoftwareConfig = new IDeskSoftwareConfig();
		public readonly iDeskMessageBoxControllerNew MessageBox;

		public PrintsScreen()
		{
			Directory.CreateDirectory(Path.Combine(Folder, "iof"));
			Translator = new DiccionarioPlus("ImageDesk").LoadSection(Path.Combine(UiTestHelper.DataFolder, "Config", "Localization", "Localization.xml"));
			Translator.SetLang("en");
			MessageBox = new iDeskMessageBoxControllerNew(Folder, (iDeskMessageBoxAppearanceNew)UiTestHelper.LoadAppearance(Path.Combine("Config", "MessageBoxes", "MessageBoxConfig.xml"), typeof(iDeskMessageBoxAppearanceNew)));
			iDeskPrintAppearanceNew appearance = (iDeskPrintAppearanceNew)UiTestHelper.LoadAppearance(Path.Combine("Config", "iDeskPrint", "iDeskPrintConfig.xml"), typeof(iDeskPrintAppearanceNew));

			// LoadPrint
			Control = new iDeskPrintControllerNew(Folder, Translator, ImgProc, appearance, MessageBox, "{0:0.00} EUR", SoftwareConfig);
			Control.AllowUserManualAdjust = true;
			Control.DefaultPrintAdjustMode = "BESTFIT";
			Control.DefaultNumberOfCopies = 1;
			Control.Extensions = new string[] { "jpg" };

			// OpenPrints, with the order of the print module
			Hashtable prices = new Hashtable();
			AddPrint(prices, "P10x15", "10x15", 152, 102, 0, 0.30m);
			AddPrint(prices, "P13x18", "13x18", 178, 127, 1, 0.50m);
			AddPrint(prices, "P10x15G", "10x15", 152, 102, 2, 0.35m);
			((Print)Prints["P10x15G"]).IdPapel = 4;
			Control.Prices = prices;
			Control.Prints = Prints;
			Control.Order = new Order { IOFPath = Path.Combine(Folder, "iof"), DealerOrderNumber = "1" };
			Control.WorkPath = Path.Combine(Folder, "work");
			Control.OrderPath = Path.Combine(Folder, "send");
			Control.HashImagesPersistant = new Hashtable();
			Control.Images = new Hashtable();
			Control.SelectFirst("Fotos 10er Format");

			Control.Control.Dock = DockStyle.Fill;
			Form.Controls.Add(Control.Control);
			Application.Idle += OnIdle;
			Form.Show();
			Control.Show();
			Application.DoEvents();
		}

		private void AddPrint(Hashtable prices, string code, string name, int width, int height, int order, decimal unitPrice)
		{
			Print print = new Print { CodigoProducto = code, Nombre = name, Descripcion = name, Width = width, Height = height, ErrDPI = 100, MinDPI = 150, NivelOptimizacion = 90, IdPapel = 2, Border = 0, Orden = order };
			Prints.Add(code, print);
			prices.Add(code, new Price[] { new Price { PriceFrom = 1, PriceTo = 9999, PriceValue = unitPrice.ToString(), PriceNumericalValue = unitPrice, BillingMode = enumBilling.HOJAS } });
		}

		/// <summary>
		/// A photo of width x height pixels: a red left half and a blue right half.
		/// </summary>
		public string Photo(string name, int width, int height)
		{
			string path = Path.Combine(Folder, name);
			using (Bitmap bitmap = new Bitmap(width, height))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.FillRectangle(Brushes.Red, 0, 0, width / 2, height);
				g.FillRectangle(Brushes.Blue, width / 2, 0, width - width / 2, height);
				bitmap.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		/// <summary>
		/// The user double-clicks photos in the picture list: each goes to the order as a print.
		/// </summary>
		public void AddPhotos(params string[] paths)
		{
			foreach (string path in paths)
			{
				int w = 0, h = 0;
				string ext = null;
				ImgProc.GetImageInfo(path, ref w, ref h, ref ext);
				ImageDisplayInfo idi = new ImageDisplayInfo(path) { Width = w, Height = h, Bitmap = ImgProc.GenerateBitmapThumbnail(path, 112) };
				Invoke(Control, "OnCtrlSelectPicturesViewer_DoubleClickItem", idi);
			}
			Application.DoEvents();
		}

		/// <summary>
		/// The user clicks a product tile (a size, or a paper or border of the drop-downs).
		/// </summary>
		public static void Click(PrintProductCtrl tile)
		{
			Invoke(tile, "OnMouseUp", (object)tile, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Application.DoEvents();
		}

		/// <summary>
		/// The tile of the size (or paper, or border) described so in the panel.
		/// </summary>
		public static PrintProductCtrl Tile(Control panel, string description)
		{
			return panel.Controls.OfType<PrintProductCtrl>().First(t => t.ProductDescription == description);
		}

		/// <summary>
		/// The mouse goes over a print and the toolbar of the print shows.
		/// </summary>
		public static PrintElementToolbarCtrl Toolbar(PrintElementCtrl element)
		{
			element.CargarControls();
			return element.Controls.OfType<PrintElementToolbarCtrl>().First();
		}

		/// <summary>
		/// The label of the view with that name.
		/// </summary>
		public string Label(string name)
		{
			return Control.Control.Controls.Find(name, true)[0].Text;
		}

		public PrintElementCtrl[] Elements
		{
			get { return Control.Elements.Values.Cast<PrintElementCtrl>().OrderBy(e => e.idi.Id).ToArray(); }
		}

		/// <summary>
		/// While the screen lives, every modal window that opens (but the wait and progress ones) is
		/// recorded and closed with result, as the user answering it.
		/// </summary>
		public void AnswerModals(DialogResult result)
		{
			answer.Stop();
			answer.Interval = 100;
			answer.Tick += delegate
			{
				// the wait and progress windows close themselves when their work ends
				foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is fenvavik.CommonControls.IDeskWaitForm) && !(f is fenvavik.CommonControls.IDeskProgressForm)).ToArray())
				{
					Modals.Add(modal);
					modal.DialogResult = result;
				}
			};
			answer.Start();
		}
		private readonly Timer answer = new Timer();
		private readonly System.Collections.Generic.List<System.Threading.Thread> drops = new System.Collections.Generic.List<System.Threading.Thread>();

		/// <summary>Notes the thread of each wait window that is open (a drop of photos runs on it).</summary>
		private void OnIdle(object sender, EventArgs e)
		{
			foreach (System.Threading.Thread thread in Application.OpenForms.OfType<fenvavik.CommonControls.IDeskWaitForm>().Select(wait => Field<System.Threading.Thread>(wait, "th")))
				if (!drops.Contains(thread))
					drops.Add(thread);
		}
		public readonly System.Collections.Generic.List<Form> Modals = new System.Collections.Generic.List<Form>();

		public static object Invoke(object target, string method, params object[] args)
		{
			try
			{
				return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		public void Dispose()
		{
			answer.Dispose();
			Application.Idle -= OnIdle;
			// a drop of photos ends on its wait window's thread after the window has closed (EndRunDropItems
			// invokes the screen): the screen goes once those threads are done
			Fenvavik.Tests.IDesk.OfflineIDesk.Pump(() => drops.All(t => !t.IsAlive));
			Form.Dispose();
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}
	}
}
