/*
 * Checks that the message box controller, loaded with its configured appearance, shows the given
 * text and button captions, and returns the result of whichever button a handler presses once the
 * modal window opens.
 */
using System.Windows.Forms;
using fenvavik.iDesk;
using Xunit;

namespace Fenvavik.Tests.CommonUI
{
	public class MessageBoxTests
	{
		[Fact]
		public void ShowMessageReturnsTheButtonPressed()
		{
			iDeskMessageBoxAppearanceNew appearance = (iDeskMessageBoxAppearanceNew)UiTestHelper.LoadAppearance(@"Config/MessageBoxes/MessageBoxConfig.xml", typeof(iDeskMessageBoxAppearanceNew));
			iDeskMessageBoxControllerNew messageBox = new iDeskMessageBoxControllerNew(UiTestHelper.DataFolder, appearance);
			string shownText = null;
			// Registered before ShowMessage because the box is modal: the handler records what it
			// shows, then presses the second button, which answers Cancel.
			UiTestHelper.WhenModalShows(form =>
			{
				MessageBoxViewNew view = (MessageBoxViewNew)form;
				shownText = view.lblMessage.Text + "|" + view.buttonRight1.Text + "|" + view.buttonRight2.Text;
				view.buttonRight2.PerformClick();
			});

			DialogResult result = messageBox.ShowMessage(null, "¿Cerrar?", MessageType.MESSAGE, "Aceptar", "Cancelar");

			Assert.Equal(DialogResult.Cancel, result);
			Assert.Equal("¿Cerrar?|Aceptar|Cancelar", shownText);

			// With a single caption, pressing the first button answers OK.
			UiTestHelper.WhenModalShows(form => ((MessageBoxViewNew)form).buttonRight1.PerformClick());
			Assert.Equal(DialogResult.OK, messageBox.ShowMessage(null, "Hecho", MessageType.Information, "Aceptar"));
		}
	}
}
