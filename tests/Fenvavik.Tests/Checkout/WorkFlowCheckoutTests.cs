using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.EmbeddedNavigator;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.iDesk.iDeskSendOrderManager;
using fenvavik.OrderModel;
using fenvavik.ProfessionalAlbumModel;
using Fenvavik.Tests.IDesk;
using iDeskBurn.Burning;
using Fenvavik.Tests.Services;
using Fenvavik.Tests.Util;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The checkout jobs that run inside WorkFlowNew, each from the handler the program wires to its screen.
	/// </summary>
	public class WorkFlowCheckoutTests
	{
		/// <summary>An order of one job on two pictures in the send folder, stored in the program's database.</summary>
		static Order StoredOrder(WorkFlowHarness h, PaymentMethod.enumPaymentMethod payment)
		{
			Order order = new Order { DealerOrderNumber = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8), OrderPriceAmount = 12.5, DealerID = h.Get<Dealer>("myDealer").DealerInternalID };
			// the dealer's payment method, as the program keeps it in its database
			PaymentMethod[] methods = { new PaymentMethod { PaymentType = payment } };
			fenvavik.OrderManager.DealerManager.savePaymentMethod(methods, h.Get<fenvavik.utils.Database.AccessDatabase>("bd"));
			order.PaymentMethod = methods[0];
			order.PaymentMethodID = methods[0].PaymentInternalID;
			// the program's paths are written with backslashes (MONO_IOMAP); the pictures are saved through libgdiplus
			SendOrderTests.MakeOrderFolder(order, iDeskConstants.GetSendFolderPath().Replace('\\', '/'));
			order.JobList = new[] { new Job { JobID = 1, FramesJobList = order.FrameList.Select(f => new FramesJob { FrameInternalID = f.FrameID, JobInternalID = 1 }).ToArray() } };
			h.Get<DBOrderManager>("dbOrderManager").AddNewOrder(ref order);
			h.Leftovers.Add(order.IOFPath);
			return order;
		}

		static void WaitFor(Func<bool> done, int times = 200)
		{
			for (int i = 0; i < times && !done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		// The summary's Next on an order paid by card (the dealer's TPV method): the card payment page opens
		// (PaidWithTPV); the gateway refuses, its page's Continue leads to the KO one, and the order is recorded
		// as unpaid (24) once the customer is told.
		[Fact]
		public void CardPaymentRefusedByTheGatewayLeavesTheOrderUnpaid()
		{
			int port;
			Process gateway = WebServicesServerFixture.StartServer("PaymentGateway.exe", "", out port);
			try
			{
				using (WorkFlowHarness h = new WorkFlowHarness())
				{
					Config config = h.Get<Config>("oConfig");
					config.VirtualTpvUrl = "http://127.0.0.1:" + port + "/payment.html";
					config.VirtualTpvUrlOk = "http://127.0.0.1:" + port + "/payment-ok.html";
					config.VirtualTpvUrlKo = "http://127.0.0.1:" + port + "/payment-ko.html";
					Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.TPV);
					h.Set("myOrder", order);
					h.Get<Form>("myForm").Show();

					h.Call("OnViewSummary_ButtonNextClick", null, EventArgs.Empty);

					EmbeddedNavigatorControlerNew tpv = h.Get<EmbeddedNavigatorControlerNew>("oVirtualTPVControl");
					Assert.True(tpv.Visible);
					// the payment view lies below the window's caption bar, and the gateway's page fills its browser
					// (the bar hid the view's top, the page showed in a one-line strip)
					Assert.Equal(((fenvavik.CommonControls.fenvavikForm)h.Get<Form>("myForm")).pnlFormTop.Bottom, tpv.Control.Top);
					EmbeddedNavigatorUserControlNew view = (EmbeddedNavigatorUserControlNew)tpv.Control;
					AxSHDocVw.AxWebBrowser browser = view.WebBrowser;
					Assert.NotNull(browser.GetChildAtPoint(new System.Drawing.Point(browser.Width / 2, browser.Height / 2)));
					// the instruction shows in the view, and the cancel button leaves the page whole (the label lay off the
					// view, the button over the page's title)
					Func<Control, System.Drawing.Rectangle> inView = c => view.RectangleToClient(c.Parent.RectangleToScreen(c.Bounds));
					Assert.True(view.ClientRectangle.Contains(inView(view.lbUserInfoText)));
					Assert.False(inView(view.button2).IntersectsWith(browser.Bounds));
					Assert.Same(order, h.Get<Order>("orderToPaid"));
					// the customer follows the page's "Continue", to the refusal page
					LinkLabel next = OfflineIDesk.Descendants(browser).OfType<LinkLabel>().Single(l => l.Text == "Continue");
					typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(next, new object[] { new LinkLabelLinkClickedEventArgs(next.Links[0]) });
					WaitFor(() => h.Get<Order>("orderToPaid") == null);

					Assert.Equal(config.VirtualTpvUrlKo, browser.LocationURL);
					Assert.Equal(new[] { "MessageBoxViewNew: " + h.Literal("MSGNoVirtualTPVOK") }, h.Dialogs);
					Assert.Equal(24, h.Get<DBOrderManager>("dbOrderManager").FindOrderByDealerOrderNumber(order.DealerOrderNumber).StatusID);
					Assert.False(order.Paid);
					Assert.False(h.Get<iDeskSendOrderManagerController>("oSendOrderManager").IsPayingWithTPV);
				}
			}
			finally
			{
				gateway.Kill();
				gateway.WaitForExit();
			}
		}
	
		/// <summary>The order output screen as the summary leaves it for an order (WorkFlowNew's Standard path).</summary>
		static iDeskOrderOutputNew OutputScreen(WorkFlowHarness h, Order order)
		{
			h.Set("myOrder", order);
			iDeskOrderOutputControllerNew output = h.Get<iDeskOrderOutputControllerNew>("oOrderOutput");
			output.Order = order;
			h.Get<Form>("myForm").Show();
			h.Flow.ShowView(output);
			return (iDeskOrderOutputNew)output.Control;
		}

		static string[] FilesIn(string folder)
		{
			return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
		}

		// The order's amount with home delivery, without dynamic costs (as shipped): the weight or country
		// surcharge is added to the delivery method's cost.
		[Fact]
		public void HomeDeliveryAddsTheSurchargeToTheDeliveryCost()
		{
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				Order order = new Order { PickOrSend = "SEND", DeliveryMethod = new DeliveryMethod { DeliveryCost = 4.5, DeliveryExtraCost = 1.5 }, JobList = new[] { new Job { JobPriceAmount = 10 } } };

				h.Flow.ActualizaOrderPriceAmount(order, false, true);

				Assert.Equal(16, order.OrderPriceAmount, 2);
			}
		}

		// SendOrder (SendToFolder): the order is copied to the program's output folder with its iof and ended.
		[Fact]
		public void SavingToFolderCopiesTheOrderToTheOutputFolder()
		{
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				h.AnswerAlso = form => form != h.Get<Form>("myForm");
				h.Get<Config>("oConfig").SendMethod = enumSendMethods.SendToFolder;
				Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.Delegacion);
				iDeskOrderOutputNew screen = OutputScreen(h, order);

				screen.btnSaveToFolder.PerformClick();

				string copied = Path.Combine(iDeskConstants.GetSendFolderFolderPath(), order.DealerOrderNumber);
				h.Leftovers.Add(copied);
				Assert.Equal(new[] { "iof.xml", "photo0.jpg", "photo1.jpg" }, FilesIn(copied));
				Assert.NotNull(fenvavik.OrderManager.OrderManager.loadIOF3(Path.Combine(copied, "iof.xml"), "", false));
				Assert.Null(h.Get<Order>("myOrder"));
				Assert.DoesNotContain(h.Dialogs, d => d.StartsWith("MessageBox"));
			}
		}

		// The orders window's Export of an order, then "Save to disk" (SendOrder as BurnCD, to a pen drive):
		// the order goes to a folder of its own on the chosen drive, the drive is remembered and the order is
		// marked as going to be processed (1). A cart loaded at the start (the window opens there once the
		// pending orders are sent) ends with it, and the start screen offers no Cart to open ("Add a product"
		// there ended iDesk on the order gone).
		[Fact]
		public void ExportingToUsbCopiesTheOrderToTheChosenDriveAndMarksItToProcess()
		{
			string drive = Path.Combine(Path.GetTempPath(), "usb" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(drive);
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				h.AnswerAlso = form => form != h.Get<Form>("myForm");
				h.Get<Config>("oConfig").DefaultSaveCDFolderPath = drive;
				Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.Delegacion);
				h.Get<Form>("myForm").Show();
				iDeskSelectModuleControllerNew start = h.Get<iDeskSelectModuleControllerNew>("oSelectModuleControl");
				// its toolbar as the start screen's first tick shows it, and the cart as LoadCurrentCart leaves it
				((iDeskSelectModuleControlNew)start.Control).IDeskToolbar.Visible = true;
				h.Set("myOrder", new Order { JobList = new[] { new Job { JobID = 1, WorkType = "ALBUM", FramesJobList = new FramesJob[0] } } });
				h.Call("VisibleLoadCart", true);
				// the whole order as the orders window reads it from the database
				h.Call("OnViewSendOrderManager_ResendToCdOrFolder", null, new ManageOrderEventArgs(h.Get<DBOrderManager>("dbOrderManager").GetEntireOrder(order)));

				((iDeskOrderOutputNew)h.Get<iDeskOrderOutputControllerNew>("oOrderOutput").Control).btnSaveToFolder.PerformClick();

				Assert.Equal(new[] { "iof.xml", "photo0.jpg", "photo1.jpg" }, FilesIn(Path.Combine(drive, order.DealerOrderNumber)));
				Assert.Equal(1, h.Get<DBOrderManager>("dbOrderManager").FindOrderByDealerOrderNumber(order.DealerOrderNumber).StatusID);
				Assert.Null(h.Get<Order>("myOrder"));
				Assert.DoesNotContain(h.Dialogs, d => d.StartsWith("MessageBox"));
				h.Flow.ShowView(start);
				Assert.False(start.VisibleLoadCart);
			}
			Directory.Delete(drive, true);
		}
	
		// SendOrder (BurnCD, to a CD): the order is copied to the CD work folder and burnt onto the disc
		// (the stand-in drive writes it into a folder), then ended.
		[Fact]
		public void SavingToCdBurnsTheOrderOntoTheDisc()
		{
			string drive = Path.Combine(Path.GetTempPath(), "cd" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("FOXBURNER_DRIVE_FOLDER", drive);
			try
			{
				using (WorkFlowHarness h = new WorkFlowHarness())
				{
					bool burnPressed = false;
					// the user presses Burn once; the burner's messages are accepted
					h.AnswerAlso = form =>
					{
						BurnOptionsNew options = form as BurnOptionsNew;
						if (options != null && !burnPressed)
						{
							burnPressed = true;
							options.btnBurn.PerformClick();
						}
						return options == null && form.GetType().Name.Contains("MessageBox");
					};
					h.Get<Config>("oConfig").SendMethod = enumSendMethods.BurnCD;
					Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.Delegacion);
					iDeskOrderOutputNew screen = OutputScreen(h, order);

					screen.btnSaveToCD.PerformClick();
					h.Leftovers.Add(Path.Combine(iDeskConstants.GetSendCDFolderPath(), order.DealerOrderNumber));

					string[] burnt = Directory.GetFiles(drive, "*", SearchOption.AllDirectories).Select(f => f.Replace('\\', '/')).ToArray();
					Assert.Equal(new[] { "iof.xml", "photo0.jpg", "photo1.jpg" }, burnt.Where(f => f.Contains("/" + order.DealerOrderNumber + "/")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
					Assert.True(burnPressed);
					Assert.Null(h.Get<Order>("myOrder"));
					Assert.DoesNotContain(h.Dialogs, d => d.StartsWith("MessageBox") && d.Contains(h.Literal("BurnNoBurners")));
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("FOXBURNER_DRIVE_FOLDER", null);
				if (Directory.Exists(drive))
					Directory.Delete(drive, true);
			}
		}
	
		// SendOrder (BurnCD, to a CD): the burn runs on a worker thread; the message it ends with ("burnt")
		// opens over the burn dialog on the dialog's own thread, not on the worker's.
		[Fact]
		public void TheBurnsEndMessageOpensOnTheBurnDialogsThread()
		{
			string drive = Path.Combine(Path.GetTempPath(), "cd" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("FOXBURNER_DRIVE_FOLDER", drive);
			try
			{
				using (WorkFlowHarness h = new WorkFlowHarness())
				{
					bool burnPressed = false;
					var boxesOffThread = new System.Collections.Generic.List<bool>();
					h.AnswerAlso = form =>
					{
						BurnOptionsNew options = form as BurnOptionsNew;
						if (options != null && !burnPressed)
						{
							burnPressed = true;
							options.btnBurn.PerformClick();
						}
						bool box = options == null && form.GetType().Name.Contains("MessageBox");
						// the answerer runs on the test's thread, the one the burn dialog runs on
						if (box)
							boxesOffThread.Add(form.InvokeRequired);
						return box;
					};
					h.Get<Config>("oConfig").SendMethod = enumSendMethods.BurnCD;
					Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.Delegacion);

					OutputScreen(h, order).btnSaveToCD.PerformClick();
					h.Leftovers.Add(Path.Combine(iDeskConstants.GetSendCDFolderPath(), order.DealerOrderNumber));

					Assert.Null(h.Get<Order>("myOrder"));
					Assert.Equal(new[] { false }, boxesOffThread.Distinct().ToArray());
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("FOXBURNER_DRIVE_FOLDER", null);
				if (Directory.Exists(drive))
					Directory.Delete(drive, true);
			}
		}

		// SendOrder (BurnCD to a CD, or SendToFolder) of an order whose folder lacks one of its pictures: the copy
		// fails, so nothing is burnt and the order is not ended; the user is told, as when the burn fails.
		[Theory]
		[InlineData(enumSendMethods.BurnCD, "MSGNoBurnOrder")]
		[InlineData(enumSendMethods.SendToFolder, "SendToFolder_Error")]
		public void AnOrderThatCannotBeCopiedWholeIsNeitherBurntNorEnded(enumSendMethods method, string message)
		{
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				bool burnShown = false;
				h.AnswerAlso = form =>
				{
					BurnOptionsNew options = form as BurnOptionsNew;
					if (options != null && !burnShown)
					{
						burnShown = true;
						options.btnBurn.PerformClick();
					}
					return options == null && form != h.Get<Form>("myForm");
				};
				h.Get<Config>("oConfig").SendMethod = method;
				Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.Delegacion);
				File.Delete(Path.Combine(order.IOFPath, "photo1.jpg"));
				iDeskOrderOutputNew screen = OutputScreen(h, order);

				// Save to CD; or the output screen's SaveFolderClick, once its folder dialog has a folder
				if (method == enumSendMethods.BurnCD)
					screen.btnSaveToCD.PerformClick();
				else
					h.Call("OnViewOrderOutput_ButtonSaveFolderClick", screen, EventArgs.Empty);
				h.Leftovers.Add(Path.Combine(iDeskConstants.GetSendCDFolderPath(), order.DealerOrderNumber));
				h.Leftovers.Add(Path.Combine(iDeskConstants.GetSendFolderFolderPath(), order.DealerOrderNumber));

				Assert.False(burnShown);
				Assert.Same(order, h.Get<Order>("myOrder"));
				Assert.Contains("MessageBoxViewNew: " + h.Literal(message), h.Dialogs);
			}
		}

		// SendFTPClick: the order is marked paid and waiting, the send manager (started as StartIDesk starts
		// it) uploads it to the lab's FTP server, file by file or packed, and marks it sent.
		[Theory]
		[InlineData(enumSendMethods.DIRECTFTP, new[] { "iof.xml", "photo0.jpg", "photo1.jpg" })]
		[InlineData(enumSendMethods.FTPZIP, new[] { "{0}.ixz" })]
		public void SendingByFtpUploadsTheOrderToTheLab(enumSendMethods method, string[] uploaded)
		{
			using (ServidorFtpLocal lab = new ServidorFtpLocal())
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				Config config = h.Get<Config>("oConfig");
				config.SendMethod = method;
				h.Set("initialConfigSendMethod", method);
				config.UseWebService = false;
				config.FtpAddress = "127.0.0.1";
				config.FtpPort = lab.Puerto;
				config.FtpUser = "lab";
				config.FtpPsw = "secreto";
				config.FTPType = enumFTPType.Passive;
				Assert.True((bool)h.Call("LoadSendOrderManager"));
				// orders other runs left waiting in the program's database are not this test's to send
				foreach (Order waiting in h.Get<DBOrderManager>("dbOrderManager").GetSendOrderList(true, false))
					h.Get<DBOrderManager>("dbOrderManager").ChangeOrderStatus(waiting, "SENDED");
				h.Get<iDeskSendOrderManagerController>("oSendOrderManager").StartSendOrder();
				Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.Delegacion);
				iDeskOrderOutputNew screen = OutputScreen(h, order);

				screen.btnSendToFTP2.PerformClick();

				DBOrderManager orders = h.Get<DBOrderManager>("dbOrderManager");
				WaitFor(() => orders.FindOrderByDealerOrderNumber(order.DealerOrderNumber).StatusMessage == "SENDED", 600);
				Assert.Equal("SENDED", orders.FindOrderByDealerOrderNumber(order.DealerOrderNumber).StatusMessage);
				Assert.Equal(uploaded.Select(f => string.Format(f, order.DealerOrderNumber)), FilesIn(Path.Combine(lab.Carpeta, order.DealerOrderNumber)));
				// the sending stops (as on closing) once the manager has shown the order as finished
				iDeskSendOrderManagerController manager = h.Get<iDeskSendOrderManagerController>("oSendOrderManager");
				WaitFor(() => manager.OrderToSend == null);
				WaitFor(() => false, 10);
				manager.CerrarProcesos();
			}
		}
	
		// OnViewSummary_SummaryConfirmed: the order is registered with the order service (a new number from it), stored
		// in the database, its folder renamed after that number, and the summary is confirmed.
		[Fact]
		public void ConfirmingTheSummaryRegistersAndSavesTheOrder()
		{
			string data = Path.Combine(Path.GetTempPath(), "wsdata" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(data);
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServicesData")))
				File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
			int port;
			Process services = WebServicesServerFixture.StartServer("WebServicesServer.exe", " --data=\"" + data + "\"", out port);
			try
			{
				using (WorkFlowHarness h = new WorkFlowHarness())
				{
					h.Get<WSconfig>("oWSconfig").OrderServicesUrl = "http://127.0.0.1:" + port + "/OrderServices.asmx";
					h.Set("bInternet", true);
					Order order = new Order { DealerOrderNumber = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8) };
					order.PaymentMethod = new PaymentMethod { PaymentType = PaymentMethod.enumPaymentMethod.Delegacion };
					SendOrderTests.MakeOrderFolder(order, iDeskConstants.GetSendFolderPath().Replace('\\', '/'));
					string oldFolder = order.IOFPath;
					// as the cart's Next leaves it: the order in the cart and on the summary
					h.Set("myOrder", order);
					h.Get<iDeskCartControlerNew>("oCartControl").Order = order;
					iDeskSummaryControlerNew summary = h.Get<iDeskSummaryControlerNew>("oSummaryControl");
					summary.Order = order;
					h.Get<Form>("myForm").Show();
					// the customer presses Confirm on the summary window once
					bool confirmed = false;
					h.AnswerAlso = form =>
					{
						if (!confirmed && form.Text == h.Literal("SummaryTitle"))
						{
							confirmed = true;
							// pressed from the window's own message loop, as a click comes
							Timer press = new Timer { Interval = 10 };
							press.Tick += delegate
							{
								press.Dispose();
								((Button)form.Controls[0].GetType().GetField("btnNext").GetValue(form.Controls[0])).PerformClick();
							};
							press.Start();
						}
						return false;
					};

					Assert.Equal(DialogResult.OK, summary.ShowPopup());

					Order saved = h.Get<Order>("myOrder");
					h.Leftovers.Add(saved.IOFPath);
					Assert.Empty(h.Dialogs);
					Assert.StartsWith("1-", saved.DealerOrderNumber);
					Order stored = h.Get<DBOrderManager>("dbOrderManager").FindOrderByDealerOrderNumber(saved.DealerOrderNumber);
					Assert.Equal("REGISTERED", stored.StatusMessage);
					Assert.Equal(7, stored.StatusID);
					Assert.False(Directory.Exists(oldFolder));
					Assert.True(File.Exists(Path.Combine(iDeskConstants.GetSendFolderPath(), saved.DealerOrderNumber, "photo0.jpg")));
					Assert.Contains(saved.DealerOrderNumber, File.ReadAllText(Path.Combine(data, "Orders.xml")));
				}
			}
			finally
			{
				services.Kill();
				services.WaitForExit();
				Directory.Delete(data, true);
			}
		}
	
		// OnFormClosing: with a job in the cart, or an order still to send, the program asks first; the
		// user's No keeps it open.
		[Fact]
		public void ClosingWithACartOrAnOrderToSendAsksAndStaysOpenOnNo()
		{
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				h.Answer = DialogResult.Cancel;
				Order order = StoredOrder(h, PaymentMethod.enumPaymentMethod.Delegacion);
				h.Set("myOrder", order);
				System.ComponentModel.CancelEventArgs withCart = new System.ComponentModel.CancelEventArgs();

				h.Call("OnFormClosing", h.Get<Form>("myForm"), withCart);

				h.Set("myOrder", null);
				h.Get<DBOrderManager>("dbOrderManager").ChangeOrderStatus(order, order.StatusID, "PENDINGTOSEND");
				System.ComponentModel.CancelEventArgs withOrderToSend = new System.ComponentModel.CancelEventArgs();
				h.Call("OnFormClosing", h.Get<Form>("myForm"), withOrderToSend);
				// the order is left sent, for the other tests' database
				h.Get<DBOrderManager>("dbOrderManager").ChangeOrderStatus(order, "SENDED");

				Assert.True(withCart.Cancel);
				Assert.True(withOrderToSend.Cancel);
				Assert.Equal(new[] { "MessageBoxViewNew: " + h.Literal("MSGAskCloseWithCart"), "MessageBoxViewNew: " + h.Literal("MsgClosingPendingOrder") }, h.Dialogs);
			}
		}

		// "Your products" saves the cart as it shows (SaveCurrentCart), the photos of its prints with it, and the
		// next start loads it again (LoadCurrentCart).
		[Fact]
		public void TheCartAndItsPhotosComeBackAtTheNextStart()
		{
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				h.Leftovers.Add(iDeskConstants.GetSavedCart_Folder());
				Job print = new Job { JobID = 1, WorkType = "PRINT", LocalProductCodeDescription = "10x15", FramesJobList = new FramesJob[0] };
				h.Set("myOrder", new Order { DealerOrderNumber = "T-cart", IOFPath = Path.Combine(Path.GetTempPath(), "T-cart"), JobList = new[] { print } });
				h.Get<System.Collections.Hashtable>("hashImagesPersistant").Add(1, new ImageDisplayInfo("/photos/p1.jpg") { Bitmap = new System.Drawing.Bitmap(8, 8) });
				h.Flow.ShowView(h.Get<iDeskMoreProductsControllerNew>("oMoreProductsController"));

				h.Set("myOrder", null);
				h.Set("hashImagesPersistant", null);
				h.Call("LoadCurrentCart");

				Assert.Equal("10x15", h.Get<Order>("myOrder").JobList.Single().LocalProductCodeDescription);
				Assert.Equal("/photos/p1.jpg", ((ImageDisplayInfo)h.Get<System.Collections.Hashtable>("hashImagesPersistant")[1]).FilePath);
			}
		}

		// Edit in "Your products" opens the album editor on an album job's work folder; a print job has none to
		// reopen, and the list stays as it was.
		[Fact]
		public void EditOnAPrintJobLeavesYourProductsAsTheyAre()
		{
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				h.Leftovers.Add(iDeskConstants.GetSavedCart_Folder());
				Order order = new Order { JobList = new[] { new Job { JobID = 1, WorkType = "PRINT", PrintsRequested = 3, FramesJobList = new FramesJob[0] } } };
				h.Set("myOrder", order);
				h.Get<Form>("myForm").Show();
				h.Call("OpenOrderCart");
				iDeskMoreProducts view = (iDeskMoreProducts)h.Get<iDeskMoreProductsControllerNew>("oMoreProductsController").Control;
				view.dgCart.Rows[0].Selected = true;

				OfflineIDesk.Descendants(view).OfType<Button>().Single(b => b.Text == h.Literal("MoreProductsEditJob")).PerformClick();

				Assert.True(view.Visible);
				Assert.Same(order, h.Get<Order>("myOrder"));
			}
		}

		// "Your products" as OpenOrderCart shows it: its buttons sit whole in their bar, above the bottom bar, and a
		// job removed (the question answered OK) leaves the list painted empty.
		[Fact]
		public void YourProductsShowsItsButtonsWholeAndARemovedJobGoesFromTheList()
		{
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				h.Leftovers.Add(iDeskConstants.GetSavedCart_Folder());
				h.Set("myOrder", new Order { FrameList = new Frame[0], JobList = new[] { new Job { JobID = 1, WorkType = "PRINT", PrintsRequested = 3, FramesJobList = new FramesJob[0] } } });
				h.Get<Form>("myForm").Show();
				h.Call("OpenOrderCart");
				iDeskMoreProducts view = (iDeskMoreProducts)h.Get<iDeskMoreProductsControllerNew>("oMoreProductsController").Control;
				Assert.All(view.ButtonPanel.Controls.OfType<Button>(), b => Assert.True(view.ButtonPanel.ClientRectangle.Contains(b.Bounds), b.Text));

				view.dgCart.Rows[0].Selected = true;
				OfflineIDesk.Descendants(view).OfType<Button>().Single(b => b.Text == h.Literal("MoreProductsRemoveJob")).PerformClick();
				Application.DoEvents();

				using (System.Drawing.Bitmap shown = new System.Drawing.Bitmap(view.dgCart.Width, view.dgCart.Height))
				{
					view.dgCart.DrawToBitmap(shown, new System.Drawing.Rectangle(System.Drawing.Point.Empty, shown.Size));
					Assert.Equal(view.dgCart.BackgroundColor.ToArgb(), shown.GetPixel(shown.Width / 2, view.dgCart.ColumnHeadersHeight + 10).ToArgb());
				}
			}
		}
	}
}
