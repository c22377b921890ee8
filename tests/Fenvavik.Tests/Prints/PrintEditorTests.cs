/*
 * Each test writes a JPEG with a red left half and a blue right half into a temporary folder. It
 * builds a 10x15 PrintElementCtrl for that photo on a 1024 x 768 form, and an editor controller
 * loaded with the localization and appearance files from the test data folder. Open presses the
 * print's Edit button so the editor fills the form. The tests then press editor buttons by name
 * through Press, close the editor, and check the print's copies, its recorded edit commands and
 * the pixels of its shown image.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.ProductModel.Products;
using fenvavik.ProfessionalAlbumModel;
using fenvavik.utils.Image;
using fenvavik.utils.Image.ImageEdit;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.CommonUI;
using Xunit;

namespace Fenvavik.Tests.Prints
{
	/// <summary>
	/// The print editor as LoadPrintEditor builds it, opened from the Edit button of a print (a
	/// PrintElementCtrl made as the print screen makes it when a photo is added), and left as
	/// WorkFlowNew leaves it: the copies go back to the print.
	/// </summary>
	public class PrintEditorTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "printeditor-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Holds the print element and, once Edit is pressed, the editor docked over it; Dispose
		/// disposes it.
		/// </summary>
		private readonly Form form = new Form { Size = new Size(1024, 768), StartPosition = FormStartPosition.Manual };
		/// <summary>
		/// Set by Open; the tests reach its view's sliders directly.
		/// </summary>
		private iDeskPrintEditorControlerNew editor;

		private PrintElementCtrl Open(int width, int height)
		{
			Directory.CreateDirectory(folder);
			string photo = Path.Combine(folder, "photo.jpg");
			using (Bitmap bitmap = new Bitmap(width, height))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.FillRectangle(Brushes.Red, 0, 0, width / 2, height);
				// width - width / 2 also covers an odd width, so the two halves always fill the
				// photo.
				g.FillRectangle(Brushes.Blue, width / 2, 0, width - width / 2, height);
				bitmap.Save(photo, ImageFormat.Jpeg);
			}
			DiccionarioPlus translator = new DiccionarioPlus("ImageDesk").LoadSection(Path.Combine(UiTestHelper.DataFolder, "Config", "Localization", "Localization.xml"));
			translator.SetLang("en");
			IDeskSoftwareConfig softwareConfig = new IDeskSoftwareConfig();
			iDeskMessageBoxControllerNew messages = new iDeskMessageBoxControllerNew(folder, (iDeskMessageBoxAppearanceNew)UiTestHelper.LoadAppearance(Path.Combine("Config", "MessageBoxes", "MessageBoxConfig.xml"), typeof(iDeskMessageBoxAppearanceNew)));

			// the print of the photo, as the print screen adds it (RunDropItems)
			Print print = new Print { CodigoProducto = "P10x15", Descripcion = "10x15", Width = 152, Height = 102, ErrDPI = 100, IdPapel = 2 };
			ImageDisplayInfo idi = new ImageDisplayInfo(photo) { Id = 1, Width = width, Height = height, Bitmap = new ImageProcessing().GenerateBitmapThumbnail(photo, 112) };
			PrintElementCtrl element = new PrintElementCtrl(idi, print, new iDeskPrintLocalization(), softwareConfig);
			element.Copias = 1;
			// The print is also registered by its product code in Prints.
			element.Prints = new Hashtable { { print.CodigoProducto, print } };
			element.AllowUserManualAdjust = true;
			element.ProdAdjust.PaperAdjust = "BESTFIT";
			element.DefaultPrintAdjustMode = "BESTFIT";
			element.producto = print;
			form.Controls.Add(element);

			// LoadPrintEditor
			iDeskPrintEditorAppearance appearance = (iDeskPrintEditorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "iDeskPrintEditor", "iDeskPrintEditorConfig.xml"), typeof(iDeskPrintEditorAppearance));
			editor = new iDeskPrintEditorControlerNew(folder, translator, appearance, messages, softwareConfig);
			editor.ImagesBasePath = folder;
			editor.Appearance = appearance;
			// Closing the editor hands back its copies count; the element unloads its controls and
			// takes the count, which the tests read as Copias.
			editor.view.OnVolverClick += delegate (int copies) { element.DescargarControls(null); element.Copias = copies; };

			// OnViewPrint_ElementEditClick, from the Edit button of the print
			element.OnEditClick += delegate (PrintElementCtrl edited)
			{
				editor.DefaultPrintAdjustMode = "BESTFIT";
				editor.AllowUserManualAdjust = true;
				editor.WorkPath = folder;
				editor.OrderPath = folder;
				editor.NumImagenes = 1;
				editor.Element = edited;
				editor.Control.Dock = DockStyle.Fill;
				form.Controls.Add(editor.Control);
				editor.Control.BringToFront();
			};
			form.Show();
			Application.DoEvents();
			// Controls are loaded after the form is shown. btnEditar is then found among the
			// nested controls, and its click raises OnEditClick, which puts the editor on the
			// form.
			element.CargarControls();
			((Button)element.Controls.Find("btnEditar", true)[0]).PerformClick();
			Application.DoEvents();
			return element;
		}

		private void Press(string button)
		{
			((Button)editor.Control.Controls.Find(button, true)[0]).PerformClick();
			Application.DoEvents();
		}

		private static Bitmap Shown(PrintElementCtrl element)
		{
			// A new Bitmap of the element's current image; callers dispose it.
			return (Bitmap)element.ctrlImageView.Image.ConvertToGdiPlusImage();
		}

		[Fact]
		public void RotatedBlackAndWhiteAdjustedPhotoComesBackWithItsCopies()
		{
			PrintElementCtrl print = Open(1800, 1200);

			Press("cmdRotate");
			Press("cmdBlancoNegro");
			Press("cmdAjusteManual");
			editor.view.cmdBrillo.Value = 30;
			editor.view.cmdContraste.Value = 20;
			editor.view.cmdIntensidad.Value = 40;
			Press("cmdGuardar");
			// cmdMas adds a copy to the one set in Open, which gives the 2 asserted after
			// cmdCerrar.
			Press("cmdMas");
			Press("cmdCerrar");

			Assert.Equal(2, print.Copias);
			Assert.Equal(new[] { "ROTATE", "GRAYSCALE", "MANUALADJUST", "MANUALADJUST", "MANUALADJUST" }, print.EditCommands.Cast<EditCommand>().Select(c => c.CommandType.ToString()));
			Assert.Equal(new[] { "Brightness 30", "Contrast 20", "Intensidad 40" }, print.EditCommands.OfType<ManualAdjust>().Select(m => m.mCommand + " " + m.val));
			using (Bitmap shown = Shown(print))
			{
				// red above blue now, in greys
				Color top = shown.GetPixel(shown.Width / 2, shown.Height / 8), bottom = shown.GetPixel(shown.Width / 2, shown.Height * 7 / 8);
				// Portrait after the quarter turn; grey means R and B within 12 of each other, and
				// the two halves must fall in different 16-level bands of R.
				Assert.True(shown.Height > shown.Width);
				Assert.True(Math.Abs(top.R - top.B) < 12 && Math.Abs(bottom.R - bottom.B) < 12);
				Assert.NotEqual(top.R / 16, bottom.R / 16);
			}
		}

		[Fact]
		public void SepiaFilledAndCroppedPhotoComesBackSo()
		{
			// square: filling the 10x15 paper cuts it, fitting it leaves blank paper
			PrintElementCtrl print = Open(1800, 1800);

			Press("cmdSepia");
			Press("cmdRecortar");
			Press("cmdRecorteManual");
			// After the manual crop and zoom-out, the print's adjust is expected to be FILL
			// instead of the BESTFIT set in Open.
			Press("btnZoomLess");
			Press("cmdGuardar");
			Press("cmdCerrar");

			Assert.Equal("FILL", print.ProdAdjust.PaperAdjust);
			Assert.Equal(new[] { "SEPIA", "CROP" }, print.EditCommands.Cast<EditCommand>().Select(c => c.CommandType.ToString()));
			using (Bitmap shown = Shown(print))
			{
				// the crop keeps the paper's 152 x 102
				Assert.Equal(152.0 / 102, (double)shown.Width / shown.Height, 1);
				Color left = shown.GetPixel(shown.Width / 8, shown.Height / 2);
				// Sepia is checked as R > G > B on the left part, which is red in the photo.
				Assert.True(left.R > left.G && left.G > left.B, left.ToString());
			}
		}

		[Fact]
		public void IntensityChangedAfterASaveReachesThePrint()
		{
			PrintElementCtrl print = Open(1800, 1200);
			Press("cmdAjusteManual");
			editor.view.cmdIntensidad.Value = 100;
			Press("cmdGuardar");

			// the saved adjust is changed in place, then the editor is closed
			editor.view.cmdIntensidad.Value = -100;
			// The adjust saved with 100 is expected to take the -100 set after the save, without a
			// second adjust being added.
			Press("cmdCerrar");

			using (Bitmap shown = Shown(print))
			{
				// the red half, a tenth closer to its grey
				Color red = shown.GetPixel(shown.Width / 4, shown.Height / 2);
				// Full red is R 255 and G 0, so R below 245 and G above 3 show that the final
				// intensity reached the print's image.
				Assert.True(red.R < 245 && red.G > 3, red.ToString());
			}
		}

		public void Dispose()
		{
			form.Dispose();
			// A failed delete is ignored and leaves the temporary folder behind.
			try { Directory.Delete(folder, true); } catch (IOException) { }
		}
	}
}
