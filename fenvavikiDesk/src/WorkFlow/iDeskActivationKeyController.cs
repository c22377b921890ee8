/*
 * Builds a fixed-size modal key dialog in code and hands both decisions to two bool-returning
 * events. Accept closes with OK only when AcceptActivationKey returns true. Any other close asks
 * Closing, stays open if it returns true, and otherwise ends as Cancel. ShowDialog clears the
 * error label each time before showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk
{
	public delegate bool ActivationKeyEventHandler();

	/// <summary>
	/// Pantalla de la clave de activación. Al aceptar pregunta a AcceptActivationKey (que valida la
	/// clave contra el servidor y pone ErrorMessage si no vale); al cerrar pregunta a Closing, que
	/// devuelve true para seguir en la pantalla.
	/// </summary>
	public class iDeskActivationKeyController
	{
		private readonly Form view;
		private readonly TextBox txtKey;
		private readonly Label lblError;

		public event ActivationKeyEventHandler AcceptActivationKey;
		public event ActivationKeyEventHandler Closing;

		public iDeskActivationKeyController(DiccionarioPlus translator)
		{
			view = new Form();
			view.Text = translator.Literal("ActivationKeyTitle");
			view.FormBorderStyle = FormBorderStyle.FixedDialog;
			view.StartPosition = FormStartPosition.CenterScreen;
			view.MaximizeBox = false;
			view.MinimizeBox = false;
			view.ClientSize = new Size(420, 150);

			Label lblText = new Label();
			lblText.Text = translator.Literal("ActivationKeyText");
			lblText.SetBounds(12, 12, 396, 20);
			txtKey = new TextBox();
			txtKey.SetBounds(12, 38, 396, 20);
			lblError = new Label();
			lblError.ForeColor = Color.Red;
			lblError.SetBounds(12, 64, 396, 36);

			Button btnAccept = new Button();
			btnAccept.Text = translator.Literal("accept");
			btnAccept.SetBounds(252, 110, 75, 26);
			btnAccept.Click += new EventHandler(OnAcceptClick);
			Button btnCancel = new Button();
			btnCancel.Text = translator.Literal("cancel");
			btnCancel.SetBounds(333, 110, 75, 26);
			btnCancel.Click += new EventHandler(OnCancelClick);

			view.Controls.AddRange(new Control[] { lblText, txtKey, lblError, btnAccept, btnCancel });
			// Enter in the key box runs OnAcceptClick as well.
			view.AcceptButton = btnAccept;
			view.FormClosing += new FormClosingEventHandler(OnFormClosing);
		}

		public string Key
		{
			// Surrounding spaces are dropped, so " ABC " is read as "ABC".
			get { return txtKey.Text.Trim(); }
		}

		public string ErrorMessage
		{
			set { lblError.Text = value; }
		}

		public Form View
		{
			get { return view; }
		}

		/// <summary>
		/// OK con una clave aceptada; Cancel si el usuario cierra.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner)
		{
			lblError.Text = "";
			return view.ShowDialog(owner);
		}

		private void OnAcceptClick(object sender, EventArgs e)
		{
			// With no handler attached, Accept does nothing and the dialog stays open. With
			// several handlers, only the last one's return value counts.
			if (AcceptActivationKey != null && AcceptActivationKey())
			{
				// This is set before Close so that OnFormClosing sees OK and skips the Closing
				// event.
				view.DialogResult = DialogResult.OK;
				view.Close();
			}
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			view.Close();
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (view.DialogResult == DialogResult.OK)
				return;
			if (Closing != null && Closing())
			{
				// Cancelling the close keeps the dialog shown, so ShowDialog does not return yet.
				e.Cancel = true;
				return;
			}
			// Makes ShowDialog return Cancel for every close that was not accepted.
			view.DialogResult = DialogResult.Cancel;
		}
	}
}
