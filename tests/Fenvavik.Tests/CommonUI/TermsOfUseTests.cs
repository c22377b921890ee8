/*
 * Checks that the terms of use screen raises ButtonRight2 when declined and ButtonRight1 when
 * accepted, and that its accepted flag follows the tick. The controller's control is hosted in a
 * shown form with the terms text and pre-accept check set. The buttons are found by name anywhere
 * in the control tree and clicked.
 */
using System.Windows.Forms;
using fenvavik.iDesk;
using Xunit;

namespace Fenvavik.Tests.CommonUI
{
	public class TermsOfUseTests
	{
		[Fact]
		public void AcceptingAndDecliningRaiseNextAndPrevious()
		{
			iDeskTermsOfUseAppearanceNew appearance = (iDeskTermsOfUseAppearanceNew)UiTestHelper.LoadAppearance(@"Config/TermsOfUse/TermsOfUseConfig.xml", typeof(iDeskTermsOfUseAppearanceNew));
			iDeskTermsOfUseControllerNew terms = new iDeskTermsOfUseControllerNew(UiTestHelper.DataFolder, null, appearance);
			int accepted = 0, declined = 0;
			terms.ButtonRight1 += delegate { accepted++; };
			terms.ButtonRight2 += delegate { declined++; };
			using (Form form = new Form())
			{
				form.Size = new System.Drawing.Size(800, 600);
				terms.Control.Dock = DockStyle.Fill;
				form.Controls.Add(terms.Control);
				terms.TermsOfUse = "Condiciones: el pedido se paga al recogerlo.";
				// Set before Show, so the screen is built with the acceptance tick.
				terms.ShowPreAcceptCheck = true;
				form.Show();
				terms.Show();
				Application.DoEvents();

				Assert.True(terms.Visible);
				Assert.Equal("Condiciones: el pedido se paga al recogerlo.", terms.TermsOfUse);

				// declined: the previous button, with the terms left unticked
				Button previous = (Button)terms.Control.Controls.Find("ButtonRight2", true)[0];
				previous.PerformClick();
				Assert.Equal(1, declined);
				// Declining leaves the terms unaccepted.
				Assert.False(terms.TermsOfUseAccepted);

				// accepted: the tick, then the next button
				terms.TermsOfUseAccepted = true;
				Button next = (Button)terms.Control.Controls.Find("ButtonRight1", true)[0];
				next.PerformClick();
				Assert.Equal(1, accepted);
				Assert.True(terms.TermsOfUseAccepted);
			}
		}
	}
}
