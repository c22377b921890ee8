/*
 * These tests run the send order manager against the local FTP server and web services fixtures,
 * which the class shares. PendingOrder creates a fresh database holding one paid, pending order
 * whose folder has two pictures and an iof.xml. The first test drives SendOrderManager directly
 * and records the steps it reports until END, ERROR or a time limit. The second goes through the
 * window controller after its window has been disposed. Both check the uploaded files and the
 * order's status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.iDesk.iDeskSendOrderManager;
using fenvavik.ODBDManager.PaymentMethods;
using fenvavik.ODBDManager.Status;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.Database;
using Fenvavik.Tests.Services;
using Fenvavik.Tests.Util;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The send order manager as the program runs it: it finds the orders waiting in the database,
	/// uploads them to the laboratory's FTP server and registers them as sent on the order server
	/// (the web services stand-in).
	/// </summary>
	public class SendOrderManagerTests : IClassFixture<ServidorFtpLocal>, IClassFixture<WebServicesServerFixture>
	{
		readonly ServidorFtpLocal ftp;
		readonly WebServicesServerFixture ws;

		public SendOrderManagerTests(ServidorFtpLocal ftp, WebServicesServerFixture ws)
		{
			this.ftp = ftp;
			this.ws = ws;
		}

		[Fact]
		public void APendingOrderIsUploadedAndRegisteredAsSent()
		{
			DBOrderManager dbOrders = PendingOrder("1-1001");

			SendOrderManager manager = new SendOrderManager(new DiccionarioPlus(), dbOrders);
			manager.Laboratory = Lab();
			manager.IDeskConfig = new Config { SendMethod = enumSendMethods.Standard, UseWebService = true };
			manager.OrderWS = new fenvavik.OrderWebServices.OrderWebServices(ws.Url, 10000, false, null, 0, null, null);
			List<SendStep> steps = new List<SendStep>();
			// The steps are reported while the test thread sleeps in its polling loop, so each add
			// is done under a lock on the list.
			manager.Status += delegate(object sender, SendOrderEventArgs e) { lock (steps) steps.Add(e.OrderData.SendStep); };

			Assert.True(manager.Start());
			// The loop waits up to 600 × 100 ms, 60 seconds, and ends early on END or ERROR.
			for (int i = 0; i < 600 && !steps.Contains(SendStep.END) && !steps.Contains(SendStep.ERROR); i++)
				Thread.Sleep(100);
			manager.Stop();

			Assert.DoesNotContain(SendStep.ERROR, steps);
			// Distinct keeps the first occurrence of each step, so a step reported several times
			// counts once. The first seven must be the full sequence, in order.
			Assert.Equal(new[] { SendStep.INITIALIZING, SendStep.PREPARING, SendStep.CONNECTING, SendStep.SENDING, SendStep.DISCONNECTING, SendStep.FINALIZING, SendStep.END },
				steps.Distinct().Take(7).ToArray());
			// The upload lands in a folder named after the order number and holds the same three
			// files as the local folder.
			Assert.Equal(new[] { "iof.xml", "photo0.jpg", "photo1.jpg" },
				Directory.GetFiles(Path.Combine(ftp.Carpeta, "1-1001")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
			Order sent = dbOrders.FindOrderByDealerOrderNumber("1-1001");
			Assert.Equal((int)enumStatus.SENDED, sent.StatusID);
			// UseWebService is true here, and the message shows that the sent order was also
			// registered.
			Assert.Equal("SENDED_WITH_REGISTER", sent.StatusMessage);
			Assert.Equal((int)enumStatus.SENDED, manager.OrderWS.getOrderStatus(1001));
			// Once sent, no order is left in the send list.
			Assert.Empty(dbOrders.GetSendOrderList(false, false));
		}

		[Fact]
		public void AStatusWhileTheOrdersWindowHasNoHandleDoesNotStopTheSend()
		{
			DBOrderManager dbOrders = PendingOrder("1-1002");
			using (Form host = new Form())
			{
				host.Show();
				iDeskSendOrderManagerController manager = new iDeskSendOrderManagerController(host, dbOrders, null, null, Lab(), new UserConfig(),
					new Config { SendMethod = enumSendMethods.Standard, UseWebService = false }, "", new DiccionarioPlus(), null, null, null);
				// the Orders window was shown, and its handle is gone when the send reports its steps
				manager.Show();
				// This disposes the one visible form holding the orders view, so its handle is
				// gone before the send reports its steps. Single fails unless exactly one such
				// form exists.
				Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.Controls.OfType<iDeskSendOrderManagerView>().Any()).Dispose();

				manager.StartSendOrder();
				// The test polls the database for up to 60 seconds for SENDED. UseWebService is
				// false, so no registration is involved.
				for (int i = 0; i < 600 && dbOrders.FindOrderByDealerOrderNumber("1-1002").StatusID != (int)enumStatus.SENDED; i++)
					Thread.Sleep(100);
				manager.CerrarProcesos();
			}

			Assert.Equal((int)enumStatus.SENDED, dbOrders.FindOrderByDealerOrderNumber("1-1002").StatusID);
			Assert.Equal(new[] { "iof.xml", "photo0.jpg", "photo1.jpg" },
				Directory.GetFiles(Path.Combine(ftp.Carpeta, "1-1002")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
		}

		/// <summary>An order waiting in a new database, its folder as the program leaves it.</summary>
		DBOrderManager PendingOrder(string number)
		{
			AccessDatabase bd = TestDatabase.Create();
			DBOrderManager dbOrders = new DBOrderManager(bd);
			// The payment row is inserted first so the order can refer to its generated internal
			// ID.
			PaymentMethod payment = new PaymentMethod { DealerID = 1, PaymentType = PaymentMethod.enumPaymentMethod.CONTRA_REEMBOLSO };
			new PaymentMethodControl(bd).insert(ref payment);
			Order order = new Order { DealerID = 1, DealerOrderNumber = number, PaymentMethodID = payment.PaymentInternalID };
			// Both tests build their folders under the same "local-manager" parent, kept apart by
			// their order numbers.
			SendOrderTests.MakeOrderFolder(order, Path.Combine(ftp.Carpeta, "local-manager"));
			dbOrders.AddNewOrder(ref order);
			// This marks the order paid and pending, the state both tests start from.
			dbOrders.ChangeOrderStatus(order, (int)enumStatus.STATUS_PAYID, "PENDINGTOSEND");
			return dbOrders;
		}

		Laboratory Lab()
		{
			// The laboratory connects to the fixture's port on the loopback address, with the user
			// the fixture accepts.
			return new Laboratory { LaboratoryFtpAddress = "127.0.0.1", LaboratoryPort = ftp.Puerto, LaboratoryFtpUser = "lab", LaboratoryFtpPassword = "secreto" };
		}
	}
}
