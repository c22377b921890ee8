/*
 * These tests upload order folders to the local FTP server fixture with the two sender classes.
 * MakeOrder and MakeOrderFolder write a folder of two generated JPEG pictures and an iof.xml
 * describing them. Data reloads that iof.xml into a SendOrderData. A sender's PrepareToSend checks
 * that data before Send uploads it. The helpers are public and static so the manager tests build
 * their orders the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using fenvavik.iDesk;
using fenvavik.iDesk.iDeskSendOrderManager;
using fenvavik.OrderManager;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using Fenvavik.Tests.Util;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// Orders sent to the laboratory's FTP server (pyftpdlib on 127.0.0.1) as SendOrderManager
	/// sends them: file by file (FTP) and packed (FTPZIP).
	/// </summary>
	public class SendOrderTests : IClassFixture<ServidorFtpLocal>
	{
		readonly ServidorFtpLocal server;

		public SendOrderTests(ServidorFtpLocal server)
		{
			this.server = server;
		}

		/// <summary>An order folder as the program leaves it: two pictures and the order's iof.xml; as the prints
		/// module names a frame, its file in the folder (ImageID) and the photo it was made from (ImageName).</summary>
		public static Order MakeOrder(string number, string parent)
		{
			Order order = new Order();
			order.OrderID = 7;
			order.DealerOrderNumber = number;
			return MakeOrderFolder(order, parent);
		}

		/// <summary>
		/// This replaces the order's dealer, customer, folder path, frames and jobs, and keeps its
		/// number. The folder is named after the number and created under parent.
		/// </summary>
		public static Order MakeOrderFolder(Order order, string parent)
		{
			string number = order.DealerOrderNumber;
			order.Dealer = new Dealer();
			order.Dealer.DealerID = "DL1";
			order.Customer = new Customer();
			order.Customer.CustomerFirstName = "Ana";
			order.IOFPath = Path.Combine(parent, number);
			Directory.CreateDirectory(order.IOFPath);
			order.FrameList = new fenvavik.OrderModel.Frame[2];
			for (int i = 0; i < 2; i++)
			{
				string name = "photo" + i + ".jpg";
				// Widths 120 and 160 make the two pictures differ in size. Each frame records the
				// length of the file actually written.
				using (Bitmap bitmap = new Bitmap(120 + i * 40, 80))
					bitmap.Save(Path.Combine(order.IOFPath, name), ImageFormat.Jpeg);
				order.FrameList[i] = new fenvavik.OrderModel.Frame();
				order.FrameList[i].FrameID = (ulong)(i + 1);
				order.FrameList[i].FrameNumber = i + 1;
				order.FrameList[i].ImageID = name;
				order.FrameList[i].ImageName = "apple" + i + ".jpg";
				order.FrameList[i].FileSize = new FileInfo(Path.Combine(order.IOFPath, name)).Length;
			}
			order.JobList = new Job[0];
			// The iof.xml is written last, after every frame has its file size.
			OrderManager.saveIOF3(Path.Combine(order.IOFPath, "iof.xml"), order, "iDesk", "1.0.0.0");
			return order;
		}

		Laboratory Lab()
		{
			Laboratory lab = new Laboratory();
			lab.LaboratoryFtpAddress = "127.0.0.1";
			lab.LaboratoryPort = server.Puerto;
			lab.LaboratoryFtpUser = "lab";
			lab.LaboratoryFtpPassword = "secreto";
			return lab;
		}

		static SendOrderData Data(Order order)
		{
			SendOrderData data = new SendOrderData(new DiccionarioPlus());
			data.Order = order;
			data.IOFPath = Path.Combine(order.IOFPath, "iof.xml");
			// The data holds both the order object and the iof.xml as reloaded from disk.
			data.IOF = OrderManager.loadIOF3(data.IOFPath, "", false);
			return data;
		}

		string Local(string name)
		{
			// The "local-" prefix keeps the local folder apart from the uploaded folder of the
			// same order number inside the server's folder.
			return Path.Combine(server.Carpeta, "local-" + name);
		}

		[Fact]
		public void FtpZipSendUploadsTheOrderPackedAndRenamed()
		{
			Order order = MakeOrder("Z-1", Local("Z-1"));
			SendOrderData data = Data(order);
			FTPZIPOrderSender sender = new FTPZIPOrderSender(new DiccionarioPlus());

			Assert.True(sender.PrepareToSend(enumFTPType.FTP, Lab(), data));
			Assert.True(sender.Send());

			// The packed send leaves one .ixz file named after the order in the order's folder on
			// the server. Unzipping it must give back the three files.
			string packed = Path.Combine(server.Carpeta, "Z-1", "Z-1.ixz");
			Assert.True(File.Exists(packed));
			string unpacked = Path.Combine(server.Carpeta, "unpacked-Z-1");
			fenvavik.utils.ZipFile.UnZipFiles(packed, unpacked, "ZIP_PASSWORD_PLACEHOLDER", false);
			Assert.Equal(new[] { "iof.xml", "photo0.jpg", "photo1.jpg" }, Directory.GetFiles(unpacked).Select(Path.GetFileName).OrderBy(n => n).ToArray());
		}

		[Fact]
		public void APictureMissingFromTheOrderFolderStopsTheSend()
		{
			Order order = MakeOrder("M-1", Local("M-1"));
			// A picture is deleted after the iof.xml was written, so the iof.xml names a file the
			// folder no longer has.
			File.Delete(Path.Combine(order.IOFPath, "photo1.jpg"));
			SendOrderData data = Data(order);

			Assert.False(new FTPSendOrderSender(new DiccionarioPlus()).PrepareToSend(enumFTPType.FTP, Lab(), data));
			Assert.Equal(SendErrorCode.FILE_NOT_FOUND, data.ErrorCode);
			Assert.Equal(SendStep.ERROR, data.SendStep);
			// The missing file is caught while preparing, before anything is uploaded, so no order
			// folder appears on the server.
			Assert.False(Directory.Exists(Path.Combine(server.Carpeta, "M-1")));
		}
	}
}
