/*
 * Each test gets a fresh temporary folder, test database and host form, and Dispose tears them
 * down. A timer ticking every 150 ms answers every visible modal form with OK, so the
 * confirmations raised by button clicks close without a user. AddOrder stores an order with its
 * folder and a given status. ShowHistoryWith opens the manager's window, switches to its history
 * and selects the order's row. The tests then press a button by its text and check the database,
 * the folder or the event raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.iDesk;
using fenvavik.iDesk.iDeskSendOrderManager;
using fenvavik.ODBDManager.PaymentMethods;
using fenvavik.ODBDManager.Status;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Database;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The list of orders of the send order manager window as the program opens it: an order is
	/// chosen in the list and resent, duplicated, deleted (the questions answered with OK) or exported.
	/// </summary>
	public class SendOrderManagerWindowTests : IDisposable
	{
		/// <summary>
		/// The GUID in the name keeps each test's order folders apart.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "sendwindow" + Guid.NewGuid().ToString("N"));
		readonly AccessDatabase bd = TestDatabase.Create();
		readonly DBOrderManager orders;
		readonly Form host = new Form();
		readonly iDeskSendOrderManagerController manager;
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread while messages are processed, including
		/// inside a modal dialog's loop. That lets it answer a question while a click is still
		/// waiting.
		/// </summary>
		readonly Timer answer = new Timer { Interval = 150 };

		public SendOrderManagerWindowTests()
		{
			orders = new DBOrderManager(bd);
			iDeskMessageBoxControllerNew messages = new iDeskMessageBoxControllerNew("",
				(iDeskMessageBoxAppearanceNew)UiTestHelper.LoadAppearance("Config/MessageBoxes/MessageBoxConfig.xml", typeof(iDeskMessageBoxAppearanceNew)));
			manager = new iDeskSendOrderManagerController(host, orders, null, null, new Laboratory(), new UserConfig(), new Config { UseWebService = false },
				"", new DiccionarioPlus(), null, messages, null);
			// every question is answered with its first button (OK)
			answer.Tick += delegate
			{
				// ToArray copies the matching forms before answering them, since closing forms
				// changes OpenForms.
				foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
					modal.DialogResult = DialogResult.OK;
			};
			answer.Start();
			host.Show();
		}

		/// <summary>
		/// The timer is stopped first so no tick runs while forms close. The folder is deleted
		/// recursively only if it was created.
		/// </summary>
		public void Dispose()
		{
			answer.Dispose();
			manager.Hide();
			host.Dispose();
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		Order AddOrder(string number, enumStatus status)
		{
			PaymentMethod payment = new PaymentMethod { DealerID = 1, PaymentType = PaymentMethod.enumPaymentMethod.CONTRA_REEMBOLSO };
			new PaymentMethodControl(bd).insert(ref payment);
			Order order = new Order { DealerID = 1, DealerOrderNumber = number, PaymentMethodID = payment.PaymentInternalID };
			SendOrderTests.MakeOrderFolder(order, folder);
			orders.AddNewOrder(ref order);
			// The status message is always "SENDED"; only the status argument changes between
			// tests.
			orders.ChangeOrderStatus(order, (int)status, "SENDED");
			return order;
		}

		/// <summary>
		/// A depth-first walk that yields each control before its children, over every level.
		/// </summary>
		static IEnumerable<Control> All(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		/// <summary>Shows the window on its history and picks the order in the list.</summary>
		Form ShowHistoryWith(string number)
		{
			manager.Show();
			// Single fails unless exactly one fenvavikForm is visible.
			Form window = Application.OpenForms.Cast<Form>().Single(f => f is fenvavikForm && f.Visible);
			Button("SendOrderHistorial", window).PerformClick();
			UltraGrid grid = All(window).OfType<UltraGrid>().Single();
			// DoEvents lets the grid fill after the history button is pressed, before its rows are
			// searched.
			Application.DoEvents();
			grid.Selected.Rows.Clear();
			// The Pedido column holds the dealer order number.
			grid.Rows.Single(r => (string)r.Cells["Pedido"].Value == number).Selected = true;
			return window;
		}

		static Button Button(string text, Form window)
		{
			return All(window).OfType<Button>().Single(b => b.Text == text);
		}

		[Fact]
		public void AResentOrderWaitsToBeSentAgain()
		{
			AddOrder("1-2001", enumStatus.SENDED);
			Form window = ShowHistoryWith("1-2001");

			Button("SendOrderReprocess", window).PerformClick();

			Order resent = orders.FindOrderByDealerOrderNumber("1-2001");
			// Resending sets the ReEnviando status with "PENDINGTOSEND" and makes this order the
			// manager's OrderToSend. That object is compared by number, not identity.
			Assert.Equal((int)IDeskOrderStatusDefines.OrderStatus.ReEnviando, resent.StatusID);
			Assert.Equal("PENDINGTOSEND", resent.StatusMessage);
			Assert.Equal(resent.DealerOrderNumber, manager.OrderToSend.DealerOrderNumber);
		}

		[Fact]
		public void ADuplicatedOrderIsANewOrderWithThePictures()
		{
			AddOrder("1-2002", enumStatus.SENDED);
			ManageOrderEventArgs duplicated = null;
			manager.DuplicateOrder += delegate(object sender, ManageOrderEventArgs e) { duplicated = e; };
			Form window = ShowHistoryWith("1-2002");

			Button("DuplicateOrder", window).PerformClick();

			Assert.NotNull(duplicated);
			Order copy = duplicated.Order;
			// The copy has a new number, its own folder with both pictures, the created status,
			// and both frames stored in the database.
			Assert.NotEqual("1-2002", copy.DealerOrderNumber);
			Assert.Equal(new[] { "photo0.jpg", "photo1.jpg" }, Directory.GetFiles(copy.IOFPath).Select(Path.GetFileName).OrderBy(n => n).ToArray());
			Assert.Equal((int)enumStatus.STATUS_CREATED, orders.FindOrderByDealerOrderNumber(copy.DealerOrderNumber).StatusID);
			Assert.Equal(2, orders.GetEntireOrder(copy).FrameList.Length);
		}

		[Fact]
		public void ACancelledOrderIsDeletedWithItsFolder()
		{
			Order order = AddOrder("1-2003", enumStatus.STATUS_CANCELED);
			Form window = ShowHistoryWith("1-2003");

			Button("SendOrderDelete", window).PerformClick();

			// Deleting the cancelled order removes both its record and its folder.
			Assert.Null(orders.FindOrderByDealerOrderNumber("1-2003"));
			Assert.False(Directory.Exists(order.IOFPath));
		}

		[Fact]
		public void AnExportedOrderIsHandedToTheProgramWhole()
		{
			AddOrder("1-2004", enumStatus.SENDED);
			ManageOrderEventArgs exported = null;
			manager.ResendToCdOrFolder += delegate(object sender, ManageOrderEventArgs e) { exported = e; };
			Form window = ShowHistoryWith("1-2004");

			Button("Exportar", window).PerformClick();

			Assert.NotNull(exported);
			Assert.Equal("1-2004", exported.Order.DealerOrderNumber);
			// The exported order arrives with both of its frames.
			Assert.Equal(2, exported.Order.FrameList.Length);
		}
	}
}
