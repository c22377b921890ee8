using System.Drawing;
using System.Windows.Forms;
using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.iDeskSendOrderManager
{
	/// <summary>
	/// The steps of a send, one under the other; the step the order is in stands out and the
	/// steps done are greyed.
	/// </summary>
	public class SendStepControl : UserControl
	{
		private static readonly SendStep[] steps = new SendStep[] { SendStep.INITIALIZING, SendStep.PREPARING, SendStep.CONNECTING,
			SendStep.SENDING, SendStep.DISCONNECTING, SendStep.SEND_MAIL, SendStep.FINALIZING, SendStep.END };
		private Label[] labels = new Label[steps.Length];

		public SendStepControl()
		{
			for (int i = 0; i < steps.Length; i++)
			{
				labels[i] = new Label();
				labels[i].SetBounds(0, i * 28, 200, 24);
				labels[i].Text = steps[i].ToString();
				Controls.Add(labels[i]);
			}
		}

		public void Localize(DiccionarioPlus translator)
		{
			for (int i = 0; i < steps.Length; i++)
				labels[i].Text = translator.Literal("SendOrderStep_" + steps[i].ToString());
		}

		/// <summary>
		/// null or no order: no step stands out.
		/// </summary>
		public void SetStep(SendOrderData orderData)
		{
			int current = (orderData == null || orderData.Order == null) ? -1 : System.Array.IndexOf(steps, orderData.SendStep);
			for (int i = 0; i < steps.Length; i++)
			{
				labels[i].Font = new Font(Font, i == current ? FontStyle.Bold : FontStyle.Regular);
				labels[i].ForeColor = (current >= 0 && i < current) ? Color.Gray : ForeColor;
			}
		}
	}
}
