using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// The order output screen as the program shows it before saving an order: CD, folder or FTP.
	/// </summary>
	public class OrderOutputTests
	{
		static Order OrderPaidBy(PaymentMethod.enumPaymentMethod payment)
		{
			return new Order { DealerOrderNumber = "12-000040", PaymentMethod = new PaymentMethod { PaymentType = payment } };
		}

		static iDeskOrderOutputControllerNew Screen(Form host, Config config, Order order)
		{
			iDeskOrderOutputControllerNew output = new iDeskOrderOutputControllerNew("", new DiccionarioPlus(), null, config);
			output.Order = order;
			host.Controls.Add(output.Control);
			host.Show();
			output.Show();
			return output;
		}

		[Fact]
		public void EachChoiceIsRaisedWithItsOutputType()
		{
			string folder = Path.Combine(Path.GetTempPath(), "outputtest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			using (Form host = new Form())
			{
				iDeskOrderOutputControllerNew output = Screen(host, new Config { DefaultSaveCDFolderPath = folder }, OrderPaidBy(PaymentMethod.enumPaymentMethod.Delegacion));
				iDeskOrderOutputNew view = (iDeskOrderOutputNew)output.Control;
				string raised = "";
				output.SaveCDClick += delegate { raised += "CD:" + output.OutputType + " "; };
				output.SendFTPClick += delegate { raised += "FTP:" + output.OutputType + " "; };
				output.SaveFolderClick += delegate { raised += "Folder:" + (output.OutputType == OutputTypes.USB ? "USB" : "?") + " "; };

				Assert.True(view.pnlSendToFTP.Visible);
				view.btnSaveToCD.PerformClick();
				view.btnSendToFTP2.PerformClick();
				// the folder dialog opens on the configured folder: the user accepts it (a pen drive, which the program copies to as USB)
				Timer accept = new Timer { Interval = 200 };
				accept.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != host && f.Visible).ToArray())
						form.DialogResult = DialogResult.OK;
				};
				accept.Start();
				view.btnSaveToFolder.PerformClick();
				accept.Dispose();

				Assert.Equal("CD:CD FTP:FTP Folder:USB ", raised);
				Assert.Equal(folder, output.SelectedPath);
				Assert.True(output.DestinantioFreeSpace > 0);
			}
			Directory.Delete(folder);
		}

		[Fact]
		public void FtpIsOfferedOnlyForOrdersPaidByDelegation()
		{
			using (Form host = new Form())
			{
				iDeskOrderOutputControllerNew output = Screen(host, new Config(), OrderPaidBy(PaymentMethod.enumPaymentMethod.CreditCard));
				Assert.False(((iDeskOrderOutputNew)output.Control).pnlSendToFTP.Visible);
			}
		}
	}
}
