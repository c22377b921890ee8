/*
 * Builds a modal dialog with the exception's message in a top label and its full ToString text,
 * stack trace included, in a read-only scrolling box; the static Show overloads create, show and
 * dispose it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Shows an exception to the user: the message on top, the whole trace below.
	/// </summary>
	public class ExceptionForm : Form
	{
		public ExceptionForm(Exception ex, string title)
		{
			Text = title;
			Size = new Size(640, 420);
			StartPosition = FormStartPosition.CenterScreen;
			TextBox details = new TextBox();
			details.Multiline = true;
			details.ReadOnly = true;
			details.ScrollBars = ScrollBars.Both;
			details.Dock = DockStyle.Fill;
			details.Text = ex.ToString();
			Label message = new Label();
			message.Dock = DockStyle.Top;
			message.Height = 40;
			message.Text = ex.Message;
			Button ok = new Button();
			ok.Text = "OK";
			ok.Dock = DockStyle.Bottom;
			// Clicking a button that has a DialogResult closes the modal dialog with that result;
			// AcceptButton also fires it on Enter.
			ok.DialogResult = DialogResult.OK;
			AcceptButton = ok;
			// Docked controls are laid out from the last added to the first, so adding the Fill
			// box first leaves it only the space between the label and the button.
			Controls.Add(details);
			Controls.Add(message);
			Controls.Add(ok);
		}

		public static void Show(Exception ex)
		{
			Show(ex, "Exception");
		}

		public static void Show(Exception ex, string title)
		{
			using (ExceptionForm form = new ExceptionForm(ex, title))
				form.ShowDialog();
		}
	}
}
