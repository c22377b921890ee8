/*
 * Edits the proxy settings stored in UserConfig. The constructor fills the check box, address,
 * port, user and password fields from it. Accept compares the fields with the stored values to set
 * ConfigHasChanged, writes them back and closes with OK. Cancel closes without touching
 * UserConfig. Test calls the management web service through the unsaved field values and shows
 * "OK" or the error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using fenvavik.utils.MultiLanguage;

namespace fenvavik.iDesk.ProxySettings
{
	/// <summary>
	/// Configuración del proxy del usuario (UserConfig). Al aceptar guarda los valores en la
	/// configuración de usuario y dice si han cambiado; "Probar" llama al servicio de gestión con
	/// esos valores.
	/// </summary>
	public class ProxySettingsForm : Form
	{
		private readonly UserConfig userConfig;
		private readonly Config config;
		private readonly WSconfig wsConfig;
		private readonly CheckBox chkUseProxy;
		private readonly TextBox txtAddress;
		private readonly NumericUpDown numPort;
		private readonly TextBox txtUser;
		private readonly TextBox txtPassword;
		private readonly Label lblTest;
		private bool configHasChanged = false;

		public ProxySettingsForm(UserConfig userConfig, Config config, WSconfig wsConfig, DiccionarioPlus translator)
		{
			this.userConfig = userConfig;
			this.config = config;
			this.wsConfig = wsConfig;

			Text = translator.Literal("SendOrderProxyConfig");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(360, 210);

			chkUseProxy = new CheckBox();
			chkUseProxy.Text = translator.Literal("ProxyUse");
			chkUseProxy.SetBounds(12, 12, 336, 20);
			chkUseProxy.Checked = userConfig.UseProxyServer;
			txtAddress = AddField(translator.Literal("ProxyAddress"), 40, userConfig.ProxyServerAddress);
			numPort = new NumericUpDown();
			numPort.Maximum = 65535;
			numPort.SetBounds(110, 68, 80, 20);
			// NumericUpDown throws if Value falls outside 0..65535, so the stored port is clamped
			// first: 70000 shows as 65535, and -1 shows as 0.
			numPort.Value = Math.Max(0, Math.Min(65535, userConfig.ProxyServerPort));
			AddLabel(translator.Literal("ProxyPort"), 68);
			txtUser = AddField(translator.Literal("ProxyUser"), 96, userConfig.ProxyUser);
			txtPassword = AddField(translator.Literal("ProxyPassword"), 124, userConfig.ProxyPassword);
			txtPassword.UseSystemPasswordChar = true;

			lblTest = new Label();
			lblTest.SetBounds(12, 178, 130, 20);
			Button btnTest = AddButton(translator.Literal("ProxyTest"), 12, 150);
			btnTest.Click += new EventHandler(OnTestClick);
			Button btnAccept = AddButton(translator.Literal("accept"), 192, 174);
			btnAccept.Click += new EventHandler(OnAcceptClick);
			Button btnCancel = AddButton(translator.Literal("cancel"), 273, 174);
			btnCancel.DialogResult = DialogResult.Cancel;

			// Only these three controls are added here; AddLabel, AddField and AddButton add their
			// own controls.
			Controls.AddRange(new Control[] { chkUseProxy, numPort, lblTest });
			AcceptButton = btnAccept;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// True cuando al aceptar ha cambiado algún valor del proxy.
		/// </summary>
		public bool ConfigHasChanged
		{
			get { return configHasChanged; }
		}

		private void OnAcceptClick(object sender, EventArgs e)
		{
			// Empty text boxes hold "" where the stored value is null, because AddField turns null
			// into "". Coalescing user and password means a null value with an empty box does not
			// count as a change.
			configHasChanged = userConfig.UseProxyServer != chkUseProxy.Checked
				|| userConfig.ProxyServerAddress != txtAddress.Text
				|| userConfig.ProxyServerPort != (int)numPort.Value
				|| (userConfig.ProxyUser ?? "") != txtUser.Text
				|| (userConfig.ProxyPassword ?? "") != txtPassword.Text;
			userConfig.UseProxyServer = chkUseProxy.Checked;
			userConfig.ProxyServerAddress = txtAddress.Text;
			userConfig.ProxyServerPort = (int)numPort.Value;
			userConfig.ProxyUser = txtUser.Text;
			userConfig.ProxyPassword = txtPassword.Text;
			DialogResult = DialogResult.OK;
		}

		private void OnTestClick(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// The client is built from the current field values, not UserConfig, so a proxy
				// can be tested before it is accepted.
				ManagementWebServices.ManagementWebServices ws = new ManagementWebServices.ManagementWebServices(wsConfig.ManagementServicesUrl, wsConfig.WSTimeOut, chkUseProxy.Checked, txtAddress.Text, (int)numPort.Value, txtUser.Text, txtPassword.Text);
				// The tested call and the conversion of DealerId to an unsigned 32-bit number both
				// run inside the try. A failure of either is caught, and its message is shown in
				// lblTest.
				ws.getImageDeskSoftDataInfo(Convert.ToUInt32(config.DealerId));
				lblTest.Text = "OK";
			}
			catch (Exception ex)
			{
				lblTest.Text = ex.Message;
			}
			finally
			{
				// The cursor is restored on both the success path and the failure path.
				Cursor = Cursors.Default;
			}
		}

		private void AddLabel(string text, int top)
		{
			Label label = new Label();
			label.Text = text;
			// The two extra pixels line the label text up with the text box at the same top.
			label.SetBounds(12, top + 2, 96, 20);
			Controls.Add(label);
		}

		private TextBox AddField(string text, int top, string value)
		{
			AddLabel(text, top);
			TextBox box = new TextBox();
			box.SetBounds(110, top, 238, 20);
			box.Text = value ?? "";
			Controls.Add(box);
			return box;
		}

		private Button AddButton(string text, int left, int top)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(left, top, 75, 26);
			Controls.Add(button);
			return button;
		}
	}
}
