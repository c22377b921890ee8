using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.utils.MultiLanguage;
using iDeskBurn.Burning;
using Xunit;

namespace Fenvavik.Tests.Checkout
{
	/// <summary>
	/// An order burnt to a CD as the program burns it (BurnControllerNew over GardeRio), on the
	/// stand-in drive that writes the disc into a folder.
	/// </summary>
	public class BurnTests
	{
		/// <summary>
		/// Closes with OK every message box the burn shows, and presses Burn on the burn dialog
		/// once; counts the message boxes.
		/// </summary>
		sealed class User : IDisposable
		{
			readonly Timer timer = new Timer { Interval = 200 };
			public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
			bool pressed;

			public User()
			{
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
					{
						BurnOptionsNew options = form as BurnOptionsNew;
						if (options != null && !pressed && options.Visible)
						{
							pressed = true;
							options.btnBurn.PerformClick();
						}
						else if (options == null && form.Visible && form.GetType().Name.Contains("MessageBox"))
						{
							lock (Messages)
								Messages.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
							form.BeginInvoke(new MethodInvoker(form.Close));
						}
					}
				};
				timer.Start();
			}

			public void Dispose()
			{
				timer.Dispose();
			}
		}

		[Fact]
		public void AnOrderFolderIsBurntOntoTheDisc()
		{
			string work = Path.Combine(Path.GetTempPath(), "burntest" + Guid.NewGuid().ToString("N"));
			string order = Path.Combine(work, "12-000031");
			Directory.CreateDirectory(order);
			using (Bitmap bitmap = new Bitmap(64, 48))
				bitmap.Save(Path.Combine(order, "photo.jpg"), ImageFormat.Jpeg);
			File.WriteAllText(Path.Combine(order, "iof.xml"), "<IOF3/>");
			string drive = Path.Combine(work, "drive");
			Environment.SetEnvironmentVariable("FOXBURNER_DRIVE_FOLDER", drive);
			try
			{
				BurnControllerNew burn = new BurnControllerNew(new string[] { order }, new DiccionarioPlus());
				DialogResult result;
				User user = new User();
				using (user)
					result = burn.StartBurn();

				Assert.Equal(DialogResult.OK, result);
				Assert.Equal(BurnStates.BurnOk, burn.lastState);
				// the one message: burnt successfully
				Assert.Single(user.Messages);
				string[] burnt = Directory.GetFiles(drive, "*", SearchOption.AllDirectories).Select(f => f.Substring(drive.Length + 1).Replace('\\', '/')).ToArray();
				Assert.Equal(2, burnt.Length);
				Assert.Contains(burnt, f => f.EndsWith("/12-000031/photo.jpg"));
				Assert.Contains(burnt, f => f.EndsWith("/12-000031/iof.xml"));
			}
			finally
			{
				Environment.SetEnvironmentVariable("FOXBURNER_DRIVE_FOLDER", null);
				Directory.Delete(work, true);
			}
		}
	}
}
