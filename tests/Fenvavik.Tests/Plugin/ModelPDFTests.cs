/*
 * Tests of the ModelPDF plug-in called the way its host calls it. Each test instance builds a
 * temporary order folder with five generated JPEGs and matching rows in a fresh test database. It
 * also moves aside any configModelPDF.cfg next to the plug-in assembly, so the plug-in starts with
 * no settings. Configure drives the configuration dialog through private fields and click handlers
 * found by reflection, and WithModal runs those steps from a WinForms timer while the dialog's
 * modal loop runs. The tests then read the written settings back, have ProcessOrder render a job
 * and inspect the PDF's pages and image XObjects with PdfSharp, or compare the refusal messages.
 * Dispose restores the kept settings file and deletes the folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Fenvavik.Tests.Database;
using fenvavik.PluginModels;
using fenvavik.PluginModels.Configuracion;
using fenvavik.PrintLayouts;
using fenvavik.utils.Database;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Fenvavik.Tests.Plugin
{
	/// <summary>
	/// The lab's ModelPDF plug-in as its host calls it: configured through its dialog, then making the PDF
	/// of a job of the iDesk database (an order of five 10x15 photos, one copy each).
	/// </summary>
	public class ModelPDFTests : IDisposable
	{
		/// <summary>
		/// The product code the constructor inserts into PRPRODUCTS and ODJOBS and that Configure
		/// relates; the theory's expected messages quote it, so changing it changes those strings
		/// too.
		/// </summary>
		const string Product = "P10X15";
		/// <summary>
		/// A fresh folder per test instance: order holds the photos and out receives the PDFs;
		/// Dispose deletes it with everything in it.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The settings file beside the plug-in assembly; accepting the dialog writes it and a new
		/// FomrConfig2 reads it back.
		/// </summary>
		readonly string cfg = Path.Combine(Path.GetDirectoryName(typeof(ModelPDF).Assembly.Location), "configModelPDF.cfg");
		readonly AccessDatabase db = TestDatabase.Create();
		/// <summary>
		/// Id of the inserted ODJOBS row, read with LastInsertID right after that insert and passed
		/// to ProcessOrder as an int.
		/// </summary>
		readonly long job;

		public ModelPDFTests()
		{
			Directory.CreateDirectory(Path.Combine(dir, "order"));
			Directory.CreateDirectory(Path.Combine(dir, "out"));
			// Kept as .keep so the plug-in finds no settings until a test writes them; the null
			// row of the theory needs this to get the no-configuration message.
			if (File.Exists(cfg))
				File.Move(cfg, cfg + ".keep");
			db.DoCommand("INSERT INTO PRPRODUCTS (iWorkType, WorkType, CodigoProducto, Nombre, Descripcion, Width, Height) VALUES (1, 'PRINT', ?, 'Copia 10x15', '', 100, 150)", Product);
			// IOFPath is the folder the photos are read from, and the dealer order number starts
			// the output folder and file names, e.g. 12-000001_1 for job 1.
			db.DoCommand("INSERT INTO ODORDERDATA (DealerOrderNumber, IOFPath) VALUES ('12-000001', ?)", Path.Combine(dir, "order"));
			// The print size 100 x 150 matches the product, with no border and one copy; each ? is
			// filled in order from the arguments after the SQL.
			db.DoCommand("INSERT INTO ODJOBS (OrderID, JobID, JobNumber, LocalProductCode, PrintWidth, PrintHeight, BorderWidth, BorderColor, JobQuantity) VALUES (1, 1, 1, ?, 100, 150, 0, ?, 1)", Product, Color.White.ToArgb());
			job = db.LastInsertID();
			// Five 600 x 400 JPEGs whose red channel is 40 * i, so photo1 has 40 and photo5 has
			// 200; TheSecondJobOfAnOrderIsMadeOfItsOwnPhoto tells them apart by this value.
			for (int i = 1; i <= 5; i++)
			{
				using (Bitmap photo = new Bitmap(600, 400))
				{
					using (Graphics g = Graphics.FromImage(photo))
						g.Clear(Color.FromArgb(40 * i, 90, 160));
					photo.Save(Path.Combine(dir, "order", "photo" + i + ".jpg"), ImageFormat.Jpeg);
				}
				db.DoCommand("INSERT INTO ODFRAMES (OrderID, FrameID, ImageID, ImageName) VALUES (1, ?, ?, ?)", i, "photo" + i + ".jpg", "photo" + i + ".jpg");
				// Each frame is linked once to job 1 with the BESTFIT adjust, giving the five
				// prints the PDF test counts.
				db.DoCommand("INSERT INTO ODFRAMESJOB (OrderID, JobInternalID, FrameInternalID, PrintsRequested, ProductAdjust) VALUES (1, 1, ?, 1, 'BESTFIT')", i);
			}
		}

		/// <summary>
		/// File.Delete does nothing when no test wrote a cfg, and the kept file is moved back only
		/// after that delete because File.Move fails onto an existing file.
		/// </summary>
		public void Dispose()
		{
			db.Disconnect();
			File.Delete(cfg);
			if (File.Exists(cfg + ".keep"))
				File.Move(cfg + ".keep", cfg);
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Reads a private instance field by name; GetField returns null for a name it cannot find,
		/// so a renamed field shows up here as a NullReferenceException.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Runs a private event handler directly, with the object itself as sender and
		/// EventArgs.Empty, so only handlers taking (object, EventArgs) can be called this way.
		/// </summary>
		static void Call(object o, string name)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
		}

		/// <summary>The text of the message box on screen (closed here), or null.</summary>
		static string MessageShown()
		{
			// The box is matched by its type name and read through its private msgbox_text field;
			// closing it lets the call that showed it return.
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
			if (box == null)
				return null;
			string text = Field<string>(box, "msgbox_text");
			box.Close();
			return text;
		}

		/// <summary>Runs show (which opens a modal window of type TForm) and, once the window is up, use on it.</summary>
		static void WithModal<TForm>(Action show, Action<TForm> use) where TForm : Form
		{
			// Only the first message box seen is kept as the failure; an exception thrown by use
			// replaces it.
			Exception failure = null;
			Timer timer = new Timer { Interval = 200 };
			// A WinForms timer ticks on this thread, so the handler runs inside the message loop
			// of the modal window that show opens.
			timer.Tick += (s, e) =>
			{
				string shown = MessageShown();
				if (shown != null)
					failure = failure ?? new Exception("Message: " + shown);
				TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				// Stopped before use runs, so that windows opened inside use cannot trigger the
				// handler a second time.
				timer.Stop();
				// On failure the form is closed, or show would never return; the exception is
				// rethrown after it does.
				try { use(form); }
				catch (Exception ex) { failure = ex; form.Close(); }
			};
			timer.Start();
			show();
			timer.Dispose();
			if (failure != null)
				throw failure;
		}

		/// <summary>Through the plug-in's dialog: a design on A4 laying out copies, a print setting saving
		/// the PDF in dir/out, and the relation of the product to both; accepted.</summary>
		void Configure()
		{
			// The new-design and new-print handlers are each called once before their editor's
			// fields are set and once after. ConfigurationIsSavedAndReadBack checks what index 0
			// of the two design combos gives: a Laboratorio layout of 210 x 297 mm.
			WithModal<FomrConfig2>(() => new ModelPDF().Config(db), form =>
			{
				Call(form, "ubNuevoDiseño_Click");
				Control layout = Field<Control>(form, "controlLayoutModel");
				Field<TextBox>(layout, "txtNombre").Text = "Copias A4";
				Field<ComboBox>(layout, "cmbTipoDiseño").SelectedIndex = 0;
				Field<ComboBox>(layout, "cmbTamaño").SelectedIndex = 0;
				Call(form, "ubNuevoDiseño_Click");

				Call(form, "bNuevaImpresión_Click");
				Control print = Field<Control>(form, "controlProductPDFModel21");
				Field<TextBox>(print, "txtNombre").Text = "PDF";
				Field<TextBox>(print, "txtRutaDestino").Text = Path.Combine(dir, "out");
				// Index 2 is the print type that ConfigurationIsSavedAndReadBack reads back as
				// TipoTrabajo.Guardar, with txtRutaDestino as its destination.
				Field<ComboBox>(print, "cmbTipoImpresion").SelectedIndex = 2;
				Call(form, "bNuevaImpresión_Click");

				// Row 0 is P10X15 even after EachRelatedProductKeepsItsOwnRelation adds P09X13,
				// which that test lists after it.
				Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridRelaciones").Rows[0].Selected = true;
				Call(form, "ubNuevaRelacion_Click");
				Call(form, "bAceptar_Click");
			});
		}

		static PdfDictionary[] Images(PdfPage page)
		{
			// Only XObjects whose /Subtype is /Image are kept, so other XObjects on a page do not
			// change the per-sheet counts.
			PdfDictionary objects = page.Resources.Elements.GetDictionary("/XObject");
			return objects.Elements.Keys.Select(k => objects.Elements.GetDictionary(k)).Where(o => o.Elements.GetName("/Subtype") == "/Image").ToArray();
		}

		[Fact]
		public void ConfigurationIsSavedAndReadBack()
		{
			Configure();

			Assert.True(File.Exists(cfg));
			FomrConfig2 read = new FomrConfig2();
			string design = null, print = null;
			// ObtenerRelacion returns whether the product has a relation and fills in the design
			// and print names through the ref arguments.
			Assert.True(read.ObtenerRelacion(Product, ref design, ref print));
			Assert.Equal("Copias A4", design);
			Assert.Equal("PDF", print);
			Layout layout = read.ObtenerDiseñoByName(design);
			Assert.Equal(TypeLayout.Laboratorio, layout.TipoLayOut);
			LayoutPage page = (LayoutPage)layout.LayoutPages[0];
			Assert.Equal(new SizeF(210, 297), new SizeF(page.LayoutPageWidth, page.LayoutPageHeight));
			Assert.Equal(Path.Combine(dir, "out"), read.ObtenerImpresionByName(print).RutaDestino);
			Assert.Equal(PelbeRa.Configuracion.TipoTrabajo.Guardar, read.ObtenerImpresionByName(print).TipoMetodo);
		}

		[Fact]
		public void ConfiguredOrderMakesThePdfOfItsSheets()
		{
			Configure();
			string message = "";

			// ProcessOrder returns 0 on success and otherwise leaves the reason in message, which
			// the assertion reports.
			int result = new ModelPDF().ProcessOrder((int)job, ref message, db);

			Assert.True(result == 0, message);
			// The PDF goes into a folder named from the order number and job 1, inside the print
			// setting's destination.
			string pdf = Path.Combine(dir, "out", "12-000001_1", "12-000001_1Copia Final.pdf");
			using (PdfDocument doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
			{
				// four 10x15 prints fit on an A4 sheet: two sheets, the second with the fifth photo,
				// each rendered at the print setting's 200 dpi
				Assert.Equal(2, doc.PageCount);
				Assert.Equal(new[] { 4, 1 }, doc.Pages.Cast<PdfPage>().Select(p => Images(p).Length).ToArray());
				foreach (PdfPage page in doc.Pages)
				{
					// Millimetres are compared at 0 decimal places, so the page size only has to
					// round to A4 in whole millimetres.
					Assert.Equal(210, page.Width.Millimeter, 0);
					Assert.Equal(297, page.Height.Millimeter, 0);
					// At 200 dpi a 100 x 150 mm print is 100 / 25.4 * 200 = 787.4 by 150 / 25.4 *
					// 200 = 1181.1 pixels, which gives the expected 787 x 1181.
					foreach (PdfDictionary image in Images(page))
						Assert.Equal(new[] { 787, 1181 }, new[] { image.Elements.GetInteger("/Width"), image.Elements.GetInteger("/Height") });
				}
			}
		}

		[Fact]
		public void EachRelatedProductKeepsItsOwnRelation()
		{
			// a second product, listed after the first though its id sorts before it; the first keeps
			// the relation Configure gives it while the second is related in the grid's new order
			db.DoCommand("INSERT INTO PRPRODUCTS (iWorkType, WorkType, CodigoProducto, Nombre, Descripcion, Width, Height) VALUES (1, 'PRINT', 'P09X13', 'Copia 9x13', '', 90, 130)");
			// Configure relates P10X15 first, and the dialog is then opened again to add a second
			// print setting for P09X13.
			Configure();

			WithModal<FomrConfig2>(() => new ModelPDF().Config(db), form =>
			{
				Call(form, "bNuevaImpresión_Click");
				Control setting = Field<Control>(form, "controlProductPDFModel21");
				Field<TextBox>(setting, "txtNombre").Text = "PDF 9x13";
				Field<TextBox>(setting, "txtRutaDestino").Text = Path.Combine(dir, "out");
				Field<ComboBox>(setting, "cmbTipoImpresion").SelectedIndex = 2;
				Call(form, "bNuevaImpresión_Click");
				Field<ComboBox>(form, "cmbDiseño").SelectedItem = "Copias A4";
				Field<ComboBox>(form, "cmbImpresiones").SelectedItem = "PDF 9x13";

				Infragistics.Win.UltraWinGrid.UltraGrid grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridRelaciones");
				// The selection is cleared so that only the P09X13 row gets the new relation,
				// while P10X15 keeps PDF.
				grid.Selected.Rows.Clear();
				grid.Rows.First(r => (string)r.Cells[0].Value == "P09X13").Selected = true;
				Call(form, "ubNuevaRelacion_Click");
				Call(form, "bAceptar_Click");
			});

			FomrConfig2 read = new FomrConfig2();
			string design = null, print = null;
			Assert.True(read.ObtenerRelacion("P09X13", ref design, ref print));
			Assert.Equal("PDF 9x13", print);
			// The same ref variables are reused, and ObtenerRelacion overwrites them for P10X15.
			Assert.True(read.ObtenerRelacion(Product, ref design, ref print));
			Assert.Equal("PDF", print);
		}

		// An order handed over as a DataSet, its two jobs' frames in one Frame_Job (and Frames the same rows): the
		// second job's sheet shows its own photo (the fifth), not the order's first
		[Fact]
		public void TheSecondJobOfAnOrderIsMadeOfItsOwnPhoto()
		{
			Configure();
			DataSet order = new DataSet();
			order.Tables.Add("OrderData").Columns.AddRange(new[] { new DataColumn("DealerOrderNumber"), new DataColumn("IOFPath") });
			order.Tables["OrderData"].Rows.Add("12-000001", Path.Combine(dir, "order"));
			DataTable jobs = order.Tables.Add("Jobs");
			jobs.Columns.Add("JobID", typeof(int));
			foreach (string column in new[] { "JobNumber", "LocalProductCode", "JobQuantity", "BorderColor", "BorderWidth", "PrintWidth", "PrintHeight" })
				jobs.Columns.Add(column);
			for (int j = 1; j <= 2; j++)
				jobs.Rows.Add(j, j, Product, 1, Color.White.ToArgb(), 0, 100, 150);
			DataTable frames = order.Tables.Add("Frame_Job");
			frames.Columns.Add("JobInternalID", typeof(int));
			foreach (string column in new[] { "PrintsRequested", "ProductAdjust", "ImageID", "ImageName" })
				frames.Columns.Add(column);
			for (int i = 1; i <= 5; i++)
				frames.Rows.Add(i < 5 ? 1 : 2, 1, "BESTFIT", "photo" + i + ".jpg", "photo" + i + ".jpg");
			DataTable sameRows = frames.Copy();
			sameRows.TableName = "Frames";
			order.Tables.Add(sameRows);
			string message = "";

			// Job id 2 selects the second Jobs row, so its sheet should hold photo5 alone.
			Assert.True(new ModelPDF().ProcessOrder(2, ref message, order) == 0, message);

			// The centre should show photo5's red of 200 (40 * 5), not photo1's 40; the 180 to 220
			// range leaves room for JPEG and resampling changes.
			using (PdfDocument doc = PdfReader.Open(Path.Combine(dir, "out", "12-000001_2", "12-000001_2Copia Final.pdf"), PdfDocumentOpenMode.Import))
			using (Bitmap image = new Bitmap(new MemoryStream(Images(doc.Pages[0]).Single().Stream.Value)))
				Assert.InRange(image.GetPixel(image.Width / 2, image.Height / 2).R, 180, 220);
		}

		/// <summary>
		/// Apart from the null row, which depends on the constructor having moved cfg away, each
		/// row writes a cfg whose relation for P10X15 names an empty or unknown design or print
		/// setting.
		/// </summary>
		[Theory]
		[InlineData(null, null, "No se encontro configuracion para el producto P10X15")]
		[InlineData("", "PDF", "El producto P10X15 no tiene relacionado ningún diseño")]
		[InlineData("Copias A4", "", "El producto P10X15 no tiene ninguna impresión asignada")]
		[InlineData("Libro", "PDF", "El diseño Libro no esta configurado")]
		[InlineData("Copias A4", "Impresora", "La impresión Impresora no esta configurada")]
		public void OrderOfAProductWithoutItsSettingsIsRefused(string design, string print, string expected)
		{
			// no settings at all, or the product related to a missing or unknown design or print setting
			if (design != null)
			{
				Config config = new Config();
				config.Layouts.Add(new Layout { LayoutName = "Copias A4" });
				config.Metodos.Add(new PelbeRa.Configuracion.ProductPDF2 { Nombre = "PDF" });
				// A relation is an array of product code, product name, design name and print
				// setting name.
				config.Relaciones = new[] { new[] { Product, "Copia 10x15", design, print } };
				using (FileStream file = File.Create(cfg))
					new XmlSerializer(typeof(Config)).Serialize(file, config);
			}
			string message = "";

			// -1 is the refusal, and message must match the plug-in's wording exactly.
			Assert.Equal(-1, new ModelPDF().ProcessOrder((int)job, ref message, db));
			Assert.Equal(expected, message);
		}

		[Fact]
		public void TestFormRefusesAJobNumberThatIsNoNumber()
		{
			string expected = null, shown = null;
			// The expected text comes from the same failing conversion, so the test does not
			// depend on the culture's wording of the FormatException.
			try { Convert.ToInt32("doce"); }
			catch (FormatException e) { expected = e.Message; }
			using (frmTest form = new frmTest())
			{
				Field<TextBox>(form, "txtJob").Text = "doce";
				Timer timer = new Timer { Interval = 200 };
				// Polls for the message box while cmbMake_Click is blocked showing it;
				// MessageShown closes the box so that the click can return.
				timer.Tick += (s, e) => shown = shown ?? MessageShown();
				timer.Start();

				Call(form, "cmbMake_Click");

				timer.Dispose();
			}
			Assert.Equal(expected, shown);
		}
	}
}
