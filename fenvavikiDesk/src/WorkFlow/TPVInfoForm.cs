using System;
using System.Drawing;
using System.Windows.Forms;

using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Pregunta si se cancela el pago con tarjeta: OK si el usuario lo confirma (el pedido queda en
	/// el gestor de pedidos para pagarlo o enviarlo después).
	/// </summary>
	public class TPVInfoForm : Form
	{
		public TPVInfoForm(DiccionarioPlus translator, iDeskMessageBoxAppearanceNew appearance)
		{
			InfoForms.Build(this, appearance, translator.Literal("TPVCancelHelp"), translator.Literal("accept"), translator.Literal("cancel"));
		}
	}

	/// <summary>
	/// Ayuda del resumen del pedido: cómo se paga con la forma de pago elegida.
	/// </summary>
	public class SummaryInfoForm : Form
	{
		public SummaryInfoForm(DiccionarioPlus translator, iDeskMessageBoxAppearanceNew appearance, fenvavik.OrderModel.PaymentMethod.enumPaymentMethod paymentType)
		{
			string help = translator.Literal("SummaryHelp_" + paymentType);
			if (help == "SummaryHelp_" + paymentType)
				help = translator.Literal("SummaryHelp");
			InfoForms.Build(this, appearance, help, translator.Literal("accept"), null);
		}
	}

	internal static class InfoForms
	{
		/// <summary>
		/// Un texto y uno o dos botones (aceptar: OK, cancelar: Cancel) con los colores y la letra de
		/// los mensajes.
		/// </summary>
		internal static void Build(Form form, iDeskMessageBoxAppearanceNew appearance, string text, string accept, string cancel)
		{
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.ClientSize = new Size(400, 150);

			Label lblText = new Label();
			lblText.Text = text;
			lblText.SetBounds(12, 12, 376, 90);
			if (appearance != null)
			{
				if (appearance.AppBackColor1 != null)
					form.BackColor = appearance.AppBackColor1.getColor();
				if (appearance.AppStringsTextColor != null)
					lblText.ForeColor = appearance.AppStringsTextColor.getColor();
				if (appearance.AppStringsTextFont != null)
					lblText.Font = appearance.AppStringsTextFont.getFont();
			}
			form.Controls.Add(lblText);

			Button btnAccept = new Button();
			btnAccept.Text = accept;
			btnAccept.DialogResult = DialogResult.OK;
			btnAccept.SetBounds(cancel == null ? 313 : 232, 114, 75, 26);
			form.Controls.Add(btnAccept);
			form.AcceptButton = btnAccept;
			if (cancel != null)
			{
				Button btnCancel = new Button();
				btnCancel.Text = cancel;
				btnCancel.DialogResult = DialogResult.Cancel;
				btnCancel.SetBounds(313, 114, 75, 26);
				form.Controls.Add(btnCancel);
				form.CancelButton = btnCancel;
			}
		}
	}
}
