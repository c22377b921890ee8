using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.iDesk.Common;

namespace Fenvavik.Tests.CommonUI
{
	/// <summary>
	/// The shipped iDesk Data folder, and a click on a modal window's button once it shows.
	/// </summary>
	static class UiTestHelper
	{
		public static string DataFolder
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(UiTestHelper).Assembly.Location), "..", "programs", "iDesk", "Data"); }
		}

		public static object LoadAppearance(string relativePath, Type type)
		{
			AppearanceManager.LoadDeskCommonAppearance(Path.Combine(DataFolder, "Config", "Common", "iDeskCommonAppearanceConfig.xml"));
			return AppearanceManager.LoadAppearance(Path.Combine(DataFolder, relativePath), type);
		}

		/// <summary>
		/// Polls from a timer until a modal form is open, then lets act click on it. Should act fail, the form is
		/// closed, so the test goes on to fail rather than wait on it.
		/// </summary>
		public static void WhenModalShows(Action<Form> act)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
				if (modal == null)
					return;
				timer.Stop();
				try
				{
					act(modal);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("Closed the box \"" + modal.Text + "\": " + e);
					modal.Close();
				}
			};
			timer.Start();
		}
	}
}
